/*
 * Helpers that deep-copy a serializable object through an in-memory binary round trip and join an
 * exception's messages down its inner-exception chain.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace FentaRel.Common
{
    public static class Utils
    {
        public static object CloneObject(object instance)
        {
            using (var memoryStream = new MemoryStream())
            {
                var formatter = new BinaryFormatter(null, new StreamingContext(StreamingContextStates.Clone));
                formatter.Serialize(memoryStream, instance);
                // Rewind so deserialization reads from the start of what was just written.
                memoryStream.Seek(0, SeekOrigin.Begin);
                return formatter.Deserialize(memoryStream);
            }
        }

        public static string GetExceptionMessageRecursive(Exception ex)
        {
            if (ex.InnerException != null)
            {
                // Each nested level adds a newline before and after its text; e.g. outer "A" with
                // inner "B" gives "A", newline, "B", newline.
                return ex.Message + Environment.NewLine + GetExceptionMessageRecursive(ex.InnerException) + Environment.NewLine;
            }

            return ex.Message;
        }
    }
}
