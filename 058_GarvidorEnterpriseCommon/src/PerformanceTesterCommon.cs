using System;
using System.IO;
using System.Diagnostics;
using Garvidor.Common;

namespace Garvidor.Enterprise.Common
{
    /// <summary>
    /// Tester class
    /// </summary>
    public class PerformanceTesterCommon : IDisposable
    {
        private readonly Stopwatch _stopwatch;
        private readonly TextWriter _output = null;

        /// <summary>
        /// Title
        /// </summary>
        public string Title { set; get; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="title"></param>
        public PerformanceTesterCommon(string title)
            : this(null, title)
        {

        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="output"></param>
        /// <param name="title"></param>
        public PerformanceTesterCommon(TextWriter output, string title)
        {
            Title = title;
            _output = output;

            _stopwatch = new Stopwatch();
            _stopwatch.Start();
            var message = string.Format(@"Performance Metrics [ {0} started]", Title);
            if (_output != null)
                _output.WriteLine(message);
            else
                AxTrace.TraceInformation(message);
        }

        /// <summary>
        /// Stops the timer and writes the elapsed time
        /// </summary>
        public void Dispose()
        {
            _stopwatch.Stop();
            var message = string.Format(@"Performance Metrics [ {0} completed (ElapsedMilliseconds: {1})]", Title, _stopwatch.ElapsedMilliseconds);
            if (_output != null)
                _output.WriteLine(message);
            else
                AxTrace.TraceInformation(message);
        }


        /// <summary>
        /// Traces an information message tagged with the title
        /// </summary>
        /// <param name="information"></param>
        public void TraceInformation(string information)
        {
            AxTrace.TraceInformation(string.Format(@"Performance Metrics [ {0} :: {1}]", Title, information));
        }
    }

}
