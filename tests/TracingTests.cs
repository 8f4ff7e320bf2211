// The tracing library's jobs and the rules they rest on. The library is one process-wide
// singleton with its upload thread, so the tests tell their events apart by unique names.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading;
using SelneTra.TraceUtils;
using SharpConfig;
using SyvoNex;
using Xunit;

public class TracingTests
{
    /// <summary>
    /// The process-wide singleton read through its field, so every test here shares its state, its
    /// cache directory and its upload thread.
    /// </summary>
    private readonly FenrelorEventTrace trace = FenrelorEventTrace._instance;
    /// <summary>
    /// A new id for each test, since xUnit makes a fresh class instance per test; suffixed to event
    /// names, it picks this test's events out of files that other tests also write.
    /// </summary>
    private readonly string id = Guid.NewGuid().ToString("N");

    [Fact]
    public void EventsGoEncryptedIntoTheCacheFile()
    {
        List<JsonElement> cached;
        // Holding the file lock keeps the upload thread from taking the cache file up meanwhile.
        lock (LockObjects.fileLock)
        {
            trace.ProjectName = trace.ProjectName;
            trace.Track("Track" + id, new Dictionary<string, object> { { "value", 7 } });
            trace.TrackTime("Time" + id);
            // The second call with the same name is what the test expects to turn into exactly one
            // cached event carrying $HoldTime.
            trace.TrackTime("Time" + id);
            trace.TrackCount("Count" + id);
            trace.TrackCount("Count" + id, 2);
            // The counts add up as 1 from the first call plus 2 from the second, so the one event
            // EndCount caches must carry $Count 3.
            trace.EndCount("Count" + id);
            // Read while the lock is still held, so every event cached above is still in the
            // files.
            cached = Events(Directory.GetFiles(FenrelorEventConsts.DirectoryPath, "*" + FenrelorEventConsts.LocalCacheSuffix).SelectMany(Lines));
        }
        Assert.Contains(cached, e => Name(e) == "$DevInfo" && Props(e).GetProperty("deviceName").GetString() == Environment.MachineName);
        Assert.Equal(7, Props(cached.Single(e => Name(e) == "Track" + id)).GetProperty("value").GetInt32());
        Assert.True(Props(cached.Single(e => Name(e) == "Time" + id)).TryGetProperty("$HoldTime", out _));
        Assert.Equal(3, Props(cached.Single(e => Name(e) == "Count" + id)).GetProperty("$Count").GetInt32());
    }

    [Fact]
    public void CachedAndQueuedEventsAreUploaded()
    {
        DropBacklog();
        trace.Track("Cached" + id, null);
        trace.Track("RealTime" + id, null, true);
        // Exactly two matches are required, so a second upload of either event also keeps the wait
        // from succeeding.
        WaitFor(() => Sent().Count(e => Name(e) == "Cached" + id || Name(e) == "RealTime" + id) == 2);
    }

    [Fact]
    public void ServedConfigIsAppliedSavedAndLoadedAtTheNextStart()
    {
        Configuration served = Configuration.LoadFromFile(Path.Combine(ServerFixture.Server.DataDir, "trace-config.cfg"));
        // The key is spelt "TimerSlog" in the file, and the lookups below use that spelling.
        int slot = served["General"]["TimerSlog"].IntValue;
        // As a client without a config: the server sends only one newer than the client's.
        File.Delete(FenrelorEventConsts.ConfigFilePath);
        // With a create time of 0, the served config counts as newer, so the client must fetch it
        // and write it to ConfigFilePath.
        trace.fenrelorConfig.ConfigCreateTime = 0;
        // Compared as strings because the saved file is read back with StringValue.
        WaitFor(() => File.Exists(FenrelorEventConsts.ConfigFilePath)
            && Configuration.LoadFromFile(FenrelorEventConsts.ConfigFilePath)["General"]["TimerSlog"].StringValue == slot.ToString());
        Assert.Equal(slot, trace.fenrelorConfig.TimeSlot);
        Assert.Equal(long.Parse(served["General"]["ConfigCreateTime"].StringValue), trace.fenrelorConfig.ConfigCreateTime);
        Assert.Equal(served["Listener"]["Level"].StringValue, trace.fenrelorConfig.mySwitch.Level.ToString());

        // A second instance made through the non-public constructor (the true argument) shows what
        // a fresh start loads from the saved file.
        FenrelorEventTrace next = (FenrelorEventTrace)Activator.CreateInstance(typeof(FenrelorEventTrace), true);
        // This instance is shut down at once, and only the values it loaded while being built are
        // checked.
        next.ShutDownQuik();
        Assert.Equal(slot, next.fenrelorConfig.TimeSlot);
    }

