/*
 * Base for push messages that Json.NET builds from notification payload keys. The snake_case keys
 * fill the type, the timestamp and the localizable title and body fields. The display mode comes
 * from each subclass constructor, and the raw parameters are attached after deserialization.
 * PostProcess runs after deserialization and does nothing unless a subclass overrides it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace MIDAVO.Digital.Mobile.Core.Service.PushNotification
{
    public abstract class Message
    {
        protected Message(MessageDisplay messageDisplay)
        {
            MessageDisplay = messageDisplay;
        }

        [JsonIgnore] public MessageDisplay MessageDisplay { get; }
        [JsonIgnore] public IDictionary<string, object> Parameters { get; set; }

        [JsonProperty("msg_type")] public MessageType MessageType { get; protected set; }
        [JsonProperty("msg_timestamp")] public DateTime? MessageTimestamp { get; protected set; }

        [JsonProperty("title")] public string Title { get; protected set; }
        [JsonProperty("title_loc_key")] public string TitleLocKey { get; protected set; }
        [JsonProperty("title_loc_args")] public string[] TitleLocKeyArgs { get; protected set; }

        [JsonProperty("body")] public string Body { get; protected set; }
        [JsonProperty("body_loc_key")] public string BodyLocKey { get; protected set; }
        [JsonProperty("body_loc_args")] public string[] BodyLocKeyArgs { get; protected set; }

        public virtual void PostProcess()
        {
        }

        protected virtual void PostProcessAddDateAndTime()
        {
            if (MessageTimestamp != null)
            {
                // Switches to a separate localization key that expects two extra arguments, e.g.
                // body key "abc" becomes "abc_datetime".
                BodyLocKey += $"_datetime";

                var now = DateTime.Now;
                // The timestamp is compared as given with the local date, without time-zone
                // conversion. A timestamp whose date is one day before today counts as yesterday;
                // any other non-today date is shown in the current culture's short date format.
                var isToday = MessageTimestamp.Value.Date == now.Date;
                var isYesterday = MessageTimestamp.Value.Date.AddDays(1) == now.Date;

                var date = "";
                if (isToday)
                {
                    date = Localization.Resx.Strings.date_today;
                }
                else if (isYesterday)
                {
                    date = Localization.Resx.Strings.date_yesterday;
                }
                else
                {
                    var dateAsString = MessageTimestamp.Value.ToString("d", System.Globalization.CultureInfo.CurrentCulture);
                    date = $"{Localization.Resx.Strings.date_at} {dateAsString}";
                }

                var timeAsString = MessageTimestamp.Value.ToString("t", System.Globalization.CultureInfo.CurrentCulture);
                var time = timeAsString ?? "";

                // BodyLocKeyArgs must not be null here; MessageFactory.FixParams supplies an empty
                // array when body_loc_args is missing. For example, args ["A"] become ["A", date,
                // time].
                var bodyLocKeyArgsList = BodyLocKeyArgs.ToList();
                bodyLocKeyArgsList.Add(date);
                bodyLocKeyArgsList.Add(time);
                BodyLocKeyArgs = bodyLocKeyArgsList.ToArray();
            }
        }
    }
}
