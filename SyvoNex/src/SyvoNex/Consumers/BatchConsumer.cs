/*
 * Appends each non-empty message under a shared file lock to a cache file in
 * FenrelorEventConsts.DirectoryPath through FileUtils.WriteLog, and counts every send. When the
 * count reaches the bulk size it resets to zero and calls flush, which writes nothing itself but
 * sets the trace instance's sleepCount to the configured TimeSlot.
 */
using System;
using UnityEngine;
using System.Security.Cryptography;
using SyvoNex.Utils;

namespace SyvoNex.Consumers
{
    /// <summary>
    ///  BatchConsumer is responsible for sending the FenrelorEvents in a message with specific
    ///  size.
    /// </summary>
    class BatchConsumer : Consumer
    {
        //
        // BulkSize: How many __FenrelorEvent need to trigger flush
        private int bulkSize;
        private int batchCount;

        public BatchConsumer(int bulkSize)
        {
            // Caps the size at MaxFlushBulkSize; zero or negative input is kept, so each send then
            // triggers flush.
            this.bulkSize = Math.Min(bulkSize, FenrelorEventConsts.MaxFlushBulkSize);
        }

        public void send(String message)
        {
                // Counted even for null or empty messages, which are not written.
                batchCount++;
                lock (LockObjects.fileLock)
                {
                    if ((message != null) && (message != ""))
                    {
                        FenrelorEventConsts.WriteLog(FenrelorEventConsts.DirectoryPath);
                        FileUtils.WriteLog(FenrelorEventConsts.DirectoryPath, message);
                    }
                }
            // E.g. with bulkSize 3, the third, sixth and ninth sends call flush.
            if (batchCount >= bulkSize)
            {
                batchCount = 0;
                flush();
            }
        }
        
        public void flush()
        {
              FenrelorEventTrace._instance.sleepCount = FenrelorEventTrace._instance.fenrelorConfig.TimeSlot;
        }

        public void close()
        {
            flush();

        }
    }
}
