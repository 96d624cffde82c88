/*
 * Appends text to a file like an ordinary StreamWriter, but every WriteLine(String) call gets the
 * current UTC date and time put in front of the text, and all other writing goes straight to the
 * base class.
 */
using System;
using System.IO;

namespace Garvidor.Common
{
    /// <summary>
    /// This class provide the functionality of logging any output stream with the timestring in UTC format
    /// Implementation: 1- inherits from StreamWriter and add a new functionality
    ///                     and the rest of StreamWriter functionality use the base class StreamWriter
    /// </summary>
    public class DateTimeStreamWriter : StreamWriter
    {
        /// <summary>
        /// This type of StreamWriter will insert the datetime string in the first part of any written line.
        /// e.g. WriteLine(string) will be output as follows (DateTime UTC --> MySentence)
        ///     dd/MM/yyyy HH:mm:ss message
        ///     where the date and time (day, month, year, hour, minute, second) are in UTC format
        /// In all cases this StreamWriter is writing using UTF8 text encoding
        /// </summary>
        /// <param name="path">file name with directory where the logging goes to</param>
        /// <param name="append"></param>
        public DateTimeStreamWriter(string path, bool append)
            : base(path, append)
        {
        }
        /// <summary>
        /// write a line of string to the Text file holded in the StreamWriter.
        /// the line is proceeded by the DateTime in UTC format
        /// </summary>
        /// <param name="value">string written to the text file</param>
        public override void WriteLine(String value)
        {
            // The format ends in a space so the stamp and the text stay apart, and in .NET custom
            // formats '/' and ':' become the culture's date and time separators, so the stamp can
            // differ by culture. Write calls get no stamp.
            String dateTimeString = DateTime.UtcNow.ToString("dd/MM/yyyy HH:mm:ss ");
            base.WriteLine(dateTimeString + value);
        }
    }
}
