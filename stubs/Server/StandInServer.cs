// Stand-in for the two servers the code names and that can't be had here: the video API server
// (Network.cs) and the trace upload server (FenrelorEventConsts.HttpUrl). One HttpListener on this
// machine, reached through the proxy setting (http_proxy=http://127.0.0.1:PORT); it answers by the
// host and path of each request.
using System;
using System.IO;
using System.Net;
using System.Threading;

public class StandInServer
{
    public const string TraceHost = "upload.example";

    public readonly int Port;
    public readonly string DataDir;
    public readonly string MessageFile;
    private HttpListener listener;

    public StandInServer(int port, string dataDir, string messageFile)
    {
        Port = port;
        DataDir = dataDir ?? Path.Combine(AppContext.BaseDirectory, "data");
        MessageFile = messageFile ?? Path.GetFullPath("messages.txt");
    }

    public bool Running { get { return listener != null; } }

    public void Start()
    {
        listener = new HttpListener();
        listener.Prefixes.Add("http://*:" + Port + "/");
        listener.Start();
        HttpListener own = listener;
        new Thread(() => Serve(own)) { IsBackground = true }.Start();
    }

    /// <summary>Stops listening: to the programs behind the proxy, the network is gone.</summary>
    public void Stop()
    {
        if (listener == null) return;
        listener.Close();
        listener = null;
    }

    private void Serve(HttpListener own)
    {
        while (own.IsListening)
        {
            HttpListenerContext ctx;
            try { ctx = own.GetContext(); } catch (Exception) { return; }
            ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
        }
    }

    private void Handle(HttpListenerContext ctx)
    {
        try
        {
            if (ctx.Request.Url.Host == TraceHost) TraceServer.Handle(this, ctx);
            else VideoApiServer.Handle(this, ctx);
        }
        catch (Exception e)
        {
            Console.Error.WriteLine(e);
            // A request that Stop cut off has no response left to answer on.
            try { ctx.Response.StatusCode = 500; } catch (ObjectDisposedException) { }
        }
        finally
        {
            try { ctx.Response.Close(); } catch (Exception) { }
        }
    }

    /// <summary>A free port on the loopback interface.</summary>
    public static int FreePort()
    {
        var l = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    public static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 8099;
        var server = new StandInServer(port, null, args.Length > 1 ? args[1] : null);
        server.Start();
        Console.WriteLine("listening on 127.0.0.1:" + port + "; messages in " + server.MessageFile);
        Thread.Sleep(Timeout.Infinite);
    }
}
