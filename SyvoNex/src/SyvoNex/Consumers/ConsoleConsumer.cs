/*
 * Writes each message to the console under a per-instance lock; flush and close do nothing.
 */
using System;

namespace SyvoNex.Consumers
{
    class ConsoleConsumer : Consumer
    {
        public object synchobject = new object();
        public void close()
        {

        }

        public void flush()
        {
        }

        public void send(string message)
        {
            lock (synchobject)
            {
                Console.WriteLine(message);
            }
        }
    }
}
