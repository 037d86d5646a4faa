/*
 * These unit tests cover model helpers that need no backend or database: BoxId and CarName on
 * CarModel, InvitationModel.IsValid, the display texts of CarEventLogModel, and
 * BoxFeedbackParser.Parse on raw bytes. The expected texts are built from the Strings resources
 * and from current-culture date formats, so no language or date layout is written into the
 * assertions.
 */
using System;
using System.Collections.Generic;
using MIDAVO.Digital.Mobile.Core.Enums;
using MIDAVO.Digital.Mobile.Core.Localization.Resx;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Models.Invitation;
using MIDAVO.Digital.Ralvador.Mobile.Core.Devices.BoxVersion3;
using Xunit;

namespace Ralvador.Tests.Core
{
    public class ModelsTests
    {
        /// <summary>
        /// A UniqueId carrying a prefix such as "2:" gives an empty box id, so only the plain form
        /// counts as well formed.
        /// </summary>
        [Theory]
        [InlineData("9B-09-40-E8", "9B-09-40-E8")]
        [InlineData("2:9B-09-40-E8", "")]
        public void Car_box_id_comes_from_a_well_formed_box_product(string uniqueId, string expected)
        {
            // The dongle comes first in the list, so BoxId must choose the product whose type is
            // Box rather than the first product.
            var car = new CarModel { ProductAssignments = new List<Product>
            {
                new Product { UniqueId = "D-1", Type = new ProductType { Id = ProductTypes.Dongle } },
                new Product { UniqueId = uniqueId, Type = new ProductType { Id = ProductTypes.Box } },
            } };
            Assert.Equal(expected, car.BoxId());
            // A car without any products gives an empty string, not null.
            Assert.Equal("", new CarModel().BoxId());
        }

        [Fact]
        public void Car_name_falls_back_to_brand_and_model()
        {
            // Name takes precedence over Brand; without a name the brand alone is used, and with
            // neither the result is an empty string.
            Assert.Equal("Mine", new CarModel { Name = "Mine", Brand = "VW" }.CarName());
            Assert.Equal("VW", new CarModel { Brand = "VW" }.CarName());
            Assert.Equal("", new CarModel().CarName());
        }

        [Fact]
        public void Invitation_validity_depends_on_its_type()
        {
            // From these cases: Legacy needs only an id; Car needs the sender and the fifth
            // argument ("Golf") but not an id check; Account is valid without an id; and Undefined
            // fails even with the fields that make a Car invitation valid.
            var id = Guid.NewGuid();
            Assert.True(new InvitationModel(id, InvitationType.Legacy, null, null, null, null, null, null).IsValid());
            Assert.False(new InvitationModel(null, InvitationType.Legacy, null, null, null, null, null, null).IsValid());
            Assert.True(new InvitationModel(id, InvitationType.Car, "Tom", null, "Golf", null, null, null).IsValid());
            Assert.False(new InvitationModel(id, InvitationType.Car, "Tom", null, null, null, null, null).IsValid());
            Assert.True(new InvitationModel(null, InvitationType.Account, "Tom", null, null, null, null, null).IsValid());
            Assert.False(new InvitationModel(id, InvitationType.Undefined, "Tom", null, "Golf", null, null, null).IsValid());
        }

        [Fact]
        public void Car_event_log_texts_prefer_partner_and_percent()
        {
            var log = new CarEventLogModel
            {
                User = new CarEventLogModel.UserInfo { FirstName = "Anna", LastName = "Berg" },
                Odometer = 12345.67, FuelLevelVolume = 30, FuelLevelPercent = 42.26,
                Timestamp = new DateTime(2026, 5, 6, 7, 8, 0),
            };
            Assert.Equal("Anna Berg", log.NameDisplay);
            // 12345.67 is shown with one decimal as 12345.7, and 42.26 percent is shown as 42.3.
            Assert.Equal($"12345.7 {Strings.UnitKilometer}", log.OdometerDisplay);
            Assert.Equal($"42.3 {Strings.UnitPercent}", log.FuelDisplay);
            // While TimestampWithTimeZone is unset, the date text is built from Timestamp.
            Assert.Equal($"{log.Timestamp.Date:d} • {log.Timestamp:t} {Strings.hour_short}", log.DateDisplay);
            var evening = new DateTime(2026, 5, 6, 22, 30, 0);
            // With a -5 hour offset, the expected text keeps that offset's own wall-clock time of
            // 22:30 and its date. Converting to UTC would give 03:30 on the next day, so
            // DateDisplay must not convert.
            log.TimestampWithTimeZone = new DateTimeOffset(evening, TimeSpan.FromHours(-5));
            Assert.Equal($"{evening.Date:d} • {evening:t} {Strings.hour_short}", log.DateDisplay);
            log.PartnerName = "Rent Co";
            log.FuelLevelPercent = null;
            // Once PartnerName is set it replaces the user's name, and with the percent cleared
            // the fuel text falls back to the volume in liters, formatted as 30.0.
            Assert.Equal("Rent Co", log.NameDisplay);
            Assert.Equal($"30.0 {Strings.UnitLiter}", log.FuelDisplay);
        }

        [Fact]
        public void Box_feedback_parser_reads_the_battery_group()
        {
            // response header (2), group 7 with 1 value, group 1 with 3 values
            var data = new byte[] { 0x10, 0x00, 0x07, 0x01, 0xAA, 0x01, 0x03, 0x80 | 55, 0x80, 0x40, 0x00 };
            // A single successful parse fills all five battery and drawer fields checked below.
            Assert.True(BoxFeedbackParser.Parse(data, out var feedback));
            Assert.Equal(55, feedback.BatteryStateOfCharge);
            Assert.True(feedback.BatteryIsCharging);
            Assert.True(feedback.BatteryChargerIsConnected);
            Assert.False(feedback.DrawerState);
            Assert.True(feedback.DrawerAccessibility);
        }

        /// <summary>
        /// Each row is one of the rejected kinds named by the test: null, too short, truncated,
        /// legacy, or missing the needed group. Parse must return false for every row instead of
        /// throwing.
        /// </summary>
        [Theory]
        [InlineData(null)]
        [InlineData(new byte[] { 0x10, 0x00, 0x01 })]
        [InlineData(new byte[] { 0x10, 0x00, 0x01, 0x05, 0x33 })]
        [InlineData(new byte[] { 0x33, 0x0f, 0x00, 0x7f, 0xc5, 0xb9, 0x00, 0x00, 0x00, 0x00 })]
        [InlineData(new byte[] { 0x10, 0x00, 0x07, 0x01, 0xAA })]
        public void Box_feedback_parser_rejects_short_truncated_legacy_or_groupless_data(byte[] data)
        {
            Assert.False(BoxFeedbackParser.Parse(data, out _));
        }
    }
}
