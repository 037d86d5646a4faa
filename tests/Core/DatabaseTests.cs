/*
 * These tests cover the local Database over SQLite files: the constructor builds it on a new
 * SqliteFiles instance, and Dispose releases those files. xUnit creates a new class instance for
 * every test, so each test starts from empty tables. Each test writes through the Create and
 * Update methods and reads back through the getters, covering cars, the user and its settings, app
 * settings, invited users, local key infos, car events and Clear.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MIDAVO.Digital.Mobile.Core.Db;
using MIDAVO.Digital.Mobile.Core.Enums;
using MIDAVO.Digital.Mobile.Core.Models;
using Xunit;

namespace Ralvador.Tests.Core
{
    public class DatabaseTests : IDisposable
    {
        /// <summary>
        /// Only the files object is disposed after each test; the Database is used through it and
        /// is not disposed separately.
        /// </summary>
        private readonly SqliteFiles _files = new SqliteFiles();
        private readonly Database _db;

        public DatabaseTests() => _db = new Database(_files);

        public void Dispose() => _files.Dispose();

        /// <summary>
        /// Car gives each car exactly one product of type Box, so BoxId() returns that product's
        /// UniqueId and HasCarApi stays false.
        /// </summary>
        private static CarModel Car(int id, string boxId) => new CarModel
        {
            Id = id, Name = "Car " + id, Brand = "VW", Model = "Golf",
            ProductAssignments = new List<Product>
            {
                new Product { UniqueId = boxId, BoxType = "3.3", FirmwareVersion = "1.2", Type = new ProductType { Id = ProductTypes.Box } },
            },
        };

        [Fact]
        public void Cars_are_stored_updated_and_read_back_with_their_box()
        {
            // Cars 1 and 2 are written in one batch, then car 2 is written again under a new name;
            // the id list [1, 2] shows the second write updated the car and did not add a copy.
            _db.CreateOrUpdateCars(new List<CarModel> { Car(1, "9B-09-40-E8"), Car(2, "11-22-33-44") });
            var car = Car(2, "11-22-33-44");
            car.Name = "Renamed";
            _db.CreateOrUpdateCar(car);

            // Sorting the ids makes the check independent of the order in which GetCars returns
            // the cars.
            Assert.Equal(new[] { 1, 2 }, _db.GetCars().Select(c => c.Id).OrderBy(i => i));
            Assert.Equal("Renamed", _db.GetCar(2).Name);
            Assert.Equal("9B-09-40-E8", _db.GetCar(1).BoxId());
            // An id that was never stored gives null.
            Assert.Null(_db.GetCar(42));
            Assert.False(_db.GetCar(1).HasCarApi);
        }

        [Fact]
        public void A_car_api_car_keeps_its_car_api_through_the_database()
        {
            // The only product is of type CarApi, so HasCarApi must survive the round trip, and
            // BoxId is empty because there is no box product.
            _db.CreateOrUpdateCar(new CarModel { Id = 3, ProductAssignments = new List<Product>
                { new Product { Type = new ProductType { Id = ProductTypes.CarApi } } } });

            Assert.True(_db.GetCar(3).HasCarApi);
            Assert.Equal("", _db.GetCar(3).BoxId());
        }

        [Fact]
        public void User_settings_and_app_settings_round_trip()
        {
            // Before any user is written, GetUser returns null.
            Assert.Null(_db.GetUser());
            _db.CreateOrUpdateUser(new UserModel { Id = 7, AzureId = "oid", FirstName = "Anna", LastName = "Berg" });
            _db.UpdateUserSettings(new UserSettingsModel { SendErrorReports = true, LastUsedCardId = 2 });
            _db.UpdateAppSettings(new AppSettingsModel { InstallationId = "install-1" });

            Assert.Equal("Anna", _db.GetUser().FirstName);
            Assert.True(_db.GetUserSettings().SendErrorReports);
            Assert.Equal(2, _db.GetUserSettings().LastUsedCardId);
            Assert.Equal("install-1", _db.GetAppSettings().InstallationId);
        }

        [Fact]
        public void Invited_users_are_replaced_by_the_servers_list()
        {
            _db.CreateOrUpdateInvitedUsers(new List<InvitedUser>
            {
                new InvitedUser { CarId = 1, UserId = 10, FirstName = "A", Active = true },
                new InvitedUser { CarId = 1, UserId = 11, FirstName = "B" },
            });
            // The second call lists only user 11 for car 1, and user 10 is gone afterwards, so the
            // call replaces the car's list instead of merging into it.
            _db.CreateOrUpdateInvitedUsers(new List<InvitedUser> { new InvitedUser { CarId = 1, UserId = 11, FirstName = "B2" } });

            var users = _db.GetInvitedUsers(1);
            Assert.Equal("B2", Assert.Single(users).FirstName);
            // Car 2 never had invited users and yields an empty list, not null.
            Assert.Empty(_db.GetInvitedUsers(2));
        }

        [Fact]
        public void Local_key_infos_keep_every_field()
        {
            var now = DateTimeOffset.UtcNow;
            // All optional dates are set so that the check covers every field; Assert.Equal on a
            // read-back instance needs LocalKeyInfo to compare by value.
            var key = new LocalKeyInfo(now, "grant-1", "9B-09-40-E8", now.AddDays(-1), now.AddDays(1), now.AddHours(5));
            // With nothing stored, the getter returns null rather than an empty list.
            Assert.Null(_db.GetLocalKeyInfos());

            Assert.True(_db.CreateOrUpdateLocalKeyInfos(new List<LocalKeyInfo> { key }));

            Assert.Equal(key, Assert.Single(_db.GetLocalKeyInfos()));
            // Writing an empty list still reports success, and the store afterwards reads back as
            // null again.
            Assert.True(_db.CreateOrUpdateLocalKeyInfos(new List<LocalKeyInfo>()));
            Assert.Null(_db.GetLocalKeyInfos());
        }

        [Fact]
        public void Car_events_and_local_car_events_are_kept_per_car()
        {
            // A fixed UTC time keeps the stored Created value independent of the machine's clock.
            var created = new DateTime(2026, 1, 2, 3, 4, 5, DateTimeKind.Utc);
            _db.CreateOrUpdateCarEvent(new CarEventModel { CarId = 3, Type = EventType.DoorsLocked, Created = created });
            _db.CreateOrUpdateLocalCarEvent(new CarEventModel { CarId = 3, Type = EventType.CommandSent, Created = created,
                Payload = new EventPayload { BoxFeedback = "abc" } });

            Assert.Equal(EventType.DoorsLocked, _db.GetCarEvent(3).Type);
            // The payload written as a local event is read back through the separate
            // GetLocalCarEvent.
            Assert.Equal("abc", _db.GetLocalCarEvent(3).Payload.BoxFeedback);
            // A car with no events gives null.
            Assert.Null(_db.GetCarEvent(4));
        }

        [Fact]
        public void Clear_empties_every_table_and_leaves_them_usable()
        {
            _db.CreateOrUpdateCar(Car(1, "9B-09-40-E8"));
            _db.CreateOrUpdateUser(new UserModel { Id = 7 });
            _db.CreateOrUpdateCustomLocation(1, "Garage");

            // After Clear, each table written above reads as empty or null, and the final write
            // shows that the car table can still be used.
            _db.Clear();

            Assert.Empty(_db.GetCars());
            Assert.Null(_db.GetUser());
            // Either null or an empty string is accepted for a cleared custom location.
            Assert.True(string.IsNullOrEmpty(_db.CustomLocation(1)));
            _db.CreateOrUpdateCar(Car(5, "9B-09-40-E8"));
            Assert.Single(_db.GetCars());
        }
    }
}
