/*
 * Turns a raw push payload dictionary into a typed Message. FixParams normalizes values that
 * differ by platform, Create reads msg_type and picks the subclass, and the generic Create
 * round-trips the parameters through JSON into that subclass and runs its PostProcess. Null input,
 * an unknown type and a failed deserialization all give null, so callers must check the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using MIDAVO.Digital.Mobile.Core.Service.PushNotification.Messages;

namespace MIDAVO.Digital.Mobile.Core.Service.PushNotification
{
    public class MessageFactory
    {
        public const string KeyMessageType = "msg_type";

        /// <summary>
        /// Returns a new dictionary and leaves the caller's unchanged. The loop iterates the
        /// original keys and writes to the copy, so it never changes the collection being
        /// enumerated.
        /// </summary>
        public static Dictionary<string, object> FixParams(IDictionary<string, object> parameters)
        {
            // Xamarin.iOS delivers message parameters in different way than Xamarin.Android
            // int, bool always comes as string..
            // array comes as string representation of array
            var fixParameters = new Dictionary<string, object>(parameters);

            // Only string values under keys ending in _args are converted; values that are already
            // arrays pass through unchanged.
            foreach (var parameter in parameters.Keys.Where(k => k.EndsWith("_args")))
            {
                if (parameters.TryGetValue(parameter, out var val))
                {
                    if (val is string arraySerialized)
                    {
                        // The text is read as a JSON array: "[\"a\",\"b\"]" gives {"a","b"} and
                        // "[]" gives an empty array. Text that is not valid JSON has brackets and
                        // quotes removed and is split on commas.
                        string[] array;
                        try
                        {
                            array = JsonConvert.DeserializeObject<string[]>(arraySerialized) ?? Array.Empty<string>();
                        }
                        catch (JsonException)
                        {
                            // Fallback example: [a,b] is not valid JSON and becomes {"a","b"}.
                            // Spaces after commas are kept, so [a, b] gives {"a"," b"}.
                            array = arraySerialized.Replace("[", "").Replace("]", "").Replace("\"", "").Split(',');
                        }
                        fixParameters[parameter] = array;
                    }
                }
            }

            // Makes sure both argument arrays exist, so a missing key never leaves TitleLocKeyArgs
            // or BodyLocKeyArgs null after deserialization; PostProcessAddDateAndTime depends on
            // this.
            if (!fixParameters.ContainsKey("title_loc_args"))
            {
                fixParameters.Add("title_loc_args", Array.Empty<string>());
            }

            if (!fixParameters.ContainsKey("body_loc_args"))
            {
                fixParameters.Add("body_loc_args", Array.Empty<string>());
            }

            return fixParameters;
        }

        public static Message Create(IDictionary<string, object> parameters)
        {
            Message message = null;

            if (parameters != null)
            {
                var fixParamters = FixParams(parameters);

                // msg_type may arrive as a number or as a string such as "5", and ToString
                // followed by int.TryParse accepts both. A value that doesn't parse, isn't defined
                // in MessageType or has no case below leaves the result null.
                if (fixParamters.TryGetValue(KeyMessageType, out var val) &&
                    int.TryParse(val.ToString(), out var messageType))
                {
                    if (typeof(MessageType).IsEnumDefined(messageType))
                    {
                        switch ((MessageType) messageType)
                        {
                            case MessageType.CarOpenedDisplay:
                                message = Create<Msg01CarOpenedDisplay>(fixParamters);
                                break;
                            case MessageType.CarClosedDisplay:
                                message = Create<Msg02CarClosedDisplay>(fixParamters);
                                break;
                            case MessageType.CarAssigned:
                                message = Create<Msg03CarAssigned>(fixParamters);
                                break;
                            case MessageType.CarUnassigned:
                                message = Create<Msg04CarUnAssigned>(fixParamters);
                                break;
                            case MessageType.CarOpened:
                                message = Create<Msg05CarOpend>(fixParamters);
                                break;
                            case MessageType.CarClosed:
                                message = Create<Msg06CarClosed>(fixParamters);
                                break;
                            case MessageType.CarProfileUpdate:
                                message = Create<Msg07CarProfileUpdate>(fixParamters);
                                break;
                            case MessageType.UserProfileUpdate:
                                message = Create<Msg08UserProfileUpdate>(fixParamters);
                                break;
                            case MessageType.BookingCanceledDisplay:
                                message = Create<Msg09BookingCanceledDisplay>(fixParamters);
                                break;
                            case MessageType.BookingUpdatedDisplay:
                                message = Create<Msg10BookingUpdatedDisplay>(fixParamters);
                                break;
                            case MessageType.CarOpenedByPartnerDisplay:
                                message = Create<Msg11CarOpenedByPartnerDisplay>(fixParamters);
                                break;
                            case MessageType.CarClosedByPartnerDisplay:
                                message = Create<Msg12CarClosedByPartnerDisplay>(fixParamters);
                                break;
                            case MessageType.BookingPermissionRequestDisplay:
                                message = Create<Msg13BookingPermissionRequestDisplay>(fixParamters);
                                break;
                            case MessageType.CarUpdate:
                                message = Create<Msg14CarUpdate>(fixParamters);
                                break;
                            case MessageType.InvitedUsersChanged:
                                message = Create<Msg15InvitedUsersChanged>(fixParamters);
                                break;
                            case MessageType.RefreshDigitalKeys:
                                message = Create<Msg16RefreshDigitalKeys>(fixParamters);
                                break;
                            case MessageType.TriggerLock:
                                message = Create<Msg17TriggerLock>(fixParamters);
                                break;
                        }
                    }
                }
            }

            return message;
        }

        private static T Create<T>(IDictionary<string, object> parameters) where T : Message
        {
            var message = default(T);
            try
            {
                var s = JsonConvert.SerializeObject(parameters);
                // The round trip maps payload keys to properties through their JsonProperty names;
                // keys without a matching property are ignored by Json.NET's default settings.
                message = JsonConvert.DeserializeObject<T>(s);
                // Parameters keeps the whole fixed dictionary, so code can still read keys that
                // have no property.
                message.Parameters = parameters;
                message.PostProcess();
            }
            catch (Exception)
            {
                // ignore
            }
            // If deserialization throws, null is returned. If PostProcess throws, the message is
            // still returned, because it was assigned before, but its post-processing may be
            // incomplete.
            return message;
        }
    }
}
