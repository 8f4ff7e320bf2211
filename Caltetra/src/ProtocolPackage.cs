/*
 * Turns a request struct into the bytes to send, and parses responses back. PackageRequest derives
 * a command ID from the struct's type name and takes the next request ID. It wraps both in a
 * ReqHead, puts the serialized struct into the body of a caltetra.Request, serializes that whole
 * Request, and prepends a header whose length counts the header itself. UnpackageJceResponse
 * decodes the outer caltetra.Response, and UnpacketDataBody decodes a body into a caller-supplied
 * struct. The request counter is static, shared by every caller and guarded by one lock.
 */
using System;
using System.Collections.Generic;
using Wup.Jce;
using caltetra;

/// <summary>
/// Builds outgoing packets: each request gets a numbered header, is serialized into a caltetra.Request
/// and prefixed with a five-byte version-and-length header.
/// </summary>
public class ProtocolPackage{

	private static System.Object lockObj = new System.Object();
	/// <summary>
	/// Process-wide counter, read and incremented only under lockObj; it starts at 0, so the first
	/// ID issued is 1.
	/// </summary>
	static int requestId = 0;
	/// <summary>
	/// Gets the request identifier.
	/// </summary>
	/// <returns>The request identifier.</returns>
	public static int GetRequestId()
	{
		// The lock makes read, increment and return one step, so two threads never get the same
		// ID; PackageRequest's local requestId hides this field.
		lock (lockObj) {
			return ++requestId;
		}
	}

    /// <summary>
    /// package  jceStruct
    /// </summary>
    /// <param name="requestJceStruct"></param>
    /// <returns></returns>
    public static byte[] PackageRequest(JceStruct requestJceStruct)
    {
        if (requestJceStruct == null)
            return null;
		// GetCommId throws if the type name has no matching JceCmd member, and nothing here
		// catches it; because it runs before GetRequestId, a failure does not use up a request ID.
		int commId = GetCommId (requestJceStruct);
		int requestId = GetRequestId();

        caltetra.Request request = new caltetra.Request();
		request.head = CreateReqHead(commId, requestId);
        
        // The struct is serialized on its own first and stored as a byte list, so it travels as an
        // opaque byte field inside the outer Request.
        byte[] bodyByte = JceStructToUTF8Byte(requestJceStruct);
        request.body = new  List<byte>(bodyByte);

        return GenerateFinalPostData(request);
    }

    public static byte[] JceStructToUTF8Byte(JceStruct jecStruct)
    {
        if (jecStruct == null)
            return null;
        JceOutputStream outputStream = new JceOutputStream();
        try
        {
            jecStruct.WriteTo(outputStream);
        }
        catch (Exception ex)
        {
            UnityEngine.Debug.Log(ex.ToString());
        }
        // If WriteTo throws, the error is logged and the bytes written before the throw are still
        // returned, not null.
        return outputStream.toByteArray();
    }
	/// <summary>
	/// 获取Jce的commId
	/// </summary>
	/// <param name="jce">Jce.</param>
	public static int GetCommId(JceStruct jce)
	{
		Type type = jce.GetType ();
		string name = type.Name;
		// Drops the last three characters of the type name, so CheckSelfAppUpdateReq becomes
		// CheckSelfAppUpdate, which Enum.Parse matches to a JceCmd member ignoring case. A name
		// shorter than three characters makes Substring throw, and an unmatched name makes
		// Enum.Parse throw.
		name = name.Substring (0, name.Length - 3);
		JceCmd cmd = (JceCmd)Enum.Parse (typeof(JceCmd), name, true);
		return (int)cmd;
	}
	/// <summary>
	/// 获取jce的类名
	/// </summary>
	/// <returns>The jce struct type.</returns>
	/// <param name="jce">Jce.</param>
	public static string GetJceStructType(JceStruct jce)
	{
		Type type = jce.GetType ();
		string name = type.Name;
		// Returns exactly the trimmed name that GetCommId parses, without the enum lookup.
		name = name.Substring (0, name.Length - 3);
		return name;
	}

    static ReqHead CreateReqHead(int nCmdId,int nRequestId)
    {
        // Each header gets its own new Net object with default values.
        ReqHead req =new  ReqHead() //创建包装请求包头
        {
            requestId = nRequestId,
            cmdId = nCmdId,
            net = new Net(),
        };

        return req;
    }
    /// <summary>
    /// 组成最终POST的ByteArray
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    static byte[] GenerateFinalPostData(caltetra.Request request)
    {
        if (request == null)
            return null;
        // The whole Request, head and body bytes together, is serialized again as the outer
        // payload; request is non-null here, so body cannot be null.
        byte[] body = JceStructToUTF8Byte(request);

        //define post byte length
        int posLength = body.Length+5;

        //head of protocol's version
        byte[] protocolVersionHead = GetProtocolVersionHead(posLength);

        // Header bytes go first at offset 0, then the payload at offset 5. For a 300-byte payload
        // the packet is 305 bytes, and the length field holds 305, the full packet length
        // including the header.
        byte[] postData = new byte[body.Length + protocolVersionHead.Length];
        protocolVersionHead.CopyTo(postData,0);
        body.CopyTo(postData,protocolVersionHead.Length);
        return postData;
    }
    /// <summary>
    /// 获取数据头
    /// </summary>
    /// <param name="length"></param>
    /// <returns></returns>
    static byte[] GetProtocolVersionHead(int length)
    {
        // Byte 0 is the protocol version, fixed at 1; bytes 1 to 4 hold the length in big-endian
        // order.
        byte[] protocolVersionHead = new byte[5];
        protocolVersionHead[0] = 0x01;

        // Each shift brings one byte down and the mask keeps it: 305 (0x131) gives 00 00 01 31, so
        // the header is 01 00 00 01 31.
        protocolVersionHead[1] = (byte)((0xff) & (length >> 24));
        protocolVersionHead[2] = (byte)((0xff) & (length >> 16));
        protocolVersionHead[3] = (byte)((0xff) & (length >> 8));
        protocolVersionHead[4] = (byte)((0xff) & (length));
        return protocolVersionHead;
    }
    /// <summary>
    /// Unpackage Jce Response
    /// </summary>
    /// <param name="responseBuffer"></param>
    /// <returns></returns>
    public static caltetra.Response UnpackageJceResponse(byte[] responseBuffer)
    {
        // Buffers shorter than four bytes are rejected without parsing; the rest is read from its
        // first byte, with no header skipped.
        if (responseBuffer == null || responseBuffer.Length < 4)
            return null;

        byte[] pb = responseBuffer;
       

        caltetra.Response commonResponse = new caltetra.Response();
        try
        {
            JceInputStream inputStream = new JceInputStream(pb);
            commonResponse.ReadFrom(inputStream);
        }
        catch (System.Exception e)
        {
            // Any decode error is logged and turned into null, so null covers both bad input and
            // parse failure.
            UnityEngine.Debug.Log(e.ToString());

            return null;
        }

        return commonResponse;
    }

    /// <summary>
    /// Decodes body into rsp in place with utf-8 server encoding. Errors, including a null rsp, are
    /// logged and swallowed, so the caller gets no signal and rsp may be partly filled.
    /// </summary>
    public static void UnpacketDataBody(JceStruct rsp, byte[] body)
    {
        try
        {
            JceInputStream readJceStream = new JceInputStream(body);
            readJceStream.setServerEncoding("utf-8");

            rsp.ReadFrom(readJceStream);
        }
        catch (Exception e)
        {
            UnityEngine.Debug.Log(e.ToString());
        }
    }
}
