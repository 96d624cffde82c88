namespace Garvidor.Common.RulesEngine
{
    /// <summary>Name: Garvidor.Common.RulesEngine.AxEncoder
    /// File name: AxEncoder.cs
    /// File description: This classs provides utility methods for encoding strings in RulesEngines formats.
    /// This class provides static methods only.<para>SEE ALSO:</para>
    /// <seealso cref="N:Garvidor.Common.RulesEngine"></seealso>
    /// </summary>
    public static class AxEncoder
    {
        #region Public methods
        /// <summary>
        /// This static function encodes some special characters that cause conflicts with expressions evaluation in the Garvidor.Common.RulesEngine
        /// and returns a string where the characters have been replaced by their encodings.
        /// This class provides static methods only.
        /// </summary>
        /// <param name="text">The original text.</param>
        /// <returns>The string with the encoded values.</returns>
        public static string EncodeSpecialCharacters(string text)
        {
            text = DataConversions.StringReplaceEx(text, "=", "%3d;");
            text = DataConversions.StringReplaceEx(text, "[", "%5b;");
            text = DataConversions.StringReplaceEx(text, "]", "%5d;");
            text = DataConversions.StringReplaceEx(text, "!", "%21;");
            text = DataConversions.StringReplaceEx(text, "(", "%28;");
            text = DataConversions.StringReplaceEx(text, ")", "%29;");
            return text;
        }

        /// <summary>
        /// This static method decodes some special characters that cause conflicts with expressions evaluation in the Garvidor.Common.RulesEngine
        /// and returns a string where the characters have been replaced by their decodifications.
        /// This class provides static methods only.
        /// </summary>
        /// <param name="text">The original text.</param>
        /// <returns>The string with the decoded values.</returns>
        public static string DecodeSpecialCharacters(string text)
        {
            text = DataConversions.StringReplaceEx(text, "%3d;", "=");
            text = DataConversions.StringReplaceEx(text, "%5b;", "[");
            text = DataConversions.StringReplaceEx(text, "%5d;", "]");
            text = DataConversions.StringReplaceEx(text, "%21;", "!");
            text = DataConversions.StringReplaceEx(text, "%28;", "(");
            text = DataConversions.StringReplaceEx(text, "%29;", ")");
            return text;
        }

        /// <summary>
        /// This static method encodes for html special characters that make sense in an URL, but may cause problems while working
        /// with the tags in the halstdy.
        /// This class provides static methods only.
        /// </summary>
        /// <param name="text">The string to encode.</param>
        /// <returns>The endoded string.</returns>
        public static string HTMLEncode(string text)
        {
            text = DataConversions.StringReplaceEx(text, "&", "&amp;");
            text = DataConversions.StringReplaceEx(text, "<", "&lt;");
            text = DataConversions.StringReplaceEx(text, ">", "&gt;");
            text = DataConversions.StringReplaceEx(text, "£", "&pound;");
            return text;
        }

        /// <summary>
        /// This static method replaces the operator special characters that make sense in an expression by a simple period, so it can be send as an
        /// ID for example, and replace back again inside without any problem.
        /// </summary>
        /// <param name="text">The string to encode.</param>
        /// <returns>The endoded string.</returns>
        public static string ExpressionEncode(string text)
        {
            // Sets the builder
            System.Text.StringBuilder sb = new System.Text.StringBuilder(text);
            // Runs through all the text, and replaces the special characters for a ".".
            for (int idx = 0; idx < sb.Length; idx++)
            {
                switch (sb[idx])
                {
                    case '!':
                    case '(':
                    case ')':
                    case '*':
                    case '+':
                    case '-':
                    case '/':
                    case '<':
                    case '=':
                    case '>':
                    case '^':
                        sb[idx] = '.';
                        break;
                }
            }
            // Returns the string.
            return sb.ToString();
        }
        
        #endregion

    }
}
