using System;
using System.Collections;

namespace Garvidor.Common.Reporting.HTML2PDF
{
	/// <summary>
	/// Provides a parsing class for CSS.  This class will parse the provided StyleSheet
	/// upon construction.  Once it has done that you may check to see if a particluar style
	/// is a valid style and that it is.  You can then extract information from it based
	/// on style attributes, discussed in the GetStyleSheetAttribute method.
	/// </summary>
	public class CSSParser
	{
		#region Private properties
		/// <summary>
		/// The entire StyleSheet from which to extract information.
		/// </summary>
		private string m_StyleSheet=null;
		/// <summary>
		/// A hashtable holding possible StyleSheets.  The key into this hashtable is
		/// the style name.  The value within this hashtable is another hashtable which
		/// contains StyleSheet attribute/value combinations provided by the Style Sheet.
		/// </summary>
		private Hashtable m_ParsedStyles=new Hashtable();
		/// <summary>
		/// Provides a place to hold logging information.  Typically, this logging information
		/// will say "Exception caught in {Function}.  Exception: {Details of exception}".
		/// </summary>
		private ArrayList m_Errors = new ArrayList() ;
		#endregion

		/// <summary>
		/// Constructor parses the CSS StyleSheet for parsing.
		/// </summary>
		/// <param name="CssString">The text to be parsed as a StyleSheet.</param>
		public CSSParser(string CssString)
		{
			m_StyleSheet=CssString;
			// if someone sent a null into us we can handle it,, but don't try to parse the
			// stylesheet if it's null.
			if (m_StyleSheet!=null)
			{
				m_StyleSheet=m_StyleSheet.Replace("\n","");
				m_StyleSheet=m_StyleSheet.Replace("\r","");
				ParseStyleSheet();
			}
		}
		#region Public methods
		/// <summary>
		/// Given a style name, determines if this style definition exists within the
		/// style sheet that was provided to the constructor.  If this style does exist,
		/// all information about it is place within the m_ParsedStyles hashtable from
		/// which attribute information may be extracted.
		/// </summary>
		/// <param name="StyleName">The name of the style to examine.  For example, "Body"</param>
		/// <returns>True if the style name was found.</returns>
		public bool IsValidStyle(string StyleName)
		{
			bool bFound=false;
			// is it null?
			if (StyleName!=null)
				bFound=m_ParsedStyles[StyleName.ToUpper().Trim()]!=null;
			return bFound;
		}

		/// <summary>
		/// Given a valid style name and an attribute of that style, provides a string
		/// with that attribute's value.  For example:
		/// 
		/// GetStyleSheetAttribute("body","background-color");
		/// 
		/// </summary>
		/// <param name="StyleName">The name of the style to examine.  For example, "Body"</param>
		/// <param name="AttributeName">The name of the style's attribute.  Example: "background-color"</param>
		/// <returns>A string representing the attribute's value.</returns>
		public string GetStyleSheetAttribute(string StyleName,string AttributeName)
		{
			// make sure it's a valid string.
			string Result=null;
			if ((StyleName!=null) && (AttributeName!=null))
			{
                Hashtable HT = (Hashtable)m_ParsedStyles[StyleName.ToUpper().Trim()];
				if (HT!=null)
					Result=(string)HT[AttributeName.ToUpper().Trim()];
			}
			return Result;
		}
		#endregion
		#region Main parsing logic
		// note - these functions are private in case the caller wants to parse something and then
		// get some sort of feedback.  We wouldn't want the caller to try to parse things while they
		// are getting some information.
		/// <summary>
		/// Given a StyleString, such as "body {background-color=#ffffff}",
		/// parses the style and places a keyed Hashtable into the m_ParsedStyles table.
		/// The key for this hashtable is the name of the style (on the example "body")
		/// and the hashtable is a Ke/Value pair of all the attributes within the style.  On
		/// this example this hashtable would have a key of "background-color" and 
		/// a value of "#ffffff". 
		/// </summary>
		/// <param name="StyleString">The styles string to parse.</param>
		private void ParseStyle(string StyleString)
		{
			try
			{
				// trim the strings
				string Style=StyleString.Trim();
				// find the "{" character, this marks the beginning of all attributes.
				int index=Style.IndexOf("{");
				if (index!=-1)
				{
					// extract the name of the style
					string StyleName=Style.Substring(0,index);
					// trim off extraneous stuff from the style name
					StyleName=StyleName.Trim().Replace(".","");
					// extract the attribute information... trim the string and then eliminate
					// the leading "{" and trailing "}" characters.
					string AttributeString=Style.Substring(index).Trim();
					AttributeString=AttributeString.Replace("{","");
					AttributeString=AttributeString.Replace("}","");
					// the actual information will be delimited by ";" characters.
					string[] Atts = AttributeString.Split(';');

					Hashtable HT=new Hashtable();
					foreach(string S in Atts)
					{
						if ((S!=null) && (S!=""))
						{
							string tmp=S.Replace(";","");
							// now split the string into the key and the value
							string[] KeyValue = tmp.Split(new char[] {':'},2);
							if (KeyValue.Length==2)
							{
								// add it into the hashtable
								HT[KeyValue[0].ToUpper().Trim()]=KeyValue[1].Trim();
							}
						}
					}
					// finally - add the HT (hashtable) that holds the attributes for the
					// entire style into the m_ParsedStyles table.  We can then refer
					// to this information when extracting data.
					Hashtable Existing=(Hashtable)m_ParsedStyles[StyleName.ToUpper()];
					if (Existing==null)
						m_ParsedStyles.Add(StyleName.ToUpper(),HT);
					else
						foreach(DictionaryEntry DE in HT)
							Existing[DE.Key]=DE.Value;
				}
			}
			// if any exception is generated, eat it but state what it was.
			catch (Exception ex)
			{
				m_Errors.Add(string.Format("Exception caught in ParseStyle.  StyleString: {0}. Exception: {1}",StyleString,ex.ToString()));
			}
		}
		/// <summary>
		/// Runs through m_StyleSheet and parses it into multiple styles, sending
		/// each style through ParseStyle.
		/// </summary>
		private void ParseStyleSheet()
		{
			try
			{
				//Styles are spaced apart with "}" characters.  We can parse these pretty
				//easily.
				int StartingIndex=0;
				while ((m_StyleSheet!=null) &&
						(m_StyleSheet!="") &&
						(StartingIndex < m_StyleSheet.Length))
				{
					int endIndex=m_StyleSheet.IndexOf("}",StartingIndex);
					// if no more closing "}" characters, then we're done.  Break from
					// this loop.
					if (endIndex==-1)
					{
						break;
					}
					// extract the style
					string S=m_StyleSheet.Substring(StartingIndex,endIndex-StartingIndex+1);
					//and parse out the Style
					ParseStyle(S);
					// start the next index +1 because the next last character is the "}"
					// we don't want twice.
					StartingIndex=endIndex+1;
				}
			}
			// if any exception is generated, eat it but state what it was.
			catch (Exception ex)
			{
				m_Errors.Add(string.Format("Exception caught in ParseStyleSheet.  Exception: {0}",ex.ToString()));
			}
		}
		#endregion
	}
}
