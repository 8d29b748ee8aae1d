/*
 * Copies bytes between streams through a 10 KB buffer, either exactly a given count or until the
 * source ends, flushing after each write and passing the running total to an optional IJdt.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using TelteVel.Jdt;

namespace TelteVel.Tools.Helper
{
    public class StreamHelper
    {
        /// <summary>
        /// 指定长度流复制
        /// </summary>
        /// <param name="dest">目的流</param>
        /// <param name="source">来源流</param>
        /// <param name="len">指定长度</param>
        public static void StreamCopy(Stream dest, Stream source, int len, IJdt jdt = null)
        {
            var data = new byte[1024 * 10];
            var offset = 0;
            // A len of 0 or less skips the loop and copies nothing.
            while (offset < len)
            {
                // Asks for at most what remains: with len 25000 the reads request 10240, 10240,
                // then 4520, so nothing past len is taken from source.
                var cur = source.Read(data, 0, Math.Min(data.Length, len - offset));
                if (cur > 0)
                {
                    dest.Write(data, 0, cur);
                    dest.Flush();
                    offset += cur;
                    if (jdt != null)
                    {                      
                        // Inc gets the cumulative count, not this chunk's size: after two full
                        // reads it receives 20480.
                        jdt.Inc(offset);
                    }
                }
                else
                {
                    // An empty read is the end of the stream: a source that ends before len bytes
                    // fails the copy.
                    throw new EndOfStreamException("流已结束,还差" + (len - offset) + "字节");
                }
            }
        }
        /// <summary>
        /// 流复制
        /// </summary>
        /// <param name="dest">目的流</param>
        /// <param name="source">来源流</param>
        public static void StreamCopy(Stream dest, Stream source, IJdt jdt = null)
        {
            var data = new byte[1024 * 10];
            int cur;
            var offset = 0;
            // A read of 0 ends the loop, so an empty source writes nothing and never calls Inc.
            while ((cur = source.Read(data, 0, data.Length)) > 0)
            {
                dest.Write(data, 0, cur);
                dest.Flush();
                offset += cur;
                if (jdt != null)
                {
                    jdt.Inc(offset);
                }
            }
        }
    }
}
