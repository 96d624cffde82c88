/*
 * Implements the built-in '$' macro functions that an evaluator substitutes into rule and template
 * text, plus a report engine that runs a template file through that evaluation. Every function
 * class derives from FunctionParameter. Its Substitute finds the function name followed by '(' and
 * takes the span up to a closing ')'. It splits that span on commas, passes the pieces to the
 * subclass's EvaluateFunction and replaces the whole call with the returned string. Because
 * arguments are split on every comma with no quoting, several functions rejoin or re-split the
 * pieces themselves. AddAllStringFunctions and AddAssemblySpecificFunctions register one shared
 * instance of each function with an Evaluator, so state such as EnableOutput's last result
 * persists between calls and can be reached by ElseOutput through Previous.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Garvidor.Common.RulesEngine
{
	/// <summary>
	/// For parameters that involve functions...allows expression of the function to be 
	/// evaluated by the object at runtime
	/// </summary>
	public abstract class FunctionParameter : RuleParameter 
	{
        private FunctionParameter previous = null;

		public FunctionParameter( string ParmName, string Desc )
			:base( ParmName, Desc )
		{
            m_bIsData = false;
		}

        /// <summary>
        /// Provide a generic macro substitution method for all function parameters
        /// </summary>
        /// <param name="inExpression">input text</param>
        /// <param name="VarType">not used presently</param>
        /// <param name="outError">error details</param>
        /// <returns>input text with all occurrences of this macro replaced with evaluted values</returns>
        public override string Substitute(string inExpression, string VarType, ref string outError)
        {
            // Works on a trimmed copy, so leading and trailing whitespace of the whole input is
            // dropped even when no call is found.
            string expression = inExpression.Trim();
            int nIndex = -1;
            int nIndex2 = -1;
            int nEndIndex = -1;
            do
            {
                nIndex = -1;
                nIndex2 = -1;
                // Each pass handles the first remaining occurrence of the name. The loop ends only
                // when the name no longer appears anywhere, so every call is replaced, including
                // calls with different arguments. The search is case-sensitive, so "$IF" is not
                // matched by "$if".
                nIndex = expression.IndexOf(m_sName);
                if (nIndex > -1)
                {
                    nIndex2 = nIndex;
                    // nEndIndex points at the character right after the name, and a call is only
                    // parsed when that character is '('.
                    nEndIndex = nIndex + m_sName.Length;
                    string tokenValue = "";
                    string tokenString = "";
                    if (expression[nEndIndex] == '(')
                    {
                        // found the token, parse the parameters
                        int n2ndIndex = expression.IndexOf(')', nEndIndex);
                        // The first candidate argument span runs from just after '(' up to and
                        // including the first ')' after it.
                        int nStartSubstr = nEndIndex + 1;
                        string ntempStr = expression.Substring(nStartSubstr, n2ndIndex - nStartSubstr + 1);
                        // fix for the dollar within dollor issue
                        // the problem arises when the incoming text is something like
                        //  $SetStyle($RGBtoDecimal($Text.AffectedPart.AnalysisPart.RGBBACodeAnalysis))
                        //  ignore the remaining string after the first "("..
                        while (ntempStr.IndexOf("(") > -1 && ntempStr.IndexOf("$") == -1)
                        {
                            // When the span holds a plain '(' but no '$', the end moves on to the
                            // next ')'. Example: in "$NVL(a(b),c)" the name ends at index 4 and
                            // the first ')' is at 8, giving span "a(b)". Here nStartSubstr becomes
                            // 1+5+1=7 and the next ')' is at 11, so the span becomes "b),c)" and
                            // the loop stops. The call then covers the whole text and the
                            // arguments are "a(b)" and "c". A span containing '$' keeps the first
                            // ')'.
                            nStartSubstr = ntempStr.IndexOf("(") + nStartSubstr + 1;
                            n2ndIndex = expression.IndexOf(')', n2ndIndex + 1);
                            ntempStr = expression.Substring(nStartSubstr, n2ndIndex - nStartSubstr + 1);
                        }

                        // tokenString is the full call text from the '$' to the chosen ')', and it
                        // is the text that gets replaced.
                        tokenString = expression.Substring(nIndex, n2ndIndex - nIndex + 1);
                        if (n2ndIndex > nEndIndex)
                        {
                            // The arguments are the text strictly between '(' and the chosen ')'.
                            // Empty parentheses give one empty argument, because splitting an
                            // empty string yields a single element.
                            string parms = expression.Substring(nEndIndex + 1, n2ndIndex - nEndIndex - 1);
                            // Split happens on every comma with no quoting or trimming, so the
                            // spaces after commas stay in the following pieces.
                            string[] Args = parms.Split(',');
                            tokenValue = EvaluateFunction(Args);
                        }
                    }
                    // Replace swaps every identical copy of this call at once, so repeated calls
                    // with the same arguments are evaluated once. The resulting text is scanned
                    // again on the next pass.
                    expression = expression.Replace(tokenString, tokenValue);
                }
            } while (nIndex > -1);
            return expression;
        }

        /// <summary>
        /// derived classes need to implement this
        /// </summary>
        /// <param name="Args">parameters for the function</param>
        /// <returns>value of relevant function/macro</returns>
        public abstract string EvaluateFunction(string[] Args);

        /// <summary>
        /// Return the supplied list of arguments as a comma separated string
        /// </summary>
        /// <param name="Args">array of string values</param>
        /// <returns>comma separated list</returns>
        public static string GetArguments(string[] Args)
        {
            // Joins the pieces with a comma and a space, e.g. ["a","b","c"] gives "a, b, c", and
            // an empty array gives "". It is used for error messages and by ResolveCRLF and
            // EncodeChars to rebuild text that Substitute split, which adds a space after each
            // rebuilt comma.
            string retVal = "";
            for (int ipos = 0; ipos < Args.Length; ipos++)
            {
                if (ipos < Args.Length - 1)
                    retVal = retVal + Args[ipos] + ", ";
                else
                    retVal += Args[ipos];
            }
            return retVal;
        }

        /// <summary>
        /// Adds one instance of each of the built in string function parameters to the supplied evaluator
        /// </summary>
        /// <param name="evaluator">evaluation engine involved in report generation or rule processing</param>
        public static void AddAllStringFunctions( Evaluator evaluator )
        {
            // Each function is registered as a single instance, so state it keeps, such as
            // EnableOutput's last result, is shared by every use within this evaluator.
            evaluator.AddParameter( new RemoveCommas() );
            evaluator.AddParameter(new DateToDateStr());
            evaluator.AddParameter(new DateToTimeStr());
            evaluator.AddParameter(new DateToDateTimeStr());
            evaluator.AddParameter( new DateToStr() );
            evaluator.AddParameter( new SubString() );
            evaluator.AddParameter( new MonthNumberToString() );
            evaluator.AddParameter( new NVL() );
            evaluator.AddParameter(new ExtendedNVL());
            evaluator.AddParameter(new Contains());
            evaluator.AddParameter( new NumberToStr() );
            evaluator.AddParameter( new ResolveCRLF() );            
            evaluator.AddParameter( new Eval() );
            evaluator.AddParameter( new EncodeChars() );
            evaluator.AddParameter(new SysDateToDateStr());
            evaluator.AddParameter(new SysDateToDateTimeStr());
            evaluator.AddParameter(new SysDateToTimeStr());
            evaluator.AddParameter(new StringLength());
            evaluator.AddParameter(new StringPos());
            evaluator.AddParameter(new StringSplit());
            evaluator.AddParameter( new MakeUpperCase() );
            evaluator.AddParameter( new StripWhiteSpace() );
            evaluator.AddParameter(new ToDecimalHours());
            evaluator.AddParameter(new StringTrim());
            evaluator.AddParameter( new EnableOutput() );
            evaluator.AddParameter(new ElseOutput());
            evaluator.AddParameter(new EndEnableOutput());
            evaluator.AddParameter(new IsOneOf());
            evaluator.AddParameter(new IsNotOneOf());
            evaluator.AddParameter(new Between());
            evaluator.AddParameter(new Or());
            evaluator.AddParameter(new AND());
            // $CurrentYear and $Now hold values read once here, so they carry the time of
            // registration, not the time each expression is evaluated.
            ObjectRuleParameter currentYearParameter = new ObjectRuleParameter("$CurrentYear", "DateTime.Now.Year", DateTime.Now.Year);
            evaluator.AddParameter(currentYearParameter);
            ObjectRuleParameter nowParameter = new ObjectRuleParameter("$Now", "DateTime.Now", DateTime.Now);
            evaluator.AddParameter(nowParameter);
        }

        /// <summary>
        /// The enum lookups resolve type names inside a given assembly, so they are registered
        /// separately with the assembly to search.
        /// </summary>
        public static void AddAssemblySpecificFunctions( Evaluator evaluator, Assembly assembly )
        {
            evaluator.AddParameter( new GetEnumDescription( assembly ) );
            evaluator.AddParameter( new GetEnumInt( assembly ) );
        }

    /// <summary>
    /// Link to another function instance, set from outside. ElseOutput casts it to EnableOutput and
    /// ignores it when it is null or of any other type.
    /// </summary>
    public FunctionParameter Previous
    {
        get { return previous; }
        set { previous = value; }
    }
    }

    #region String Munging functions

    /// <summary>
    /// allows you to test if a substring exists within another string.
    /// </summary>
    public class Contains : FunctionParameter
    {
        public Contains()
            : base("$Contains", "Contains(<string> <substring>)")
        {
        }

        /// <summary>
        /// Returns "true" or "false" as text. Every argument except the last is rejoined with ","
        /// to rebuild the searched string, and the last argument is the substring. Both sides are
        /// upper-cased, so the match ignores case. Example: "$Contains(Red, green,GREEN)" searches
        /// "RED, GREEN" for "GREEN" and gives "true".
        /// </summary>
        public override string EvaluateFunction(string[] Args)
        {
            if (Args.Length < 2)
                throw new Exception("Function " + m_sName + " requires 2 arguments: string, substring <BR>" + GetArguments(Args));
            string inString = Args[0].Trim();
            if (Args.Length > 2)
            {
                inString = "";
                for (int ipos = 0; ipos < Args.Length - 1; ipos++)
                {
                    if (ipos < Args.Length - 2)
                        inString = inString + Args[ipos] + ",";
                    else
                        inString += Args[ipos];
                }
            }
            inString = inString.ToUpper();
            string inSub = Args[Args.Length-1].ToUpper().Trim();
            string OutString = "false";
            // An empty searched string or an empty substring always gives "false", although
            // IndexOf would find an empty substring anywhere.
            if ((inString != "") && (inSub != ""))
            {
                if (inString.IndexOf(inSub) > -1)
                    OutString = "true";
            }
            return OutString;
        }

    }

    /// <summary>
    /// Resolves an enum type by its full name in the stored assembly and passes it, with an integer
    /// value, to AxEnum.Instance.GetText, returning that text.
    /// </summary>
    public class GetEnumDescription : FunctionParameter
    {
        protected Assembly assembly;

        public GetEnumDescription(Assembly assembly)
            : base("$GetEnumDescription", "GetEnumDescription(<string> <string>)")
        {
            this.assembly = assembly;
        }

        public override string EvaluateFunction(string[] Args)
        {
            if (Args.Length != 2)
                throw new Exception("Function " + m_sName + " requires 2 arguments: enumtype, enumvalue<BR>" + GetArguments(Args));
            string inEnumType = Args[0];
            // A second argument that does not convert to an integer, or an empty type name, gives
            // "" rather than an error.
            bool isIntParse = true;
            int inEnumValue = 0;
            try
            {
                inEnumValue = Convert.ToInt32(Args[1]);
            }
            catch (Exception)
            {
                isIntParse = false;
            }
            string OutString = "";
            if (isIntParse && inEnumType != "")
            {
                // With throwOnError set to true, GetType throws when the name is not found, so an
                // unknown type stops substitution instead of yielding "".
                Type enumType = assembly.GetType(inEnumType, true);
                OutString = AxEnum.Instance.GetText(enumType, inEnumValue);
            }
            return OutString;
        }
    }

    public class StringPos : FunctionParameter
    {

        public StringPos()
            : base("$StringPos", "StringLength(<string>)")
        {
        }

        /// <summary>
        /// Returns the zero-based position of the second argument within the first, or "-1" when it
        /// is absent. The search is case-sensitive and untrimmed, so "$StringPos(abc,b)" gives "1"
        /// but "$StringPos(abc, b)" looks for " b" and gives "-1".
        /// </summary>
        public override string EvaluateFunction(string[] Args)
        {
            if (Args.Length != 2)
                throw new Exception("Function " + m_sName + " requires 2 arguments: string, substring <BR>" + GetArguments(Args));
            return (Args[0].IndexOf(Args[1])).ToString();
        }
    }

    public class StringSplit : FunctionParameter
    {

        public StringSplit()
            : base("$StringSplit", "StringSplit(<stringtosplit>, <splitchar>, <indextoreturn>)")
        {
        }

        /// <summary>
        /// Splits the first argument on a one-character separator and returns the piece at the
        /// given index: "$StringSplit(a-b-c,-,1)" gives "b".
        /// </summary>
        public override string EvaluateFunction(string[] Args)
        {
            if (Args.Length != 3)
                throw new Exception("Function " + m_sName + " requires 3 arguments: string, splitchar, index to return <BR>" + GetArguments(Args));
            
            try
            {
                // An empty index argument gives "" before any conversion is attempted.
                if (Args[2]==null || Args[2].Equals(String.Empty))
                {
                    return String.Empty;
                }

                int nIndex = Convert.ToInt32(Args[2]);

                // The separator must be exactly one character, since Convert.ToChar throws
                // otherwise and the catch returns "". Text with no separator, or whose first
                // separator is at position 0, also gives "".
                if (Args[0].IndexOf(Convert.ToChar(Args[1])) > 0)
                {
                    string[] strSplitArray = Args[0].Split(Convert.ToChar(Args[1]));
                    // An index past the last piece returns the last piece, so
                    // "$StringSplit(a-b-c,-,9)" gives "c". A negative index throws and ends in the
                    // catch.
                    if ((strSplitArray.Length - 1) < nIndex)
                        return strSplitArray[strSplitArray.Length - 1];
                    else
                        return strSplitArray[nIndex];
                }
                else
                    return String.Empty;
            }
            catch
            {
                // Any failure, such as a non-numeric index, yields "" instead of propagating.
                return String.Empty;
            }
        }
    }

    public class StringLength : FunctionParameter
    {

        public StringLength()
            : base("$StringLength", "StringLength(<string>)")
        {
        }

        /// <summary>
        /// Counts the characters of the single argument as given, spaces included.
        /// "$StringLength()" receives one empty argument and gives "0". Text containing a comma
        /// arrives as two arguments and throws.
        /// </summary>
        public override string EvaluateFunction(string[] Args)
        {
            if (Args.Length != 1)
                throw new Exception("Function " + m_sName + " requires 1 argument: string <BR>" + GetArguments(Args));
            return Args[0].Length.ToString();
        }
    }

    public class SubString : FunctionParameter
    {

        public SubString()
            : base("$SubString", "SubString(<string> <start> <count>)")
        {
        }

        /// <summary>
        /// Arguments are text, start and count, not start and end: "$SubString(abcdef,1,3)" gives
        /// "bcd".
        /// </summary>
        public override string EvaluateFunction(string[] Args)
        {
            if (Args.Length != 3)
                throw new Exception("Function " + m_sName + " requires 3 arguments: string, start, count <BR>" + GetArguments(Args));
            double posStart;
            double posEnd;
            String inString = Args[0];
            // TryParse leaves 0 on failure, so an unreadable start or count becomes 0.
            // Convert.ToInt32 then rounds halves to even, so 2.5 becomes 2.
            Double.TryParse(Args[1], out posStart);
            Double.TryParse(Args[2], out posEnd);
            int nposStart = Convert.ToInt32(posStart);
            int nposEnd = Convert.ToInt32(posEnd);
            String outString = "";
            if (inString != "")
            {
                // Empty input, or a start at or past the end, gives "". The count goes straight to
                // String.Substring, so start plus count must stay within the string or Substring
                // throws.
                if (nposStart < inString.Length)
                    outString = inString.Substring(nposStart, nposEnd);
            }
            return outString;
        }
    }

    public class MonthNumberToString : FunctionParameter
    {

        public MonthNumberToString()
            : base("$MonthNumberToString", "MonthNumberToString(int MonthNumber)")
        {
        }

        /// <summary>
        /// Only the exact texts "1" to "12" map to month names, which are fixed English words
        /// regardless of culture. "01", "13", "NULL" and empty all give "".
        /// </summary>
        public override string EvaluateFunction(string[] Args)
        {
            if (Args.Length != 1)
                throw new Exception("Function " + m_sName + " requires 1 arguments: month number<BR>" + GetArguments(Args));
            string inString = Args[0].Trim();
            switch (inString.ToUpper())
            {
                case "NULL": return "";
                case "": return "";
                case "1": return "January";
                case "2": return "February";
                case "3": return "March";
                case "4": return "April";
                case "5": return "May";
                case "6": return "June";
                case "7": return "July";
                case "8": return "August";
                case "9": return "September";
                case "10": return "October";
                case "11": return "November";
                case "12": return "December";
                default: return "";
            }
        }
    }

    public class NVL : FunctionParameter
    {

        public NVL()
            : base("$NVL", "NVL(string TestString, string Alternate)")
        {
        }

        /// <summary>
        /// Returns the test text unless it is empty or "NULL" in any case, otherwise the last
        /// argument. With a single argument the fallback is "".
        /// </summary>
        public override string EvaluateFunction(string[] Args)
        {
            if (Args.Length < 1)
                throw new Exception("Function " + m_sName + " requires 2 arguments: test string, alternate <BR>" + GetArguments(Args));
            string inString = Args[0].Trim();
            // With more than two arguments, all but the last are rejoined with "," to undo the
            // comma split, and that rejoined text is not trimmed. For example "$NVL(1,234,none)"
            // returns "1,234".
            if (Args.Length > 2)
            {
                inString = "";
                for (int ipos = 0; ipos < Args.Length - 1; ipos++)
                {
                    if (ipos < Args.Length - 2)
                        inString = inString + Args[ipos] + ",";
                    else
                        inString += Args[ipos];
                }
            }
            if (inString != null && inString != "" && inString.ToUpper() != "NULL")
                return inString;
            else if (Args.Length > 1)
                return Args[Args.Length - 1];
            else
                return "";
        }
    }

    /// <summary>
    /// Extended NVL. Tests if the test string is null or not
    /// and returns the matching alternative.
    /// </summary>
    public class ExtendedNVL : FunctionParameter
    {

        public ExtendedNVL()
            : base("$ExtendedNVL", "NVLExtended(string TestString, string IfNotNull, string IfNull)")
        {
        }

        /// <summary>
        /// Needs exactly three arguments, so a comma inside any of them throws. Picks the second
        /// argument when the trimmed first is neither empty nor "NULL" in any case, and the third
        /// otherwise. Both are returned untrimmed.
        /// </summary>
        public override string EvaluateFunction(string[] Args)
        {
            if (Args.Length != 3)
                throw new Exception("Function " + m_sName + " requires 3 arguments: test string, use if not null, use if null<BR>" + GetArguments(Args));
            string inString = Args[0].Trim();
            if (inString != null && inString != "" && inString.ToUpper() != "NULL")
                return Args[1];
            else
                return Args[2];
        }
    }
    public class DateToDateStr : FunctionParameter
    {

        public DateToDateStr()
            : base("$DateToDateStr", "Date To Date String Formatting function")
        {
        }

        /// <summary>
        /// Input must match yyyyMMdd, a literal T, then HH:mm:ss exactly, and it is rendered as a
        /// short date in the current culture.
        /// </summary>
        public override string EvaluateFunction(string[] Args)
        {
            if (Args.Length > 1)
                throw new Exception("Function " + m_sName + " only accepts 1 argument <BR>" + GetArguments(Args));
            try
            {
                // NULL in any case, empty, or the all-zeros date text give "" without parsing.
                if (Args[0] != null && Args[0].ToUpper() != "NULL" && Args[0] != "" && Args[0] != "00000000T00:00:00")
                {
                    DateTime dt = DateTime.ParseExact(Args[0], "yyyyMMddTHH:mm:ss", null);
                    return dt.ToShortDateString();
                }
                return "";
            }
            catch
            {
                // Every '$' in the echoed input is replaced, so the error text holds no '$' and
                // cannot be matched again as a macro name by later substitution passes.
                string msg = Args[0].Replace("$", "DOLLAR");
                return string.Format("Error In DateToDateStr; Input=\"{0}\"", msg);
            }
        }
    }

    public class DateToTimeStr : FunctionParameter
    {

        public DateToTimeStr()
            : base("$DateToTimeStr", "Date To Time String Formatting function")
        {
        }

        /// <summary>
        /// Uses the same input rules as DateToDateStr but renders the short time. There is no catch
        /// here, so a malformed date lets the FormatException from ParseExact propagate.
        /// </summary>
        public override string EvaluateFunction(string[] Args)
        {
            if (Args.Length > 1)
                throw new Exception("Function " + m_sName + " only accepts 1 argument<BR>" + GetArguments(Args));
            if (Args[0] != null && Args[0].ToUpper() != "NULL" && Args[0] != "" && Args[0] != "00000000T00:00:00")
            {
                DateTime dt = DateTime.ParseExact(Args[0], "yyyyMMddTHH:mm:ss", null);
                return dt.ToShortTimeString();
            }
            return "";
        }
    }

    public class DateToDateTimeStr : FunctionParameter
    {

        public DateToDateTimeStr()
            : base("$DateToDateTimeStr", "Date To Date Time String Formatting function")
        {
        }

        /// <summary>
        /// Renders the short date and short time joined by one space, with the same input rules and
        /// no catch.
        /// </summary>
        public override string EvaluateFunction(string[] Args)
        {
            if (Args.Length > 1)
                throw new Exception("Function " + m_sName + " only accepts 1 argument<BR>" + GetArguments(Args));
            if (Args[0] != null && Args[0].ToUpper() != "NULL" && Args[0] != "" && Args[0] != "00000000T00:00:00")
            {
                DateTime dt = DateTime.ParseExact(Args[0], "yyyyMMddTHH:mm:ss", null);
                return dt.ToShortDateString() + " " + dt.ToShortTimeString();
            }
            return "";
        }
    }

    public class DateToStr : FunctionParameter
    {

        public DateToStr()
            : base("$DateToStr", "Date To String Formatting function")
        {
        }

        /// <summary>
        /// Formats the parsed date with the caller's .NET date format string. The format is used
        /// untrimmed, so a space after the comma becomes a literal space in the output.
        /// </summary>
        public override string EvaluateFunction(string[] Args)
        {
            if ( Args.Length != 2)
                throw new Exception("Function " + m_sName + " takes 2 parameters: datetime, format<BR>" + GetArguments( Args ));
            if (Args[0] != null && Args[0].ToUpper() != "NULL" && Args[0] != "" && Args[0] != "00000000T00:00:00")
            {
                DateTime dt = DateTime.ParseExact(Args[0], "yyyyMMddTHH:mm:ss", null);
                return dt.ToString(Args[1]);
            }
            return "";
        }
    }

    public class NumberToStr : FunctionParameter
    {

        public NumberToStr()
            : base("$NumberToStr", "Number To String Formatting function. Uses std Double.ToString format strings")
        {
        }

        public override string EvaluateFunction(string[] Args)
        {
            if (Args.Length != 2)
                throw new Exception("Function " + m_sName + " takes 2 parameters: number, format<BR>" + GetArguments(Args));
            double fnum = 0;
            if (Args[0] != null && Args[0].ToUpper() != "NULL" && Args[0] != "")
            {
                // A format starting with 'x' truncates instead of rounding. "x2" on "12.34567"
                // keeps "12" and the first two fraction digits, giving "12.34". Text without a '.'
                // is returned unchanged. The format must be non-empty, because its first character
                // is read.
                if (Args[1][0]=='x')
                {
                    // a character count
                    // if the parameters is xdd, where dd is the number of digits after the
                    // decimal point, we just truncate the string
                    string retVal=Args[0];
                    // A fraction shorter than nDigits is kept whole, so "x2" on "12.3" gives "12.3".
                    Int16 nDigits = Convert.ToInt16(Args[1].Substring(1));
                    string[] strValArray = Args[0].Split('.');
                    if (strValArray.Length>1)
                        retVal = strValArray[0] + "." + strValArray[1].Substring(0,Math.Min(nDigits,strValArray[1].Length));
                    return retVal;
                }
                else
                {
                    string sRes=null;
                    try
                    {
                        // Other formats convert the text to double in the current culture and
                        // apply Double.ToString. Any conversion or format failure gives "0".
                        fnum = Convert.ToDouble(Args[0]);
                        sRes=fnum.ToString( Args[1].Trim() );
                    }
                    catch
                    {
                        sRes = "0";
                    }
                    return sRes;
                }
            }
            // Empty or "NULL" input formats the number 0, so "N2" gives zero with two decimals in
            // the current culture's style.
            return fnum.ToString( Args[1].Trim() );
        }
    }

    public class EndEnableOutput : FunctionParameter
    {

        public EndEnableOutput()
            : base("$endif", "End output if block")
        {
        }

        /// <summary>
        /// Ignores its arguments and emits the end marker. Substitute only parses the name when '('
        /// follows it directly, so it is written "$endif()".
        /// </summary>
        public override string EvaluateFunction(string[] Args)
        {
            return "<!--[[OUTPUT_END]]--!>";
        }
    }

    public class ElseOutput : FunctionParameter
    {

        public ElseOutput()
            : base("$else", "Set output on or off depending on whether the previous $if function succeeded. Case insensitive")
        {
            
        }

        /// <summary>
        /// Output is turned on unless Previous is an EnableOutput whose latest evaluation was true,
        /// in which case output is turned off. With no linked $if it always turns output on.
        /// </summary>
        public override string EvaluateFunction(string[] Args)
        {
            string retVal = "<!--[[OUTPUT_ON]]--!>";
            if (Previous != null)
            {
                EnableOutput lastFunction = Previous as EnableOutput;
                if (lastFunction != null)
                {
                    if (lastFunction.EvaluatedTrue)
                    {
                        retVal = "<!--[[OUTPUT_OFF]]--!>";
                    }
                }
            }

            return retVal;
        }
    }

	public class EnableOutput : FunctionParameter 
	{
        /// <summary>
        /// Result of the most recent evaluation. It is kept on this shared instance so that a later
        /// $else can read it through EvaluatedTrue.
        /// </summary>
        private bool evaluatedTrue = false;

		public EnableOutput()
			: base("$if", "Set output on or off depending on expression. Case insensitive")
		{

		}

        public bool EvaluatedTrue
        {
            get { return evaluatedTrue; }
        }

        public override string EvaluateFunction(string[] Args)
        {
            string retVal = "";
            if (Args.Length != 1)
                throw new Exception("Function " + m_sName + " takes 1 parameter: expression<BR>" + GetArguments( Args ));
            // The argument is upper-cased first, so "true", "True" and "TRUE" all match, and any
            // other expression reaches the parser in upper case.
            string inString = Args[0].ToUpper();
            // Anything other than TRUE, FALSE, NULL or empty goes to RPNParser with string
            // operands. The (bool) cast throws if the result is not a boxed bool. NULL and empty
            // fall through as false and turn output off.
            if (inString != "TRUE" && inString != "FALSE" && inString != "NULL" && inString != "")
            {
                RPNParser parser = new RPNParser();
                bool bBool = (bool)parser.EvaluateExpression(inString, System.Type.GetType("System.String"), false, null);
                if (bBool)
                    inString = "TRUE";
                else
                    inString = "FALSE";
            }
            if (inString == "TRUE")
            {
                evaluatedTrue = true;
                retVal = "<!--[[OUTPUT_ON]]--!>";
            }
            else
            {
                evaluatedTrue = false;
                retVal = "<!--[[OUTPUT_OFF]]--!>";
            }
            return retVal;
        }
    }

    public class RemoveCommas : FunctionParameter
    {

        public RemoveCommas()
            : base("$RemoveCommas", "take commas out of string - before passing to another function")
        {
        }

        /// <summary>
        /// Concatenates every piece Substitute split on commas, so "$RemoveCommas(1,234,567)" gives
        /// "1234567". Spaces next to the commas are kept.
        /// </summary>
        public override string EvaluateFunction(string[] Args)
        {
            string outString = "";
            for (int ipos = 0; ipos < Args.Length; ipos++)
                outString += Args[ipos];
            return outString;
        }
    }

    public class MakeUpperCase : FunctionParameter
    {

        public MakeUpperCase()
            : base("$UpperCase", "Converts the string to uppercase")
        {
        }

        /// <summary>
        /// Upper-cases only the first argument in the current culture, so text after a comma is
        /// dropped: "$UpperCase(ab,cd)" gives "AB".
        /// </summary>
        public override string EvaluateFunction(string[] Args)
        {
            string retVal = "";
            if (Args.Length != 0)
            {
                retVal = Args[0].ToString().ToUpper();
            }
            return retVal; 
        }
    }

    public class ResolveCRLF : FunctionParameter
    {

        public ResolveCRLF()
            : base("$ResolveCRLF", "turn carriage returns into html")
        {
        }

        /// <summary>
        /// Rejoins the split pieces with ", " and replaces each line feed with "&lt;br /&gt;".
        /// Carriage returns are kept, so "a\r\nb" becomes "a\r&lt;br /&gt;b".
        /// </summary>
        public override string EvaluateFunction(string[] Args)
        {
            string outString = "";
            if (Args.Length != 0)
            {
                string inString = GetArguments( Args );
                for (int ipos = 0; ipos < inString.Length; ipos++)
                {
                    if (inString[ipos] == '\n')
                        outString += "<br />";
                    else
                        outString += inString[ipos].ToString();
                }
            }
            return outString;
        }
    }

    public class EncodeChars : FunctionParameter
    {

        public EncodeChars()
            : base("$EncodeChars", "turn special chars into xml encoded chars")
        {
        }

        /// <summary>
        /// Replaces only '&lt;', '&gt;' and '£' with entities. Every other character is copied,
        /// including the commas rebuilt by GetArguments, which now carry a following space.
        /// </summary>
        public override string EvaluateFunction(string[] Args)
        {
            string outString = "";
            if (Args.Length != 0)
            {

                string inString = GetArguments(Args);
                for (int ipos = 0; ipos < inString.Length; ipos++)
                {
                    switch (inString[ipos])
                    {
                        case '<':
                            outString += "&lt;";
                            break;
                        case '>':
                            outString += "&gt;";
                            break;
                        case '£':
                            outString += "&pound;";
                            break;
                        default:
                            outString += inString[ipos].ToString();
                            break;
                    }
                }
            }
            return outString;
        }
    }

    #endregion
    #region system and math functions
    public class SysDateToDateStr : FunctionParameter
    {

        public SysDateToDateStr()
            : base("$SysDateToDateStr", "System Date To Date String Formatting function")
        {

        }

        /// <summary>
        /// Arguments are ignored. The local date is read at evaluation time, unlike $Now, and
        /// rendered in the current culture's short date form.
        /// </summary>
        public override string EvaluateFunction(string[] Args)
        {
            return DateTime.Now.ToShortDateString();
        }
    }

    public class SysDateToDateTimeStr : FunctionParameter
    {

        public SysDateToDateTimeStr()
            : base("$SysDateToDateTimeStr", "System Date To Date Time String Formatting function")
        {

        }

        /// <summary>
        /// Reads the clock once so that the date and time parts come from the same instant, then
        /// joins them with one space.
        /// </summary>
        public override string EvaluateFunction(string[] Args)
        {
            DateTime sysDate = DateTime.Now;
            return sysDate.ToShortDateString() + " " + sysDate.ToShortTimeString();
        }
    }

    public class SysDateToTimeStr : FunctionParameter
    {

        public SysDateToTimeStr()
            : base("$SysDateToTimeStr", "system Date To Time String Formatting function")
        {

        }

        /// <summary>
        /// Arguments are ignored, and the local time is rendered in the current culture's short
        /// time form.
        /// </summary>
        public override string EvaluateFunction(string[] Args)
        {
            return DateTime.Now.ToShortTimeString();
        }
    }

    public class ToDecimalHours : FunctionParameter
    {
        public ToDecimalHours()
            : base("$ToDecimalHours", "Convert minutes figure to decimal hours")
        {
        }
        public override string EvaluateFunction(string[] Args)
        {
            // "#ERR#" is returned for null or missing arguments and for text that does not convert
            // to a number.
            string retVal = "#ERR#";
            if (Args != null)
            {
                if (Args.Length > 0)
                {
                    try
                    {
                        string strMinutes = Args[0];
                        double dblMinutes = Convert.ToDouble(strMinutes);
                        // Rounds up to the next tenth of an hour. 50 minutes gives 50/6=8.33,
                        // ceiling 9, then 0.9, so "0.9". 61 minutes gives 10.17, then 11, so
                        // "1.1". "N1" adds group separators in the current culture for large
                        // values.
                        retVal = Math.Round((Math.Ceiling((dblMinutes / 6)) / 10), 1).ToString("N1");
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return retVal;
        }
    }

    public class StripWhiteSpace : FunctionParameter
    {

        public StripWhiteSpace()
            : base("$StripWhiteSpace", "Strip the whitespace from the provided text")
        {

        }

        /// <summary>
        /// Trims the single argument, then collapses each inner run of whitespace, tabs and line
        /// breaks included, into one space: "a \t b" becomes "a b".
        /// </summary>
        public override string EvaluateFunction(string[] Args)
        {
            string sValue = "";
            if (Args.Length == 1)
            {
                sValue = Args[0].Trim();
                int i = 0;
                while (i < sValue.Length)
                {
                    if (Char.IsWhiteSpace(sValue[i]))
                    {
                        // Removes characters at i while they are whitespace. The earlier Trim
                        // guarantees a non-whitespace character ends every inner run, so the check
                        // never reads past the end.
                        for(; Char.IsWhiteSpace(sValue[i]); sValue = sValue.Remove(i, 1))
                        {
                        }
                        // One space is put back where the run was, and the following i++ steps
                        // over it.
                        sValue = sValue.Insert(i, " ");
                    }
                    i++;
                }
            }
            else
                throw new Exception("Function " + m_sName + " requires 1 argument: expression, operandtype<BR>" + GetArguments(Args));
            return sValue;
        }
    }

    public class StringTrim : FunctionParameter
    {

        public StringTrim()
            : base("$StringTrim", "Removes trailing and leading whitespace.")
        {

        }

        /// <summary>
        /// Trims the single argument. A comma inside the text splits it into two arguments, which
        /// throws.
        /// </summary>
        public override string EvaluateFunction(string[] Args)
        {
            string sValue = "";
            if (Args.Length == 1)
            {
                sValue = Args[0].Trim();
            }
            else
                throw new Exception("Function " + m_sName + " requires 1 argument: expression, operandtype<BR>" + GetArguments(Args));
            return sValue;
        }
    }

    public class IsOneOf : FunctionParameter
    {

        public IsOneOf()
            : base("$IsOneOf", "IsOneOf(<string to match>,<posability 1>,<posability 2>....)")
        {
        }

        /// <summary>
        /// Returns "true" when the trimmed first value equals any trimmed later value, using a
        /// case-sensitive exact match: "$IsOneOf(B, A, B)" gives "true".
        /// </summary>
        public override string EvaluateFunction(string[] Args)
        {
            if (Args.Length < 2)
                throw new Exception("Function " + m_sName + " requires 2 or more arguments: string, string.... <BR>" + GetArguments(Args));
            if (Args.Length >= 2)
            {
                List<string> nArgs = new List<string>();
                for (int i = 0; i < Args.Length; i++)
                {
                    // Any argument that still holds a comma is split further, so each
                    // comma-separated piece counts as its own value.
                    if (Args[i].IndexOf(',') != -1)
                    {
                        string[] split = Args[i].Split(',');
                        for (int j = 0; j < split.Length; j ++)
                        {
                            nArgs.Add(split[j]);
                        }
                    }
                    else
                    {
                        nArgs.Add(Args[i]);
                    }
                }

                string[] args = nArgs.ToArray();

                string inString = args[0].Trim();

                for (int ipos = 1; ipos < args.Length; ipos++)
                {
                    string testString = args[ipos].Trim();

                    if (inString == testString)
                        return "true";
                }
            }

            return "false";
        }
    }

    public class IsNotOneOf : FunctionParameter
    {

        public IsNotOneOf()
            : base("$IsNotOneOf", "IsNotOneOf(<string to match>,<posability 1>,<posability 2>....)")
        {
        }

        /// <summary>
        /// Mirrors IsOneOf with the answers swapped: "false" as soon as a trimmed later value
        /// equals the trimmed first, otherwise "true".
        /// </summary>
        public override string EvaluateFunction(string[] Args)
        {
            if (Args.Length < 2)
                throw new Exception("Function " + m_sName + " requires 2 or more arguments: string, string.... <BR>" + GetArguments(Args));
            if (Args.Length >= 2)
            {
                List<string> nArgs = new List<string>();
                for (int i = 0; i < Args.Length; i++)
                {
                    if (Args[i].IndexOf(',') != -1)
                    {
                        string[] split = Args[i].Split(',');
                        for (int j = 0; j < split.Length; j++)
                        {
                            nArgs.Add(split[j]);
                        }
                    }
                    else
                    {
                        nArgs.Add(Args[i]);
                    }
                }

                string[] args = nArgs.ToArray();

                string inString = args[0].Trim();

                for (int ipos = 1; ipos < args.Length; ipos++)
                {
                    string testString = args[ipos].Trim();

                    if (inString == testString)
                        return "false";
                }
            }

            return "true";
        }
    }

    public class Eval : FunctionParameter
    {

        public Eval()
            : base("$Eval", "Eval(expr, operandtype)")
        {
        }

        /// <summary>
        /// Evaluates an expression through RPNParser and returns the result's ToString, or "" when
        /// the result is null.
        /// </summary>
        public override string EvaluateFunction(string[] Args)
        {
            string retVal = "";
            if (Args.Length != 2)
                throw new Exception("Function " + m_sName + " requires 2 argument: expression, operandtype<BR>" + GetArguments(Args));
            string expression = Args[0];
            try
            {
                string operandType = Args[1].Trim();
                RPNParser rpnParser = new RPNParser();
                // The operand type is resolved from the trimmed full type name, such as
                // System.Double. The expression text is passed untrimmed.
                object res = rpnParser.EvaluateExpression(expression, System.Type.GetType(operandType), false, null);
                if (res != null)
                    retVal = res.ToString();
            }
            catch (Exception ex)
            {
                // On any failure, the full exception text becomes the substituted value instead of
                // being thrown.
                retVal = ex.ToString();
            }
            return retVal;
        }
    }

    public class Between : FunctionParameter
    {
        public Between()
            : base("$Between", "Between(<number to validate>,<initial vlue>,<final value>)")
        {
        }

        /// <summary>
        /// The range is inclusive at both ends: "$Between(5,1,10)" and "$Between(10,1,10)" give
        /// "true".
        /// </summary>
        public override string EvaluateFunction(string[] Args)
        {
            if (Args.Length != 3)
                throw new Exception("Function " + m_sName + " takes 3 parameters: number, numbre, number" + GetArguments(Args));

            double val1 = ConvertToDouble(Args[0]);
            double val2 = ConvertToDouble(Args[1]);
            double val3 = ConvertToDouble(Args[2]);

            if (val1 >= val2 && val1 <= val3)
                return "true";
            else
                return "false";
        }

        /// <summary>
        /// Null, empty or "NULL" in any case count as 0, so "$Between(,0,3)" gives "true". Other
        /// text converts in the current culture and throws when it is not a number.
        /// </summary>
        private double ConvertToDouble(string value)
        {
            if (value != null && value.ToUpper() != "NULL" && value != "")
                return Convert.ToDouble(value);
            else
                return 0;
        }
    }

    public class GetEnumInt : FunctionParameter
    {
        protected Assembly assembly;

        public GetEnumInt( Assembly assembly )
            : base("$GetEnumInt", "GetEnumInt(<string>(AuthorisationStatusEnum), EnumValueDescription)")
        {
            this.assembly = assembly;
        }

        /// <summary>
        /// Returns the underlying integer of the named enum member as text, or "" when no member
        /// matches.
        /// </summary>
        public override string EvaluateFunction(string[] Args)
        {
            if (Args.Length != 2)
                throw new Exception("Function " + m_sName + " requires 2 arguments: enumtype, enumvalue<BR>" + GetArguments(Args));

            var inEnumType = Args[0];
            // Only the part after the last '.' is used, so a qualified "SomeEnum.Member" and a
            // bare "Member" give the same member name.
            var splitEnum = Args[1].Split(new char[] {'.'});
            var nolen = splitEnum.GetUpperBound(0);
            var inEnumValue = splitEnum[nolen];
            var outString = "";

            // GetType with throwOnError true throws for an unknown type name.
            var enumType = assembly.GetType(inEnumType, true);
            var fieldInfos = enumType.GetFields();
            foreach (var info in fieldInfos)
            {
                // value__ is the instance field that stores an enum's value. It is skipped so that
                // only the declared members are compared.
                if (info.Name.Equals("value__"))
                    continue;

                // Names are compared exactly, case and spacing included. GetRawConstantValue gives
                // the member's constant in the enum's underlying type.
                if (info.Name == inEnumValue)
                    return info.GetRawConstantValue().ToString();
            }

            return outString;
        }
    }

    public class Or : FunctionParameter
    {

        public Or()
            : base("$Or", "Or(<string to match>,<string to match>,...)")
        {
        }

        public override string EvaluateFunction(string[] Args)
        {
            bool b = false;
            if (Args.Length < 2)
                throw new Exception("Function " + m_sName + " requires minimum 2 arguments<BR>" + GetArguments(Args));
            foreach (string tmpStr in Args)
            {
                // || skips the conversion once a true value is found, so "$Or(true,xyz)" gives
                // "true", while "$Or(false,xyz)" throws from Convert.ToBoolean.
                b = b || ConvertToBoolean(tmpStr);
            }

            if (b)
            {
                return "true";
            }
            else
            {
                return "false";
            }
        }

        /// <summary>
        /// Null, empty or "NULL" count as false. Other text must be "true" or "false" in any case,
        /// surrounding whitespace allowed, or Convert.ToBoolean throws.
        /// </summary>
        private bool ConvertToBoolean(string value)
        {
            bool retVal = false;
            if (value != null && value.ToUpper() != "NULL" && value != "")
                retVal = Convert.ToBoolean(value);
            return retVal;
        }

    }

    public class AND : FunctionParameter
    {
        public AND()
            : base("$AND", "AND(<string to match>,<string to match>,...)")
        {
        }

        
        public override string EvaluateFunction(string[] Args)
        {
            bool b = true;
            if (Args.Length < 2)
                throw new Exception("Function " + m_sName + " requires minimum 2 arguments<BR>" + GetArguments( Args ));
            foreach (string tmpStr in Args)
            {
                // && skips the conversion once a false value is found, so "$AND(false,xyz)" gives
                // "false", while "$AND(true,xyz)" throws.
                b = b && ConvertToBoolean(tmpStr);
            }
            
            if (b)
            {
                return "true";
            }
            else
            {
                return "false";
            }
        }

        /// <summary>
        /// Same conversion rules as Or: null, empty or "NULL" count as false, and any other text
        /// that is not a boolean throws.
        /// </summary>
        private bool ConvertToBoolean(string value)
        {
            bool retVal = false;
            if (value != null && value.ToUpper() != "NULL" && value != "")
                retVal = Convert.ToBoolean(value);
            return retVal;
        }

    }

    #endregion
    #region report engine
    /// <summary>
    /// performs fixup of document, then uses stream evaluator to generate a report.
    /// </summary>
    public class ReportEngine : StreamEvaluator
    {

        public ReportEngine()
        {
            // Sets the inherited PreProcessor text, which assigns $Root from $Document.Root,
            // before any template is evaluated.
            PreProcessor = "$Root = $Document.Root";
        }


        /// <summary>
        /// create a report displayable using a browser of type RTF or HTML from an EntityDocument
        /// </summary>
        /// <param name="inDocument">document to read data from</param>
        /// <param name="sTemplateFilename">filename of built-in template</param>
        /// <param name="sOutFilename">filename of output report</param>
        public void GenerateReportFromTemplate(Garvidor.Common.BaseEntities.EntityDocument inDocument, string sTemplateFilename, string sOutFilename)
        {
            AxTrace.TraceEnter();
            // The document is made available to the template under the name $Document before the
            // streams are opened.
            AddParameter(new DocumentRuleParameter("$Document", inDocument, System.Guid.Empty));
            // Both files are opened before the try block, and the finally block closes both even
            // when EvaluateStream throws.
            System.IO.FileStream fsInput = System.IO.File.OpenRead( sTemplateFilename);
            System.IO.FileStream fsOut = System.IO.File.Create( sOutFilename);
            try
            {
                EvaluateStream(fsInput, fsOut);
            }
            finally
            {
                fsInput.Close();
                fsOut.Close();
            }
            AxTrace.TraceExit();
        }
    }
    #endregion

    /// <summary>
    /// Holds a single string value that is set once by the constructor and is read-only afterwards.
    /// </summary>
    internal class Token
    {
        private string m_szValue;

        public Token(string szValue)
        {
            m_szValue = szValue;
        }

        public string Value
        {
            get { return m_szValue; }
        }
    }
}
