// The server stand-in shared by every test of the assembly: started once, on a free loopback port,
// before any test runs, with all HTTP of this process (and of the programs it starts) sent to it
// through the proxy setting.
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;

public static class ServerFixture
{
    private static readonly Lazy<StandInServer> server = new Lazy<StandInServer>(Start);

    public static StandInServer Server { get { return server.Value; } }
    public static int Port { get { return Server.Port; } }

    // Before any test: the tracing singleton starts probing its server as soon as it is touched.
    [ModuleInitializer]
    internal static void StartFirst()
    {
        _ = Server;
    }

    private static StandInServer Start()
    {
        StandInServer s = new StandInServer(StandInServer.FreePort(), null, Path.GetTempFileName());
        s.Start();
        string proxy = "http://127.0.0.1:" + s.Port;
        Environment.SetEnvironmentVariable("http_proxy", proxy);
        HttpClient.DefaultProxy = new WebProxy(proxy);
        WebRequest.DefaultWebProxy = new WebProxy(proxy);
        return s;
    }
}
