/*
 * Sends a packed request body as an HTTP POST from a coroutine. On success it passes the response
 * bytes and the caller's extra arguments to the resolver that PullDataManager.CallbackHolder holds
 * under the request's type key; on a transport error it only logs.
 */
using UnityEngine;
using System.Collections;

public class Network {

    private static Network instance;

    // 测试环境URL
    private string TestUrl = "http://203.0.113.10:8080/api";
    // 外网URL
    private string OfficalUrl = "http://api.videohub.example/api";

    public static Network Instance
    {
        get
        {
            if(instance == null)
            {
                instance = new Network();
            }
            return instance;
        }
    }

    public Network()
    {
    }

    public IEnumerator Post(string dataType, byte[] data, params object[] args)
    {
        WWW www = new WWW(OfficalUrl, data);
        yield return www;
        if(www.error != null)
        {
            Debug.Log("error :" + www.error);
            yield break;
        }
        // A key with no entry yields null here, and the call below then throws
        // NullReferenceException.
        PullDataManager.DataResolveDelegate callback = (PullDataManager.DataResolveDelegate)PullDataManager.CallbackHolder[dataType];
        callback(www.bytes, args);
    }

}
