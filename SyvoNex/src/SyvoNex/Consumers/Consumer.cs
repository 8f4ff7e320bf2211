/*
 * Message sink contract: accept a message, flush pending output, and close.
 */
using System;

namespace SyvoNex.Consumers
{
    interface Consumer
    {

        void send(String message);

        void flush();

        void close();
    }
}
