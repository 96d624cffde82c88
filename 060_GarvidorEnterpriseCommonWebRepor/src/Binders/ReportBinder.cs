/*
 * Adds named data sources to a report's data source collection, but only for names on a given
 * list. It also offers a helper that collapses repeated spaces.
 */
using System;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;

namespace Garvidor.Enterprise.Common.WebReports.Binders
{
    class ReportBinder
    {
        private readonly IList<string> _dataSourceNames;
        private readonly ReportDataSourceCollection _dataSources;

        /// <summary>
        /// Both arguments are kept as references, so AddDataSource writes straight into the
        /// collection passed in.
        /// </summary>
        internal ReportBinder(IList<string> dataSourceNames, ReportDataSourceCollection dataSources)
        {
            _dataSourceNames = dataSourceNames;
            _dataSources = dataSources;
        }

        internal void AddDataSource(string name, object value)
        {
            // A name not on the list is skipped without error, so callers can offer more sources
            // than a layout declares.
            if (_dataSourceNames.Contains(name))
            {
                _dataSources.Add(new ReportDataSource
                {
                    Name = name,
                    Value = value
                });
            }
        }

        /// <summary>
        /// Strips excess space from the suppled string.
        /// </summary>
        public static string StripWhiteSpace(string text)
        {
            string strippedText = text.Trim().Replace("  ", " ");

            // Each pass replaces non-overlapping pairs of spaces, and the method recurses until no
            // double space is left. For example, "a     b" becomes "a   b", then "a  b", then "a
            // b". Only the space character is collapsed inside the text, and null text throws.
            return strippedText.IndexOf("  ", StringComparison.Ordinal) >= 0 ? StripWhiteSpace(strippedText) : strippedText;
        }
    }
}
