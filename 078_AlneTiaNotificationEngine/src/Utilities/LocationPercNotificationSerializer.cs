/*
 * Converts lists of location percentage notifications to and from flat text. Each record is
 * written as id, colon, description, colon, value, followed by a pipe. The two serializers write
 * the same layout, one straight from the records and one from the records nested in configuration
 * entries. The two deserializers split the text on pipes and rebuild the records.
 * DeserializeFromConfig also wraps each record with the given configuration id, while
 * DeserializeFromSettings reads its text from a settings value.
 */
using System.Collections.Generic;
using System.Text;
using AlneTia.NotificationEngine.DataModels;

namespace AlneTia.NotificationEngine.Utilities
{
    public static class LocationPercNotificationSerializer
    {
        static readonly char[] LineSeparators = new[] { '|' };
        static readonly char[] ColumnSeparators = new[] { ':' };

        /// <summary>
        /// Splits at the first and last colon, so a description may contain colons but an id may
        /// not: "a:b:c:5" gives "a", "b:c", "5". With no colon, or only one, the computed length is
        /// negative and Substring throws ArgumentOutOfRangeException.
        /// </summary>
        static string[] SplitColumns(string s)
        {
            var first = s.IndexOf(ColumnSeparators[0]);
            var last = s.LastIndexOf(ColumnSeparators[0]);
            return new[] { s.Substring(0, first), s.Substring(first + 1, last - first - 1), s.Substring(last + 1) };
        }

        public static string Serialize(List<AoLocationPercNotification> list)
        {
            var sb = new StringBuilder();

            foreach (var x in list)
            {
                // The format indexes put the separators in place. Id "A", description "Near" and
                // value 0.5 give "A:Near:0.5|" (the decimal point follows the current culture).
                sb.AppendFormat("{0}{2}{1}{2}{4}{3}",
                    x.AoLocationPercNotificationId,
                    x.Description,
                    ColumnSeparators[0],
                    LineSeparators[0],
                    x.Value);
            }

            return sb.ToString();
        }

        public static string SerializeForConfig(List<AoCaseConfigPercNotification> list)
        {
            var sb = new StringBuilder();

            foreach (var y in list)
            {
                // Each configuration entry must carry its nested record, or the reads below throw
                // NullReferenceException.
                var x = y.AoLocationPercNotification;
                sb.AppendFormat("{0}{2}{1}{2}{4}{3}",
                    x.AoLocationPercNotificationId,
                    x.Description,
                    ColumnSeparators[0],
                    LineSeparators[0],
                    x.Value);
            }

            return sb.ToString();
        }

        public static List<AoCaseConfigPercNotification> DeserializeFromConfig(string caseConfigurationId, string values)
        {
            var list = new List<AoCaseConfigPercNotification>();
            // RemoveEmptyEntries drops the empty piece left after the trailing pipe, so empty
            // input yields an empty list.
            var listOfX = values.Split(LineSeparators, System.StringSplitOptions.RemoveEmptyEntries);
            foreach (var s in listOfX)
            {
                var parts = SplitColumns(s);
                var x = new AoLocationPercNotification()
                            {
                                AoLocationPercNotificationId = parts[0],
                                Description = parts[1],
                                Value = System.Convert.ToDecimal(parts[2]),
                            };
                list.Add(new AoCaseConfigPercNotification()
                             {
                                 AoCaseConfigurationId = caseConfigurationId,
                                 AoLocationPercNotification = x
                             });
            }

            return list;
        }

        public static List<AoLocationPercNotification> DeserializeFromSettings(Garvidor.Enterprise.Entities.AoSettings aoSetting)
        {
            // Reads the same layout as DeserializeFromConfig but returns the bare records, with no
            // configuration id.
            var listOfX = aoSetting.Value.Split(LineSeparators, System.StringSplitOptions.RemoveEmptyEntries);

            var list = new List<AoLocationPercNotification>();
            foreach (var s in listOfX)
            {
                var parts = SplitColumns(s);
                var x = new AoLocationPercNotification()
                {
                    AoLocationPercNotificationId = parts[0],
                    Description = parts[1],
                    Value = System.Convert.ToDecimal(parts[2]),
                };
                list.Add(x);
            }

            return list;
        }
    }
}
