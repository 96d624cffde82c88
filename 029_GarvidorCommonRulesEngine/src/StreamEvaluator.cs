/*
 * Runs the string evaluator over a whole stream: the input is read to the end, expanded as one
 * string, written with a trailing newline and flushed.
 */
using System.IO;

namespace Garvidor.Common.RulesEngine
{
    public class StreamEvaluator : StringEvaluator
    {

        public StreamEvaluator()
        {
        }

        public void EvaluateStream(Stream inStream, StreamWriter outWriter)
        {
            StreamReader reader = new StreamReader(inStream);

            string inString = reader.ReadToEnd();

            inString = EvaluateString(inString);

            outWriter.WriteLine(inString);

            outWriter.Flush();

            // Closing the reader also closes inStream.
            reader.Close();
        }


        public void EvaluateStream(Stream inStream, Stream outStream)
        {
            if (outStream == null)
                outStream = new MemoryStream();

            // The writer is flushed but not closed, so outStream stays open for the caller.
            StreamWriter writer = new StreamWriter(outStream);

            EvaluateStream(inStream, writer);
        }

        public override void PreProcess()
        {
            
        }
    }
}
