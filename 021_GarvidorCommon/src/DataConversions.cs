/*
 * Provides standalone static helpers for several conversions: GUIDs to and from a byte-swapped hex
 * form, compact timestamp strings to DateTime, text to XML-escaped text, and dotted versions to
 * comparable numbers. It also checks for digit-only strings and replaces substrings without regard
 * to case. ConvertOracleRawToGuid reuses the GUID swap, and CReplace calls itself on the text that
 * remains.
 */
using System;
using System.Text;


namespace Garvidor.Common
{

	/// <summary>
	/// Summary description for DataConversions.
	/// </summary>
	public class DataConversions
	{

		public static string ConvertGuidToOracleRaw(Guid Input)
		{
		  // Parameters   Type    Description                      
		  //    Guid     Guid    The original guid                 
		 
		  // Returns                                            
		  //      String    The Oracle formatted raw correlation id
		  //                                                    

		  string cID = Input.ToString("N");

		  string str1 = cID.Substring(0,8);
		  string str2 = cID.Substring(8,4);
		  string str3 = cID.Substring(12,4);
		  string str4 = cID.Substring(16,4);
		  string str5 = cID.Substring(20,12);

		  string result = null;
		  // Reverses the byte order within the first three groups and keeps the last eight bytes
		  // as they are. For example, 00112233445566778899aabbccddeeff becomes
		  // 33221100554477668899aabbccddeeff.
		  result += str1.Substring(6,2);
		  result += str1.Substring(4,2);
		  result += str1.Substring(2,2);
		  result += str1.Substring(0,2);
		  result += str2.Substring(2,2);
		  result += str2.Substring(0,2);
		  result += str3.Substring(2,2);
		  result += str3.Substring(0,2);
		  result += str4;
		  result += str5;

		  return result;
		}   

		public static Guid ConvertOracleRawToGuid(string Input) 
		{
		  // The swap is its own inverse, so applying it to the parsed input restores the usual
		  // GUID form. Input must be a string the Guid constructor accepts.
		  return new Guid(ConvertGuidToOracleRaw(new Guid(Input)));
		}


		public static DateTime OracleTimestampStringToDateTime(string InputString)
		{
			if (InputString.Length < 14) 
				throw new DataConversionException("Input String must be at least 14 characters long (format = yyyymmddhhmiss[zzz[zzz]]).  Specified string=" + InputString);

			try
			{
				string strYear = InputString.Substring(0,4);
				string strMonth = InputString.Substring(4,2);
				string strDay = InputString.Substring(6,2);
				string strHour = InputString.Substring(8,2);
				string strMinute = InputString.Substring(10,2);
				string strSecond = InputString.Substring(12,2);
				long intTicks = 0;
				// adjust ticks
				if (InputString.Length >= 20)
				{
					intTicks = Convert.ToInt32(InputString.Substring(14,6))*10L;
				}
				else if (InputString.Length > 14)
					intTicks = Convert.ToInt32(InputString.Substring(14,3))*10000L;

				DateTime dTemp = new DateTime(Convert.ToInt32(strYear), Convert.ToInt32(strMonth), Convert.ToInt32(strDay), 
										Convert.ToInt32(strHour), Convert.ToInt32(strMinute), Convert.ToInt32(strSecond));
			
				return dTemp.AddTicks(intTicks);
			}
			catch (Exception error)
			{
				// Any parse, substring or range failure, such as month 13, is rethrown as
				// DataConversionException with the original as its inner exception.
				throw new DataConversionException(error);
			}
		}

		public static string EncodeStringForXML(string Input)
		{
			string strReturn = null;
			if (Input != null)
			{
				StringBuilder sbTemp = new StringBuilder(Input.Length);
				for (int i = 0; i < Input.Length; i++)
				{
					char ch = Input[i];
					int iVal = ch;
					// A surrogate pair is combined into one code point and its second half
					// skipped, so it becomes a single numeric reference. A tab, for example,
					// becomes &#9; and é becomes &#233;.
					if (char.IsSurrogatePair(Input, i))
					{
						iVal = char.ConvertToUtf32(Input, i);
						i++;
					}
					if (iVal >= 32 && iVal <= 126 && iVal != 38 && iVal != 60 && iVal != 62)
						sbTemp.Append(ch);
					else if (ch == '&')
						sbTemp.Append("&amp;");
					else if (ch == '<')
						sbTemp.Append("&lt;");
					else if (ch == '>')
						sbTemp.Append("&gt;");
					else
						sbTemp.Append(string.Format("&#{0};", iVal));
				}
				strReturn = sbTemp.ToString();
			}
			return strReturn;
		}


