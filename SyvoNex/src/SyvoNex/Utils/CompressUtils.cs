/*
 * GZip helpers working entirely in memory. CompressString and DecompressString wrap Compress and
 * Decompress with UTF-8 text and Base64, so a string compressed by one is restored by the other.
 * Compress and Decompress rethrow any failure as a plain Exception that keeps only the original
 * message. compressFile reads a text file by lines, drops empty ones, joins the rest with newline
 * endings and writes their gzip bytes to the output file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.IO.Compression;
using System.Text;

namespace SyvoNex.Utils
{
    class CompressUtils
    {
        #region GZip压缩为Base64
        /// <summary>
        /// Null input throws in GetBytes, outside any try block, so the original exception type
        /// reaches the caller.
        /// </summary>
        public static string CompressString(string str)
        {
            return Convert.ToBase64String(Compress(Encoding.GetEncoding("UTF-8").GetBytes(str)));
        }
        #endregion

        #region GZip解压
        public static string DecompressString(string str)
        {
            // Invalid Base64 throws FormatException here, before any decompression begins.
            byte[] outputBytes = Decompress(Convert.FromBase64String(str));

            return Encoding.GetEncoding("UTF-8").GetString(outputBytes);
        }
        #endregion

        #region 解压
        /// <summary>
        /// GZip解压
        /// </summary>
        public static byte[] Decompress(byte[] data)
        {
            // Any failure, such as corrupt gzip data, reaches the caller as a plain Exception with
            // the same message, so specific types like InvalidDataException cannot be caught
            // separately.
            try
            {
                // leaveOpen is true, so closing the GZipStream leaves compressedStream open; the
                // explicit Close calls below and the later dispose by the using blocks both
                // release the streams, and a second dispose has no further effect.
                using (MemoryStream compressedStream = new MemoryStream(data))
                using (GZipStream zipStream = new GZipStream(compressedStream, CompressionMode.Decompress, true))
                using (MemoryStream resultStream = new MemoryStream())
                {
                    // Reads in chunks of up to 4096 bytes until Read returns 0, so the
                    // decompressed size need not be known in advance; 10000 output bytes take at
                    // least three reads.
                    byte[] buffer = new byte[4096];
                    while (true)
                    {
                        int read = zipStream.Read(buffer, 0, buffer.Length);
                        if (read <= 0)
                            break;
                        else
                            resultStream.Write(buffer, 0, read);
                    }
                    zipStream.Close();
                    compressedStream.Close();
                    resultStream.Position = 0;
                    buffer = resultStream.ToArray();
                    resultStream.Close();
                    return buffer;
                }
                
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }
        #endregion

        #region 压缩
        /// <summary>
        /// GZip压缩
        /// </summary>
        public static byte[] Compress(byte[] data)
        {
            // A null array throws at data.Length and is rethrown as a plain Exception.
            try
            {
                using (MemoryStream resultStream = new MemoryStream())
                using (GZipStream zipStream = new GZipStream(resultStream, CompressionMode.Compress, true))
                {
                    zipStream.Write(data, 0, data.Length);
                    // Closing the GZipStream before reading resultStream writes the remaining
                    // compressed data and the gzip footer; leaveOpen true keeps resultStream
                    // readable after this close.
                    zipStream.Close();

                    // The array is sized from the final length and the stream rewound to 0, so the
                    // single MemoryStream Read copies every byte.
                    byte[] result = new byte[resultStream.Length];
                    resultStream.Position = 0;
                    resultStream.Read(result, 0, result.Length);
                    resultStream.Close();
                    return result;
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }
        #endregion

        /// <summary>
        /// GZIP压缩文件
        /// </summary>
        /// <param name="inputFile"></param>
        /// <param name="outputFile"></param>
        public static void compressFile(string inputFile, string outputFile, bool isDelete = false)
        {
            // A missing input file returns at once and creates no output file.
            if (!File.Exists(inputFile))
            {
                return;
            }
            StringBuilder sb = new StringBuilder();
            // With isDelete, the source file is deleted once the compressed copy is written.
            List<String> allList = FileUtils.ReadLines(inputFile);
            // FileUtils.ReadLines returns an empty list when the file cannot be read, and the gzip
            // of an empty string is then written.
            foreach (string line in allList)
            {
                // Empty lines are dropped and each kept line ends in \n, so the lines "a", "", "b"
                // compress as "a\nb\n".
                if (line != null && line != "")
                {
                    sb.Append(line + "\n");
                }
            }

            byte[] compressedBytes = Compress(System.Text.Encoding.UTF8.GetBytes(sb.ToString()));


            using BinaryWriter bw = new BinaryWriter(new FileStream(outputFile, FileMode.Create));

            bw.Write(compressedBytes, 0, compressedBytes.Length);
            // FileMode.Create overwrites any existing output file; this Close releases it before
            // the optional delete, and the using declaration's later dispose has no further
            // effect.
            bw.Close();
            if (isDelete)
            {
                File.Delete(inputFile);
            }
        }
    }
}
