// Stand-in of the lock vendor's SDK and its locks for this machine: a device we can't have. It is
// the Java side of com/ralvador/tapkeywrapperlib/ObrevanSdkWrapper (and of the classes it hands
// back) on the Android stand-in's dispatcher, simulating the locks of locks.json: who is logged
// in, the user's keys, which locks are in reach while scanning, their open state and firmware.
// It answers through the app's callbacks on another thread, as the SDK does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Java.Interop;

namespace LockDevice;

public class LockDevice : JavaSide
{
    private const string Package = "com/ralvador/tapkeywrapperlib/";
    private const string Invoke = "invoke.(Ljava/lang/Object;)Ljava/lang/Object;";
    private const int ChunkSize = 256, Chunks = 8;

    /// <summary>The time a Bluetooth exchange with a lock takes.</summary>
    private static readonly TimeSpan Radio = TimeSpan.FromMilliseconds(100);

    private readonly JsonArray _locks, _firmware;
    private readonly List<object> _keyListeners = new(), _lockListeners = new();
    private object _tokenCallback;
    private string _user = Saved();
    private List<object> _keys = new();
    private bool _scanning;

    private LockDevice(string path) : base(Package + "ObrevanSdkWrapper")
    {
        var data = JsonNode.Parse(File.ReadAllText(path));
        _locks = data["Locks"].AsArray();
        _firmware = data["Firmware"].AsArray();
    }

