/*
 * Turns an Output90 text stream into parsed handler objects for later mapping. On first use,
 * CreateRecordHandler discovers, by reflection, every concrete BaseOutput90Record subclass in this
 * assembly and registers it under a "block/line" key. ReadFromStream cuts the text into records,
 * pads each to 128 characters, and for each line starting with K builds an Output90Key, creates
 * the matching handler, calls its Read and keeps it. Keys with no handler are counted in
 * UnhandledRecords. The Find and GetHandlerInstance methods then search the kept records by block
 * and line, so they only return results after a read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Reflection;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.Configuration;

namespace Garvidor.Enterprise.Mappers
{
    internal class TransformEngine
    {
        #region Fields

        /// <summary>
        /// Maps a "block/line" key, such as "210/40", to a handler type; it stays null until the
        /// first CreateRecordHandler call fills it.
        /// </summary>
        private Dictionary<string, Type> output90Handlers = null;
        /// <summary>
        /// Parsed handlers in stream order; only records whose Read succeeded are added.
        /// </summary>
        private List<IOutput90Handler> output90Records = new List<IOutput90Handler>();
        #region Unhandled records collection...
        /// <summary>
        /// Counts records per key that had no handler, so two "999/1" lines give a count of 2.
        /// ReadFromStream does not clear it, so counts add up across reads on the same engine.
        /// </summary>
        private Dictionary<string, int> unhandledRecords = new Dictionary<string, int>();

        #endregion Unhandled records collection...

        #endregion Fields

        #region Public Properties

        #region List of Output90 records to process
        internal List<IOutput90Handler> Output90Records
        {
            get { return output90Records; }
            set { output90Records = value; }
        }
        #endregion List of Output90 records to process

        #region Unhandled records...
        internal Dictionary<string, int> UnhandledRecords
        {
            get { return unhandledRecords; }
        }
        #endregion Unhandled records...

        #endregion Public Properties

        #region Public Methods

        #region Find record instance...
        /// <summary>
        /// Returns the first kept record with the key in stream order, or null; later records with
        /// the same key are not reachable here.
        /// </summary>
        internal IOutput90Handler FindRecordInstance(int blockType, int lineType)
        {
            foreach (IOutput90Handler record in output90Records)
                if (record.SupportedBlockType == blockType && record.SupportedLineType == lineType)
                    return record;

            return null;
        }
        #endregion Find record instance...

        #region Find record instances - use this when there may be more than one (e.g. if multiple 540 blocks) ...
        /// <summary>
        /// Orders the matches by the BlockNumber of each record's key, so block numbers 3, 1, 2
        /// come back as 1, 2, 3. SortedList.Add throws ArgumentException if two matches share a
        /// block number.
        /// </summary>
        internal List<IOutput90Handler> FindRecordInstances(int blockType, int lineType)
        {
            SortedList<int, IOutput90Handler> sorted = new SortedList<int, IOutput90Handler>();

            foreach (IOutput90Handler record in output90Records)
                if (record.SupportedBlockType == blockType && record.SupportedLineType == lineType)
                    sorted.Add(record.HandlerInstance.Key.BlockNumber, record);

            List<IOutput90Handler> list = new List<IOutput90Handler>();
            foreach (IOutput90Handler record in sorted.Values)
                list.Add(record);
            return list;
        }
        #endregion Find record instances - use this when there may be more than one (e.g. if multiple 540 blocks) ...

        #region Find instances of output 90 record classes...

        /// <summary>
        /// Every concrete subclass, at any depth, is created once with its parameterless
        /// constructor only to read its block and line numbers. Dictionary.Add throws if two
        /// classes report the same key, and the cast throws if a subclass does not implement
        /// IOutput90Handler.
        /// </summary>
        private void InitialiseTypes()
        {
            if (output90Handlers == null)
            {
                output90Handlers = new Dictionary<string, Type>();
                Type[] types = typeof(TransformEngine).Assembly.GetTypes();

                foreach (Type type in types)
                {
                    if (!type.IsAbstract && type.IsSubclassOf(typeof(BaseOutput90Record)))
                    {
                        IOutput90Handler record = (IOutput90Handler)Activator.CreateInstance(type);
                        string key = string.Format("{0}/{1}", record.SupportedBlockType, record.SupportedLineType);

                        output90Handlers.Add(key, type);
                    }
                }
            }
        }

        #endregion Find instances of output 90 record classes...

        #region Find existing instance of specific Output90 class...
        /// <summary>
        /// Creates a throwaway T only to learn its key, then returns the first kept record with
        /// that key, or default(T). Convert.ChangeType returns a non-IConvertible object only when
        /// its runtime type is exactly T, and otherwise throws InvalidCastException.
        /// </summary>
        internal T GetHandlerInstance<T>()
        {
            IOutput90Handler tempRecord = (IOutput90Handler)Activator.CreateInstance(typeof(T));
            T retVal = default(T);

            IOutput90Handler record = FindRecordInstance(tempRecord.SupportedBlockType, tempRecord.SupportedLineType);
            if (record != null)
                retVal = (T)Convert.ChangeType(record.HandlerInstance, typeof(T));

            return retVal;
        }

        /// <summary>
        /// Same lookup, but with the key supplied by the caller, so no temporary instance is
        /// needed.
        /// </summary>
        internal T GetHandlerInstance<T>(int blockType, int lineType)
        {
            T retVal = default(T);

            IOutput90Handler record = FindRecordInstance(blockType, lineType);
            if (record != null)
                retVal = (T)Convert.ChangeType(record.HandlerInstance, typeof(T));

            return retVal; 
        }
        #endregion Find existing instance of specific Output90 class...

        #region Create Output90 record instance...
        /// <summary>
        /// Each call creates a new instance, so every record keeps its own parsed state. Key and
        /// MapFlags are set before the caller runs Read, so Read and DoMapping can rely on them.
        /// </summary>
        private IOutput90Handler CreateRecordHandler(Output90Key keyData, Output90Mapper.MapFlags mapFlags)
        {
            if (output90Handlers == null)
                InitialiseTypes();

            // Create Output90 record from data...
            string key = string.Format("{0}/{1}", keyData.BlockType, keyData.LineType);
            if (output90Handlers.ContainsKey(key))
            {
                Type type = output90Handlers[key];
                IOutput90Handler record = (IOutput90Handler)Activator.CreateInstance(type);
                record.HandlerInstance.Key = keyData;
                record.HandlerInstance.MapFlags = mapFlags;
                return record;
            }
            else
            {   // Handler not found for this data...
                if (unhandledRecords.ContainsKey(key))
                {
                    int count = unhandledRecords[key];
                    // Increments the existing count for this key.
                    unhandledRecords[key] = ++count;
                }
                else
                    unhandledRecords.Add(key, 1);

                return null;
            }
        }
        #endregion Create Output90 record instance...

        #region Read from stream...
        public void ReadFromStream(Stream inputStream, Output90Mapper.MapFlags mapFlags)
        {
            // Earlier records are dropped, so only the latest stream's records remain.
            this.Output90Records.Clear();

            List<string> output90Data = new List<string>();

            // Get data from stream...
            using (StreamReader reader = new StreamReader(inputStream, Encoding.GetEncoding("UTF-8")))
            {
                string dataString = reader.ReadToEnd();

                // Reformat as a List<string> of Output90 Records...
                #region Check for empty file
                if ( dataString.StartsWith( "DONE" ) )
                {
                    return;

                }
                else 
                #endregion
                if (dataString.Length > 128 && dataString[128] == 'K')
                {   // MCS...
                    int index = 0;
                    while (index < dataString.Length)
                    {
                        output90Data.Add(dataString.Substring(index, Math.Min(128, dataString.Length - index)));
                        index += 128;
                    }
                }
                else
                {   // Not MCS !!!
                    // Otherwise the text is split on CRLF, and a final piece without CRLF is still
                    // kept. Text ending in CRLF adds no empty last entry, but lines ending in a
                    // bare LF are not split.
                    string work = dataString;
                    while (work.Length > 0)
                    {
                        int pos = work.IndexOf("\r\n");
                        if (pos < 0)
                        {
                            output90Data.Add(work);
                            break;
                        }
                        output90Data.Add(work.Substring(0, pos));
                        work = work.Remove(0, pos + 2);
                    }
                }

                // Parse all Output90 records...
                foreach (string data in output90Data)
                {
                    // Padding lets handlers use fixed offsets up to column 127 on short lines;
                    // longer lines are kept at full length.
                    string recData = data.PadRight(128, ' ');

                    // Is it a Key record?
                    if (recData.StartsWith("K"))
                    {
                        #region Get Key record data...
                        Output90Key keyData = new Output90Key(recData);
                        
                        // Create and add new Output90 record...
                        IOutput90Handler record = CreateRecordHandler(keyData, mapFlags);
                        if (record != null)
                        {
                            // If Read throws, the record and exception are written to the console
                            // and the record is dropped; parsing continues with the next line.
                            try
                            {
                                // Parse the rest of the data...
                                record.Read(recData);

                                // Add the new record to the collection...
                                this.Output90Records.Add(record);
                            }
                            catch (Exception ex)
                            {
                                Console.WriteLine(
                                    string.Format("Exception parsing record {0}/{1} data [{2}]\r\n{3}", 
                                    keyData.BlockType, keyData.LineType, recData, ex.ToString()));
                            }
                        }

                        #endregion Get Key record data...
                    }
                }
            }
        }
        #endregion Read from stream...

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Returns the bytes after the first four with every bit inverted, so 0x0F becomes 0xF0.
        /// Input shorter than four bytes makes the array size negative, which throws
        /// OverflowException.
        /// </summary>
        private byte[] DecryptOutput90(byte[] data)
        {
            byte[] retVal = new byte[(data.Length - 4)];
            for (int i = 4; i < data.Length; i++)
                retVal[i - 4] = (byte)~data[i];
            return retVal;
        }
        #endregion Private Methods
    }
}
