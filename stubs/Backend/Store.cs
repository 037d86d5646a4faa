// Stand-in of the app's backend for this machine (the real server can't be had); see README, "Backend".
// Its state lives in memory, read at start from seed.json beside it and changed by what the app sends.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using System.Buffers.Text;

namespace Backend;

/// <summary>Thrown by a handler to answer with the error reply (Status Error, Message) the app reads.</summary>
public class Fail(int code, string message) : Exception(message)
{
    public int Code { get; } = code;
}

/// <summary>
/// The backend's data: users, cars, user-to-car assignments, events, invitations, firmware entries and
/// the dynamic configuration from the seed file, plus what the app posts (key infos, push
/// registrations, locations, trigger results, images).
/// </summary>
public class Store
{
    private readonly JsonObject _data;
    private readonly byte[] _tokenKey = RandomNumberGenerator.GetBytes(32);

    public Store(string seedPath)
    {
        _data = JsonNode.Parse(File.ReadAllText(seedPath))!.AsObject();
    }

    /// <summary>Pictures the app uploaded, by name.</summary>
    public Dictionary<string, byte[]> Images { get; } = new();

    public string SubscriptionKey => (string)_data["SubscriptionKey"];
    public JsonObject Configuration => _data["Configuration"].AsObject();

    /// <summary>A list of the data by name; lists the seed file leaves out start empty.</summary>
    public JsonArray List(string name) => (_data[name] ??= new JsonArray()).AsArray();

    public JsonObject Find(string list, Func<JsonNode, bool> match) => List(list).FirstOrDefault(match)?.AsObject();

    public JsonObject User(int id) =>
        Find("Users", u => Int(u["Id"]) == id) ?? throw new Fail(404, $"User {id} not found.");

    public JsonObject UserByOid(string oid) =>
        Find("Users", u => (string)u["AzureId"] == oid) ?? throw new Fail(404, $"User with object id {oid} not found.");

    public JsonObject Car(int id) =>
        Find("Cars", c => Int(c["Id"]) == id) ?? throw new Fail(404, $"Car {id} not found.");

    /// <summary>The user's assignment to the car; an inactive one counts only where asked for.</summary>
    public JsonObject Assignment(int carId, int userId, bool activeOnly = true)
    {
        Car(carId);
        User(userId);
        return Find("Assignments", a => Int(a["CarId"]) == carId && Int(a["UserId"]) == userId && (!activeOnly || (bool)a["Active"]))
               ?? throw new Fail(404, $"Car {carId} is not assigned to user {userId}.");
    }

    public JsonObject Owner(int carId)
    {
        var assignment = Find("Assignments", a => Int(a["CarId"]) == carId && (string)a["Role"] == "Owner");
        return assignment == null ? null : Find("Users", u => Int(u["Id"]) == Int(assignment["UserId"]));
    }

    public JsonObject Product(JsonObject car, string type) =>
        car["ProductAssignments"]?.AsArray().FirstOrDefault(p => (string)p["Type"]["Id"] == type)?.AsObject();

    /// <summary>The car as the given user sees it (the app's CarModel): role, owner, permissions, assignment.</summary>
    public JsonObject CarFor(JsonObject assignment)
    {
        var car = Car(Int(assignment["CarId"]));
        var result = car.DeepClone().AsObject();
        result.Remove("Telemetry");
        var role = (string)assignment["Role"];
        result["UserRole"] = role;
        result["AssignmentBegin"] = assignment["AssignmentBegin"]?.DeepClone();
        result["AssignmentEnd"] = assignment["AssignmentEnd"]?.DeepClone();
        result["Permissions"] = new JsonObject { ["car_delete"] = role == "Owner", ["firmware_update"] = role == "Owner" };
        var owner = Owner(Int(car["Id"]));
        if (owner != null)
        {
            result["CarOwner"] = new JsonObject
            {
                ["Firstname"] = (string)owner["FirstName"], ["Lastname"] = (string)owner["LastName"],
                ["Emailaddress"] = (string)owner["EmailAddress"], ["PhoneNumber"] = (string)owner["PhoneNumber"],
                ["ImageUrl"] = (string)owner["ImageUrl"]
            };
        }

        return result;
    }

    /// <summary>The user as the app reads it (UserModel), without the password.</summary>
    public static JsonObject UserJson(JsonObject user)
    {
        var result = user.DeepClone().AsObject();
        result.Remove("Password");
        return result;
    }

    /// <summary>The car's events, newest first.</summary>
    public JsonNode[] Events(int carId) =>
        List("Events").Where(e => Int(e["CarId"]) == carId).OrderByDescending(e => Time(e["TimeStampWithTimeZone"] ?? e["TimeStamp"])).ToArray();

    /// <summary>Moves the car to a reported position.</summary>
    public static void Locate(JsonObject car, JsonNode latitude, JsonNode longitude)
    {
        if (latitude == null || longitude == null) return;
        car["CurrentLatitude"] = latitude.DeepClone();
        car["CurrentLongitude"] = longitude.DeepClone();
        car["Modified"] = Now;
    }

    /// <summary>A token signed with this run's key, carrying the given claims.</summary>
    public string Token(JsonObject claims)
    {
        var head = Base64Url.EncodeToString("{\"alg\":\"HS256\",\"typ\":\"JWT\"}"u8);
        var body = Base64Url.EncodeToString(Encoding.UTF8.GetBytes(claims.ToJsonString()));
        return $"{head}.{body}.{Sign(head + "." + body)}";
    }

    /// <summary>The claims of a token this run signed and that has not expired; null otherwise.</summary>
    public JsonObject ReadToken(string token)
    {
        var parts = (token ?? string.Empty).Split('.');
        if (parts.Length != 3 || Sign(parts[0] + "." + parts[1]) != parts[2]) return null;
        var claims = JsonNode.Parse(Base64Url.DecodeFromChars(parts[1])).AsObject();
        return (long)claims["exp"] > DateTimeOffset.UtcNow.ToUnixTimeSeconds() ? claims : null;
    }

    private string Sign(string text) => Base64Url.EncodeToString(HMACSHA256.HashData(_tokenKey, Encoding.UTF8.GetBytes(text)));

    public static int Int(JsonNode node) => node.GetValue<int>();

    public static DateTimeOffset Time(JsonNode node) => DateTimeOffset.Parse((string)node, CultureInfo.InvariantCulture);

    public static string Now => DateTimeOffset.UtcNow.ToString("o");
}
