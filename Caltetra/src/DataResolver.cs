/*
 * Turns raw response bytes into typed replies and announces them as events. Every resolver follows
 * the same path. FormatByteStream drops the first five bytes, ProtocolPackage.UnpackageJceResponse
 * splits the rest into head and body, and UnpacketDataBody decodes the body into the reply type.
 * EventManager.Send then publishes selected fields as an object array, and the listening presenter
 * reads them by position. When no response can be unpacked, no event is sent.
 */
using UnityEngine;
using System.Collections.Generic;
using caltetra;
using Wup.Jce;


/// <summary>
/// Holds only static members; the instance constructor does nothing.
/// </summary>
public  class DataResolver
{
 

    public DataResolver()
	{

	}


    /// <summary>
    /// Returns a copy of the input without its first five bytes, or null when the input has five
    /// bytes or fewer. Example: 12 bytes in gives the 7 bytes at indexes 5 to 11; exactly 5 bytes
    /// gives null, not an empty array. A null input throws on Length.
    /// </summary>
    public static byte[] FormatByteStream(byte[] responseData)
    {
        if (responseData.Length > 5)
        {
            byte[] b = new byte[responseData.Length - 5];
            int k = 5;
            while (k < responseData.Length)
            {
                b[k - 5] = responseData[k];
                k = k + 1;
            }
            return b;
        }
        return null;
    }

    /// <summary>
    /// Decodes body into rsp in place, reading strings as UTF-8. A decode exception is logged and
    /// swallowed, so callers still send rsp with whatever fields were set before the failure.
    /// </summary>
    public static void UnpacketDataBody(JceStruct rsp, byte[] body)
    {
        try
        {
            JceInputStream jceInputStream = new JceInputStream(body);
            jceInputStream.setServerEncoding("utf-8");
            rsp.ReadFrom(jceInputStream);
        }
        catch (System.Exception ex)
        {
            UnityEngine.Debug.Log(ex.ToString());
        }
    }


    /// <summary>
    /// VRNavigationDataResolve.
    /// </summary>
    /// <param name="responseData">Response data.</param>
    public static void VRNavigationDataResolve(byte[] responseData, params System.Object[] args)
	{
        byte[] message = DataResolver.FormatByteStream(responseData);
        // message is null here when the input was five bytes or shorter; it is passed on as is.
        caltetra.Response response = ProtocolPackage.UnpackageJceResponse(message);
        if (response != null)
        {
            // 获取response的回包信息
            caltetra.RspHead head = response.head;
            List<byte> body = response.body;
            // 解析body中的数据
            caltetra.VRGetVideoNavigationRsp rsp = new caltetra.VRGetVideoNavigationRsp();
            UnpacketDataBody(rsp, body.ToArray());//解包

            // Navigation args are [result code, category list]; ClassificationPresenter reads them
            // in that order.
            EventManager.Send(PCBrowserEventType.OnVRNavigationDataLoaded, new object[] { rsp.eRet, rsp.vVideoCate });

        }
	}


    /// <summary>
    /// VRRecommentVideoDataResolve.
    /// </summary>
    /// <param name="responseData">Response data.</param>
    public static void VRRecommentVideoDataResolve(byte[] responseData, params System.Object[] args)
	{
		
        byte[] message = FormatByteStream(responseData);
        caltetra.Response response = ProtocolPackage.UnpackageJceResponse(message);
        if (response != null)
        {
            // 获取response的回包信息
            caltetra.RspHead head = response.head;
            List<byte> body = response.body;
            // 解析body中的数据
            caltetra.VRLoadVideoRecommendRsp rsp = new caltetra.VRLoadVideoRecommendRsp();
            UnpacketDataBody(rsp, body.ToArray());//解包

            // Recommend args are [result code, items]; RecommendPresenter reads the items from
            // index 1.
            EventManager.Send(PCBrowserEventType.OnVRRecommendDataLoaded, new object[] { rsp.eRet, rsp.vItem});
            
        }

	}




    /// <summary>
    /// VRTopicDataResolve.
    /// </summary>
    /// <param name="responseData">Response data.</param>
    public static void VRTopicDataResolve(byte[] responseData, params System.Object[] args)
	{
		
        // Always false here. It travels at index 2, and TopicCollectionPresenter turns a false
        // value into true.
        bool isFirst = false;
        byte[] message = FormatByteStream(responseData);
        caltetra.Response response = ProtocolPackage.UnpackageJceResponse(message);
        if (response != null)
        {
            // 获取response的回包信息
            caltetra.RspHead head = response.head;
            List<byte> body = response.body;
            // 解析body中的数据
            caltetra.VRGetVideoTopicListRsp rsp = new caltetra.VRGetVideoTopicListRsp();
            UnpacketDataBody(rsp, body.ToArray());//解包
            bool iHashNext;
            // Only 1 becomes true; 0 or any other value means no further page.
            if (rsp.iHasNext == 1)
            {
                iHashNext = true;
            }
            else
            {
                iHashNext = false;
            }

            // Topic list args are [result code, has-next, first-page, total, topics].
            EventManager.Send(PCBrowserEventType.OnVRTopicDataLoaded, new object[] { rsp.eRet, iHashNext, isFirst, rsp.iTotalNum, rsp.vTopicInfo });
      
                           
        }


	}

