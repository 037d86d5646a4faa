/*
 * Keeps the app's local SQLite cache of cars, car events, invited users, the user, settings,
 * custom locations and local key data, and converts between stored entities and app models through
 * the converter classes. Every public method takes one static lock, opens a fresh connection from
 * the provider, does its work and disposes the connection, so calls never overlap, even across
 * instances. The constructor creates the tables and Clear recreates them. The list writers for
 * cars and invited users mirror a full incoming list: they upsert each item, keep its stored
 * Created time and then delete rows that are missing from the list. Some methods swallow
 * exceptions and return defaults, while others let them propagate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using SQLite;
using MIDAVO.Digital.Mobile.Core.Db.Converters;
using MIDAVO.Digital.Mobile.Core.Db.Entities;
using MIDAVO.Digital.Mobile.Core.Models;

namespace MIDAVO.Digital.Mobile.Core.Db
{
    /// <summary>
    /// Depends only on the connection provider and caches no data, so every read goes to the
    /// database.
    /// </summary>
    public class Database : IDatabase
    {
        private readonly ISQLiteConnectionProvider _connectionProvider;

        /// <summary>
        /// Static, so every Database instance shares it and all reads, writes and table creation in
        /// the process are serialized.
        /// </summary>
        private static readonly object Lock = new object();

        /// <summary>
        /// Constructing an instance makes sure all tables exist before any method runs;
        /// CreateTables ignores a null connection and swallows its own errors, so construction does
        /// not fail on them.
        /// </summary>
        public Database(ISQLiteConnectionProvider connectionProvider)
        {
            _connectionProvider = connectionProvider;

            lock (Lock)
            {
                using (var conn = _connectionProvider.GetConnection())
                {
                    CreateTables(conn);
                }
            }
        }

        /// <summary>
        /// Drops the listed tables and then recreates the full set, which empties them.
        /// AppSettingsEntity is not in the drop list, so stored app settings survive Clear. If a
        /// drop throws, the remaining drops and the recreate are skipped and the method still
        /// returns normally.
        /// </summary>
        public void Clear()
        {
            lock (Lock)
            {
                try
                {
                    using (var conn = _connectionProvider.GetConnection())
                    {
                        conn?.DropTable<CarEntity>();
                        conn?.DropTable<CarEventEntity>();
                        conn?.DropTable<LocalCarEventEntity>();
                        conn?.DropTable<DynamicConfigEntity>();
                        conn?.DropTable<ErrorReportEntity>();
                        conn?.DropTable<EventEntity>();
                        conn?.DropTable<InvitedUserEntity>();
                        conn?.DropTable<UserEntity>();
                        conn?.DropTable<UserSettingsEntity>();
                        conn?.DropTable<CustomLocationEntity>();
                        conn?.DropTable<LocalKeyInfosEntity>();

                        // Recreates every table from CreateTables; tables that were not dropped
                        // above are left as they were.
                        CreateTables(conn);
                    }
                }
                catch (Exception e)
                {
                }
            }
        }

        /// <summary>
        /// Treats invitedUsers as the complete set for all cars. Each item is updated or inserted
        /// by CompositePrimaryKey, then every stored row whose key is absent from the list is
        /// deleted, whatever its CarId. An empty list deletes all invited users, and a null list
        /// throws at the foreach with nothing here to catch it.
        /// </summary>
        public void CreateOrUpdateInvitedUsers(List<InvitedUser> invitedUsers)
        {
            lock (Lock)
            {
                using (var conn = _connectionProvider.GetConnection())
                {
                    // Snapshot taken before any write; it is used only to choose between update
                    // and insert and to carry over Created.
                    var entities = conn?.Table<InvitedUserEntity>()?.ToList();

                    // One timestamp for the whole batch, so every row written in this call gets
                    // the same Modified value.
                    var created = DateTime.UtcNow;

                    var convertedList = new List<InvitedUserEntity>();

                    foreach (var user in invitedUsers)
                    {
                        convertedList.Add(InvitedUserConverter.ToEntity(user));
                    }

                    foreach (var convertedInvitedUser in convertedList)
                    {
                        // Linear search of the snapshot for each incoming item, so the cost grows
                        // with list size times table size.
                        var currentInvitedUserDb = entities?.FirstOrDefault(i => i.CompositePrimaryKey == convertedInvitedUser.CompositePrimaryKey);

                        if (currentInvitedUserDb is not null)
                        {
                            // For an existing row, the original Created is kept and only Modified
                            // moves to now.
                            convertedInvitedUser.Created = currentInvitedUserDb.Created;
                            convertedInvitedUser.Modified = created;

                            conn.Update(convertedInvitedUser);
                        }
                        else
                        {
                            convertedInvitedUser.Created = created;
                            convertedInvitedUser.Modified = created;

                            conn?.Insert(convertedInvitedUser);
                        }
                    }

                    // Reread after the writes so the delete pass also sees the inserted rows.
                    // Example: stored keys A and B with input B and C leaves B updated, C inserted
                    // and A deleted.
                    entities = conn?.Table<InvitedUserEntity>()?.ToList();
                    if (entities is not null)
                    {
                        foreach (var invitedUserDb in entities)
                        {
                            if (convertedList.All(i => i.CompositePrimaryKey != invitedUserDb.CompositePrimaryKey))
                            {
                                conn.Delete(invitedUserDb);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns converted rows for one car. The result is an empty list, never null, when there
        /// are none or the connection is null.
        /// </summary>
        public List<InvitedUser> GetInvitedUsers(int carId)
        {
            lock (Lock)
            {
                using (var conn = _connectionProvider.GetConnection())
                {
                    var entities = conn?.Table<InvitedUserEntity>()?
                        .Where(i => i.CarId == carId)?
                        .ToList();

                    var invitedUsers = new List<InvitedUser>();

                    if (entities is not null)
                    {
                        foreach (var entity in entities)
                        {
                            invitedUsers.Add(InvitedUserConverter.ToModel(entity));
                        }
                    }

                    return invitedUsers;
                }
            }
        }

        /// <summary>
        /// Returns every cached car sorted by Name. Errors from the connection or the conversion
        /// are swallowed, and the cars collected so far, possibly none, are returned unsorted.
        /// </summary>
        public List<CarModel> GetCars()
        {
            List<CarModel> list = new List<CarModel>();

            lock (Lock)
            {
                try
                {
                    using (var conn = _connectionProvider.GetConnection())
                    {
                        var entities = conn?.Table<CarEntity>()?.ToList();

                        if (entities is not null)
                        {
                            foreach (var entity in entities)
                            {
                                list.Add(CarConverter.ToModel(entity));
                            }

                            // попросили вернуть упорядоченный по алфавиту список авто
                            try
                            {
                                // If ordering throws, the list keeps its unsorted order instead of
                                // failing the call.
                                list = list.OrderBy(car => car.Name).ToList();
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                }
            }

            return list;
        }

        /// <summary>
        /// Returns null when the lookup or the conversion throws.
        /// </summary>
        public CarModel GetCar(int carId)
        {
            CarModel carModel = null;

            lock (Lock)
            {
                try
                {
                    using (var conn = _connectionProvider.GetConnection())
                    {
                        // SingleOrDefault throws if more than one row has this Id, and the catch
                        // turns that into a null result. When no row matches, CarConverter.ToModel
                        // receives null.
                        var entity = conn.Table<CarEntity>().SingleOrDefault(car => car.Id == carId);

                        carModel = CarConverter.ToModel(entity);
                    }
                }
                catch (Exception e)
                {
                }
            }

            return carModel;
        }

        /// <summary>
        /// Mirrors a server car list. Each car is written with InsertOrReplace, keeping Created
        /// from the stored row when its Id already exists. Stored cars whose Id is not in the list
        /// are then deleted, so an empty list removes all cars. A null connection makes the method
        /// do nothing.
        /// </summary>
        public void CreateOrUpdateCars(List<CarModel> cars)
        {
            lock (Lock)
            {
                using (var conn = _connectionProvider.GetConnection())
                {
                    var carEntities = conn?.Table<CarEntity>().ToList();

                    if (carEntities is not null)
                    {
                        var created = DateTime.UtcNow;

                        var convertedList = new List<CarEntity>();

                        foreach (var car in cars)
                        {
                            var converted = CarConverter.ToEntity(car);

                            // Fresh timestamps by default; Created is overwritten below for cars
                            // that already exist.
                            converted.Created = created;
                            converted.Modified = created;

                            convertedList.Add(converted);
                        }

                        foreach (var convertedCar in convertedList)
                        {
                            // Example: stored cars 1 and 2 with input cars 2 and 3 give car 2
                            // replaced with its old Created, car 3 inserted with Created set to
                            // now, and car 1 deleted in the loop below.
                            var currentCarDb = carEntities.FirstOrDefault(i => i.Id == convertedCar.Id);
                            if (currentCarDb is not null)
                            {
                                // Сохраняем дату создания
                                convertedCar.Created = currentCarDb.Created;
                            }

                            // InsertOrReplace writes the whole row, so Created has to be copied
                            // over explicitly to survive.
                            conn.InsertOrReplace(convertedCar);
                        }


                        // удаляем локально кэшированные машины которые уже не пришли в списке полученого с сервера.
                        carEntities = conn.Table<CarEntity>().ToList();

                        // Compares against convertedList, which holds the same Ids as the input
                        // cars.
                        foreach (var carDb in carEntities)
                        {
                            if (convertedList.All(i => i.Id != carDb.Id))
                            {
                                conn.Delete(carDb);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Single-car form of the upsert above, without the delete pass. A null car is ignored and
        /// other stored cars are untouched.
        /// </summary>
        public void CreateOrUpdateCar(CarModel car)
        {
            if (car is not null)
            {
                lock (Lock)
                {
                    using (var conn = _connectionProvider.GetConnection())
                    {
                        var date = DateTime.UtcNow;

                        var entity = CarConverter.ToEntity(car);

                        entity.Created = date;
                        entity.Modified = date;

                        var query = conn.Table<CarEntity>();

                        // Only Created is taken from an existing row; every other field comes from
                        // the new entity.
                        CarEntity car_db = query.FirstOrDefault(x => x.Id == entity.Id);
                        if (car_db is not null)
                        {
                            // Сохраняем дату создания
                            entity.Created = car_db.Created;
                        }

                        conn.InsertOrReplace(entity);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first stored user row converted to a model, or null when the table is empty.
        /// </summary>
        public UserModel GetUser()
        {
            UserModel model = null;

            lock (Lock)
            {
                using (var conn = _connectionProvider.GetConnection())
                {
                    var entity = conn?.Table<UserEntity>()?.FirstOrDefault();
                    if (entity is not null)
                    {
                        model = UserConverter.ToModel(entity);
                    }
                }
            }

            return model;
        }

        /// <summary>
        /// Looks the user up by Id. An existing row gets Modified set to now, the converted values
        /// are merged in through entity.Update, and the row is saved. Otherwise the converted
        /// entity gets Created and Modified set to now and is inserted. Rows for other Ids are left
        /// in place.
        /// </summary>
        public void CreateOrUpdateUser(UserModel user)
        {
            lock (Lock)
            {
                using (var conn = _connectionProvider.GetConnection())
                {
                    var entity = conn?.Table<UserEntity>()?
                    .FirstOrDefault(i => i.Id == user.Id);

                    var date = DateTime.UtcNow;
                    var converted = UserConverter.ToEntity(user);

                    if (entity is not null)
                    {
                        entity.Modified = date;

                        entity.Update(converted);

                        conn.Update(entity);
                    }
                    else
                    {
                        converted.Created = date;
                        converted.Modified = date;

                        conn?.Insert(converted);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the single stored configuration, or null when none has been saved.
        /// </summary>
        public DynamicConfigModel GetDynamicConfiguration()
        {
            DynamicConfigModel model = null;

            lock (Lock)
            {
                using (var conn = _connectionProvider.GetConnection())
                {
                    var entity = conn?.Table<DynamicConfigEntity>()?.FirstOrDefault();
                    if (entity is not null)
                    {
                        model = DynamicConfigConverter.ToModel(entity);
                    }
                }
            }

            return model;
        }

        /// <summary>
        /// Replaces any stored configuration by dropping and recreating the table, so after a
        /// successful insert it holds exactly one row. Null input, or a null converted entity,
        /// leaves the stored configuration untouched.
        /// </summary>
        public void CreateOrUpdateDynamicConfiguration(DynamicConfigModel dynamicConfig)
        {
            if (dynamicConfig is not null)
            {
                lock (Lock)
                {
                    using (var conn = _connectionProvider.GetConnection())
                    {
                        var converted = DynamicConfigConverter.ToEntity(dynamicConfig);

                        if (converted is not null)
                        {
                            // Because the drop comes before the insert, a failing Insert leaves
                            // the table empty, and nothing here catches the error.
                            conn?.DropTable<DynamicConfigEntity>();
                            conn?.CreateTable<DynamicConfigEntity>();

                            conn?.Insert(converted);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Never returns null: a default UserSettingsModel is returned when no row exists or the
        /// converter yields null.
        /// </summary>
        public UserSettingsModel GetUserSettings()
        {
            var model = new UserSettingsModel();

            lock (Lock)
            {
                using (var conn = _connectionProvider.GetConnection())
                {
                    var entity = conn?.Table<UserSettingsEntity>()?.FirstOrDefault();
                    if (entity is not null)
                    {
                        var userSettings = SettingsConverter.ToModel(entity);
                        if (userSettings is not null)
                        {
                            model = userSettings;
                        }
                    }
                }
            }

            return model;
        }

        /// <summary>
        /// Keeps one settings row. When none exists, the first row is inserted from the model;
        /// otherwise its fields are overwritten in place and saved. Null input does nothing.
        /// </summary>
        public void UpdateUserSettings(UserSettingsModel model)
        {
            if (model is not null)
            {
                lock (Lock)
                {
                    using (var conn = _connectionProvider.GetConnection())
                    {
                        var entity = conn?.Table<UserSettingsEntity>()?.FirstOrDefault();
                        if (entity is null)
                        {
                            entity = SettingsConverter.ToEntity(model);
                            conn?.Insert(entity);
                        }
                        else
                        {
                            // Fields are copied one by one onto the loaded entity, so the existing
                            // row and its key are reused by Update.
                            entity.LastUsedCardId = model.LastUsedCardId;
                            // The list of car ids is stored as a JSON string.
                            entity.LastUsedCarIds = JsonConvert.SerializeObject(model.LastUsedCarIds);
                            entity.SendErrorReports = Convert.ToInt32(model.SendErrorReports);
                            // Written in the round-trip "O" format so it can be parsed back
                            // exactly; a missing value is stored as an empty string.
                            entity.FcmTokenSent = model.FcmTokenSent?.ToString("O") ?? string.Empty;

                            conn.Update(entity);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unlike GetUserSettings, returns null when no app settings row exists.
        /// </summary>
        public AppSettingsModel GetAppSettings()
        {
            AppSettingsModel model = null;

            lock (Lock)
            {
                using (var conn = _connectionProvider.GetConnection())
                {
                    var entity = conn?.Table<AppSettingsEntity>()?.FirstOrDefault();
                    if (entity is not null)
                    {
                        model = SettingsConverter.ToModel(entity);
                    }
                }
            }

            return model;
        }

        /// <summary>
        /// Keeps one app settings row whose Json field carries the serialized settings. On an
        /// existing first row, only Json and Modified are replaced. Null input does nothing.
        /// </summary>
        public void UpdateAppSettings(AppSettingsModel model)
        {
            if (model is not null)
            {
                lock (Lock)
                {
                    using (var conn = _connectionProvider.GetConnection())
                    {
                        var entity = conn?.Table<AppSettingsEntity>()?.FirstOrDefault();
                        if (entity is not null)
                        {
                            var converted = SettingsConverter.ToEntity(model);
                            // Modified here uses local time, while the car and user methods use
                            // UTC.
                            entity.Modified = DateTime.Now;
                            entity.Json = converted.Json;

                            conn.Update(entity);
                        }
                        else
                        {
                            entity = SettingsConverter.ToEntity(model);
                            conn?.Insert(entity);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds the event whose Id equals carId, so events are keyed by car. The converter
        /// receives null when no row matches, and its result is returned as is.
        /// </summary>
        public CarEventModel GetCarEvent(int carId)
        {
            CarEventModel model;

            lock (Lock)
            {
                using (var conn = _connectionProvider.GetConnection())
                {
                    var entity = conn?.Table<CarEventEntity>()?.FirstOrDefault(x => x.Id == carId);
                    model = CarEventConverter.ToModel(entity);
                }
            }

            return model;
        }

        /// <summary>
        /// InsertOrReplace uses the entity's primary key, so each call overwrites the earlier event
        /// with the same key. Nothing is written when the converter returns null.
        /// </summary>
        public void CreateOrUpdateCarEvent(CarEventModel model)
        {
            lock (Lock)
            {
                using (var conn = _connectionProvider.GetConnection())
                {
                    var converted = CarEventConverter.ToEntity(model);
                    if (converted is not null)
                    {
                        conn?.InsertOrReplace(converted);
                    }
                }
            }
        }

        /// <summary>
        /// Reads LocalCarEventEntity rows through LocalCarEventConverter. This table is separate
        /// from CarEventEntity, so the two records for a car never overwrite each other.
        /// </summary>
        public CarEventModel GetLocalCarEvent(int carId)
        {
            CarEventModel carEventModel;

            lock (Lock)
            {
                using (var conn = _connectionProvider.GetConnection())
                {
                    var entity = conn?.Table<LocalCarEventEntity>()?.FirstOrDefault(x => x.Id == carId);
                    carEventModel = LocalCarEventConverter.ToModel(entity);
                }
            }

            return carEventModel;
        }

        /// <summary>
        /// Writes only to the LocalCarEventEntity table; the CarEventEntity row for the same car is
        /// untouched.
        /// </summary>
        public void CreateOrUpdateLocalCarEvent(CarEventModel model)
        {
            lock (Lock)
            {
                using (var conn = _connectionProvider.GetConnection())
                {
                    var converted = LocalCarEventConverter.ToEntity(model);
                    if (converted is not null)
                    {
                        conn?.InsertOrReplace(converted);
                    }
                }
            }
        }

        /// <summary>
        /// Returns all custom locations as models. Errors are swallowed, and whatever was collected
        /// is returned, never null.
        /// </summary>
        public List<CustomLocationModel> GetCustomLocations()
        {
            List<CustomLocationModel> list = new List<CustomLocationModel>();

            try
            {
                lock (Lock)
                {
                    using (var conn = _connectionProvider.GetConnection())
                    {
                        var entities = conn?.Table<CustomLocationEntity>()?.ToList();

                        if (entities is not null)
                        {
                            foreach (var entity in entities)
                            {
                                list.Add(new CustomLocationModel { CarId = entity.CarId, CustomLocation = entity.CustomLocation });
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
            }

            return list;
        }
        
        /// <summary>
        /// Returns the stored custom location text for the car, or an empty string when none exists
        /// or the lookup throws.
        /// </summary>
        public string CustomLocation(int carId)
        {
            var customLocation = string.Empty;

            try
            {
                lock (Lock)
                {
                    using (var conn = _connectionProvider.GetConnection())
                    {
                        var entity = conn.Table<CustomLocationEntity>().FirstOrDefault(x => x.CarId == carId);
                        if (entity is not null)
                        {
                            customLocation = entity.CustomLocation;
                        }
                    }
                }
            }
            catch (Exception e)
            {
            }
            
            return customLocation;
        }

        /// <summary>
        /// Saves one custom location per car. A carId of zero or below is ignored, and errors are
        /// swallowed.
        /// </summary>
        public void CreateOrUpdateCustomLocation(int carId, string customLocation)
        {
            if (0 < carId)
            {
                try
                {
                    lock (Lock)
                    {
                        using (var conn = _connectionProvider.GetConnection())
                        {
                            var customLocationEntity = new CustomLocationEntity
                            {
                                Created = DateTime.UtcNow,
                                CarId = carId,
                                CustomLocation = customLocation
                            };

                            // Replaces any earlier row with the same primary key, and Created is
                            // reset to now on every save.
                            conn.InsertOrReplace(customLocationEntity);
                        }
                    }
                }
                catch (Exception e)
                {
                }
            }
        }

        /// <summary>
        /// Deletes by primary key, using carId as the key value. Errors, including a null
        /// connection, are swallowed.
        /// </summary>
        public void DeleteCustomLocation(int carId)
        {
            lock (Lock)
            {
                try
                {
                    using (var conn = _connectionProvider.GetConnection())
                    {
                        conn.Delete<CustomLocationEntity>(carId);
                    }
                }
                catch (Exception e)
                {
                }
            }
        }

        /// <summary>
        /// Key infos are stored as one JSON array in the first row. Returns null when there is no
        /// row, the JSON is empty, or deserialization throws.
        /// </summary>
        public List<LocalKeyInfo> GetLocalKeyInfos()
        {
            List<LocalKeyInfo> localKeyInfos = null;

            lock (Lock)
            {
                using (var conn = _connectionProvider.GetConnection())
                {
                    var entity = conn?.Table<LocalKeyInfosEntity>().FirstOrDefault();
                    // CreateOrUpdateLocalKeyInfos writes an empty string for a null or empty list,
                    // so such a save reads back as null rather than as an empty list.
                    if (!string.IsNullOrEmpty(entity?.Json))
                    {
                        try
                        {
                            localKeyInfos = JsonConvert.DeserializeObject<List<LocalKeyInfo>>(entity.Json);
                        }
                        catch (Exception e)
                        {
                        }
                    }
                }
            }

            return localKeyInfos;
        }

        /// <summary>
        /// Overwrites the stored JSON in the single row, inserting the row if it is missing.
        /// Returns true only when exactly one row was updated or inserted.
        /// </summary>
        public bool CreateOrUpdateLocalKeyInfos(List<LocalKeyInfo> localKeyInfos)
        {
            var result = false;

            lock (Lock)
            {
                using (var conn = _connectionProvider.GetConnection())
                {
                    var json = string.Empty;
                    // Null or empty lists skip serialization and store an empty string. If
                    // serialization throws, the empty string is written as well, which clears the
                    // stored list.
                    if (localKeyInfos is not null && localKeyInfos.Any())
                    {
                        try
                        {
                            json = JsonConvert.SerializeObject(localKeyInfos);
                        }
                        catch (Exception e)
                        {
                        }
                    }

                    var entity = conn.Table<LocalKeyInfosEntity>().FirstOrDefault();
                    if (entity is not null)
                    {
                        entity.Json = json;
                        // Local time, as in UpdateAppSettings.
                        entity.Modified = DateTime.Now;
                        result = 1 == conn.Update(entity);
                    }
                    else
                    {
                        entity = new LocalKeyInfosEntity
                        {
                            Json = json
                        };
                        // A new row gets only Json; Created and Modified are not set here.
                        result = 1 == conn.Insert(entity);
                    }
                }
            }
            
            return result;
        }

        /// <summary>
        /// Creates each table if it is missing and ignores a null connection. Exceptions are
        /// swallowed, so a failure stops at that table and the tables after it are not created.
        /// </summary>
        private void CreateTables(SQLiteConnection conn)
        {
            if (conn is not null)
            {
                try
                {
                    // The order only decides where a failure stops. AppSettingsEntity is created
                    // here even though Clear never drops it.
                    conn.CreateTable<CarEntity>();
                    conn.CreateTable<CarEventEntity>();
                    conn.CreateTable<LocalCarEventEntity>();
                    conn.CreateTable<DynamicConfigEntity>();
                    conn.CreateTable<ErrorReportEntity>();
                    conn.CreateTable<InvitedUserEntity>();
                    conn.CreateTable<UserEntity>();
                    conn.CreateTable<UserSettingsEntity>();
                    conn.CreateTable<AppSettingsEntity>();
                    conn.CreateTable<CustomLocationEntity>();
                    conn.CreateTable<LocalKeyInfosEntity>();
                }
                catch (Exception e)
                {
                }
            }
        }
    }
}
