/*
 * IDataReport that does nothing: every method returns at once and GetConfig returns null.
 */
namespace SyvoNex.Utils
{
    class WupReport : IDataReport
    {
        public void Close()
        {
        }

        public string GetConfig(long createTime)
        {
            return null;
        }

        public void Init()
        {
        }

        public void Report(byte[] bytes)
        {
        }

        public void Report(string msg)
        {
        }
    }
}
