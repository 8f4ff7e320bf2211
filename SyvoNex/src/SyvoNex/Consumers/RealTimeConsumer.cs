/*
 * Hands each message straight to the trace instance's putMessage; flush and close do nothing.
 */
namespace SyvoNex.Consumers
{
    class RealTimeConsumer : Consumer
    {
        public void close()
        {

        }

        public void flush()
        {
        }

        public void send(string message)
        {
            FenrelorEventTrace._instance.putMessage(message);
        }
    }
}
