// Stand-in of the app's backend for this machine (the real server can't be had); see README, "Backend".
// Serves every path of 012's AppApimDataFactory under /app/v2/ with the verbs and bodies it sends, each
// reply wrapped as 012's HttpClientResult {Status, Message, Data} with Data a JSON text, and the lock
// vendor's token exchange at /connect/token.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using static Backend.Store;

namespace Backend;

public static class BackendApp
{
    private const string AlreadyOwnerMessage = "You cannot accept an invitation for one of the cars you're the owner of.";
    private static readonly JsonSerializerOptions Json = new() { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

    /// <summary>Builds the backend on the given arguments (--urls); the seed file is read from beside the program.</summary>
    public static WebApplication Create(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        if (string.IsNullOrEmpty(builder.Configuration["urls"]))
        {
            builder.WebHost.UseUrls("http://127.0.0.1:5180");
        }

        var app = builder.Build();
        var store = new Store(Path.Combine(AppContext.BaseDirectory, "seed.json"));

        // Reads the body as JSON whatever its content type (DELETE bodies come as text/plain), then
        // runs the handler on the locked store; a Fail is the reply's error, any other fault a bad request.
        async Task<IResult> Run(HttpRequest request, Func<JsonNode, IResult> handler)
        {
            try
            {
                using var reader = new StreamReader(request.Body);
                var text = await reader.ReadToEndAsync();
                var body = string.IsNullOrWhiteSpace(text) ? null : JsonNode.Parse(text);
                lock (store)
                {
                    return handler(body);
                }
            }
            catch (Fail fail)
            {
                return Reply(0, fail.Message, string.Empty, fail.Code);
            }
            catch (Exception exception)
            {
                return Reply(0, "Invalid request: " + exception.Message, string.Empty, 400);
            }
        }

        // The filter below gives a request that lacks the header the same invalid-key reply, in
        // the Status/Message/Data wrapper, whereas Azure API Management reports a missing key
        // separately with its own statusCode/message body.
        var api = app.MapGroup("/app/v2");
        // The gateway answers only requests carrying the subscription key of the app's configuration.
        api.AddEndpointFilter(async (context, next) =>
            context.HttpContext.Request.Headers["Ocp-Apim-Subscription-Key"] == store.SubscriptionKey
                ? await next(context)
                : Reply(0, "Access denied due to invalid subscription key.", string.Empty, 401));

        // Users
        api.MapPost("users", (HttpRequest r) => Run(r, b =>
        {
            var oid = (string)b["AzureId"];
            if (string.IsNullOrEmpty(oid)) throw new Fail(400, "AzureId is missing.");
            if (store.Find("Users", u => (string)u["AzureId"] == oid) != null) throw new Fail(409, "User already exists.");
            var user = new JsonObject
            {
                ["Id"] = store.List("Users").Select(u => Int(u["Id"])).DefaultIfEmpty(1000).Max() + 1,
                ["AzureId"] = oid, ["ObrevanUserId"] = (string)b["EmailAddress"],
                ["FirstName"] = (string)b["FirstName"], ["LastName"] = (string)b["LastName"], ["EmailAddress"] = (string)b["EmailAddress"],
                ["PhoneNumber"] = (string)b["PhoneNumber"], ["Street"] = (string)b["Street"], ["HouseNumber"] = (string)b["HouseNumber"],
                ["PostalCode"] = (string)b["PostalCode"], ["City"] = (string)b["City"], ["Created"] = Now, ["Modified"] = Now
            };
            store.List("Users").Add(user);
            return Ok(UserJson(user));
        }));
        api.MapGet("users/oid/{oid}", (HttpRequest r, string oid) => Run(r, _ => Ok(UserJson(store.UserByOid(oid)))));
        api.MapDelete("users/oid/{oid}", (HttpRequest r, string oid) => Run(r, _ =>
        {
            var user = store.UserByOid(oid);
            var id = Int(user["Id"]);
            store.List("Users").Remove(user);
            foreach (var list in new[] { "Assignments", "KeyInfos" })
            {
                store.List(list).Where(x => Int(x["UserId"]) == id).ToList().ForEach(x => store.List(list).Remove(x));
            }

            store.List("PushRegistrations").Where(x => (string)x["AzureId"] == oid).ToList().ForEach(x => store.List("PushRegistrations").Remove(x));
            return Ok();
        }));
        api.MapPut("users/{oid}", (HttpRequest r, string oid) => Run(r, b =>
        {
            var user = store.UserByOid(oid);
            foreach (var field in new[] { "FirstName", "LastName", "Street", "HouseNumber", "PostalCode", "City", "PhoneNumber" })
            {
                user[field] = (string)b[field];
            }

            if (b["Image"] != null) user["ImageUrl"] = (string)b["Image"] == "" ? null : SaveImage(store, r, "user-" + user["Id"], (string)b["Image"]);
            user["Modified"] = Now;
            return Ok(UserJson(user));
        }));
        api.MapPut("users/password", (HttpRequest r) => Run(r, b =>
        {
            var user = store.User(Int(b["UserId"]));
            if ((string)user["Password"] != (string)b["CurrentPassword"]) throw new Fail(400, "The current password is wrong.");
            user["Password"] = (string)b["NewPassword"];
            return Ok();
        }));
        api.MapPost("users/{oid}/pushNotifications", (HttpRequest r, string oid) => Run(r, b =>
        {
            store.UserByOid(oid);
            var receiverId = (string)b["Item2"];
            store.List("PushRegistrations").Where(x => (string)x["ReceiverId"] == receiverId).ToList().ForEach(x => store.List("PushRegistrations").Remove(x));
            store.List("PushRegistrations").Add(new JsonObject { ["AzureId"] = oid, ["ReceiverType"] = Int(b["Item1"]), ["ReceiverId"] = receiverId });
            return Ok();
        }));
        api.MapGet("ObrevanToken/{obrevanUserId}", (HttpRequest r, string obrevanUserId) => Run(r, _ =>
        {
            var user = store.Find("Users", u => (string)u["ObrevanUserId"] == obrevanUserId) ?? throw new Fail(404, $"User {obrevanUserId} not found.");
            var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            return Ok(JsonValue.Create(store.Token(new JsonObject
            {
                ["iss"] = "stand-in backend", ["sub"] = obrevanUserId, ["oid"] = (string)user["AzureId"],
                ["email"] = (string)user["EmailAddress"], ["iat"] = now, ["exp"] = now + 3600
            })));
        }));

        // Cars
        api.MapGet("users/{userId:int}/cars", (HttpRequest r, int userId) => Run(r, _ => Ok(CarsOf(store, userId, future: false))));
        api.MapGet("users/{userId:int}/cars/future", (HttpRequest r, int userId) => Run(r, _ => Ok(CarsOf(store, userId, future: true))));
        api.MapGet("users/{userId:int}/car/{carId:int}", (HttpRequest r, int userId, int carId) => Run(r, _ => Ok(store.CarFor(store.Assignment(carId, userId)))));
        api.MapPut("users/{oid}/cars/{carId:int}", (HttpRequest r, string oid, int carId) => Run(r, b =>
        {
            store.Assignment(carId, Int(store.UserByOid(oid)["Id"]));
            var car = store.Car(carId);
            car["Name"] = (string)b["Name"];
            car["LicensePlate"] = (string)b["LicensePlate"];
            if (b["FuelType"] != null) car["FuelType"] = (string)b["FuelType"];
            if (b["Image"] != null)
            {
                var url = SaveImage(store, r, "car-" + carId, (string)b["Image"]);
                car["ImageUrl"] = url;
                car["SmallImageUrl"] = url;
            }
            car["Modified"] = Now;
            return Ok();
        }));
        api.MapPut("cars/{carId:int}/CustomLocation/{oid}", (HttpRequest r, int carId, string oid) => Run(r, b =>
        {
            store.Assignment(carId, Int(store.UserByOid(oid)["Id"]));
            var car = store.Car(carId);
            car["CustomLocation"] = (string)b["cl"];
            car["Modified"] = Now;
            return Ok();
        }));
        api.MapPost("cars/{carId:int}/locations", (HttpRequest r, int carId) => Run(r, b =>
        {
            var car = store.Car(carId);
            foreach (var location in b.AsArray())
            {
                store.List("Locations").Add(new JsonObject { ["CarId"] = carId, ["Location"] = location.DeepClone() });
            }

            var latest = b.AsArray().OrderBy(l => Time(l["ts"])).LastOrDefault();
            if (latest != null) Locate(car, latest["lat"], latest["lng"]);
            return Ok();
        }));
        api.MapPut("cars/{carId:int}/products/box", (HttpRequest r, int carId) => Run(r, b =>
        {
            var box = store.Product(store.Car(carId), "Box") ?? throw new Fail(404, $"Car {carId} has no box.");
            box["FirmwareVersion"] = (string)b["FirmwareVersion"];
            return Ok();
        }));
        api.MapPost("cars/trigger", (HttpRequest r) => Run(r, b =>
        {
            var car = store.Car(Int(b["carId"]));
            if (store.Product(car, "CarApi") == null) throw new Fail(400, $"Car {car["Id"]} has no car API.");
            var command = (string)b["command"];
            if (command != "LOCK" && command != "UNLOCK") throw new Fail(400, $"Unknown command {command}.");
            // The app's command names no user (its requests carry only the subscription key): the
            // event goes to the car's owner, as the logbook shows each event with its user.
            store.List("Events").Add(new JsonObject
            {
                ["CarId"] = car["Id"].DeepClone(), ["UserId"] = store.Owner(Int(car["Id"]))?["Id"]?.DeepClone(),
                ["Address"] = car["CurrentLocation"]?.DeepClone(), ["Type"] = command == "LOCK" ? "DoorsLocked" : "DoorsUnlocked",
                ["TimeStamp"] = Now, ["TimeStampWithTimeZone"] = Now,
                ["Latitude"] = car["CurrentLatitude"]?.DeepClone(), ["Longitude"] = car["CurrentLongitude"]?.DeepClone()
            });
            return Ok();
        }));
        api.MapGet("TelemetryData/{serialNumber}", (HttpRequest r, string serialNumber) => Run(r, _ =>
        {
            var car = store.Find("Cars", c => (string)store.Product(c.AsObject(), "Dongle")?["UniqueId"] == serialNumber)
                      ?? throw new Fail(404, $"No car with dongle {serialNumber}.");
            return Ok(Telemetry(car));
        }));
        api.MapGet("TelemetryDataByCarId/{carId:int}", (HttpRequest r, int carId) => Run(r, _ => Ok(Telemetry(store.Car(carId)))));
        api.MapPost("distances", (HttpRequest r) => Run(r, b =>
        {
            var result = b.DeepClone().AsObject();
            result["Distance"] = Meters((double)b["DeviceLatitude"], (double)b["DeviceLongitude"], (double)b["CarLatitude"], (double)b["CarLongitude"]);
            return Ok(result);
        }));

        // Events
        api.MapGet("cars/{carId:int}/events/last", (HttpRequest r, int carId) => Run(r, _ =>
        {
            store.Car(carId);
            var last = store.Events(carId).FirstOrDefault() ?? throw new Fail(404, $"Car {carId} has no events.");
            return Ok(new JsonObject
            {
                ["CarId"] = carId, ["UserId"] = last["UserId"]?.DeepClone() ?? 0, ["Type"] = last["Type"].DeepClone(),
                ["Latitude"] = last["Latitude"]?.DeepClone(), ["Longitude"] = last["Longitude"]?.DeepClone(),
                ["Payload"] = last["Data"] == null ? null : JsonNode.Parse((string)last["Data"]),
                ["Created"] = last["TimeStamp"].DeepClone(), ["Modified"] = last["TimeStamp"].DeepClone()
            });
        }));
        api.MapGet("users/{userId:int}/cars/{carId:int}/logbook/{skip:int}/{count:int}", (HttpRequest r, int userId, int carId, int skip, int count) => Run(r, _ =>
        {
            store.Assignment(carId, userId);
            return Ok(new JsonArray(store.Events(carId).Skip(skip).Take(count).Select(e =>
            {
                var user = e["UserId"] == null ? null : store.Find("Users", u => Int(u["Id"]) == Int(e["UserId"]));
                var entry = new JsonObject
                {
                    ["EventType"] = e["Type"].DeepClone(), ["PartnerName"] = e["PartnerName"]?.DeepClone(),
                    ["User"] = user == null ? null : new JsonObject
                    {
                        ["Id"] = user["Id"].DeepClone(), ["FirstName"] = (string)user["FirstName"], ["LastName"] = (string)user["LastName"],
                        ["ImageUrl"] = (string)user["ImageUrl"], ["EmailAddress"] = (string)user["EmailAddress"], ["PhoneNumber"] = (string)user["PhoneNumber"]
                    }
                };
                foreach (var field in new[] { "TimeStamp", "TimeStampWithTimeZone", "Address", "Longitude", "Latitude", "Odometer", "FuelLevelVolume", "FuelLevelPercent" })
                {
                    entry[field] = e[field]?.DeepClone();
                }

                return (JsonNode)entry;
            }).ToArray()));
        }));
        api.MapPost("TrackEvent", (HttpRequest r) => Run(r, b =>
        {
            var car = store.Car(Int(b["CarId"]));
            store.User(Int(b["UserId"]));
            if (store.List("Events").Any(e => Int(e["CarId"]) == Int(b["CarId"]) && e["UserId"] != null && Int(e["UserId"]) == Int(b["UserId"])
                                              && e["Type"].ToJsonString() == b["Type"].ToJsonString() && (string)e["TimeStamp"] == (string)b["TimeStamp"]))
            {
                throw new Fail(409, "Event already exists");
            }

            var telemetry = b["TelemetryData"] == null ? null : JsonNode.Parse((string)b["TelemetryData"]);
            var entry = b.DeepClone().AsObject();
            entry.Remove("TelemetryData");
            entry["Latitude"] = telemetry?["CurrentLatitude"]?.DeepClone();
            entry["Longitude"] = telemetry?["CurrentLongitude"]?.DeepClone();
            store.List("Events").Add(entry);
            Locate(car, entry["Latitude"], entry["Longitude"]);
            return Ok();
        }));
        api.MapPost("BuildTriggerResult", (HttpRequest r) => Run(r, b =>
        {
            var boxId = (string)b["boxUniqueId"];
            if (store.Find("Cars", c => (string)store.Product(c.AsObject(), "Box")?["UniqueId"] == boxId) == null) throw new Fail(404, $"Box {boxId} not found.");
            store.List("TriggerResults").Add(b.DeepClone());
            return Ok();
        }));

        // Invited users, permissions, invitations
        api.MapGet("cars/{carId:int}/users", (HttpRequest r, int carId) => Run(r, _ =>
        {
            store.Car(carId);
            return Ok(new JsonArray(store.List("Assignments").Where(a => Int(a["CarId"]) == carId && (string)a["Role"] != "Owner").Select(a =>
            {
                var user = store.User(Int(a["UserId"]));
                return (JsonNode)new JsonObject
                {
                    ["FirstName"] = (string)user["FirstName"], ["LastName"] = (string)user["LastName"], ["CarId"] = carId,
                    ["UserId"] = user["Id"].DeepClone(), ["Active"] = a["Active"].DeepClone(), ["ImageUrl"] = (string)user["ImageUrl"],
                    ["PendingChange"] = "None", ["Created"] = a["Created"]?.DeepClone(), ["Modified"] = a["Modified"]?.DeepClone()
                };
            }).ToArray()));
        }));
        api.MapPut("users/permissions/change", (HttpRequest r) => Run(r, b =>
        {
            var assignment = store.Assignment(Int(b["CarId"]), Int(b["EndUserId"]), activeOnly: false);
            assignment["Active"] = (bool)b["Active"];
            assignment["Modified"] = Now;
            return Ok();
        }));
        api.MapDelete("users/permissions/remove", (HttpRequest r) => Run(r, b =>
        {
            var carId = Int(b["CarId"]);
            foreach (var userId in b["EndUserIds"].AsArray().Select(Int).ToList())
            {
                store.List("Assignments").Remove(store.Assignment(carId, userId, activeOnly: false));
            }

            return Ok();
        }));
        api.MapPost("invitation/ralvador", (HttpRequest r) => Run(r, b =>
        {
            var carId = Int(b["CarId"]);
            var role = (string)store.Assignment(carId, Int(b["UserId"]))["Role"];
            if (role != "Owner" && role != "CoOwner") throw new Fail(403, "Only an owner of the car can invite users.");
            var guid = Guid.NewGuid();
            store.List("Invitations").Add(new JsonObject { ["Guid"] = guid.ToString("D"), ["CarId"] = carId, ["UserId"] = Int(b["UserId"]), ["Created"] = Now });
            return Ok(JsonValue.Create($"{r.Scheme}://{r.Host}/invite/{guid:D}"));
        }));
        api.MapPost("Invitation/Accept/{guid}", (HttpRequest r, string guid) => Run(r, b =>
        {
            var invitation = Guid.TryParse(guid, out var id) ? store.Find("Invitations", i => Guid.Parse((string)i["Guid"]) == id) : null;
            if (invitation == null) throw new Fail(404, "Invitation not found.");
            if (invitation["AcceptedBy"] != null) throw new Fail(400, "Invitation has already been accepted.");
            var userId = Int(store.User(Int(b["Id"]))["Id"]);
            var carId = Int(invitation["CarId"]);
            var assignment = store.Find("Assignments", a => Int(a["CarId"]) == carId && Int(a["UserId"]) == userId);
            if ((string)assignment?["Role"] == "Owner") throw new Fail(400, AlreadyOwnerMessage);
            if (assignment == null)
            {
                store.List("Assignments").Add(assignment = new JsonObject { ["CarId"] = carId, ["UserId"] = userId, ["Role"] = "User", ["Created"] = Now });
            }

            assignment["Active"] = true;
            assignment["Modified"] = Now;
            invitation["AcceptedBy"] = userId;
            return Ok();
        }));

        // Digital keys
        api.MapPost("obrevan/keys", (HttpRequest r) => Run(r, b =>
        {
            var userId = Int(store.User(Int(b["EndUserId"]))["Id"]);
            RemoveKeys(store, userId, (string)b["MobileDeviceId"]);
            store.List("KeyInfos").Add(new JsonObject
            {
                ["UserId"] = userId, ["MobileDeviceId"] = (string)b["MobileDeviceId"],
                ["Keys"] = JsonNode.Parse((string)b["ObrevanKeyList"]), ["Modified"] = Now
            });
            return Ok();
        }));
        api.MapDelete("obrevan/keys", (HttpRequest r) => Run(r, b =>
        {
            RemoveKeys(store, Int(store.User(Int(b["EndUserId"]))["Id"]), (string)b["MobileDeviceId"]);
            return Ok();
        }));

        // Configuration and firmware
        api.MapGet("configuration", (HttpRequest r) => Run(r, _ => Ok(store.Configuration)));
        api.MapGet("Firmware/{manufacturerId:int}/{fwType}/{fwVersion:long}", (HttpRequest r, int manufacturerId, string fwType, long fwVersion) => Run(r, _ =>
            Ok(new JsonArray(store.List("Firmware").Where(f => Int(f["ManufacturerId"]) == manufacturerId && (string)f["FwType"] == fwType
                                                              && (long)f["VersionCode"] >= fwVersion && (long)f["CompatibleFromVersion"] <= fwVersion)
                .Select(f => f.DeepClone()).ToArray()))));

        // Images the app uploaded (car and profile pictures), at the address the cars and users carry.
        app.MapGet("/images/{name}", (string name) =>
        {
            lock (store)
            {
                return store.Images.TryGetValue(name, out var bytes)
                    ? Results.Bytes(bytes, bytes.Length > 0 && bytes[0] == 0x89 ? "image/png" : "image/jpeg")
                    : Results.NotFound();
            }
        });

        // The lock vendor's token exchange: an access token made from an id token this backend issued.
        app.MapPost("/connect/token", async (HttpRequest r) =>
        {
            // This stub never reads grant_type or subject_token_type and omits issued_token_type
            // from its reply, whereas an OAuth 2.0 token exchange endpoint checks that the grant
            // type is token exchange and names the issued token type in its answer.
            var form = await r.ReadFormAsync();
            lock (store)
            {
                var idToken = store.ReadToken(form["subject_token"]);
                if (idToken == null) return Results.Json(new { error = "invalid_grant" }, statusCode: 400);
                var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                var accessToken = store.Token(new JsonObject
                {
                    ["iss"] = "stand-in token exchange", ["sub"] = idToken["sub"].DeepClone(), ["aud"] = (string)form["audience"],
                    ["scope"] = (string)form["scope"], ["client_id"] = (string)form["client_id"], ["iat"] = now, ["exp"] = now + 3600
                });
                return Results.Json(new { access_token = accessToken, token_type = "Bearer", expires_in = 3600 });
            }
        });

        return app;
    }

    private static IResult Ok(JsonNode data = null) => Reply(1, null, data?.ToJsonString(Json) ?? string.Empty, 200);

    private static IResult Reply(int status, string message, string data, int httpStatus) =>
        Results.Content(new JsonObject { ["Status"] = status, ["Message"] = message, ["Data"] = data }.ToJsonString(Json), "application/json", null, httpStatus);

    /// <summary>The user's cars whose assignment is active and has begun, or (future) begins later.</summary>
    private static JsonArray CarsOf(Store store, int userId, bool future)
    {
        store.User(userId);
        var now = DateTimeOffset.UtcNow;
        return new JsonArray(store.List("Assignments")
            .Where(a => Int(a["UserId"]) == userId && (bool)a["Active"] && future == (a["AssignmentBegin"] != null && now < Time(a["AssignmentBegin"])))
            .Select(a => (JsonNode)store.CarFor(a.AsObject())).ToArray());
    }

    /// <summary>The car's telemetry readings with its current position.</summary>
    private static JsonObject Telemetry(JsonObject car)
    {
        var telemetry = car["Telemetry"]?.DeepClone().AsObject() ?? throw new Fail(404, $"Car {car["Id"]} sends no telemetry.");
        telemetry["CurrentLatitude"] = car["CurrentLatitude"]?.DeepClone();
        telemetry["CurrentLongitude"] = car["CurrentLongitude"]?.DeepClone();
        return telemetry;
    }

    private static void RemoveKeys(Store store, int userId, string deviceId) =>
        store.List("KeyInfos").Where(k => Int(k["UserId"]) == userId && (string)k["MobileDeviceId"] == deviceId).ToList().ForEach(k => store.List("KeyInfos").Remove(k));

    /// <summary>Keeps an uploaded picture (base64, as the app's JSON carries byte arrays) and returns its address.</summary>
    private static string SaveImage(Store store, HttpRequest request, string name, string base64)
    {
        name += "-" + DateTime.UtcNow.Ticks;
        store.Images[name] = Convert.FromBase64String(base64);
        return $"{request.Scheme}://{request.Host}/images/{name}";
    }

    /// <summary>Great-circle distance in metres.</summary>
    private static double Meters(double lat1, double lon1, double lat2, double lon2)
    {
        static double Rad(double degrees) => degrees * Math.PI / 180;
        var a = Math.Pow(Math.Sin(Rad(lat2 - lat1) / 2), 2) + Math.Cos(Rad(lat1)) * Math.Cos(Rad(lat2)) * Math.Pow(Math.Sin(Rad(lon2 - lon1) / 2), 2);
        return 2 * 6371000 * Math.Asin(Math.Sqrt(a));
    }
}
