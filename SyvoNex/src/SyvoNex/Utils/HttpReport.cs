/*
 * IDataReport over HttpWebRequest against FenrelorEventConsts.HttpUrl: Init sends a GET to /test,
 * GetConfig a GET to /getConfig with a createTime query, and the two Report overloads POST a UTF-8
 * string to /PushEncMsg or raw bytes to /pushBinaryMsg. Each of these calls uses a 2000 ms timeout
 * and reads at most 512 response bytes. Each logs any exception through
 * FenrelorEventConsts.WriteLog, rethrows it, and in finally aborts the request and closes the
 * response. Close does nothing.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using SyvoNex;

namespace SyvoNex.Utils
{
    class HttpReport : IDataReport
    {
        public HttpReport()
        {
            // ServicePointManager settings are process-wide, so every HttpWebRequest in the
            // process stops waiting for a 100 Continue reply before sending its body.
            ServicePointManager.Expect100Continue = false;
        }
        public void Close()
        {
        }

        public void Report(string sendData)
        {
            ServicePointManager.Expect100Continue = false;
            //url
            String url = FenrelorEventConsts.HttpUrl + "/PushEncMsg";
            // The string is sent as its raw UTF-8 bytes; no URL encoding is applied here despite
            // the form-urlencoded content type.
            byte[] buf = new UTF8Encoding().GetBytes(sendData);
            uploadMsg(url, buf);
        }
        void uploadMsg(String url, byte[] buf)
        {
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            try
            {
                request = WebRequest.Create(url) as HttpWebRequest;

                request.Method = "POST";

                // Timeout applies to GetRequestStream and GetResponse; exceeding it throws
                // WebException, which the catch logs and rethrows.
                request.Timeout = 2000;//单位为毫秒
                request.ContentType = "application/x-www-form-urlencoded";
                // ContentLength has to match the bytes written to the request stream below, or the
                // write or close of that stream throws.
                request.ContentLength = buf.Length;



                Stream requestStream = request.GetRequestStream();
                requestStream.Write(buf, 0, buf.Length);
                requestStream.Close();
                // Fire the Web Request
                response = request.GetResponse() as HttpWebResponse;
                Stream responseStream = response.GetResponseStream();
                // A non-success HTTP status makes GetResponse throw WebException, so reaching this
                // point means the server accepted the request; the bytes read into this buffer are
                // not used further.
                byte[] resData = new byte[512];
                responseStream.Read(resData, 0, resData.Length);
                responseStream.Close();
            }
            catch (Exception e)
            {
                FenrelorEventConsts.WriteLog(e.ToString());

                throw e;
            }
            finally
            {
                if (request != null)
                {
                    // Abort runs on success as well as failure, before the response is closed.
                    request.Abort();
                    request = null;
                }
                if (response != null)
                {
                    response.Close();
                }
            }
        }
        /// <summary>
        /// Checks that /test answers with a success status; any failure is logged and rethrown, and
        /// the bytes read are not used.
        /// </summary>
        public void Init()
        {
            ServicePointManager.Expect100Continue = false;
            //url
            String url = FenrelorEventConsts.HttpUrl + "/test";
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            try
            {
                request = WebRequest.Create(url) as HttpWebRequest;

                request.Method = "GET";

                request.Timeout = 2000;//单位为毫秒

                response = request.GetResponse() as HttpWebResponse;


                Stream responseStream = response.GetResponseStream();
                byte[] resData = new byte[512];
                int revCount = responseStream.Read(resData, 0, resData.Length);
                responseStream.Close();
            }
            catch (Exception e)
            {
                FenrelorEventConsts.WriteLog(e.ToString());

                throw e;
            }
            finally
            {
                if (request != null)
                {
                    request.Abort();
                    request = null;
                }
                if (response != null)
                {
                    response.Close();
                }
            }



        }
        public string GetConfig(long createTime)
        {
            ServicePointManager.Expect100Continue = false;

            //url
            String url = FenrelorEventConsts.HttpUrl + "/getConfig?createTime=" + createTime;
            // createTime is appended as a decimal number, e.g. 1700 gives
            // "/getConfig?createTime=1700".
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            byte[] resData = new byte[512];
            int revCount = 0;

            try
            {
                request = WebRequest.Create(url) as HttpWebRequest;

                request.Method = "GET";

                request.Timeout = 2000;//单位为毫秒

                response = request.GetResponse() as HttpWebResponse;


                Stream responseStream = response.GetResponseStream();

                // Only one Read is made, so the result holds at most 512 bytes and can be shorter
                // when the body arrives in pieces.
                revCount = responseStream.Read(resData, 0, resData.Length);
                responseStream.Close();
            }
            catch (Exception e)
            {
                FenrelorEventConsts.WriteLog(e.ToString());

                throw e;
            }
            finally
            {
                if (request != null)
                {
                    request.Abort();
                    request = null;
                }
                if (response != null)
                {
                    response.Close();
                }
            }


            // Decodes only the revCount bytes actually read, using Encoding.Default, which depends
            // on the runtime and system; zero bytes give an empty string.
            return System.Text.Encoding.Default.GetString(resData, 0, revCount);
        }

        /// <summary>
        /// Same exchange as uploadMsg but with an application/octet-stream body; a null array
        /// throws at buf.Length inside the try, so it is logged and rethrown.
        /// </summary>
        public void Report(byte[] buf)
        {
            ServicePointManager.Expect100Continue = false;
            //url
            String url = FenrelorEventConsts.HttpUrl + "/pushBinaryMsg";
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            try
            {
                request = WebRequest.Create(url) as HttpWebRequest;

                request.Method = "POST";

                request.Timeout = 2000;//单位为毫秒
                request.ContentType = "application/octet-stream";
                request.ContentLength = buf.Length;


                Stream requestStream = request.GetRequestStream();
                requestStream.Write(buf, 0, buf.Length);
                requestStream.Close();

                response = request.GetResponse() as HttpWebResponse;


                Stream responseStream = response.GetResponseStream();
                byte[] resData = new byte[512];
                responseStream.Read(resData, 0, resData.Length);
                responseStream.Close();
            }
            catch (Exception e)
            {
                FenrelorEventConsts.WriteLog(e.ToString());

                throw e;
            }
            finally
            {
                if (request != null)
                {
                    request.Abort();
                    request = null;
                }
                if (response != null)
                {
                    response.Close();
                }
            }
        }
    }
}