		// <summary>
		//    Determines if a string is an integer...
		// </summary>
		// <param name="InputString" type="string">
		//    <para>
		//       String Being validated to see if it is an integer..
		//    </para>
		// </param>
		// <returns>
		//    Boolean:  True if the string represents an Integer, false otherwsie.
		// </returns>
		public static Boolean IsInteger(string sInput)
		{
			// An empty string returns false, and a null string throws when Length is read.
			// Char.IsNumber accepts any Unicode numeric character, while a sign or separator makes
			// the result false.
			Boolean bValid = sInput.Length > 0;

			foreach (Char chCurrent in sInput)
			{
				if ( !(Char.IsNumber(chCurrent)) )
				{
					bValid = false;
					break;
				}
			}
			return bValid;
		}


		public static string CReplace(string strExpression, string strSearch, string strReplace)
		{
			return CReplace(strExpression, strSearch, strReplace, false);
		}


		public static string CReplace(string strExpression, string strSearch, string strReplace, bool IsCaseSensitive)
		{
			int iLoc;
			
			if (!IsCaseSensitive)
			{
				string strSource = strExpression.ToUpper();
				iLoc = strSource.IndexOf(strSearch.ToUpper());
			}
			else
				iLoc = strExpression.IndexOf(strSearch);

			if (iLoc >= 0)
			{
				strExpression = strExpression.Remove(iLoc, strSearch.Length);
				strExpression = strExpression.Insert(iLoc, strReplace);
				// Recursing only on the text after the inserted replacement keeps that text from
				// being scanned again. Replacing x with yx in aXa therefore gives ayxa.
				int iNext = iLoc + strReplace.Length;
				return strExpression.Substring(0, iNext) + CReplace(strExpression.Substring(iNext), strSearch, strReplace, IsCaseSensitive);
			}
			else
			{
				return strExpression;
			}
		}

		public static string StringReplaceEx(string original, string pattern, string replacement)
		{
			int count, position0, position1;
			count = position0 = position1 = 0;
			string upperString = original.ToUpper();
			string upperPattern = pattern.ToUpper();
			// Sets an upper bound on growth: there are at most Length / pattern.Length matches,
			// each adding the length difference. For abab, ab and xyz that is 2 extra characters,
			// a buffer of 6; a shorter replacement needs no extra room.
			int inc = (original.Length / pattern.Length) * 
			          (replacement.Length - pattern.Length);
			char[] chars = new char[original.Length + Math.Max(0, inc)];
			while ((position0 = upperString.IndexOf(upperPattern, 
			                                  position1)) != -1)
			{
			   for (int i = position1; i < position0; ++i)
			      chars[count++] = original[i];
			   for (int i = 0; i < replacement.Length; ++i)
			      chars[count++] = replacement[i];
			   position1 = position0 + pattern.Length;
			}
			// With no match, position1 stays 0, so the input string itself is returned.
			if (position1 == 0) return original; ;

			for (int i = position1; i < original.Length; ++i)
			   chars[count++] = original[i];

			return new string(chars, 0, count);
		}

		///<summary>
		///Converts v.v.v.v (version) string to number for comparision.
		///</summary>
		public static long AxVersionNumberStringToInt(string version)
		{
			string[] parts = version.Split('.');
			int major, minor, build, revision;
			try
			{
				major = (parts.Length > 0) ? int.Parse(parts[0]) : 0;
				minor = (parts.Length > 1) ? int.Parse(parts[1]) : 0;
				build = (parts.Length > 2) ? int.Parse(parts[2]) : 0;
				revision = (parts.Length > 3) ? int.Parse(parts[3]) : 0;
			}
			catch
			{
				major = 0;
				minor = 0;
				build = 0;
				revision = 0;
			}

			return long.Parse(string.Format("{0:00}{1:00000}{2:00000}{3:00000}", major, minor, build, revision));
		}
	}
}
