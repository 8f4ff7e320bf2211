// Stand-in for the trace upload server (FenrelorEventConsts.HttpUrl, host upload.example): the probe
// /test, the config text /getConfig (the file trace-config.cfg in the data folder, when newer than the
// client's) and /PushEncMsg, whose messages it keeps, one a line, in the server's message file.
using System.IO;
using System.Net;
using System.Text;

public static class TraceServer
{
    private static readonly object messageLock = new object();

    public static void Handle(StandInServer s, HttpListenerContext ctx)
    {
        string path = ctx.Request.Url.AbsolutePath;
        string method = ctx.Request.HttpMethod;
        if (method == "GET" && path == "/test")
        {
            Answer(ctx, "ok");
        }
        else if (method == "GET" && path == "/getConfig")
        {
            // Only a config newer than the client's: its creation time ([General] ConfigCreateTime, as the client reads
            // it) against the client's createTime; else an empty body, "no newer config".
            string config = File.ReadAllText(Path.Combine(s.DataDir, "trace-config.cfg"));
            long createTime;
            long.TryParse(ctx.Request.QueryString["createTime"], out createTime);
            long configTime = long.Parse(SharpConfig.Configuration.LoadFromString(config)["General"]["ConfigCreateTime"].StringValue);
            Answer(ctx, configTime > createTime ? config : "");
        }
        else if (method == "POST" && path == "/PushEncMsg")
        {
            // The form body is the Base64 message itself, not form-encoded: kept as sent.
            string message;
            using (StreamReader reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
            {
                message = reader.ReadToEnd();
            }
            lock (messageLock)
            {
                File.AppendAllText(s.MessageFile, message + "\n");
            }
            Answer(ctx, "ok");
        }
        else
        {
            ctx.Response.StatusCode = 404;
        }
    }

    private static void Answer(HttpListenerContext ctx, string text)
    {
        byte[] body = Encoding.UTF8.GetBytes(text);
        ctx.Response.ContentType = "text/plain; charset=utf-8";
        ctx.Response.ContentLength64 = body.Length;
        ctx.Response.OutputStream.Write(body, 0, body.Length);
    }
}