    /// <summary>
    /// VRTopicInfoDataResolve.
    /// </summary>
    /// <param name="responseData">Response data.</param>
    public static void VRTopicInfoDataResolve(byte[] responseData, params System.Object[] args)
	{
        
            // 解析响应消息
            byte[] message = FormatByteStream(responseData);
            caltetra.Response response = ProtocolPackage.UnpackageJceResponse(message);
            if (response != null)
            {
                // 获取response的回包信息
                caltetra.RspHead head = response.head;
                List<byte> body = response.body;
                // 解析body中的数据
                caltetra.VRGetVideoTopicInfoRsp rsp = new caltetra.VRGetVideoTopicInfoRsp();
                UnpacketDataBody(rsp, body.ToArray());//解包

                // Topic info args are [result code, topic info]; TopicDetailPresenter casts index
                // 1 to VRVideoTopicInfo.
                EventManager.Send(PCBrowserEventType.OnVRTopicInfoDataLoaded, new object[] { rsp.eRet, rsp.stTopicInfo });
                                    
            }
       
	}




    /// <summary>
    /// VRVideoByTopicDataResolve.
    /// </summary>
    /// <param name="responseData">Response data.</param>
    public static void VRVideoByTopicDataResolve(byte[] responseData, params System.Object[] args)
	{
		
        // The caller's args give topic ID, page size and first-page flag; only the flag is
        // forwarded in the event.
        int topicId = (int)args[0];
        int pageSize = (int)args[1];
        bool firstPage = (bool)args[2];
        byte[] message = DataResolver.FormatByteStream(responseData);
        caltetra.Response response = ProtocolPackage.UnpackageJceResponse(message);
        if (response != null)
        {
            // 获取response的回包信息
            caltetra.RspHead head = response.head;
            List<byte> body = response.body;
            // 解析body中的数据
            caltetra.VRGetVideoByTopicRsp rsp = new caltetra.VRGetVideoByTopicRsp();
            UnpacketDataBody(rsp, body.ToArray());//解包
            bool iHasNext;
            if (rsp.iHasNext == 1)
            {
                iHasNext = true;
            }
            else
            {
                iHasNext = false;
            }
            // Args are [result code, has-next, first-page, total, videos]; TopicDetailPresenter
            // reads indexes 0, 1, 3 and 4.
            EventManager.Send(PCBrowserEventType.OnVRVideoByTopicDataLoaded, new object[] { rsp.eRet, iHasNext, firstPage, rsp.iTotalNum, rsp.vVideoInfo });            
        }        
	}

    /// <summary>
    /// VRClassificationDataResolve.
    /// </summary>
    /// <param name="responseData">Response data.</param>
    public static void VRClassificationDataResolve(byte[] responseData, params System.Object[] args)
	{
		
        // The caller's args give category ID, page size and first-page flag. The category ID is
        // echoed in the event so that ClassificContPresenter can drop replies for another
        // category.
        int cateId = (int)args[0];
        int pageSize = (int)args[1];
        bool firstPage = (bool)args[2];
        byte[] message = DataResolver.FormatByteStream(responseData);
        caltetra.Response response = ProtocolPackage.UnpackageJceResponse(message);
        if (response != null)
        {
            // 获取response的回包信息
            caltetra.RspHead head = response.head;
            List<byte> body = response.body;
            // 解析body中的数据
            caltetra.VRGetVideoByCateRsp rsp = new caltetra.VRGetVideoByCateRsp();
            UnpacketDataBody(rsp, body.ToArray());//解包

            bool iHasNext;
            // As in the topic resolvers, only 1 means more pages follow.
            if (rsp.iHasNext == 1)
            { 
                iHasNext = true;
            }
            else
            {
                iHasNext = false;
            }

            // Args are [result code, category, has-next, first-page, total, videos, context
            // bytes]. The context bytes go back into the next classification request.
            EventManager.Send(PCBrowserEventType.OnVRClassificationDataLoaded, new object[] { rsp.eRet, cateId, iHasNext, firstPage, rsp.iTotalNum, rsp.vVideoInfo, rsp.vContextData });
        }

        
	}


    /// <summary>
    /// VRVideoDetailDataResolver.
    /// </summary>
    /// <param name="responseData">Response data.</param>
    public static void VRVideoDetailDataResolver(byte[] responseData, params System.Object[] args)
	{
        byte[] message = DataResolver.FormatByteStream(responseData);
        caltetra.Response response = ProtocolPackage.UnpackageJceResponse(message);
        if (response != null)
        {
            // 获取response的回包信息
            caltetra.RspHead head = response.head;
            List<byte> body = response.body;
            // 解析body中的数据
            caltetra.VRGetVideoRsp rsp = new caltetra.VRGetVideoRsp();
            UnpacketDataBody(rsp, body.ToArray());//解包
            

           
            // Args are [result code, video]; VideoDetailPresenter checks the code before it uses
            // the video.
            EventManager.Send(PCBrowserEventType.OnVRVideoDetailLoaded, new object[] { rsp.eRet, rsp.stVideo });
        }
        
	}

    /// <summary>
    /// GetVideoPlayUrlDataResolver.
    /// </summary>
    /// <param name="responseData">Response data.</param>
    public static void GetVideoPlayUrlDataResolver(byte[] responseData, params System.Object[] args)
	{
        byte[] message = DataResolver.FormatByteStream(responseData);
        caltetra.Response response = ProtocolPackage.UnpackageJceResponse(message);
        if (response != null)
        {
            // 获取response的回包信息
            caltetra.RspHead head = response.head;
            List<byte> body = response.body;
            // 解析body中的数据
            caltetra.GetVideoPlayUrlRsp rsp = new caltetra.GetVideoPlayUrlRsp();
            UnpacketDataBody(rsp, body.ToArray());//解包

       
            // Args are [result code, video ID, play URL].
            EventManager.Send(PCBrowserEventType.OnVRVideoURLLoaded, new object[] { rsp.eRet, rsp.iVideoId, rsp.mPlayUrl});

        }

	}
}
