// Stand-in for IBM WebSphere MQ (IBM.WMQ): a message buffer with its id, format, character set and a read position.
using System;
using System.Text;

namespace IBM.WMQ
{
    public class MQMessage
    {
        private byte[] data = new byte[0];
        private int position;

        public MQMessage()
        {
            MessageId = new byte[24];
            Format = "        ";
            CharacterSet = 1208;
        }

        public byte[] MessageId { get; set; }

        public string Format { get; set; }

        public int CharacterSet { get; set; }

        public int ReasonCode { get; internal set; }

        /// <summary>The bytes in the buffer (after a truncated get, only those that were got).</summary>
        public int MessageLength { get { return data.Length; } }

        public int DataLength { get { return data.Length - position; } }

        /// <summary>The length of the message on the queue, truncated part included.</summary>
        public int TotalMessageLength { get; internal set; }

        internal static Encoding EncodingOf(int ccsid)
        {
            switch (ccsid)
            {
                case 1200: return Encoding.Unicode;
                case 819: return Encoding.GetEncoding(28591);
                default: return Encoding.UTF8;
            }
        }

        public void WriteString(string value)
        {
            WriteBytes(EncodingOf(CharacterSet).GetBytes(value ?? string.Empty));
        }

        public void WriteBytes(byte[] value)
        {
            byte[] joined = new byte[data.Length + value.Length];
            Buffer.BlockCopy(data, 0, joined, 0, data.Length);
            Buffer.BlockCopy(value, 0, joined, data.Length, value.Length);
            data = joined;
        }

        /// <summary>Reads up to <paramref name="length"/> characters from the read position.</summary>
        public string ReadString(int length)
        {
            // decode no more than the asked characters can take (at most 4 bytes each in these encodings), not the whole rest
            int window = (int)Math.Min(data.Length - position, 4L * ((long)length + 1));
            string rest = EncodingOf(CharacterSet).GetString(data, position, window);
            string result = rest.Length > length ? rest.Substring(0, length) : rest;
            position += EncodingOf(CharacterSet).GetByteCount(result);
            return result;
        }

        public byte[] ReadBytes(int count)
        {
            count = Math.Min(count, data.Length - position);
            byte[] result = new byte[count];
            Buffer.BlockCopy(data, position, result, 0, count);
            position += count;
            return result;
        }

        internal byte[] Data { get { return data; } }

        internal void Load(byte[] bytes, byte[] id, int ccsid)
        {
            data = bytes;
            position = 0;
            MessageId = id;
            CharacterSet = ccsid;
        }
    }

    public class MQGetMessageOptions
    {
        public int Options { get; set; }

        public int MatchOptions { get; set; }

        public int WaitInterval { get; set; }
    }

    public class MQPutMessageOptions
    {
        public int Options { get; set; }
    }
}
