using System;
using System.IO;

namespace Garvidor.Common
{
    /// <summary>
    /// A stream that passes what is written to it on to an inner stream and keeps the CRC-32 of
    /// those bytes (EntityDocument.Crc).
    /// </summary>
    public class CrcStream : Stream
    {
        private static readonly uint[] Table = CreateTable();
        private readonly Stream m_Inner;
        private uint m_WriteCrc = 0xFFFFFFFF;

        public CrcStream(Stream inner)
        {
            m_Inner = inner;
        }

        /// <summary>
        /// The CRC-32 of the bytes written so far.
        /// </summary>
        public long WriteCrcLong
        {
            get { return (long)(m_WriteCrc ^ 0xFFFFFFFF); }
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            for (int i = offset; i < offset + count; i++)
                m_WriteCrc = Table[(m_WriteCrc ^ buffer[i]) & 0xFF] ^ (m_WriteCrc >> 8);
            m_Inner.Write(buffer, offset, count);
        }

        public override bool CanRead { get { return false; } }
        public override bool CanSeek { get { return false; } }
        public override bool CanWrite { get { return true; } }
        public override long Length { get { return m_Inner.Length; } }
        public override long Position { get { return m_Inner.Position; } set { throw new NotSupportedException(); } }
        public override void Flush() { m_Inner.Flush(); }
        public override int Read(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
        public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
        public override void SetLength(long value) { throw new NotSupportedException(); }

        private static uint[] CreateTable()
        {
            uint[] table = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++)
                    c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
                table[n] = c;
            }
            return table;
        }
    }
}
