/*
 * Transport contract: check the connection, fetch config by time, send a string or bytes, and
 * close.
 */
namespace SyvoNex.Utils
{
    interface IDataReport
    {
        void Init();
        void Report(string msg);
        string GetConfig(long createTime);
        //关闭连接
        void Close();
        void Report(
            byte[] bytes);
    }
}