    [Fact]
    public void LogHelperTracesThroughTheConfiguredListener()
    {
        DropBacklog();
        LogHelper.LogInfo("info " + id);
        // LogInfo must come out as a LogMessage event whose Escaped property holds the text and
        // whose SubType is "Information".
        WaitFor(() => Sent().Any(e => Name(e) == "LogMessage" && Props(e).GetProperty("Escaped").GetString() == "info " + id
            && Props(e).GetProperty("SubType").GetString() == "Information"));
    }

    [Fact]
    public void CleanUpDeletesCacheFilesAWeekOldAndKeepsNewerOnes()
    {
        string dir = FenrelorEventConsts.DirectoryPath;
        Directory.CreateDirectory(dir);
        // One file eight days old and one a day old, on either side of the week limit.
        string old = CacheFile(dir, DateTime.Now.AddDays(-8)), recent = CacheFile(dir, DateTime.Now.AddDays(-1));
        bool oldKept, recentKept;
        lock (LockObjects.fileLock)
        {
            File.WriteAllText(old, "");
            File.WriteAllText(recent, "");
            trace.CleanUpCache(dir);
            oldKept = File.Exists(old);
            recentKept = File.Exists(recent);
            // The recent file is removed by the test itself, because CleanUpCache is expected to
            // keep it.
            File.Delete(recent);
        }
        Assert.False(oldKept);
        Assert.True(recentKept);
    }

    private string CacheFile(string dir, DateTime date)
    {
        // Builds the name pattern the library uses: the date formatted as _yyyy_MM_dd_HH_ (year,
        // month, day and hour), then the process name, then the cache suffix.
        return Path.Combine(dir, "FenrelorDataCache" + date.ToString("_yyyy_MM_dd_HH_") + trace.processName + FenrelorEventConsts.LocalCacheSuffix);
    }

    private static List<JsonElement> Sent()
    {
        return Events(Lines(ServerFixture.Server.MessageFile));
    }

    /// <summary>
    /// The events the scene tests left queued and cached go out one each 500 ms: dropped, so that a test waits
    /// for its own events only.
    /// </summary>
    private void DropBacklog()
    {
        // Both locks are held, so neither the queue nor the cache files change while they are
        // cleared.
        lock (LockObjects.queueLock)
        lock (LockObjects.fileLock)
        {
            ((Queue<string>)typeof(FenrelorEventTrace).GetField("messageQueue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(trace)).Clear();
            // Creating the directory first keeps GetFiles from throwing when nothing has been
            // cached yet.
            Directory.CreateDirectory(FenrelorEventConsts.DirectoryPath);
            foreach (string file in Directory.GetFiles(FenrelorEventConsts.DirectoryPath, "*" + FenrelorEventConsts.LocalCacheSuffix))
            {
                File.Delete(file);
            }
        }
    }

    internal static void WaitFor(Func<bool> done)
    {
        // At most 150 sleeps of 200 ms, which is 30 s; the loop ends early once the condition
        // holds.
        for (int i = 0; i < 150 && !done(); i++)
        {
            Thread.Sleep(200);
        }
        // The condition is checked once more after the loop, so a condition reached during the
        // last sleep still passes.
        Assert.True(done(), "not reached within 30 s");
    }

    internal static string Name(JsonElement e)
    {
        return e.GetProperty("event").GetString();
    }

    private static JsonElement Props(JsonElement e)
    {
        return e.GetProperty("properties");
    }

    internal static List<string> Lines(string file)
    {
        // A missing file means nothing arrived, for example when the demo ran without its server.
        if (!File.Exists(file))
        {
            return new List<string>();
        }
        // These share flags let the file be read while its writer still has it open, or is
        // deleting it.
        using (StreamReader reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete)))
        {
            return reader.ReadToEnd().Split('\n').Where(l => l.Length > 0).ToList();
        }
    }

    /// <summary>
    /// The events that action caches, told from earlier ones by a user id of their own; holding the cache file's lock
    /// keeps the upload thread from taking them meanwhile.
    /// </summary>
    internal static List<JsonElement> CachedDuring(Action action)
    {
        FenrelorEventTrace trace = FenrelorEventTrace._instance;
        // The current user id is kept so it can be put back after action runs.
        string user = trace.UserID, id = Guid.NewGuid().ToString("N");
        lock (LockObjects.fileLock)
        {
            trace.UserID = id;
            action();
            trace.UserID = user;
            // ToString on a string JsonElement gives its text, so this compares against the id set
            // above.
            return Events(Directory.GetFiles(FenrelorEventConsts.DirectoryPath, "*" + FenrelorEventConsts.LocalCacheSuffix).SelectMany(Lines))
                .Where(e => e.GetProperty("userID").ToString() == id).ToList();
        }
    }