    /// <summary>The SDK keeps its logged-in user in the app's files, so a session outlives the app's process.</summary>
    private static string SessionFile => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "lock-sdk-user");

    private static string Saved() => File.Exists(SessionFile) ? File.ReadAllText(SessionFile) : null;

    private static void Save(string user)
    {
        if (user == null)
            File.Delete(SessionFile);
        else if (Directory.Exists(Path.GetDirectoryName(SessionFile)))
            File.WriteAllText(SessionFile, user);
    }

    /// <summary>
    /// The one entry point: makes this the Java side of the wrapper library, with the locks read
    /// from locks.json beside the program. The host calls it at start; each call starts from the file.
    /// </summary>
    public static LockDevice Register()
    {
        var device = new LockDevice(Path.Combine(AppContext.BaseDirectory, "locks.json"));
        Register(device);
        Android.Bluetooth.LE.BluetoothLeScanner.InReach = device.Advertisements;
        Register(new Bean("Status", "code", "message"));
        Register(new Bean("UserIdentity", "ipId", "token"));
        Register(new Bean("LockState", "manufacturerId", "fwType", "fwVersion"));
        foreach (var name in new[] { "CommandResult", "UserCommandResult", "KeyInformation", "FirmwarePackage", "FirmwareContent", "FirmwareUpgradeProgress" })
            Register(new Bean(name));
        if (device._user != null)
            device._keys = device.KeysOf(device._user);
        return device;
    }

    public override object Answer(JavaObject self, string member, object[] a)
    {
        lock (this)
        {
            switch (member.Substring(0, member.IndexOf('.')))
            {
                case "<init>": return null;
                case "init":
                    self.Fields["application"] = a[0];
                    self.Fields["serviceBaseUri"] = a[1];
                    self.Fields["tenantId"] = a[2];
                    self.Fields["bleUuid"] = a[3];
                    _tokenCallback = a[4];
                    self.Fields["tokenFailed"] = a[5];
                    return a[0] == null ? Status(100, "No application context") : Status(0, "");
                case "addKeyUpdateListener": _keyListeners.Add(a[0]); return null;
                case "addLocksChangedListener": _lockListeners.Add(a[0]); return null;
                case "getUserId": return _user;
                case "authenticate": Later(a[1], a[2], a[3], () => Authenticate()); return null;
                case "logout":
                    Save(_user = null);
                    _keys = new List<object>();
                    return null;
                case "queryLocalKeys": Later(a[0], a[1], a[2], () => _keys.ToList()); return null;
                case "pollForNotificationsEx":
                    Later(a[0], a[1], a[2], () =>
                    {
                        _keys = KeysOf(User());
                        Fire(_keyListeners, _user);
                        return _user;
                    });
                    return null;
                case "startScan": Scan(true); return null;
                case "stopScan": Scan(false); return null;
                case "isLockNearby": return Nearby(Lock((string)a[0]));
                case "triggerLock": Later(a[2], a[3], a[4], () => Trigger((string)a[0], (string)a[1]), Radio); return null;
                case "getLockState":
                    Later(a[1], a[2], a[3], () =>
                    {
                        var found = Reached((string)a[0]);
                        return Bean.New("LockState", ("manufacturerId", (int)found["ManufacturerId"]), ("fwType", (string)found["FwType"]), ("fwVersion", (long)found["FwVersion"]));
                    }, Radio);
                    return null;
                case "downloadFirmware": Later(a[3], a[4], a[5], () => Download((string)a[0], (string)a[1], (string)a[2])); return null;
                case "upgradeFirmware": Upgrade((string)a[0], (JavaObject)a[1], (int)a[2], a[3], a[4], a[5]); return null;
            }
            return base.Answer(self, member, a);
        }
    }

    /// <summary>Runs the job on another thread, then calls onFinish with its result or onException with its error, then onFinally.</summary>
    private void Later(object onFinish, object onException, object onFinally, Func<object> job, TimeSpan delay = default)
    {
        Task.Run(async () =>
        {
            await Task.Delay(delay);
            object result = null, error = null;
            try
            {
                lock (this) result = job();
            }
            catch (Exception e)
            {
                error = Error(e);
            }
            if (error == null)
                Callback(onFinish, result);
            else
                Callback(onException, error);
            Callback(onFinally);
        });
    }

    private static object Error(Exception e) => e is Failure failure ? failure.Answer : new Java.Lang.RuntimeException(e.Message);

    private static void Callback(object callback, params object[] args)
    {
        if (callback != null)
            Call(callback, args.Length == 0 ? "invoke.()V" : Invoke, args);
    }

    private void Fire(List<object> listeners, string arg)
    {
        foreach (var listener in listeners.ToList())
            Task.Run(() => Call(listener, Invoke, arg));
    }

    /// <summary>Logs in the user the app's token names (the token's "sub" claim, as the vendor's server reads it).</summary>
    private string Authenticate()
    {
        string token;
        try
        {
            token = (string)Call(_tokenCallback, Invoke, _user);
        }
        catch (Exception)
        {
            token = null;
        }
        if (string.IsNullOrEmpty(token))
            throw new Failure(Status(305, "No access token"));
        string user = null;
        try
        {
            var body = token.Split('.')[1].Replace('-', '+').Replace('_', '/');
            user = (string)JsonNode.Parse(Convert.FromBase64String(body.PadRight((body.Length + 3) / 4 * 4, '=')))["sub"];
        }
        catch (Exception)
        {
        }
        if (string.IsNullOrEmpty(user))
            throw new Failure(Status(300, "Access token not accepted"));
        Save(_user = user);
        _keys = KeysOf(user);
        return user;
    }

    private string User() => _user ?? throw new Failure(new Java.Lang.RuntimeException("No user logged in"));

    /// <summary>The user's keys as the SDK stores them: one per grant, valid offline for a week.</summary>
    private List<object> KeysOf(string user)
    {
        var now = DateTimeOffset.UtcNow;
        return _locks.SelectMany(l => l["Grants"].AsArray().Where(g => (string)g["User"] == user).Select(g =>
        {
            var before = Time(g["ValidBefore"]);
            var keyBefore = before == null || before > now.AddDays(7) ? now.AddDays(7) : before.Value;
            return (object)Bean.New("KeyInformation", ("grantId", (string)g["Id"]), ("grantBoundLockTitle", "Lock " + l["Id"]),
                ("grantBoundLockPhysicalLockId", Base64((string)l["Id"])), ("ownerName", (string)l["Owner"]),
                ("grantValidFrom", Time(g["ValidFrom"])?.UtcDateTime), ("grantValidBefore", before?.UtcDateTime),
                ("validBefore", keyBefore.ToString("o")), ("createdAt", now.ToString("o")));
        })).ToList();
    }

    private void Scan(bool on)
    {
        var before = _locks.Where(Nearby).ToList();
        _scanning = on;
        var after = _locks.Where(Nearby).ToList();
        if (!before.SequenceEqual(after))
            Fire(_lockListeners, string.Join(",", after.Select(l => Base64((string)l["Id"]))));
    }

    /// <summary>What a BLE scan hears: each lock in reach advertises its id (manufacturer data), at a near signal.</summary>
    private IEnumerable<Android.Bluetooth.LE.ScanResult> Advertisements()
    {
        lock (this)
            return _locks.Where(l => (bool)l["InReach"]).Select(l => new Android.Bluetooth.LE.ScanResult(
                new Android.Bluetooth.BluetoothDevice("00:00:" + ((string)l["Id"]).Replace('-', ':')),
                new Android.Bluetooth.LE.ScanRecord((int)l["ManufacturerId"], Convert.FromHexString(((string)l["Id"]).Replace("-", ""))), -60)).ToList();
    }

    private bool Nearby(JsonNode found) => _scanning && found != null && (bool)found["InReach"];

    private JsonNode Lock(string physicalLockId)
    {
        try
        {
            var bytes = Convert.FromBase64String(physicalLockId);
            var id = BitConverter.ToString(bytes, 2);
            return bytes[0] + 256 * bytes[1] == bytes.Length - 2 ? _locks.FirstOrDefault(l => (string)l["Id"] == id) : null;
        }
        catch (Exception)
        {
            return null;
        }
    }

    private JsonNode Reached(string physicalLockId) =>
        Nearby(Lock(physicalLockId)) ? Lock(physicalLockId) : throw new Failure(new Java.Lang.Exception("Lock " + physicalLockId + " not found nearby"));

    /// <summary>
    /// Runs a command on a lock in reach for the logged-in user with a grant valid now: no custom
    /// command toggles the lock, the app's custom commands (command byte 0x1A open, 0x15 close)
    /// set it. The answer's feedback is the lock's report (group 1: battery, charger, drawer).
    /// </summary>
    private JavaObject Trigger(string physicalLockId, string customCommand)
    {
        if (_user == null)
            return CommandResult(603);
        var found = Reached(physicalLockId);
        var grants = found["Grants"].AsArray().Where(g => (string)g["User"] == _user).ToList();
        if (grants.Count == 0)
            return CommandResult(605);
        var now = DateTimeOffset.UtcNow;
        if (!grants.Any(g => !(Time(g["ValidFrom"]) > now) && !(Time(g["ValidBefore"]) <= now)))
            return CommandResult(608, Bean.New("UserCommandResult", ("userCommandResultCode", 704), ("userId", _user), ("userName", _user)));
        bool open;
        if (string.IsNullOrEmpty(customCommand))
            open = !(bool)found["Open"];
        else
        {
            var command = Convert.FromBase64String(customCommand);
            if (command.Length != 16 || command[0] != 0 || command[1] != 0x10 || (command[12] != 0x1A && command[12] != 0x15))
                throw new Failure(new Java.Lang.Exception("Unknown custom command " + customCommand));
            open = command[12] == 0x1A;
        }
        found["Open"] = open;
        var result = CommandResult(0);
        result.Fields["responseData"] = new byte[] { 0, 0, 1, 3, (byte)(int)found["Battery"], 0, (byte)(open ? 0x40 : 0) };
        return result;
    }

    private static JavaObject CommandResult(int code, params object[] userResults) =>
        Bean.New("CommandResult", ("commandResultCode", code), ("userCommandResults", userResults));

    /// <summary>The vendor's server hands a logged-in user a firmware that fits the lock.</summary>
    private JavaObject Download(string userId, string physicalLockId, string firmwareInfoId)
    {
        if (_user == null || userId != _user)
            throw new Failure(new Java.Lang.Exception("Download failed, response: 401"));
        var found = Lock(physicalLockId) ?? throw new Failure(new Java.Lang.Exception("Unknown lock " + physicalLockId));
        var firmware = _firmware.FirstOrDefault(f => (string)f["Id"] == firmwareInfoId
            && (int)f["ManufacturerId"] == (int)found["ManufacturerId"] && (string)f["FwType"] == (string)found["FwType"])
            ?? throw new Failure(new Java.Lang.Exception("No firmware " + firmwareInfoId + " for lock " + physicalLockId));
        var data = new byte[ChunkSize * Chunks];
        Encoding.UTF8.GetBytes(firmwareInfoId).CopyTo(data, 0);
        var content = Bean.New("FirmwareContent", ("firmwareInfoId", firmwareInfoId), ("chunkSize", ChunkSize), ("firmwareData", data));
        return Bean.New("FirmwarePackage", ("content", content));
    }

    /// <summary>Sends the package's chunks from chunkIndex on, one progress report each; the lock runs the new firmware after the last.</summary>
    private void Upgrade(string physicalLockId, JavaObject package, int chunkIndex, object onProgress, object onException, object onFinally)
    {
        Task.Run(async () =>
        {
            try
            {
                var content = (JavaObject)package?.Fields["content"] ?? throw new Failure(new Java.Lang.Exception("No firmware package"));
                var data = (byte[])content.Fields["firmwareData"];
                var chunkSize = (int)content.Fields["chunkSize"];
                long version;
                lock (this) version = (long)_firmware.First(f => (string)f["Id"] == (string)content.Fields["firmwareInfoId"])["Version"];
                int chunks = (data.Length + chunkSize - 1) / chunkSize;
                for (int i = chunkIndex; i < chunks; i++)
                {
                    await Task.Delay(Radio / 10);
                    JsonNode found;
                    lock (this) found = Reached(physicalLockId);
                    if (i == chunks - 1)
                        lock (this) found["FwVersion"] = version;
                    Callback(onProgress, Bean.New("FirmwareUpgradeProgress", ("nofChunksCompleted", i + 1),
                        ("progress", (i + 1.0) / chunks), ("hasActivationStarted", i == chunks - 1)));
                }
            }
            catch (Exception e)
            {
                Callback(onException, Error(e));
            }
            Callback(onFinally);
        });
    }

    private static JavaObject Status(int code, string message) => Bean.New("Status", ("code", code), ("message", message));

    private static DateTimeOffset? Time(JsonNode node) => node == null ? null : DateTimeOffset.Parse((string)node, System.Globalization.CultureInfo.InvariantCulture);

    /// <summary>The SDK's form of a lock id: its bytes after their count (16 bit, little endian), in base64.</summary>
    private static string Base64(string id)
    {
        var bytes = id.Split('-').Select(x => Convert.ToByte(x, 16)).ToList();
        return Convert.ToBase64String(new[] { (byte)bytes.Count, (byte)0 }.Concat(bytes).ToArray());
    }

    /// <summary>An answer for the exception callback (a Java exception, or a Status for authenticate).</summary>
    private sealed class Failure(object answer) : Exception
    {
        public object Answer { get; } = answer;
    }

    /// <summary>
    /// The Java side of a plain data class of the wrapper library: its getters read the fields
    /// (getFwType reads "fwType"), its constructor sets the named fields in order.
    /// </summary>
    private sealed class Bean(string name, params string[] constructorFields) : JavaSide(Package + name)
    {
        public static JavaObject New(string name, params (string Field, object Value)[] fields)
        {
            var self = new JavaObject(Package + name);
            foreach (var (field, value) in fields)
                self.Fields[field] = value;
            return self;
        }

        public override object Answer(JavaObject self, string member, object[] args)
        {
            if (member.StartsWith("<init>.(") && args.Length == constructorFields.Length)
            {
                for (int i = 0; i < args.Length; i++)
                    self.Fields[constructorFields[i]] = args[i];
                return null;
            }
            if (member.StartsWith("get") && member.Contains(".()"))
            {
                var field = char.ToLowerInvariant(member[3]) + member.Substring(4, member.IndexOf('.') - 4);
                return self.Fields.TryGetValue(field, out var value) ? value : null;
            }
            return base.Answer(self, member, args);
        }
    }
}
