/*
 * Checks MessageFactory.Create, which turns a push payload dictionary into a typed message. The
 * type is picked by msg_type, ids and arguments are accepted as text or as typed values, and a
 * timestamp adds date arguments. An unknown or missing type gives null.
 */
using System;
using System.Collections.Generic;
using MIDAVO.Digital.Mobile.Core.Localization.Resx;
using MIDAVO.Digital.Mobile.Core.Service.PushNotification;
using MIDAVO.Digital.Mobile.Core.Service.PushNotification.Messages;
using Xunit;

namespace Ralvador.Tests.Service;

public class MessageFactoryTests
{
    /// <summary>
    /// Types 1 to 17 each map to the enum value with that number and to a class whose name starts
    /// with Msg and the number in two digits, so 5 must give a Msg05 class.
    /// </summary>
    [Theory]
    [InlineData(1), InlineData(2), InlineData(3), InlineData(4), InlineData(5), InlineData(6), InlineData(7), InlineData(8), InlineData(9)]
    [InlineData(10), InlineData(11), InlineData(12), InlineData(13), InlineData(14), InlineData(15), InlineData(16), InlineData(17)]
    public void Each_push_payload_kind_becomes_its_message(int messageType)
    {
        // Every value here is a string, including a JSON array as text for body_loc_args, which
        // must be parsed into the argument ["Ann"].
        var message = MessageFactory.Create(new Dictionary<string, object>
        {
            { "msg_type", messageType.ToString() }, { "user_id", "3" }, { "car_id", "11" }, { "body_loc_key", "k" }, { "body_loc_args", "[\"Ann\"]" }
        });

        Assert.Equal((MessageType)messageType, message.MessageType);
        Assert.StartsWith($"Msg{messageType:00}", message.GetType().Name);
        Assert.Equal(new[] { "Ann" }, message.BodyLocKeyArgs);
    }

    [Fact]
    public void A_displayed_message_with_a_timestamp_gets_date_and_time_arguments()
    {
        // Here the values are typed (ints, a string array and a DateTime) instead of strings.
        var message = (Msg01CarOpenedDisplay)MessageFactory.Create(new Dictionary<string, object>
        {
            { "msg_type", 1 }, { "user_id", 3 }, { "car_id", 11 }, { "body_loc_key", "car_opened" }, { "body_loc_args", new[] { "Ann" } },
            { "msg_timestamp", DateTime.Now }
        });

        Assert.Equal(11, message.CarId);
        // With a timestamp, the key gets a "_datetime" suffix and the date and time follow the
        // original arguments.
        Assert.Equal("car_opened_datetime", message.BodyLocKey);
        Assert.Equal("Ann", message.BodyLocKeyArgs[0]);
        // A timestamp of now renders as the localized word for today at argument index 1.
        Assert.Equal(Strings.date_today, message.BodyLocKeyArgs[1]);
    }

    [Theory]
    [InlineData("99"), InlineData("open"), InlineData(null)]
    public void An_unknown_or_missing_type_gives_no_message(string messageType)
    {
        var parameters = new Dictionary<string, object>();
        if (messageType != null) parameters["msg_type"] = messageType;
        Assert.Null(MessageFactory.Create(parameters));
    }
}
