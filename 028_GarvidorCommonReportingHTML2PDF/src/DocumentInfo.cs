/*
 * Plain holder of document metadata strings, all null by default, and two timestamps.
 */
using System;

namespace Garvidor.Common.Reporting.HTML2PDF
{
    public class DocumentInfo
    {
        public string Title = null;
        public string Author = null;
        public string Company = null;
        public string Creator = null;
        public string Copyright = null;
        public string Category = null;
        public string Subject = null;
        public string Comments = null;
        public string Keywords = null;
        public string Manager = null;
        /// <summary>
        /// Both timestamps read the local clock during construction, so they may differ by a few
        /// ticks.
        /// </summary>
        public DateTime Modified = DateTime.Now;
        public DateTime Created = DateTime.Now;
    }


}
