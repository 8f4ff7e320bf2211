using System;
using System.Collections;
using System.Net.Http;
using System.Threading.Tasks;
using UnityEngine;

/// <summary>
/// Watches this machine's network, on the "RunTime" object. The network counts as there while the
/// video API host of Network.cs answers (any HTTP reply; the proxy setting decides who answers):
/// it is probed once in Awake, then every second off the main thread, and a change raises
/// netWorkStatusEventHandler on the main thread.
/// </summary>
public class NetWorkStatusChecker : MonoBehaviour
{
    // Network.cs's OfficalUrl
    private const string API_URL = "http://api.videohub.example/api";
    private static readonly HttpClient mHttpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(2) };

    public int WIFI_NETWORK { get { return NetWorkState.WIFI_NETWORK; } }
    public int NO_NETWORK { get { return NetWorkState.NO_NETWORK; } }

    [HideInInspector]
    public int mCurrentNetWorkStatus = NetWorkState.INVALID_NETWORK_STATUS;

    public delegate void NetWorkStatusEventHandler(object sender, NetWorkStatusEventArgs e);

    public event NetWorkStatusEventHandler netWorkStatusEventHandler;

    private void Awake()
    {
        mCurrentNetWorkStatus = ProbeResult(Probe());
        StartCoroutine(Watch());
    }

    private IEnumerator Watch()
    {
        while (true)
        {
            yield return new WaitForSeconds(1f);
            Task<HttpResponseMessage> probe = Probe();
            while (!probe.IsCompleted)
            {
                yield return null;
            }
            int status = ProbeResult(probe);
            if (status != mCurrentNetWorkStatus)
            {
                NetWorkStatusEventArgs e = new NetWorkStatusEventArgs(mCurrentNetWorkStatus, status);
                mCurrentNetWorkStatus = status;
                if (netWorkStatusEventHandler != null)
                {
                    netWorkStatusEventHandler(this, e);
                }
            }
        }
    }

    private static Task<HttpResponseMessage> Probe()
    {
        return mHttpClient.SendAsync(new HttpRequestMessage(HttpMethod.Head, API_URL));
    }

    /// <summary>
    /// Waits for the probe; a reply of any status is WIFI_NETWORK, a failure or timeout NO_NETWORK.
    /// </summary>
    private static int ProbeResult(Task<HttpResponseMessage> probe)
    {
        try
        {
            probe.Result.Dispose();
            return NetWorkState.WIFI_NETWORK;
        }
        catch (AggregateException)
        {
            return NetWorkState.NO_NETWORK;
        }
    }
}
