/*
 * Decompresses GZip data held in a byte array. Decompress reads the stream asynchronously in 16 KB
 * chunks into a memory stream, and DecompressToString builds on it by decoding the finished bytes
 * with an encoding the caller chooses.
 */
#region Using Statements
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.IO;
using System.IO.Compression;
#endregion

namespace BaoZouSpider.Utility
{
    /// <summary>
    /// GZip类。提供解压算法等方法的类。
    /// </summary>
    public static class GZip
    {
        /// <summary>
        /// GZip解压。
        /// </summary>
        public static async Task<byte[]> Decompress(byte[] data)
        {
            MemoryStream stream = null;
            GZipStream decompressionStream = null;
            MemoryStream result = null;

            byte[] buffer;
            int length;

            // If the data is not valid GZip, the read throws; the finally block still closes both
            // input streams before the exception reaches the caller.
            try
            {
                stream = new MemoryStream(data);
                decompressionStream = new GZipStream(stream, CompressionMode.Decompress);
                result = new MemoryStream();
                buffer = new byte[16384];

                // The loop ends when ReadAsync returns 0 at the end of the stream. Each pass
                // copies only the bytes actually read, so a final partial chunk adds no extra
                // zeros.
                while ((length = await decompressionStream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                {
                    result.Write(buffer, 0, length);
                }
            }
            finally
            {
                if (null != decompressionStream) decompressionStream.Close();
                if (null != stream) stream.Close();
            }

            return result.ToArray();
        }


        public static async Task<String> DecompressToString(Byte[] data, System.Text.Encoding encoding)
        {
            Byte[] bytes = await Decompress(data);

            // Decoding runs only after decompression is complete, so a multi-byte character split
            // across two 16 KB chunks is still decoded correctly.
            return encoding.GetString(bytes);
        }

    }
}