    /// <summary>The events of the messages: Base64 of AES with the library's key, of JSON.</summary>
    internal static List<JsonElement> Events(IEnumerable<string> messages)
    {
        List<JsonElement> events = new List<JsonElement>();
        using (Aes aes = Aes.Create())
        {
            // The padding has to match the one used for encryption, or TransformFinalBlock throws
            // or returns the wrong trailing bytes.
            aes.Padding = PaddingMode.ISO10126;
            // The UTF-8 bytes of the two strings serve as key and IV, and Aes.Create defaults to
            // CBC; one decryptor serves each message because TransformFinalBlock handles the whole
            // message at once.
            ICryptoTransform decryptor = aes.CreateDecryptor(Encoding.UTF8.GetBytes("KEY_PLACEHOLDER_"), Encoding.UTF8.GetBytes("IV_PLACEHOLDER__"));
            foreach (string message in messages)
            {
                byte[] cipher = Convert.FromBase64String(message);
                // The JsonDocument is not disposed, so the element stays readable after this
                // method returns.
                events.Add(JsonDocument.Parse(decryptor.TransformFinalBlock(cipher, 0, cipher.Length)).RootElement);
            }
        }
        return events;
    }
}

/// <summary>The console demo, run as its own program against a server stand-in of its own.</summary>
public class TracingDemoTests : IDisposable
{
    /// <summary>
    /// A fresh folder for each test, which becomes the demo's working directory, so its cache files
    /// and message file stay here.
    /// </summary>
    private readonly string cwd = Directory.CreateTempSubdirectory("demo").FullName;

    public void Dispose()
    {
        Directory.Delete(cwd, true);
    }

    [Fact]
    public void TheDemoEndsWithEachEventSentOrCached()
    {
        List<string> sent = RunDemo(true);
        List<JsonElement> events = TracingTests.Events(sent.Concat(Cached()));
        // Twelve events in all, of which ten are named "Test"; among the rest, $DevInfo must be
        // one that was sent.
        Assert.Equal(12, events.Count);
        Assert.Equal(10, events.Count(e => TracingTests.Name(e) == "Test"));
        Assert.Contains(TracingTests.Events(sent), e => TracingTests.Name(e) == "$DevInfo");
    }

    [Fact]
    public void WithTheServerDownAllAreCachedAndTheNextRunUploadsThem()
    {
        // The server was never started, so nothing arrived; all twelve events must instead be in
        // the cache files.
        Assert.Empty(RunDemo(false));
        List<string> cached = Cached();
        Assert.Equal(12, cached.Count);

        List<string> sent = RunDemo(true);
        // On the second run the first cached line must be uploaded, and each other line must be
        // either uploaded or still cached.
        Assert.Contains(cached[0], sent);
        Assert.All(cached, c => Assert.Contains(c, sent.Concat(Cached())));
    }

    private List<string> Cached()
    {
        return Directory.GetFiles(cwd, "*" + FenrelorEventConsts.LocalCacheSuffix, SearchOption.AllDirectories).SelectMany(TracingTests.Lines).ToList();
    }

    /// <summary>Runs the demo in the test's folder; what its server received, if it had one.</summary>
    private List<string> RunDemo(bool serverUp)
    {
        StandInServer server = new StandInServer(StandInServer.FreePort(), null, Path.Combine(cwd, "messages.txt"));
        if (serverUp)
        {
            server.Start();
        }
        ProcessStartInfo start = new ProcessStartInfo(Path.Combine(AppContext.BaseDirectory, "SyvoNex")) { WorkingDirectory = cwd };
        // The proxy variable sends the demo's HTTP to this port, where nothing listens when
        // serverUp is false.
        start.Environment["http_proxy"] = "http://127.0.0.1:" + server.Port;
        using (Process demo = Process.Start(start))
        {
            // The demo gets 60 s to exit on its own, or the test fails.
            Assert.True(demo.WaitForExit(60000), "the demo ends by itself");
        }
        // Stop is called even if the server was never started.
        server.Stop();
        return TracingTests.Lines(server.MessageFile);
    }
}
