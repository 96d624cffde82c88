// Stand-in for IBM WebSphere MQ (IBM.WMQ): an open queue. Put writes a file, Get reads the oldest
// (or the one whose id matches) and removes it unless browsing; a browse cursor is kept per handle.
using System;
using System.IO;
using System.Linq;

namespace IBM.WMQ
{
    public class MQQueue
    {
        private readonly string folder;
        private string cursor;
        private bool open = true;
        private static int counter;

        internal MQQueue(MQQueueManager manager, string name, int openOptions)
        {
            Name = name;
            OpenOptions = openOptions;
            folder = Path.Combine(manager.Folder, name);
            Directory.CreateDirectory(folder);
        }

        public string Name { get; private set; }

        public int OpenOptions { get; private set; }

        public int ReasonCode { get; private set; }

        public int CurrentDepth
        {
            get { return Messages().Length; }
        }

        public void Close()
        {
            open = false;
        }

        public void Put(MQMessage message)
        {
            Put(message, new MQPutMessageOptions());
        }

        public void Put(MQMessage message, MQPutMessageOptions options)
        {
            EnsureOpen();
            byte[] id = new byte[24];
            Buffer.BlockCopy(Guid.NewGuid().ToByteArray(), 0, id, 0, 16);
            string stem = string.Format("{0:D20}{1:D10}_{2}_{3}", DateTime.UtcNow.Ticks,
                System.Threading.Interlocked.Increment(ref counter), ToHex(id), message.CharacterSet);
            string temp = Path.Combine(folder, stem + ".tmp");
            File.WriteAllBytes(temp, message.Data);
            File.Move(temp, Path.Combine(folder, stem + ".msg"));
            message.MessageId = id;
            ReasonCode = MQC.MQRC_NONE;
        }

        public void Get(MQMessage message)
        {
            Get(message, new MQGetMessageOptions());
        }

        public void Get(MQMessage message, MQGetMessageOptions options)
        {
            Get(message, options, int.MaxValue);
        }

        public void Get(MQMessage message, MQGetMessageOptions options, int maxMessageSize)
        {
            EnsureOpen();
            string[] messages = Messages();
            string file = null;
            bool browse = (options.Options & (MQC.MQGMO_BROWSE_FIRST | MQC.MQGMO_BROWSE_NEXT | MQC.MQGMO_BROWSE_MSG_UNDER_CURSOR)) != 0;
            Func<string, bool> matches = f => (options.MatchOptions & MQC.MQMO_MATCH_MSG_ID) == 0 || IdOf(f) == ToHex(message.MessageId);

            if ((options.Options & (MQC.MQGMO_BROWSE_MSG_UNDER_CURSOR | MQC.MQGMO_MSG_UNDER_CURSOR)) != 0)
                file = messages.FirstOrDefault(f => f == cursor);
            else if ((options.Options & MQC.MQGMO_BROWSE_NEXT) != 0)
                file = messages.FirstOrDefault(f => (cursor == null || string.CompareOrdinal(f, cursor) > 0) && matches(f));
            else
                file = messages.FirstOrDefault(matches);

            if (file == null)
            {
                ReasonCode = MQC.MQRC_NO_MSG_AVAILABLE;
                message.ReasonCode = ReasonCode;
                throw new MQException(MQC.MQCC_FAILED, ReasonCode);
            }

            byte[] bytes = File.ReadAllBytes(Path.Combine(folder, file));
            bool truncated = bytes.Length > maxMessageSize;
            if (truncated && (options.Options & MQC.MQGMO_ACCEPT_TRUNCATED_MSG) == 0)
            {
                ReasonCode = MQC.MQRC_TRUNCATED_MSG_FAILED;
                message.ReasonCode = ReasonCode;
                throw new MQException(MQC.MQCC_WARNING, ReasonCode);
            }
            message.TotalMessageLength = bytes.Length;
            if (truncated)
                Array.Resize(ref bytes, maxMessageSize);
            message.Load(bytes, FromHex(IdOf(file)), CcsidOf(file));

            if (browse)
                cursor = file;
            else
                File.Delete(Path.Combine(folder, file));

            ReasonCode = truncated ? MQC.MQRC_TRUNCATED_MSG_ACCEPTED : MQC.MQRC_NONE;
            message.ReasonCode = ReasonCode;
            if (truncated)
                throw new MQException(MQC.MQCC_WARNING, ReasonCode);
        }

        private void EnsureOpen()
        {
            if (!open)
                throw new MQException(MQC.MQCC_FAILED, MQC.MQRC_HOBJ_ERROR);
        }

        private string[] Messages()
        {
            return Directory.GetFiles(folder, "*.msg").Select(Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal).ToArray();
        }

        private static string IdOf(string file)
        {
            return file.Split('_')[1];
        }

        private static int CcsidOf(string file)
        {
            return int.Parse(Path.GetFileNameWithoutExtension(file).Split('_')[2]);
        }

        private static string ToHex(byte[] bytes)
        {
            return BitConverter.ToString(bytes ?? new byte[0]).Replace("-", string.Empty);
        }

        private static byte[] FromHex(string hex)
        {
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            return bytes;
        }
    }
}
