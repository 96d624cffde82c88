/*
 * Converts three HTML strings (body, header, footer) and a CSS-like stylesheet into a PDF built
 * with the Siberix report library. ConvertHTML runs the pipeline in a fixed order:
 * InitialiseDocument, ProcessHeader, ProcessFooter, ProcessBody, AddErrorSection, then Publish.
 * Each Process step calls DoConvert, which reads text runs and tags in turn and sends tags through
 * ProcessTag to the Process_* handlers. Those handlers add grids, rows, cells, texts and images by
 * reflection to the nearest object on m_ObjectStack that has the needed Add method. The object,
 * style, table, row-class and class-style stacks are shared, and each handler's pushes must be
 * undone on its end tag. Most parse problems go into m_Errors, which is printed as a final
 * section, and ##...## comments act as layout directives.
 */
using System;
using System.Collections;
using Siberix.Report;
using Siberix.Report.Section;
using Siberix.Graphics;
using Siberix.Report.Text;
using System.IO;
using System.Reflection;
using System.Drawing;
using System.Collections.Generic;
using Siberix.Report.Grid;

namespace Garvidor.Common.Reporting.HTML2PDF
{
	/// <summary>
	/// Holds every piece of parse state for one conversion. The stacks are cleared by each Process
	/// step, but m_Errors, htmlSoFar and the header/footer lists are not, and InitialiseDocument
	/// adds a new section to m_Report on every call.
	/// </summary>
	public class HTML2PDF
	{
		#region "---------- Private and public class variables ----------"

		/// <summary>
		/// Raised by LoadImage only when an IMG source is neither an existing file path nor base64
		/// data. The handler returns the image bytes through its out parameter, keyed by
		/// ImageInformation.ImageId (the src) and ImageType.
		/// </summary>
		public event OnImageDataEventHandler OnGetImageData = null;
		/// <summary>
		/// Report that receives every section. It is given by the internal constructor, or created
		/// fresh by the public one.
		/// </summary>
		private Report m_Report;

		/// <summary>
		/// Body section created in InitialiseDocument. Headers, footers and page numbers are
		/// attached to it, and its runtime type is what GetCurrentSection looks for on the object
		/// stack.
		/// </summary>
		private ISection m_Section;
		/// <summary>
		/// Cache keyed by section, so GetPageNumber creates at most one IPageNumber per key.
		/// </summary>
		private Hashtable allPageNumbers = new Hashtable();
		/// <summary>
		/// Every header and footer created here. AddPageNumbering walks sectionFooters to put a
		/// page number into each footer.
		/// </summary>
		List<IHeader> sectionHeaders = new List<IHeader>();
		List<IFooter> sectionFooters = new List<IFooter>();
		
		/// <summary>
		/// These throwaway objects are built in InitialiseDocument only so their GetType() values
		/// can be used. PopStack, GetFirstInstanceOfType and the header/footer checks compare
		/// concrete runtime types, which cannot be named directly through the Siberix interfaces.
		/// They are never published.
		/// </summary>
		private Report tempReport = new Report();
		private ISection tempSection = null;
		private Siberix.Report.Grid.IGrid tempGrid = null;
		private IRow tempRow = null;
		private ICell tempCell = null;
		private IText tempText = null;
		private IHeader tempHeader = null;
		private IFooter tempFooter = null;

		/// <summary>
		/// Given to IPageNumber.Template. The PAGE-NUMBERING-TEMPLATE directive replaces it with an
		/// uppercased value.
		/// </summary>
		private string pageNumberTemplate = "PAGE {0} OF {1}";
		/// <summary>
		/// Compared upper-cased in AddPageNumbering: CENTER or CENTRE centres the number, LEFT puts
		/// it on the left, and any other value right-aligns it.
		/// </summary>
		private string pageNumberAlignment = "Right";
		/// <summary>
		/// Stylesheet class looked up for the page number's font. If it is missing,
		/// SetFontOptionsFromStyle logs an error and the number gets a null style.
		/// </summary>
		private string pageNumberClass = "PAGENUMBER";

		private string WatermarkText = string.Empty;
		/// <summary>
		/// Kept as a string and turned into a number with Convert.ToInt32 when a watermark is
		/// built, so a non-integer value throws at that point.
		/// </summary>
		private string WatermarkTextSize = "64";
		/// <summary>
		/// Parsed with GetColorFromName when the watermark is built; LightGray is used if the name
		/// cannot be parsed.
		/// </summary>
		private string WatermarkTextColor = "LightGray"; 

		public PaperSize ReportPageSize = PaperSize.A4;
		public PaperOrientation ReportOrientation = PaperOrientation.Portrait;
		/// <summary>
		/// The four *Border values become the body section's spacings, but InitialiseDocument then
		/// sets the top spacing to 0. They are also copied into grids placed directly in headers or
		/// footers and into each page number's spacings.
		/// </summary>
		public int TopBorder = 20;
		public int BottomBorder = 20;
		public int LeftBorder = 20;
		public int RightBorder = 20;
		public int TopBorderOtherPages = 20;
		public int BottomBorderOtherPages = 20;
		public int LeftBorderOtherPages = 20;
		public int RightBorderOtherPages = 20;
		public bool DifferentFirstPageBorders = false;
		/// <summary>
		/// Y offset passed to Footer.AddPageNumber, together with the fixed x value 550.
		/// </summary>
		public int TopBorderNumPaging = 20;
		internal bool CombinationReport = false;		

		/// <summary>
		/// Holds the class name, which may be null, of each open TR. Process_TD peeks it, so a TD
		/// outside any TR hits an empty Stack.Peek, and that InvalidOperationException is wrapped
		/// in an HTML2PDFException.
		/// </summary>
		private Stack m_CurrentRowStyle = new Stack();						// When adding a cell it uses the current row style

		/// <summary>
		/// Non-null between &lt;a&gt; and &lt;/a&gt;. While it is set, ProcessText attaches it to
		/// every piece of content it adds.
		/// </summary>
		Hyperlink m_Hyperlink = null;

		/// <summary>
		/// Copied into the report by InitialiseDocument, so it must be set before ConvertHTML runs.
		/// </summary>
		public SecurityOptions PDFSecurityOptions = new SecurityOptions();
		public DocumentInfo PDFDocumentOptions = new DocumentInfo();

		/// <summary>
		/// Text runs (not tags) seen so far, kept only for error messages. It starts null;
		/// appending to null with += just yields the appended text.
		/// </summary>
		private string htmlSoFar = null;
		private CSSParser m_StyleSheet = null;
		/// <summary>
		/// Problems collected here instead of thrown; AddErrorSection prints them at the end of the
		/// PDF.
		/// </summary>
		private ArrayList m_Errors = new ArrayList();

		#endregion

		#region "---------- Public Constructors, Destructors, Finalization ----------"

		/// <summary>
		/// Normalises line breaks before parsing. For the body, CRLF pairs are removed and then
		/// lone LF becomes CRLF, so "a\r\nb\nc" becomes "ab\r\nc". For the header and footer, every
		/// CR and LF is removed.
		/// </summary>
		internal HTML2PDF(string BodyHTML, string HeaderHTML, string FooterHTML, string StyleSheet, Report report)
		{
			try
			{
				m_BodyHTML = (BodyHTML ?? "");
				if (m_BodyHTML != null)
				{
					// Removing CRLF first stops the following LF-to-CRLF step from producing CR CR
					// LF.
					m_BodyHTML = m_BodyHTML.Replace("\r\n", "");
					m_BodyHTML = m_BodyHTML.Replace("\n", "\r\n");
				}

				m_HeaderHTML = (HeaderHTML ?? "");			// Allow option for no header or footer sections
				if (m_HeaderHTML != null)
				{
					m_HeaderHTML = m_HeaderHTML.Replace("\n", "");
					m_HeaderHTML = m_HeaderHTML.Replace("\r", "");
				}

				m_FooterHTML = (FooterHTML ?? "");
				if (m_FooterHTML != null)
				{
					m_FooterHTML = m_FooterHTML.Replace("\n", "");
					m_FooterHTML = m_FooterHTML.Replace("\r", "");
				}

				// Stylesheet is parsed once here; a null stylesheet is treated as an empty one.
				m_StyleSheet = new CSSParser(StyleSheet ?? "");
				m_Report = report;
			}
			catch (Exception e)
			{
				// htmlSoFar is still null here, so the message ends with an empty HTML section.
				string msg = "Exception in HTML2PDF(): " + e.StackTrace + "\r\nHTML processed so far:\r\n" + htmlSoFar;
				throw new HTML2PDFException(msg);
			}
		}
		/// <summary>
		/// Public entry point, which always writes into a new Report of its own.
		/// </summary>
		public HTML2PDF(string BodyHTML, string HeaderHTML, string FooterHTML, string StyleSheet):this( BodyHTML, HeaderHTML,  FooterHTML,StyleSheet,new Report())
		{
		}

		#endregion

		#region "---------- Private Properties ----------"

		/// <summary>
		/// Returns true when there is no document or the position has reached or passed its end;
		/// DoConvert loops until then.
		/// </summary>
		private bool ParseFinished(string HTMLDocument, int CurrentPos)
		{
			if (HTMLDocument == null)																									// If search text is null then consider it to be complete
			{
				return true;
			}

			if (CurrentPos < HTMLDocument.Length)																						// If the position is in front of the end of the string then there is work to be done
			{
				return false;
			}
			else
			{
				return true;
			}
		}
		/// <summary>
		/// Top of m_StyleStack, or null when it is empty. Many callers dereference it, which is why
		/// each Process step pushes a default style before parsing.
		/// </summary>
		private Siberix.Report.Text.Style CurrentStyle
		{
			get
			{
				if (m_StyleStack.Count > 0)
				{
					return (Siberix.Report.Text.Style)m_StyleStack.Peek();
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Builds a text style from a stylesheet class, starting from a copy of the current style
		/// and overriding font family/weight/style/size, colour and decoration. It pushes the
		/// result only when AddStyleToStack is true. It returns null for an unknown class or on an
		/// exception, and callers treat null as "nothing was pushed".
		/// </summary>
		private Siberix.Report.Text.Style SetFontOptionsFromStyle(string Style, bool AddStyleToStack)
		{
			Siberix.Report.Text.Style ReturnStyle = null;
			try
			{
				if (m_StyleSheet.IsValidStyle(Style))
				{
					string sColor = m_StyleSheet.GetStyleSheetAttribute(Style, "Color");
					string sFontFamily = m_StyleSheet.GetStyleSheetAttribute(Style, "Font-Family");
					string sFontWeight = m_StyleSheet.GetStyleSheetAttribute(Style, "Font-Weight");
					string sFontSize = m_StyleSheet.GetStyleSheetAttribute(Style, "Font-Size");
					string sFontStyle = m_StyleSheet.GetStyleSheetAttribute(Style, "Font-Style");

					// CopyCurrentStyle needs a non-empty style stack; an empty one ends in the
					// catch below and a null result.
					Siberix.Report.Text.Style NewStyle = CopyCurrentStyle();
					if (NewStyle == null)
					{
						NewStyle = GetDefaultStyle();
					}

					// If the class has no font-size, the current font's size is kept. For example,
					// a class setting only colour inside 12-point text stays at 12.
					if (sFontSize == null)
					{
						sFontSize = NewStyle.Font.Size.ToString();
					}

					// Size text becomes an int through the helper, with 10 as the fallback it is
					// given.
					int FontSize = HelperFunctions.ExtractSizeFromString(sFontSize, 10, m_Errors);

					Siberix.Graphics.Font SiberixFont = GetSiberixFont(sFontFamily, sFontWeight, sFontStyle, FontSize);

					Siberix.Graphics.Color Color;											// The declaration of these items is placed here because of the weird behaviour of C# 
					Siberix.Graphics.Brush NewBrush;

					// The current brush is kept unless the class colour parses, so a class without
					// a colour inherits the surrounding text colour.
					if (HelperFunctions.GetColorFromName(sColor,false,out Color,m_Errors))
					{
						NewBrush = new Siberix.Graphics.SolidColorBrush(Color);
					}
					else
					{
						NewBrush = CurrentStyle.Brush;
					}


					Siberix.Report.Text.Style NewTextStyle = new Siberix.Report.Text.Style(SiberixFont, NewBrush);
					// Underline and strikeout pens use the parsed colour, or black when that
					// colour is null.
					Siberix.Graphics.Pen NewPen = new Siberix.Graphics.Pen( Color ?? GetDefaultFontColor() );

					// The decoration value is searched case-insensitively, and underline and
					// line-through are checked separately, so "underline line-through" sets both.
					string Decoration = m_StyleSheet.GetStyleSheetAttribute(Style, "TEXT-DECORATION");
					if (Decoration != null)
					{
						if (Decoration.ToUpper().IndexOf("UNDERLINE") != -1)
						{
							NewTextStyle.Underline = NewPen;
						}
					}

					if (Decoration != null)
					{
						if (Decoration.ToUpper().IndexOf("LINE-THROUGH") != -1)
						{
							NewTextStyle.Strikeout = NewPen;
						}
					}

					if (AddStyleToStack)
					{
						m_StyleStack.Push(NewTextStyle);
					}
				
					ReturnStyle = NewTextStyle;
				}
				else
				{
					m_Errors.Add(string.Format("Style {0} not found", Style));
				}
			}
			catch (Exception e)
			{
				m_Errors.Add(string.Format("Exception caught in SetFontOptionsFromStyle.  Style: {0}. Exception: {1}", Style, e.StackTrace) + 
					"\r\nHTML processed so far:\r\n" + htmlSoFar);

				ReturnStyle = null;
			}

			return ReturnStyle;
		}

		/// <summary>
		/// Picks a Siberix font class by joining the uppercased family (spaces removed), weight and
		/// style. For example, "Times New Roman" + "bold" + "italic" gives TIMESNEWROMANBOLDITALIC.
		/// A weight such as "normal" or "700" makes a key with no case and goes to the default
		/// branch.
		/// </summary>
		private Siberix.Graphics.Font GetSiberixFont(string fontFamily, string fontWeight, string fontStyle, int fontSize)
		{
			switch ((fontFamily != null ? fontFamily.ToUpper().Replace(" ", "") : string.Empty)
				+ (fontWeight != null ? fontWeight.ToUpper() : string.Empty)
				+ (fontStyle != null ? fontStyle.ToUpper() : string.Empty))
			{
				case("ARIAL"):				
					return new Siberix.Graphics.Fonts.Arial(fontSize);
				case("ARIALBOLD"):
					return new Siberix.Graphics.Fonts.ArialBold(fontSize);
				case("ARIALBOLDITALIC"):
					return new Siberix.Graphics.Fonts.ArialBoldItalic(fontSize);
				case("ARIALITALIC"):
					return new Siberix.Graphics.Fonts.ArialItalic(fontSize);
				case("COURIERNEW"):
					return new Siberix.Graphics.Fonts.CourierNew(fontSize);
				case("COURIERNEWBOLD"):
					return new Siberix.Graphics.Fonts.CourierNewBold(fontSize);
				case("COURIERNEWBOLDITALIC"):
					return new Siberix.Graphics.Fonts.CourierNewBoldItalic(fontSize);
				case("COURIERNEWITALIC"):
					return new Siberix.Graphics.Fonts.CourierNewItalic(fontSize);
				case("GARAMOND"):
					return new Siberix.Graphics.Fonts.Garamond(fontSize);
				case("GARAMONDBOLD"):
					return new Siberix.Graphics.Fonts.GaramondBold(fontSize);
				case("GARAMONDITALIC"):
					return new Siberix.Graphics.Fonts.GaramondItalic(fontSize);
				case("IMPACT"):
					return new Siberix.Graphics.Fonts.Impact(fontSize);
				case("MONOTYPECORSIVA"):
					return new Siberix.Graphics.Fonts.MonotypeCorsiva(fontSize);
				case("SANSSERIF"):
					return new Siberix.Graphics.Fonts.SansSerif(fontSize);
				case("SYMBOL"):
					return new Siberix.Graphics.Fonts.Symbol(fontSize);
				case("TAHOMA"):
					return new Siberix.Graphics.Fonts.Tahoma(fontSize);
				case("TAHOMABOLD"):
					return new Siberix.Graphics.Fonts.TahomaBold(fontSize);
				case("TIMESNEWROMAN"):
					return new Siberix.Graphics.Fonts.TimesNewRoman(fontSize);
				case("TIMESNEWROMANBOLD"):
					return new Siberix.Graphics.Fonts.TimesNewRomanBold(fontSize);
				case("TIMESNEWROMANBOLDITALIC"):
					return new Siberix.Graphics.Fonts.TimesNewRomanBoldItalic(fontSize);
				case("TIMESNEWROMANITALIC"):
					return new Siberix.Graphics.Fonts.TimesNewRomanItalic(fontSize);
				case("VERDANA"):
					return new Siberix.Graphics.Fonts.Verdana(fontSize);
				case("VERDANABOLD"):
					return new Siberix.Graphics.Fonts.VerdanaBold(fontSize);
				case("VERDANABOLDITALIC"):
					return new Siberix.Graphics.Fonts.VerdanaBoldItalic(fontSize);
				case("VERDANAITALIC"):
					return new Siberix.Graphics.Fonts.VerdanaItalic(fontSize);
				case("WEBDINGS"):
					return new Siberix.Graphics.Fonts.Webdings(fontSize);
				case("WINGDING"):
					return new Siberix.Graphics.Fonts.Wingding(fontSize);
				default:
					// Family missing but weight or style given: the current font's class name with
					// Bold and Italic removed is used as the family. For example, current
					// VerdanaItalic with weight "bold" retries as "Verdana" + "BOLD" and gets
					// VerdanaBold.
					if (fontFamily == null && (fontWeight != null || fontStyle != null))
					{
						// The recursive call always has a non-null family, so it goes at most one
						// level deep. A combination with no case then falls to the line below.
						return GetSiberixFont(GetCurrentFont().GetType().Name.Replace("Bold", "").Replace("Italic", ""), fontWeight, fontStyle, fontSize);
					}
					// Fallback: a new instance of the current font's own class at the requested
					// size, so unknown families keep the face and change only the size.
					return (Siberix.Graphics.Font)Activator.CreateInstance(GetCurrentFont().GetType(), fontSize);
			}
		}
		#endregion		
	
		#region "---------- Text and Tag Processing Methods ----------"
		
		/// <summary>
		/// Returns the text from CurrentPosition up to the next '&lt;' and leaves the position on
		/// that '&lt;'. For "ab&lt;b&gt;" from 0 it returns "ab" with the position at 2. If there
		/// is no '&lt;', or no '&gt;' after it, the whole rest is text and the position moves to
		/// the end, so a stray '&lt;' is treated as text. An empty result becomes null.
		/// </summary>
		private string ReadTextUntilTag(string InputText, ref int CurrentPosition)
		{
			string ReturnString;
			try
			{
				int SeekPos = InputText.IndexOf("<",CurrentPosition);
				if (SeekPos == -1 || InputText.IndexOf(">", SeekPos) == -1)
				{
					ReturnString = InputText.Substring(CurrentPosition);
					CurrentPosition = InputText.Length;
				}
				else
				{
					ReturnString = InputText.Substring(CurrentPosition, SeekPos - CurrentPosition);
					CurrentPosition = SeekPos;
				}
				if (ReturnString == "")
				{
					ReturnString = null;
				}
			}
			catch (Exception e)
			{
				m_Errors.Add(string.Format("Exception caught in ReadTextUntilTag.  Exception: {0}",e.StackTrace));
				// Silence and just return blank;
				ReturnString = null;
			}

			return ReturnString;
		}

		/// <summary>
		/// Returns everything from CurrentPosition through the next '&gt;' inclusive and moves past
		/// it. For "&lt;b&gt;x" from 0 it returns "&lt;b&gt;" with the position at 3. With no
		/// '&gt;' it returns null and leaves the position unchanged.
		/// </summary>
		private string ReadNextTag(string InputText, ref int CurrentPosition)
		{
			string ReturnString = null;
			try
			{
				int SeekPos = InputText.IndexOf(">",CurrentPosition);
				if (SeekPos != -1)
				{
					ReturnString = InputText.Substring(CurrentPosition, SeekPos - CurrentPosition + 1);
					CurrentPosition = SeekPos + 1;
				}

				if (ReturnString == "")
				{
					ReturnString = null;
				}
			}
			catch (Exception e)
			{
				m_Errors.Add(string.Format("Exception caught in ReadNextTag.  Exception: {0}",e.StackTrace));
				// Silence and just return blank;
				ReturnString = null;
			}

			return ReturnString;
		}
		
		/// <summary>
		/// Splits a tag into its name and kind. "&lt;/td&gt;" gives "td", not a start tag. "&lt;td
		/// class=a&gt;" gives "td", a start tag. "&lt;br/&gt;" gives "br", a start tag that is also
		/// an end tag. The trimmed text must begin with '&lt;' and be at least 3 characters long.
		/// Any failure is logged and TagType comes back null.
		/// </summary>
		private void GetTagType(string InputTag, out string TagType, out bool bIsStartTag, out bool isEndTagToo)
		{
			isEndTagToo = false;
			try
			{
				if (InputTag == null || InputTag.Trim() == "")
				{
					throw new HTML2PDFException("HTML2PDF.GetTagType: NULL Tag Found");
				}

				string Temp = InputTag.Trim();
				if (Temp[0] != '<' || Temp.Length < 3)
				{
					throw new HTML2PDFException("HTML2PDF.GetTagType: Invalid Tag Found: " + InputTag);
				}
				else
				{
					isEndTagToo = (Temp.EndsWith("/>"));
					if (Temp[1] == '/')
					{
						bIsStartTag = false;
						int EndPos = Temp.IndexOfAny(new char[]{'>',' '});
						TagType = Temp.Substring(2, EndPos - 2);
					}
					else
					{
						bIsStartTag = true;
						// For start tags the name ends at '>', a space or '/', so "<br/>" yields
						// "br" and not "br/".
						int EndPos = Temp.IndexOfAny(new char[]{'>',' ','/'});
						TagType = Temp.Substring(1, EndPos - 1);
					}
				}
			}
			catch (Exception e)
			{
				m_Errors.Add(string.Format("Exception caught in GetTagType.  Tag: {0}. Exception: {1}",InputTag,e.StackTrace));
				// Silence and just return blank;
				TagType = null;
				bIsStartTag = false;
			}
		}
		/// <summary>
		/// Tries image sources in this order: inline data URI, existing file path, base64 text,
		/// then the OnGetImageData event. It returns false without logging when nothing matches and
		/// no handler is attached. Exceptions, including bad bytes from a handler, are logged and
		/// give false.
		/// </summary>
		private bool LoadImage(string ImageType, string ImageSource, out Siberix.Graphics.Image TheImage)
		{
			bool ReturnValue = false;
			TheImage = null;

			try
			{
				if (ImageSource.ToLower().StartsWith("data:image"))
				{
					// Everything up to and including the first comma is removed from a data URI,
					// leaving only the encoded payload for the base64 check.
					ImageSource = ImageSource.Remove(0, ImageSource.IndexOf(',') + 1);
				}

				if (System.IO.File.Exists(ImageSource))
				{
					TheImage = new Siberix.Graphics.Image(ImageSource);
					ReturnValue = true;
				}
				else
				{
					byte[] imgAsByteArray;
					if (HelperFunctions.IsStringBase64Encoded(ImageSource, out imgAsByteArray))
					{
						MemoryStream sr = new MemoryStream(imgAsByteArray);
						TheImage = new Siberix.Graphics.Image(sr);
						ReturnValue = true;
					}
					else
					{
						ImageInformation ImageInfo = new ImageInformation();
						ImageInfo.ImageId = ImageSource;
						ImageInfo.ImageType = ImageType;

						if (OnGetImageData != null)
						{
							byte[] ImageData;

							OnGetImageData(this, ImageInfo, out ImageData);
							MemoryStream sr = new MemoryStream(ImageData);
							TheImage = new Siberix.Graphics.Image(sr);
							ReturnValue = true;
						}
					}
				}
			}

			catch (Exception e)
			{
				m_Errors.Add(string.Format("Exception caught in LoadImage.  ImageType: {0}. ImageSource: {1}, Exception: {2}", ImageType, ImageSource, e.StackTrace));
				// Silence and just return blank;
				TheImage = null;
				ReturnValue = false;
			}

			return ReturnValue;
		}

		/// <summary>
		/// New style with the current font and brush plus the spacing, variant, underline,
		/// strikeout and highlight settings. Handlers push it so a later pop restores the previous
		/// style. It throws if the style stack is empty.
		/// </summary>
		private Siberix.Report.Text.Style CopyCurrentStyle()
		{
			Siberix.Report.Text.Style NewStyle = new Siberix.Report.Text.Style(CurrentStyle.Font, CurrentStyle.Brush);

			NewStyle.CharSpacing = CurrentStyle.CharSpacing;
			NewStyle.FontVariant = CurrentStyle.FontVariant;
			NewStyle.WordSpacing = CurrentStyle.WordSpacing;
			NewStyle.Strikeout = CurrentStyle.Strikeout;
			NewStyle.Underline = CurrentStyle.Underline;
			NewStyle.Highlight = CurrentStyle.Highlight;

			return NewStyle;
		}
		
		/// <summary>
		/// Pops the IText entries sitting on top of the object stack, and their styles when
		/// PopStyleToo is set. Block content such as a table, cell, row or line break is then added
		/// to the container below, not inside a text run, and the next text starts a new run.
		/// </summary>
		private void ClearTextItemsOffStack()
		{
			try
			{
				if (m_ObjectStack.Count > 0)
				{
					ObjectStackObject StackObj = (ObjectStackObject)m_ObjectStack.Peek();											// Since this object is here for pointer tweaking only stack should not be left empty
					while (StackObj.StackObj is IText)
					{
						m_ObjectStack.Pop();
						
						if (StackObj.PopStyleToo)
						{
							m_StyleStack.Pop();
						}
						// The loop only stops at a non-text entry. If only texts remain, Peek on
						// the emptied stack throws and is rethrown as an HTML2PDFException, which
						// is why the existing comment requires a container at the bottom.
						StackObj = (ObjectStackObject)m_ObjectStack.Peek();
					}
				}
			}
			catch (Exception e)
			{
				string msg = "Exception in ClearTextItemsOffStack(): " + e.StackTrace + "\r\nHTML processed so far:\r\n" + htmlSoFar;
				throw new HTML2PDFException(msg);
			}
		}

		/// <summary>
		/// Always pops the top entry, then keeps popping until the last popped entry's exact type
		/// is ItemToPop or the stack is empty. Each entry flagged PopStyleToo also pops one style,
		/// keeping the two stacks in step. For example, [section, grid, row, cell, text] with the
		/// cell type pops text and cell and leaves the row on top. If no entry has that type, the
		/// stack is emptied.
		/// </summary>
		private void PopStack( Type ItemToPop )
		{
			try
			{
				ObjectStackObject StackObj = null;
				if (m_ObjectStack.Count > 0)
				{
					StackObj = (ObjectStackObject)m_ObjectStack.Pop();
					if (StackObj.PopStyleToo)
					{
						m_StyleStack.Pop();
					}
				}
			
				while( (m_ObjectStack.Count > 0) && (StackObj.StackObj.GetType() != ItemToPop) )
				{
					StackObj = (ObjectStackObject)m_ObjectStack.Pop();
					if (StackObj.PopStyleToo)
					{
						m_StyleStack.Pop();
					}
				}
			}
			catch (Exception e)
			{
				string msg = "Exception in PopStack(): " + e.StackTrace + "\r\nHTML processed so far:\r\n" + htmlSoFar;
				throw new HTML2PDFException(msg);
			}
				
		}

		/// <summary>
		/// Innermost open element on top; each entry pairs the Siberix object with a flag saying
		/// whether closing it must also pop a style.
		/// </summary>
		private Stack m_ObjectStack = new Stack();
		/// <summary>
		/// Text styles; the top is CurrentStyle, used for every piece of content added.
		/// </summary>
		private Stack m_StyleStack = new Stack();
		/// <summary>
		/// One TableDetails per open grid, pushed and popped by Process_TABLE, so nested tables
		/// keep separate column state.
		/// </summary>
		private Stack m_TableStack = new Stack();
		/// <summary>
		/// One bool per open DIV, P, H1-H3, B or I, recording whether its class attribute pushed a
		/// style that its end tag must pop.
		/// </summary>
		private Stack m_ClassStyleStack = new Stack();

		/// <summary>
		/// Enumerating a Stack goes from top to bottom, so the innermost object with a
		/// HorizontalAlignment property decides; with none the result is Left. The value is read by
		/// reflection.
		/// </summary>
		private Siberix.Report.HorizontalAlignment GetCurrentAlignment()
		{
			Siberix.Report.HorizontalAlignment ReturnValue = Siberix.Report.HorizontalAlignment.Left;
			foreach(Object InStackObj in m_ObjectStack)
			{
				ObjectStackObject TempObj = (ObjectStackObject)InStackObj;
				if (DoesObjectHaveProperty(TempObj.StackObj,"HorizontalAlignment"))
				{
					ReturnValue = (Siberix.Report.HorizontalAlignment)TempObj.StackObj.GetType().InvokeMember( "HorizontalAlignment", BindingFlags.GetProperty, null, TempObj.StackObj, null);
					break;
				}
			}

			return ReturnValue;
		}

		/// <summary>
		/// Case-insensitive match against the object's public property names; a null object has
		/// none.
		/// </summary>
		private bool DoesObjectHaveProperty(object TestObject, string PropertyName)
		{
			bool bHasThisProperty = false;
			if (TestObject != null)
			{
				PropertyInfo[] Properties = TestObject.GetType().GetProperties();
				foreach(PropertyInfo Prop in Properties)
				{
					if (Prop.Name.ToUpper() == PropertyName.ToUpper())
					{
						bHasThisProperty = true;
						break;
					}
				}
			}
			return bHasThisProperty;
		}
		/// <summary>
		/// Matches public method names case-insensitively, ignoring overloads and parameters, so
		/// "ADDGRID" matches any AddGrid.
		/// </summary>
		private bool DoesObjectSupportMethod(object TestObject, string MethodName)
		{
			bool bSupportsMethod = false;
			if (TestObject != null)
			{
				MethodInfo[] Methods = TestObject.GetType().GetMethods();
				foreach (MethodInfo Method in Methods)
				{
					if (Method.Name.ToUpper() == MethodName.ToUpper())
					{
						bSupportsMethod = true;
						break;
					}
				}
			}
			return bSupportsMethod;
		}

		/// <summary>
		/// Returns the topmost stack entry whose exact type matches the body section's type, or
		/// null when there is none, for example while a header or footer is being parsed.
		/// </summary>
		private ISection GetCurrentSection()
		{
			return (ISection) GetFirstInstanceOfType(m_Section.GetType());
		}
		
		/// <summary>
		/// Stack.ToArray lists items from top to bottom, so the innermost entry of exactly that
		/// type is returned; subclasses do not match.
		/// </summary>
		private Object GetFirstInstanceOfType( Type TypeToSearchFor)
		{
			Object ReturnObject = null;
			Object[] ReverseStackTemp = m_ObjectStack.ToArray();

			foreach(Object InStackObj in ReverseStackTemp)
			{
				ObjectStackObject obj = (ObjectStackObject)InStackObj;
				if (obj.StackObj.GetType() == TypeToSearchFor)
				{
					ReturnObject = obj.StackObj;
					break;
				}
			}
			return ReturnObject;
		}

		/// <summary>
		/// Finds the innermost stack object that has a method with the given name. StackIndex is
		/// its 1-based position from the top; when nothing matches, the result is null and
		/// StackIndex equals the stack count. Callers compare these indexes to tell which open
		/// element is nearer: the smaller index is closer to the top.
		/// </summary>
		private Object SearchStackForObjectPlace(string MethodName, out int StackIndex)
		{
			Object ReturnObject = null;
			Object[] ReverseStack = m_ObjectStack.ToArray();

			StackIndex = 0;
			foreach(Object InStackObj in ReverseStack)
			{
				StackIndex = StackIndex + 1;
				ObjectStackObject StObj = (ObjectStackObject)InStackObj;

				if (DoesObjectSupportMethod(StObj.StackObj,MethodName))
				{
					ReturnObject = StObj.StackObj;
					break;
				}
			}
			return ReturnObject;
		}

		/// <summary>
		/// Runs only when errors were logged. It appends a new section with one text per error,
		/// followed by the raw header, body and footer sources.
		/// </summary>
		internal void AddErrorSection()
		{
			if (m_Errors.Count > 0)
			{
				ISection ErrSection = m_Report.AddSection();
				Siberix.Graphics.Font ErrFont = new Siberix.Graphics.Fonts.Verdana(8);							// 8 Point font descriptions needed
				Siberix.Report.Text.Style ErrStyle = new Siberix.Report.Text.Style(ErrFont, Siberix.Graphics.Brushes.Black);

				foreach(string sErr in m_Errors)
				{
					IText ErrText = ErrSection.AddText();
					ErrText.AddContent(sErr);
				}

				IText TempText;
				TempText = ErrSection.AddText();
				TempText.AddContent("---------- Header Source --------------------");
				TempText.AddContent((m_HeaderHTML ?? ""));
				TempText.AddContent("---------------------------------------------");
				TempText = ErrSection.AddText();
				TempText.AddContent("---------- Body Source --------------------");
				TempText.AddContent((m_BodyHTML ?? ""));
				TempText.AddContent("---------------------------------------------");
				TempText = ErrSection.AddText();
				TempText.AddContent("---------- Footer Source --------------------");
				TempText.AddContent((m_FooterHTML ?? ""));
				TempText.AddContent("---------------------------------------------");
			}
		}

		/// <summary>
		/// Must run before the Process steps. It copies the security and document-info options into
		/// the report, builds the temp objects whose types are used for stack matching, and creates
		/// the body section with page size, orientation and spacings.
		/// </summary>
		internal void InitialiseDocument()
		{
			// Passwords are set only when given, while the four permission flags are always
			// copied.
			if (PDFSecurityOptions.UserPassword != null)
			{
				m_Report.Preferences.PDF.Encryptor.Password.User = PDFSecurityOptions.UserPassword;
			}

			if (PDFSecurityOptions.OwnerPassword != null)
			{
				m_Report.Preferences.PDF.Encryptor.Password.Owner = PDFSecurityOptions.OwnerPassword;
			}

			m_Report.Preferences.PDF.Encryptor.Permissions.Copy = PDFSecurityOptions.AllowCopy;
			m_Report.Preferences.PDF.Encryptor.Permissions.Print = PDFSecurityOptions.AllowPrint;
			m_Report.Preferences.PDF.Encryptor.Permissions.Modify = PDFSecurityOptions.AllowModify;
			m_Report.Preferences.PDF.Encryptor.Permissions.Add = PDFSecurityOptions.AllowAdd;

			m_Report.Info.Title = PDFDocumentOptions.Title;
			m_Report.Info.Author = PDFDocumentOptions.Author;
			m_Report.Info.Company = PDFDocumentOptions.Company;
			m_Report.Info.Copyright = PDFDocumentOptions.Copyright;
			m_Report.Info.Creator = PDFDocumentOptions.Creator;
			m_Report.Info.Category = PDFDocumentOptions.Category;
			m_Report.Info.Subject = PDFDocumentOptions.Subject;
			m_Report.Info.Comments = PDFDocumentOptions.Comments;
			m_Report.Info.Keywords = PDFDocumentOptions.Keywords;
			m_Report.Info.Manager = PDFDocumentOptions.Manager;
			m_Report.Info.Modified = PDFDocumentOptions.Modified;
			m_Report.Info.Created = PDFDocumentOptions.Created;

			tempSection = tempReport.AddSection();
			tempGrid = tempSection.AddGrid();
			tempRow = tempGrid.AddRow();
			tempCell = tempRow.AddCell();
			tempText = tempCell.AddText();

			tempHeader = tempSection.AddHeader();
			tempFooter = tempSection.AddFooter();

			m_Section = m_Report.AddSection();
			m_Section.Size = HelperFunctions.MapPageSize(this.ReportPageSize, m_Errors);
			m_Section.Orientation = HelperFunctions.MapOrientation(this.ReportOrientation, m_Errors);

			m_Section.Spacings.Bottom = (float)BottomBorder;
			m_Section.Spacings.Top = (float)TopBorder;
			m_Section.Spacings.Left = (float)LeftBorder;
			m_Section.Spacings.Right = (float)RightBorder;


			// These run after the border spacings, so the section's top spacing and padding both
			// end up 0 whatever TopBorder is.
			m_Section.Paddings.Top = 0;
			m_Section.Spacings.Top = 0;

		}


		#endregion

		#region "---------- Siberix-specific Code ----------"

		/// <summary>
		/// Returns a page number for a section.  Each section can only have one page number.
		/// </summary>
		/// <param name="section"></param>
		/// <returns></returns>
		private IPageNumber GetPageNumber(ISection section)
		{
			IPageNumber pageNumber = null;
			// The first request for a key adds a right-aligned page number with the default style
			// to the body section; later requests return the cached one.
			if (!allPageNumbers.ContainsKey(section))
			{
				pageNumber = m_Section.AddPageNumber();
				pageNumber.Style = GetDefaultStyle();
				pageNumber.Alignment = NumberAlignment.Right;
				allPageNumbers.Add(section, pageNumber);
			}
			else
			{
				pageNumber = (IPageNumber)allPageNumbers[section];
			}

			return pageNumber;
		}
		#endregion

		#region "---------- Public Methods ----------"

		#region "---------- Text and Style ----------"

		/// <summary>
		/// Each start tag leaves exactly one extra style on the stack for its end tag to pop. That
		/// is the class style ProcessTag already pushed, or a plain copy when there was no class or
		/// the class was not found. For example, &lt;font class="x"&gt; with a valid x pushes
		/// nothing more here, and &lt;/font&gt; then pops x.
		/// </summary>
		private void Process_Font(string FullTag, string Tag, bool IsStartTag, bool StyleAdded)
		{
			if (IsStartTag)
			{
				Hashtable TagAttributes = HelperFunctions.GetTagAttributes(FullTag, Tag, m_Errors);
				if (TagAttributes["CLASS"] == null || !StyleAdded)
				{
					Siberix.Report.Text.Style NewStyle = CopyCurrentStyle();
					m_StyleStack.Push(NewStyle);
				}
			}
			else
			{
				m_StyleStack.Pop();
			}
		}

		#endregion
		#region "---------- Breaks ----------"

		/// <summary>
		/// Clears any open text run first, so the space from "&amp;nbsp;" starts a new IText. The
		/// "&amp;#10;" newline is then added to that same run.
		/// </summary>
		private void Process_BR()
		{
			ClearTextItemsOffStack();
			ProcessText( "&nbsp;", false);
			ProcessText( "&#10;", true);
		}

		#endregion
		#region "---------- Table processing ----------"

		/// <summary>
		/// Applies HTML table attributes to a new grid. Any BORDER other than "0" gives a 1-point
		/// black solid border on all sides. WIDTH containing "%" gives a relative width, otherwise
		/// a direct one, and a missing WIDTH means 100% relative. CELLPADDING and CELLSPACING
		/// become paddings and spacings, with 10 as the helper fallback.
		/// </summary>
		private void Process_TABLE_Attributes(Siberix.Report.Grid.IGrid TableToProcess, string FullTag, string TagType)
		{
			Hashtable TagAttributes = HelperFunctions.GetTagAttributes(FullTag, TagType, m_Errors);
			string sBorderSize = (string)TagAttributes["BORDER"];
			if (sBorderSize != null && sBorderSize != "0")
			{
				Siberix.Graphics.Pen NewPen = new Siberix.Graphics.Pen(Siberix.Graphics.Colors.Black, 1, Siberix.Graphics.DashStyle.Solid);
				TableToProcess.Borders.All = new Siberix.Report.Border(NewPen);
			}

			sBorderSize = (string)TagAttributes["WIDTH"];
			if (sBorderSize != null)
			{
				int Width = HelperFunctions.ExtractSizeFromString(sBorderSize, 100, m_Errors);
				if (sBorderSize.Contains("%"))
				{
					TableToProcess.Width = new Siberix.Report.RelativeWidth(Width);
				}
				else
				{
					TableToProcess.Width = new Siberix.Report.DirectWidth(Width);
				}
			}
			else
			{
				TableToProcess.Width = new Siberix.Report.RelativeWidth(100);
			}

			sBorderSize = (string)TagAttributes["CELLPADDING"];
			if (sBorderSize != null)
			{
				int Size = HelperFunctions.ExtractSizeFromString(sBorderSize, 10, m_Errors);
				TableToProcess.Paddings.All = Size;
			}

			sBorderSize = (string)TagAttributes["CELLSPACING"];
			if (sBorderSize != null)
			{
				int Size = HelperFunctions.ExtractSizeFromString(sBorderSize, 10, m_Errors);
				TableToProcess.Spacings.All = Size;
			}
		}

		/// <summary>
		/// On &lt;a&gt;, a new IText is created in the nearest container that can add text. The
		/// hyperlink is registered through an empty content item, and the text is pushed so that
		/// following text finds it through AddContent and carries the link. On &lt;/a&gt;, entries
		/// are popped up to the nearest IText and the link is cleared.
		/// </summary>
		private void Process_A(string FullTag, string Tag, bool IsStartTag, bool StyleAddedToStack, string Class)
		{
			if (IsStartTag)
			{
				Hashtable TagAttributes = HelperFunctions.GetTagAttributes(FullTag, Tag, m_Errors);
				if (TagAttributes != null)
				{
					int StackIndex;
					//First allow us to add a piece of text
					Object StackObj = SearchStackForObjectPlace("ADDTEXT",out StackIndex);
					IText NewText = (IText)StackObj.GetType().InvokeMember("AddText",BindingFlags.InvokeMethod,
						null, StackObj, null, null);

					// Now process the Hyperlink part
					string Href = (TagAttributes["HREF"] != null) ? (string)TagAttributes["HREF"] : string.Empty;
					m_Hyperlink = new Hyperlink(Href);
					NewText.AddContent(string.Empty, m_Hyperlink);

					ObjectStackObject ObjStack = new ObjectStackObject();
					// Ties the class style from ProcessTag to this entry, so the PopStack on </a>
					// also removes that style.
					ObjStack.PopStyleToo = StyleAddedToStack;
					ObjStack.StackObj = NewText;
					m_ObjectStack.Push(ObjStack);

				}
			}
			else
			{
				PopStack(tempText.GetType());
				m_Hyperlink = null; 
			}
		}

		/// <summary>
		/// Puts a line break before and after the heading text. It pushes the stylesheet entry
		/// named after the tag, such as H1, or an unchanged copy when there is none, so each start
		/// pushes exactly one style for the end tag to pop. Any class style is handled separately
		/// by Process_ClassStyle in ProcessTag.
		/// </summary>
		private void Process_Hx(string FullTag, string sTagType, bool bIsStartTag)
		{
			if (bIsStartTag)
			{
				ProcessText( "&#10;", true);
				if (SetFontOptionsFromStyle (sTagType.Trim(),true) == null)
				{
					m_StyleStack.Push(CopyCurrentStyle());
				}
			}
			else
			{
				ProcessText( "&#10;", true);
				m_StyleStack.Pop();
			}
		}

		/// <summary>
		/// Only the class's background-color is applied to the grid; other class properties affect
		/// text through the style stack.
		/// </summary>
		private void Process_TABLE_Styles(string Class, Siberix.Report.Grid.IGrid TableToProcess)
		{
			if (Class != null)
			{
				Siberix.Graphics.Color RetColor;

				string TableColor = m_StyleSheet.GetStyleSheetAttribute(Class,"background-color");
				if (TableColor != null && HelperFunctions.GetColorFromName(TableColor,true,out RetColor,m_Errors))
				{
					TableToProcess.Background = new Siberix.Report.Background(RetColor);
				}
			}
		}

		/// <summary>
		/// On &lt;table&gt;, open text runs are closed and a grid is added to the nearest container
		/// with an AddGrid method. The grid and a fresh TableDetails are then pushed. On
		/// &lt;/table&gt;, the grid and its details are popped, and a row left open is closed
		/// first.
		/// </summary>
		private void Process_TABLE(string FullTag, string Tag, bool IsStartTag, bool StyleAddedToStack, string Class)
		{
			if (IsStartTag)
			{
				ClearTextItemsOffStack();

				int StackIndex;
				Object StackObj = SearchStackForObjectPlace("ADDGRID",out StackIndex);

				Type StackType = StackObj.GetType();

				// The first method named AddGrid decides the call. If it takes parameters, each
				// one receives the int 1; a parameterless one is called with null arguments.
				MethodInfo[] MethodTypes = StackType.GetMethods();
				int CorrectMethodNum=0;
				foreach(MethodInfo MI in MethodTypes)
				{
					if (MI.Name == "AddGrid")
					{
						System.Reflection.ParameterInfo[] Params = MI.GetParameters();
						int ParamNum = Params.Length;
						if (ParamNum > 0)
						{
							CorrectMethodNum = ParamNum;
						}
						break;
					}
				}

				Object[] Params1 = null;

				if (CorrectMethodNum > 0)
				{
					Params1 = new object[CorrectMethodNum];

					for(int j=0;j<CorrectMethodNum;j++)
					{
						Params1[j] = 1;
					}
				}

				Siberix.Report.Grid.IGrid NewGrid = (Siberix.Report.Grid.IGrid)StackObj.GetType().InvokeMember("AddGrid",BindingFlags.InvokeMethod,
					null, StackObj, Params1, null);


				//to set the header in every page start at first page using top margin declared
				if (StackObj.GetType() == tempHeader.GetType() || StackObj.GetType() == tempFooter.GetType())
				{
					NewGrid.Spacings.Top = TopBorder;
					NewGrid.Spacings.Left = LeftBorder;
					NewGrid.Spacings.Right = RightBorder;
					NewGrid.Spacings.Bottom = BottomBorder;
				}

				Process_TABLE_Attributes(NewGrid, FullTag, Tag);
				Process_TABLE_Styles(Class, NewGrid);

				ObjectStackObject ObjStack = new ObjectStackObject();
				ObjStack.StackObj = NewGrid;
				ObjStack.PopStyleToo = StyleAddedToStack;
				m_ObjectStack.Push(ObjStack);

				TableDetails details = new TableDetails();
				m_TableStack.Push(details);
			}
			else
			{
				int intRowIndex = 0;
				int intTdIndex = 0;
				int intTableIndex = 0;

				//avoid render problem when close table without to close td
				Object ObjRowStack = SearchStackForObjectPlace("ADDROW", out intRowIndex);
				Object ObjTdStack = SearchStackForObjectPlace("ADDCELL", out intTdIndex);
				Object ObjTableStack = SearchStackForObjectPlace("ADDGRID", out intTableIndex);

				// An object that can add cells sitting nearer the top than both the nearest AddRow
				// holder and the nearest AddGrid holder means a row is still open. A synthetic
				// </tr> then closes it before the grid is popped.
				if (intTdIndex < intRowIndex && intTdIndex < intTableIndex)
				{
					// close row
					Process_TR("</tr>", false, false, Class, false);
				}

				PopStack( tempGrid.GetType() );
				m_TableStack.Pop();
			}
		}

		/// <summary>
		/// Decodes entities in a text run and adds it with the current style. Null or
		/// whitespace-only text is ignored. The run goes into the nearest open IText (found through
		/// AddContent), or else into a new IText created in the nearest container with AddText and
		/// pushed on the stack. Because each content item takes CurrentStyle at that moment, style
		/// changes inside one run need no new IText.
		/// </summary>
		private void ProcessText(string Text, bool collapseWhitespace)
		{
			try
			{
				if (Text != null)
				{
					if (Text.Trim() != "")
					{
						string RealText = Text;
						// Only spaces are collapsed: the text is trimmed and runs of spaces shrink
						// to one. Tabs and newlines stay, and header and footer text is never
						// collapsed.
						if (collapseWhitespace)
						{
							RealText = Text.Trim();
							while (RealText.Contains("  "))
							{
								RealText = RealText.Replace("  ", " ");
							}
						}

						// The doubled lower/upper form is replaced first, so the pair becomes one
						// space and not two.
						RealText = DataConversions.CReplace(RealText,"&nbsp;&NBSP;"," ");
						RealText = DataConversions.CReplace(RealText,"&NBSP;"," ");
						RealText = DataConversions.CReplace(RealText,"&nbsp;"," ");
						RealText = DataConversions.CReplace(RealText,"&amp;","&");
						RealText = DataConversions.CReplace(RealText,"&QUOTE;","&quote;", true);
						RealText = DataConversions.CReplace(RealText,"&EURO;","&euro;", true);
						RealText = DataConversions.CReplace(RealText,"&GT;","&gt;", true);
						RealText = DataConversions.CReplace(RealText,"&LT;","&lt;", true);
						RealText = DataConversions.CReplace(RealText,"&AMP;","&amp;", true);
						RealText = DataConversions.CReplace(RealText,"&lt;","<");
						RealText = DataConversions.CReplace(RealText,"&gt;",">");
						RealText = DataConversions.CReplace(RealText,"&pound;","£");
						RealText = DataConversions.CReplace(RealText,"&#163;","£");
						RealText = DataConversions.CReplace(RealText,"&quot;","\"");
						RealText = DataConversions.CReplace(RealText,"&#34;","\"");
						RealText = DataConversions.CReplace(RealText,"&#13;&#10;","\r\n");
						RealText = DataConversions.CReplace(RealText,"&#172;","¬");
						RealText = DataConversions.CReplace(RealText,"&#166;","¦");
						RealText = DataConversions.CReplace(RealText,"&#9;","\t");

						RealText = DataConversions.CReplace(RealText,"&Aacute;","Á", true);
						RealText = DataConversions.CReplace(RealText,"&Eacute;","É", true);
						RealText = DataConversions.CReplace(RealText,"&Iacute;","Í", true);
						RealText = DataConversions.CReplace(RealText,"&Oacute;","Ó", true);
						RealText = DataConversions.CReplace(RealText,"&Uacute;","Ú", true);
						RealText = DataConversions.CReplace(RealText,"&Ntilde;","Ñ", true);
						RealText = DataConversions.CReplace(RealText,"&Uuml;","Ü", true);
						RealText = DataConversions.CReplace(RealText,"&#193;","Á");
						RealText = DataConversions.CReplace(RealText,"&#201;","É");
						RealText = DataConversions.CReplace(RealText,"&#205;","Í");
						RealText = DataConversions.CReplace(RealText,"&#211;","Ó");
						RealText = DataConversions.CReplace(RealText,"&#218;","Ú");
						RealText = DataConversions.CReplace(RealText,"&#209;","Ñ");
						RealText = DataConversions.CReplace(RealText,"&#220;","Ü");

						RealText = DataConversions.CReplace(RealText,"&aacute;","á");
						RealText = DataConversions.CReplace(RealText,"&eacute;","é");
						RealText = DataConversions.CReplace(RealText,"&iacute;","í");
						RealText = DataConversions.CReplace(RealText,"&oacute;","ó");
						RealText = DataConversions.CReplace(RealText,"&uacute;","ú");
						RealText = DataConversions.CReplace(RealText,"&ntilde;","ñ");
						RealText = DataConversions.CReplace(RealText,"&uuml;","ü");

						RealText = DataConversions.CReplace(RealText,"&#225;","á");
						RealText = DataConversions.CReplace(RealText,"&#233;","é");
						RealText = DataConversions.CReplace(RealText,"&#237;","í");
						RealText = DataConversions.CReplace(RealText,"&#243;","ó");
						RealText = DataConversions.CReplace(RealText,"&#250;","ú");
						RealText = DataConversions.CReplace(RealText,"&#241;","ñ");
						RealText = DataConversions.CReplace(RealText,"&#252;","ü");

						RealText = DataConversions.CReplace(RealText,"&iexcl;","¡");
						RealText = DataConversions.CReplace(RealText,"&iquest;","¿");

						// Numeric line feeds become real newlines only after all the other
						// replacements. HtmlDecode then handles any named or numeric entities not
						// listed above.
						RealText = DataConversions.CReplace(RealText,"&#10;","\n");
						RealText = System.Net.WebUtility.HtmlDecode(RealText);

						int WhatIndex;
						Object Item = SearchStackForObjectPlace("ADDCONTENT", out WhatIndex);
						if (Item == null)
						{
							int AddTextIndex;
							//First allow us to add a piece of text
							Object AddTextItem = SearchStackForObjectPlace("ADDTEXT",out AddTextIndex);
							if (AddTextItem != null)
							{
								IText NewText = (IText)AddTextItem.GetType().InvokeMember("AddText",BindingFlags.InvokeMethod,
									null, AddTextItem, null, null);
								HorizontalAlignment Align = GetCurrentAlignment();
								// The stack alignment's enum name is parsed case-insensitively
								// into TextAlignment; a name with no TextAlignment match throws
								// and ends in the HTML2PDFException below.
								NewText.Alignment = (TextAlignment)System.Enum.Parse(typeof(TextAlignment),Align.ToString(),true);

								if (m_Hyperlink != null)
								{
									NewText.AddContent(RealText, CurrentStyle, m_Hyperlink);
								}
								else
								{
									NewText.AddContent(RealText, CurrentStyle);
								}
								

								ObjectStackObject ObjStack = new ObjectStackObject();
								ObjStack.StackObj = NewText;
								// Text runs created here never own a style, so popping them leaves
								// the style stack unchanged.
								ObjStack.PopStyleToo = false;
								m_ObjectStack.Push(ObjStack);
							}
						}
						else
						{
							if (m_Hyperlink != null)
							{
								((IText)Item).AddContent(RealText, CurrentStyle, m_Hyperlink);
							}
							else
							{
								((IText)Item).AddContent(RealText, CurrentStyle);
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				string msg = "Exception in ProcessText(): " + e.StackTrace + "\r\nHTML processed so far:\r\n" + htmlSoFar;
				throw new HTML2PDFException(msg);
			}
		}

		/// <summary>
		/// Pushes a copy of the current style with the font swapped for its bold or italic variant,
		/// and pops one style on the end tag. Fonts with no matching variant keep their face. For
		/// example, Verdana with Bold becomes VerdanaBold, VerdanaItalic with Bold becomes
		/// VerdanaBoldItalic, and GaramondItalic stays unchanged.
		/// </summary>
		private void Process_FontStyle(System.Drawing.FontStyle StyleChange, bool IsStartTag)
		{
			if (IsStartTag)
			{
				Siberix.Report.Text.Style TempStyle = CopyCurrentStyle();
				if (StyleChange == System.Drawing.FontStyle.Bold)
				{
					// Handle Bold Changes
					if (TempStyle.Font is Siberix.Graphics.Fonts.Arial )
					{
						TempStyle.Font = new Siberix.Graphics.Fonts.ArialBold(TempStyle.Font.Size);
					}
					else
					{
						if (TempStyle.Font is Siberix.Graphics.Fonts.ArialItalic)
						{
							TempStyle.Font = new Siberix.Graphics.Fonts.ArialBoldItalic(TempStyle.Font.Size);
						}
						else
						{
							if (TempStyle.Font is Siberix.Graphics.Fonts.CourierNew)
							{
								TempStyle.Font = new Siberix.Graphics.Fonts.CourierNewBold(TempStyle.Font.Size);
							}
							else
							{
								if (TempStyle.Font is Siberix.Graphics.Fonts.CourierNewItalic)
								{
									TempStyle.Font = new Siberix.Graphics.Fonts.CourierNewBoldItalic(TempStyle.Font.Size);
								}
								else
								{
									if (TempStyle.Font is Siberix.Graphics.Fonts.Garamond )
									{
										TempStyle.Font = new Siberix.Graphics.Fonts.GaramondBold(TempStyle.Font.Size);
									}
									else
									{
										if (TempStyle.Font is Siberix.Graphics.Fonts.GaramondItalic)
										{
										}
										else
										{
											if (TempStyle.Font is Siberix.Graphics.Fonts.Impact)
											{
											}
											else
											{
												if (TempStyle.Font is Siberix.Graphics.Fonts.MonotypeCorsiva)
												{
												}
												else
												{
													if (TempStyle.Font is Siberix.Graphics.Fonts.SansSerif)
													{
													}
													else
													{
														if (TempStyle.Font is Siberix.Graphics.Fonts.Symbol)
														{
														}
														else
														{
															if (TempStyle.Font is Siberix.Graphics.Fonts.Tahoma)
															{
																TempStyle.Font = new Siberix.Graphics.Fonts.TahomaBold(TempStyle.Font.Size);
															}
															else
															{
																if (TempStyle.Font is Siberix.Graphics.Fonts.TimesNewRoman)
																{
																	TempStyle.Font = new Siberix.Graphics.Fonts.TimesNewRomanBold(TempStyle.Font.Size);
																}
																else
																{
																	if (TempStyle.Font is Siberix.Graphics.Fonts.TimesNewRomanItalic )
																	{
																		TempStyle.Font = new Siberix.Graphics.Fonts.TimesNewRomanBoldItalic(TempStyle.Font.Size);
																	}
																	else
																	{
																		if (TempStyle.Font is Siberix.Graphics.Fonts.Verdana)
																		{
																			TempStyle.Font = new Siberix.Graphics.Fonts.VerdanaBold(TempStyle.Font.Size);
																		}
																		else
																		{
																			if (TempStyle.Font is Siberix.Graphics.Fonts.VerdanaItalic )
																			{
																				TempStyle.Font = new Siberix.Graphics.Fonts.VerdanaBoldItalic(TempStyle.Font.Size);
																			}
																			else
																			{
																				if (TempStyle.Font is Siberix.Graphics.Fonts.Webdings)
																				{
																				}
																				else
																				{
																					if (TempStyle.Font is Siberix.Graphics.Fonts.Wingding)
																					{
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}

				if (StyleChange == System.Drawing.FontStyle.Italic)
				{
					// Handle Italic Changes
					if (TempStyle.Font is Siberix.Graphics.Fonts.Arial )
					{
						TempStyle.Font = new Siberix.Graphics.Fonts.ArialItalic(TempStyle.Font.Size);
					}
					else
					{
						if (TempStyle.Font is Siberix.Graphics.Fonts.ArialBold)
						{
							TempStyle.Font = new Siberix.Graphics.Fonts.ArialBoldItalic(TempStyle.Font.Size);
						}
						else
						{
							if (TempStyle.Font is Siberix.Graphics.Fonts.CourierNew)
							{
								TempStyle.Font = new Siberix.Graphics.Fonts.CourierNewItalic(TempStyle.Font.Size);
							}
							else
							{
								if (TempStyle.Font is Siberix.Graphics.Fonts.CourierNewBold)
								{
									TempStyle.Font = new Siberix.Graphics.Fonts.CourierNewBoldItalic(TempStyle.Font.Size);
								}
								else
								{
									if (TempStyle.Font is Siberix.Graphics.Fonts.Garamond )
									{
										TempStyle.Font = new Siberix.Graphics.Fonts.GaramondItalic(TempStyle.Font.Size);
									}
									else
									{
										if (TempStyle.Font is Siberix.Graphics.Fonts.GaramondBold)
										{
										}
										else
										{
											if (TempStyle.Font is Siberix.Graphics.Fonts.Impact)
											{
											}
											else
											{
												if (TempStyle.Font is Siberix.Graphics.Fonts.MonotypeCorsiva)
												{
												}
												else
												{
													if (TempStyle.Font is Siberix.Graphics.Fonts.SansSerif)
													{
													}
													else
													{
														if (TempStyle.Font is Siberix.Graphics.Fonts.Symbol)
														{
														}
														else
														{
															if (TempStyle.Font is Siberix.Graphics.Fonts.Tahoma)
															{
															}
															else
															{
																if (TempStyle.Font is Siberix.Graphics.Fonts.TahomaBold)
																{
																}
																else
																{
																	if (TempStyle.Font is Siberix.Graphics.Fonts.TimesNewRoman)
																	{
																		TempStyle.Font = new Siberix.Graphics.Fonts.TimesNewRomanItalic(TempStyle.Font.Size);
																	}
																	else
																	{
																		if (TempStyle.Font is Siberix.Graphics.Fonts.TimesNewRomanBold )
																		{
																			TempStyle.Font = new Siberix.Graphics.Fonts.TimesNewRomanBoldItalic(TempStyle.Font.Size);
																		}
																		else
																		{
																			if (TempStyle.Font is Siberix.Graphics.Fonts.Verdana)
																			{
																				TempStyle.Font = new Siberix.Graphics.Fonts.VerdanaItalic(TempStyle.Font.Size);
																			}
																			else
																			{
																				if (TempStyle.Font is Siberix.Graphics.Fonts.VerdanaBold )
																				{
																					TempStyle.Font = new Siberix.Graphics.Fonts.VerdanaBoldItalic(TempStyle.Font.Size);
																				}
																				else
																				{
																					if (TempStyle.Font is Siberix.Graphics.Fonts.Webdings)
																					{
																					}
																					else
																					{
																						if (TempStyle.Font is Siberix.Graphics.Fonts.Wingding)
																						{
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}

				m_StyleStack.Push(TempStyle);

			}
			else
			{
				m_StyleStack.Pop();
			}

		}

		/// <summary>
		/// Applies TD attributes and keeps the table's column widths. The first cell seen at a
		/// column index records its numeric width and adds a grid column. A later cell at that
		/// index with a smaller number narrows the column. For example, 30% then 20% in column 0
		/// ends at 20. The numbers are compared without regard to unit.
		/// </summary>
		private void Process_TD_Attributes (string FullTag, string TagType, Siberix.Report.Grid.ICell CellToUse, TableDetails details)
		{
			try
			{
				Hashtable TagAttributes = HelperFunctions.GetTagAttributes(FullTag, TagType, m_Errors);

				string sColspan = (string)TagAttributes["COLSPAN"];
				// Convert.ToInt32(null) returns 0, so a missing or single colspan counts as 1.
				int iColIncrement = Convert.ToInt32(sColspan) > 1 ? Convert.ToInt32(sColspan) : 1;
				if (sColspan != null)
				{
					CellToUse.ColSpan = Convert.ToInt32(sColspan);
				}

				//dealing with width property defined at the TD tag...
				string sWidth = (string)TagAttributes["WIDTH"];
				int iWidth = HelperFunctions.ExtractSizeFromString(sWidth, 100, m_Errors);
				// A stored 0 means this column index has not been seen yet, because Process_TD
				// adds a 0 slot for each new index.
				if ((int)details.m_CurrentTableCellWidths[details.m_CurrentColNumber] == 0)
				{
					//to acumulate the total widths
					details.m_CurrentTableCellWidths[details.m_CurrentColNumber] = iWidth;

					// Add empty columns to grid for width purposes
					if (sWidth != null)
					{
						if (!sWidth.Contains("%"))
						{
							AddColumnToTable(iWidth, false);
						}
						else
						{
							AddColumnToTable(iWidth, true);
						}
					}
					else AddColumnToTable(iWidth, true);
				}
				else if ((int)details.m_CurrentTableCellWidths[details.m_CurrentColNumber] > iWidth)
				{
					details.m_CurrentTableCellWidths[details.m_CurrentColNumber] = iWidth;
					if (!sWidth.Contains("%"))
					{
						ChangeColumnWidthInTable(iWidth, details.m_CurrentColNumber, false);
					}
					else
					{
						ChangeColumnWidthInTable(iWidth, details.m_CurrentColNumber, true);
					}
				}

				// Add more columns for colspan > 1 in this cell
				if (iColIncrement > 1)
				{
					// A colspan of n adds n-1 extra direct-width-1 columns and moves the column
					// counter by n-1. Process_TD's end tag adds the last 1, so the next cell
					// starts n columns further on.
					for (int i = 0; i < iColIncrement - 1; i++)
					{
						AddColumnToTable(1, false); //to add a extra column for a colspan property
						details.m_CurrentTableCellWidths.Add("Dummy colspan column");

						// update column position in the row
						details.m_CurrentColNumber++;
					}
				}

				// Alignment
				sWidth = (string)TagAttributes["ALIGN"];
				// ALIGN and VALIGN are mapped by helpers; their result is used even when the
				// attribute is absent.
				CellToUse.Alignment.Horizontal = HelperFunctions.GetHorizontalAlignmentFromString(sWidth);

				sWidth = (string)TagAttributes["VALIGN"];
				CellToUse.Alignment.Vertical = HelperFunctions.GetVerticalAlignmentFromString(sWidth);

				string sColor = (string)TagAttributes["BGCOLOR"];

				Siberix.Graphics.Color RetColor;
				if ((sColor != null) && (HelperFunctions.GetColorFromName(sColor,true,out RetColor,m_Errors) ) ) 
				{
					CellToUse.Background = new Siberix.Report.Background(RetColor);
				}

			}
			catch (Exception e)
			{
				string msg = "Exception in Process_TD_Attributes(): " + e.StackTrace + "\r\nHTML processed so far:\r\n" + htmlSoFar;
				throw new HTML2PDFException(msg);
			}
		}

		/// <summary>
		/// Adds a column to the nearest object with an AddColumn method and sets its Width property
		/// by reflection, relative for percentages and direct otherwise. Columns are therefore
		/// created in the order their indexes first appear.
		/// </summary>
		private void AddColumnToTable(int iWidth, bool IsPercentage)
		{
			int iGridIndex;

			Object oGrid = SearchStackForObjectPlace("ADDCOLUMN", out iGridIndex);

			Siberix.Report.Grid.IColumn NewColumn =(Siberix.Report.Grid.IColumn) oGrid.GetType().InvokeMember("AddColumn", BindingFlags.InvokeMethod, null, oGrid, null, null);

			PropertyInfo[] PropertyInformation = NewColumn.GetType().GetProperties();
			foreach(PropertyInfo Pinfo in PropertyInformation)
			{
				if (Pinfo.Name == "Width")
				{
					if (IsPercentage)
                        Pinfo.SetValue(NewColumn, new Siberix.Report.RelativeWidth(iWidth), index: null);
					else
                        Pinfo.SetValue(NewColumn, new Siberix.Report.DirectWidth(iWidth), index: null);
				}
			}
		}

		/// <summary>
		/// Reads the nearest grid's Columns list by reflection and replaces the width of the column
		/// at that index.
		/// </summary>
		private void ChangeColumnWidthInTable(int iWidth, int ColumnNumber, bool IsPercentage)
		{
			Siberix.Report.Grid.IColumn ColToChange = null;

			int iGridIndex;

			Object oGrid = SearchStackForObjectPlace("ADDCOLUMN", out iGridIndex);

			PropertyInfo[] PropertyInformation = oGrid.GetType().GetProperties();
			foreach(PropertyInfo Pinfo in PropertyInformation)
			{
				if (Pinfo.Name == "Columns")
				{
					ColToChange = (Siberix.Report.Grid.IColumn)((IList)Pinfo.GetGetMethod(true).Invoke(oGrid,null))[ColumnNumber];
					if (IsPercentage)
					{
						ColToChange.Width = new Siberix.Report.RelativeWidth(iWidth);
					}
					else
					{
						ColToChange.Width = new Siberix.Report.DirectWidth(iWidth);
					}
				}
			}
		}



		/// <summary>
		/// Sets one side's border pen from border-&lt;side&gt;-color and border-&lt;side&gt;-width
		/// in the class. Nothing changes unless both are present; an unparsable colour gives black
		/// at the given width.
		/// </summary>
		private void ProcessBorder(string ClassName, Border BorderToProcess, string BorderString)
		{
			string BorderColour = m_StyleSheet.GetStyleSheetAttribute(ClassName,
				string.Format("border-{0}-color", BorderString));		
			string BorderSize = m_StyleSheet.GetStyleSheetAttribute(ClassName,
				string.Format("border-{0}-width", BorderString));

			int Size = HelperFunctions.ExtractSizeFromString(BorderSize,0, m_Errors);
			if (BorderSize != null && BorderColour != null)
			{
				Siberix.Graphics.Color RetColor;
				Siberix.Graphics.Pen BorderPen;
				if (HelperFunctions.GetColorFromName(BorderColour,false,out RetColor,m_Errors))
				{
					BorderPen = new Siberix.Graphics.Pen(RetColor,Size);
				}
				else
				{
					BorderPen = new Siberix.Graphics.Pen(Siberix.Graphics.Colors.Black,Size);
				}

				BorderToProcess.Pen = BorderPen;
			}
		}


		/// <summary>
		/// Called for the row class first and then the cell class, so where both set a background
		/// or a border side, the cell's value wins.
		/// </summary>
		private void Process_TD_Class(string ClassName, Siberix.Report.Grid.ICell CellToSet)
		{
			if (ClassName != null)
			{

				Siberix.Graphics.Color RetColor;

				string TableColor = m_StyleSheet.GetStyleSheetAttribute(ClassName,"background-color");
				if (TableColor != null && HelperFunctions.GetColorFromName(TableColor,true,out RetColor,m_Errors))
				{
					CellToSet.Background = new Siberix.Report.Background(RetColor);
				}

				ProcessBorder(ClassName, CellToSet.Borders.Left, "left");		
				ProcessBorder(ClassName, CellToSet.Borders.Top, "top");		
				ProcessBorder(ClassName, CellToSet.Borders.Bottom, "bottom");		
				ProcessBorder(ClassName, CellToSet.Borders.Right, "right");		
			}
		}

		private void Process_TD(string FullTag, string TagType, bool IsStartTag, bool IsEndTagToo, bool StyleAdded, string Class)
		{
			try
			{
				// Uses the innermost table's details, so cells always count columns within their
				// nearest grid.
				TableDetails details = m_TableStack.Peek() as TableDetails;
				if (IsStartTag)
				{
					// Makes sure a width slot exists for this column index, which
					// Process_TD_Attributes reads and writes.
					if (details.m_CurrentTableCellWidths.Count < details.m_CurrentColNumber + 1)
						details.m_CurrentTableCellWidths.Add(0);
					ClearTextItemsOffStack();

					int StackIndex;
					Object StackObj = SearchStackForObjectPlace("ADDCELL", out StackIndex);

					Siberix.Report.Grid.ICell NewCell = (Siberix.Report.Grid.ICell)StackObj.GetType().InvokeMember("AddCell", BindingFlags.InvokeMethod,
						null, StackObj, null, null);

					Process_TD_Attributes(FullTag, TagType, NewCell, details);

					// The enclosing TR's class is applied as well as the cell's own class.
					string CurrentRowClass = (string)m_CurrentRowStyle.Peek();
					Process_TD_Class(CurrentRowClass, NewCell);
					Process_TD_Class(Class, NewCell);

					ObjectStackObject ObjStack = new ObjectStackObject();
					ObjStack.StackObj = NewCell;
					// The cell's class style is popped together with the cell when it closes.
					ObjStack.PopStyleToo = StyleAdded;
					m_ObjectStack.Push(ObjStack);
				}

				// A self-closing <td/> is opened and closed in the same call.
				if ((!IsStartTag) | (IsEndTagToo))
				{
					// If a cell is being closed then increment the column count
					details.m_CurrentColNumber++;
					PopStack( tempCell.GetType() );
				}
			}
			catch (Exception e)
			{
				string msg = "Exception in Process_TD(): " + e.StackTrace + "\r\nHTML processed so far:\r\n" + htmlSoFar;
				throw new HTML2PDFException(msg);
			}
		}

		/// <summary>
		/// Start tags record whether their class style was pushed; end tags pop that style only if
		/// it was. An end tag with nothing recorded does nothing.
		/// </summary>
		private void Process_ClassStyle(bool IsStartTag, bool StyleAdded)
		{
			if (IsStartTag)
			{
				m_ClassStyleStack.Push(StyleAdded);
			}
			else if (m_ClassStyleStack.Count > 0 && (bool)m_ClassStyleStack.Pop())
			{
				m_StyleStack.Pop();
			}
		}

		/// <summary>
		/// DIV and P only scope their class style; they add no break or container.
		/// </summary>
		private void Process_DIV_P(string FullTag, string TagType, bool IsStartTag, bool StyleAdded, string Class)
		{
			Process_ClassStyle(IsStartTag, StyleAdded);

		}

		#endregion
		#region "---------- Hor Rules ----------"

		/// <summary>
		/// Draws a rule as a group in the current body section: 0.5 high, full width and black
		/// unless the attributes say otherwise. Failures, such as an HR with no body section on the
		/// stack, are logged and not thrown.
		/// </summary>
		private void Process_HR(string Tag, string sTagType, bool IsStartTag)
		{
			try
			{
				if (IsStartTag)
				{
					ISection Section = GetCurrentSection();
					IGroup NewGrid = (IGroup)Section.AddGroup();
					NewGrid.Height = new DirectHeight(0.5f);
					NewGrid.Width = new RelativeWidth(100);
					NewGrid.Background = new Background(Colors.Black);					// Default hr is black

					Process_HR_Attributes(Tag, sTagType, NewGrid);

				}
			}
			catch (Exception e)
			{
				m_Errors.Add("Exception caught in HTML2PDF.Process_HR(). HTML so far: " + htmlSoFar + "\r\n" + e.StackTrace);
			}
		}

		private void Process_HR_Attributes(string FullTag, string TagType, IGroup SectionToUse)
		{
			Hashtable TagAttributes = HelperFunctions.GetTagAttributes(FullTag, TagType, m_Errors);

			string sBGColor = (string)TagAttributes["COLOR"];
			Siberix.Graphics.Color RetColor;
			if (HelperFunctions.GetColorFromName(sBGColor,true,out RetColor,m_Errors)) 
			{
				SectionToUse.Background = new Background(RetColor);
			}

			// WIDTH is always taken as a percentage of the container, whatever unit is written.
			string sWidth = (string)TagAttributes["WIDTH"];
			if (sWidth != null)
			{
				int iWidth = HelperFunctions.ExtractSizeFromString(sWidth, 0, m_Errors);
				SectionToUse.Width = new RelativeWidth(iWidth);
			}
		}

		#endregion
		#region "---------- Table Rows ----------"

		/// <summary>
		/// Each HTML row becomes an outer grid row holding one cell, and that cell holds a nested
		/// grid with a single dummy row that receives the HTML cells. Column counters and widths
		/// for those cells therefore live in the nested table's TableDetails, which is separate for
		/// every row. The dummy flag stops the nested row from nesting again.
		/// </summary>
		private void Process_TR(string Tag, bool IsStartTag, bool StyleAdded, string Class, bool dummyRow)
		{
			try
			{
				TableDetails details = m_TableStack.Peek() as TableDetails;
				if (IsStartTag)
				{
					//To begin clear column position counter at each new Table row initialization
					details.m_CurrentColNumber = 0;

					ClearTextItemsOffStack();
			
					//avoid parse problem when forgot close a tr
					int intRowIndex = 0;
					int intTdIndex = 0;
					int intTableIndex = 0;

					Object ObjRowStack = SearchStackForObjectPlace("ADDROW", out intRowIndex);
					Object ObjTdStack = SearchStackForObjectPlace("ADDCELL", out intTdIndex);
					Object ObjTableStack = SearchStackForObjectPlace("ADDGRID", out intTableIndex);

					// An AddCell holder nearer the top than the nearest AddRow holder means the
					// previous row was never closed. If an AddGrid holder is nearer still, a cell
					// is open too, so </td> is synthesised before </tr>.
					if (intTdIndex < intRowIndex)
					{
						if (intTableIndex < intTdIndex)
						{
							//close cell
							Process_TD("</td>", "td", false, true, false, Class);
						}

						//close row
						Process_TR("</tr>", false, false, Class, false);
					}

					// The row is added to the AddRow holder found before any synthetic closes,
					// which is the grid holding the unclosed row, so the new row becomes its
					// sibling.
					Siberix.Report.Grid.IRow NewRow = (Siberix.Report.Grid.IRow)ObjRowStack.GetType().InvokeMember("AddRow", BindingFlags.InvokeMethod,
						null, ObjRowStack, null, null);

					ObjectStackObject ObjStack = new ObjectStackObject();
					ObjStack.StackObj = NewRow;
					ObjStack.PopStyleToo = StyleAdded;
					m_ObjectStack.Push(ObjStack);

					m_CurrentRowStyle.Push(Class);
			
					// The wrapper sequence: open an outer cell, a nested table inside it, and the
					// dummy row that the HTML TDs will fill.
					if (!dummyRow)
					{
						Process_TD("<td>", "td", true, false, false, Class);
						Process_TABLE("<table>", "table", true, false, Class);
						Process_TR("<tr>", true, false, Class, true);
					}
				}
				else
				{
					// Undoes the wrapper in reverse: pop the dummy row, close the nested table,
					// advance the outer column, and pop the outer cell, before the outer row is
					// popped below.
					if (!dummyRow)
					{
						//if similate	</table></td></tr>
						PopStack( tempRow.GetType() );

						Process_TABLE("</table>", "table", false, false, Class);

						// After an element was processed the cell should increment it's column
						details.m_CurrentColNumber++;
						PopStack( tempCell.GetType() );
					}

					//if similate	</tr>
					PopStack(tempRow.GetType());

					if (m_CurrentRowStyle.Count > 0)
					{
						m_CurrentRowStyle.Pop();
					}

				}
			}
			catch (Exception e)
			{
				string msg = string.Format("Tag: {0}; IsStartTag: {1}; Style Added: {2}; Class: {3}", 
					Tag, IsStartTag, StyleAdded, Class) + e.StackTrace + "\r\nHTML processed so far:\r\n" + htmlSoFar;
				throw new HTML2PDFException(msg);
			}

		}

		#endregion
		#region "---------- Image Processing ----------"

		/// <summary>
		/// Adds an image to the nearest object with an AddImage method. IMAGETYPE is uppercased and
		/// passed to LoadImage; without SRC nothing happens, and an image that fails to load is
		/// skipped. With no such container the call throws and ProcessTag wraps the error.
		/// </summary>
		private void Process_IMG(string FullTag, string TagType, bool IsStartTag)
		{
			if (IsStartTag)
			{
				int iGridIndex;

				Object oGrid = SearchStackForObjectPlace("AddImage",out iGridIndex);
				Hashtable TagAttributes = HelperFunctions.GetTagAttributes(FullTag, TagType, m_Errors);

				string ImageType = (string)TagAttributes["IMAGETYPE"];
				if (ImageType != null)
				{
					ImageType = ImageType.ToUpper();
				}

				
				string ImageSource = (string)TagAttributes["SRC"];

				if (ImageSource != null)
				{
					Siberix.Graphics.Image TheImage;
					bool ImageFound;

					ImageFound = LoadImage(ImageType, ImageSource, out TheImage);

					if (ImageFound)
					{
						Object[] Params = new object[]{TheImage};

						// Now create the image
						Siberix.Report.IImage NewImage = (Siberix.Report.IImage)oGrid.GetType().InvokeMember("AddImage",BindingFlags.InvokeMethod,
							null, oGrid, Params, null);
						// The image's natural size is used unless WIDTH or HEIGHT overrides it
						// below.
						NewImage.Height = new DirectHeight(TheImage.Height);
						NewImage.Width = new DirectWidth(TheImage.Width);

						string sWidth = (string)TagAttributes["WIDTH"];
						string sHeight = (string)TagAttributes["HEIGHT"];
						int iWidth;
						int iHeight;

						bool bWidthSet = ((sWidth != null) || (sHeight != null));

						// Height over width, used to keep proportions when only one size is given.
						// For a 200x100 image, WIDTH=100 gives a height of 0.5*100 = 50, and
						// HEIGHT=50 alone gives a width of 50/0.5 = 100. If both are given, both
						// are used as written.
						float ImageRatio = (float)(TheImage.Height) / (float)(TheImage.Width);

						if (sWidth != null)
						{
							iWidth = HelperFunctions.ExtractSizeFromString(sWidth, TheImage.Width, m_Errors);
							NewImage.Width = new DirectWidth(iWidth);
							if (bWidthSet)
							{
								NewImage.Height = new DirectHeight(ImageRatio * iWidth);
							}
						}

						if (sHeight != null)
						{
							iHeight = HelperFunctions.ExtractSizeFromString(sHeight, TheImage.Height, m_Errors);
							NewImage.Height = new DirectHeight(iHeight);
							if (sWidth == null)
							{
								NewImage.Width = new DirectWidth(iHeight / ImageRatio);
							}
						}
					}
				

				}
			}
		}

		/// <summary>
		/// Pops everything except the bottom entry (the body section in ProcessBody) so content
		/// after a page break goes straight into the section. Styles are not popped here.
		/// </summary>
		private void ClearStackForPageEnd()
		{
			// Clear off cells into section
			while (m_ObjectStack.Count > 1)
			{
				m_ObjectStack.Pop();
			}
		}
		#endregion

		#region "---------- Processing Directives Code ----------"

		/// <summary>
		/// Handles one ##...## directive. Matching and value extraction use the trimmed, uppercased
		/// text, so stored values such as the page-number template end up uppercase. The else-if
		/// order matters because StartsWith matches prefixes: WATERMARK-TEXT-SIZE and
		/// WATERMARK-TEXT-COLOR are tested before WATERMARK-TEXT.
		/// </summary>
		private void HandleProcessingDirective(string Directive)
		{
			string UpperDirective = Directive.Trim().ToUpper();

			if (UpperDirective.StartsWith("PAGE-BREAK"))
			{
				// HTML-PDF specific functionality

				ClearStackForPageEnd();
				// Looked up after the stack was cleared to its bottom entry; in a header or footer
				// no body section is found.
				ISection TheSection = GetCurrentSection();			// Allow for multiple markups throughout if possible
				TheSection.AddPageBreak();
			}
			else if (UpperDirective.StartsWith("PAGE-NUMBERING-TEMPLATE"))
			{
				// Any {2} placeholder in the new template is rewritten to {1}.
				string NumberingTemplate = HelperFunctions.ExtractDirectiveValue(UpperDirective);
				if (CombinationReport)
					pageNumberTemplate = NumberingTemplate.Replace("{2}", "{1}");
				else
					pageNumberTemplate = NumberingTemplate.Replace("{2}", "{1}");
			}
			else if (UpperDirective.StartsWith("PAGE-NUMBER-ALIGN"))
			{
				pageNumberAlignment = HelperFunctions.ExtractDirectiveValue(UpperDirective);
			}
			else if (UpperDirective.StartsWith("PAGE-NUMBER-CLASS"))
			{
				pageNumberClass = HelperFunctions.ExtractDirectiveValue(UpperDirective);
			}
			else if (UpperDirective.StartsWith("PAGE-BORDER-LEFT"))
			{
				ISection TheSection = GetCurrentSection();
				string sTemp = HelperFunctions.ExtractDirectiveValue(UpperDirective);
				int Size = HelperFunctions.ExtractSizeFromString(sTemp,10, m_Errors);

				// The PAGE-BORDER directives set section paddings, with 10 as the helper fallback
				// when the value cannot be read.
				TheSection.Paddings.Left = Size;

			}
			else if (UpperDirective.StartsWith("PAGE-BORDER-RIGHT"))
			{
				ISection TheSection = GetCurrentSection();
				string sTemp = HelperFunctions.ExtractDirectiveValue(UpperDirective);
				int Size = HelperFunctions.ExtractSizeFromString(sTemp,10, m_Errors);

				TheSection.Paddings.Right = Size;
			}
			else if (UpperDirective.StartsWith("PAGE-BORDER-TOP"))
			{
				ISection TheSection = GetCurrentSection();
				string sTemp = HelperFunctions.ExtractDirectiveValue(UpperDirective);
				int Size = HelperFunctions.ExtractSizeFromString(sTemp,10, m_Errors);

				TheSection.Paddings.Top = Size;

			}
			else if (UpperDirective.StartsWith("PAGE-BORDER-BOTTOM"))
			{
				ISection TheSection = GetCurrentSection();
				string sTemp = HelperFunctions.ExtractDirectiveValue(UpperDirective);
				int Size = HelperFunctions.ExtractSizeFromString(sTemp,10, m_Errors);

				TheSection.Paddings.Bottom = Size;
			}
			else if (UpperDirective.StartsWith("HEADER-HEIGHT"))
			{
				// Affects only the innermost header on the stack, so it must appear inside the
				// header HTML it sizes; elsewhere it is ignored. The fallback height is 25.
				IHeader TheHeader = (IHeader) GetFirstInstanceOfType(tempHeader.GetType());
				if (TheHeader != null)
				{
					string sTemp = HelperFunctions.ExtractDirectiveValue(UpperDirective);
					int Size = HelperFunctions.ExtractSizeFromString(sTemp,25, m_Errors);

					TheHeader.Height = new DirectHeight(Size);

				}
			}
			else if (UpperDirective.StartsWith("FOOTER-HEIGHT"))
			{
				IFooter TheFooter = (IFooter) GetFirstInstanceOfType(tempFooter.GetType());
				if (TheFooter != null)
				{
					string sTemp = HelperFunctions.ExtractDirectiveValue(UpperDirective);
					int Size = HelperFunctions.ExtractSizeFromString(sTemp,25, m_Errors);

					TheFooter.Height = new DirectHeight(Size);

				}
			}
			else if (UpperDirective.StartsWith("WATERMARK-TEXT-SIZE"))
			{
				string sTemp = HelperFunctions.ExtractDirectiveValue(UpperDirective);
				if (sTemp != string.Empty)
					WatermarkTextSize = sTemp;
			}
			else if (UpperDirective.StartsWith("WATERMARK-TEXT-COLOR"))
			{
				string sTemp = HelperFunctions.ExtractDirectiveValue(UpperDirective);
				if (sTemp != string.Empty)
					WatermarkTextColor = sTemp;
			}
			else if (UpperDirective.StartsWith("WATERMARK-TEXT"))
			{
				ISection TheSection = GetCurrentSection();
				
				string sTemp = HelperFunctions.ExtractDirectiveValue(UpperDirective);

				// The watermark goes on the body section and repeats; an empty value or no body
				// section on the stack adds nothing.
				if ((TheSection != null) && (sTemp != string.Empty))
				{
					IWatermark TheMark = TheSection.AddWatermark();
					TheMark.Repeat = true;

					// Handle color
					Siberix.Graphics.Color RetColor;
					bool ValidColor = HelperFunctions.GetColorFromName(WatermarkTextColor,false,out RetColor,m_Errors);
					if (!ValidColor)
					{
						RetColor = Siberix.Graphics.Colors.LightGray;
					}

					IText WatermarkText = TheMark.AddText(0, 0, (float)-55);
					// The size string is converted here, so a bad WATERMARK-TEXT-SIZE value throws
					// inside DoConvert.
					WatermarkText.Style = new Siberix.Report.Text.Style(new Siberix.Graphics.Fonts.Arial(System.Convert.ToInt32(WatermarkTextSize)), new Siberix.Graphics.SolidColorBrush(RetColor));
					// The text is extracted again from the untrimmed-case directive, so the
					// watermark keeps the author's capitalisation, unlike other directive values.
					WatermarkText.AddContent(HelperFunctions.ExtractDirectiveValue(Directive.Trim()));

				}
			}
		}

		/// <summary>
		/// Adds a page number to every footer, including first-page-only ones, using the template,
		/// alignment and class set by directives. It needs the style stack filled by an earlier
		/// Process step. ConvertHTML does not call it, so it has to run between footer processing
		/// and publishing.
		/// </summary>
		public void AddPageNumbering()
		{
			if (sectionFooters.Count == 0)
			{
				// With no footer HTML, a repeating footer is created and pushed so that the
				// FOOTER-HEIGHT directive below finds it and sets its height.
				IFooter Footer = m_Section.AddFooter();
				Footer.Repeat = true;
				sectionFooters.Add(Footer);

				ObjectStackObject ObjStack = new ObjectStackObject();
				ObjStack.StackObj = Footer;
				m_ObjectStack.Push(ObjStack);
				
				
				DoConvert("<!-- ##FOOTER-HEIGHT=44## -->",false);
			}

			foreach(IFooter Footer in sectionFooters)
			{
				// Each page number is placed at x 550 and y TopBorderNumPaging, then gets the four
				// page border values as spacings.
				IPageNumber PageNumber = Footer.AddPageNumber(550, TopBorderNumPaging);
				if (pageNumberAlignment.ToUpper() == "CENTER" || pageNumberAlignment.ToUpper() == "CENTRE")
				{
					PageNumber.Alignment = NumberAlignment.Center;
				}
				else if ( pageNumberAlignment.ToUpper() == "LEFT")
				{
					PageNumber.Alignment = NumberAlignment.Left;
				}
				else
				{
					PageNumber.Alignment = NumberAlignment.Right;
				}
				PageNumber.Template = pageNumberTemplate;
				PageNumber.Style = SetFontOptionsFromStyle(pageNumberClass,false);
				PageNumber.Spacings.Bottom = BottomBorder;
				PageNumber.Spacings.Right = RightBorder;
				PageNumber.Spacings.Top = TopBorder;
				PageNumber.Spacings.Left = LeftBorder;
			}
			
		}

		/// <summary>
		/// Takes the text between the first "##" and the next "##" in a comment tag and handles it
		/// as a directive. For example, "&lt;!-- ##PAGE-BREAK## --&gt;" yields "PAGE-BREAK".
		/// Comments without a closing pair are ignored.
		/// </summary>
		private void ProcessCommentsSection(string FullTag)
		{
			int StartTagPos = FullTag.IndexOf("##");
			if (StartTagPos != -1)
			{
				if (StartTagPos < FullTag.Length - 2)
				{
					int EndTagPos = FullTag.IndexOf("##",StartTagPos+2);

					if (EndTagPos != -1)
					{
						string Directive = FullTag.Substring(StartTagPos+2, EndTagPos - StartTagPos -2);
						HandleProcessingDirective(Directive);
					}
				}
			}
		}

		#endregion

		#region "---------- Tag specific code ----------"

		/// <summary>
		/// Parses one tag and pushes its class style, then sends it to its handler. Each handler
		/// must undo that push on the end tag: A, TABLE, TR and TD through PopStyleToo; H1-H3, B,
		/// I, DIV and P through m_ClassStyleStack; FONT through its own rule; IMG by popping at
		/// once. A null TagType from GetTagType makes the Trim below throw, which is rethrown as an
		/// HTML2PDFException.
		/// </summary>
		private void ProcessTag(string FullTag)
		{
			string TagType;
			bool IsStartTag;
			bool IsEndTagToo=false;

			GetTagType(FullTag, out TagType, out IsStartTag,out IsEndTagToo);
			try
			{
				bool IsStyleApplied = false;
				string Class = null;
				if (IsStartTag)
				{
					Class = (string)HelperFunctions.GetTagAttributes(FullTag, TagType, m_Errors)["CLASS"];
					if (Class != null)
					{
						// Class styles are read only on start tags; end tags rely on the
						// bookkeeping above to pop them.
						IsStyleApplied = (SetFontOptionsFromStyle(Class,true) != null);		//true ll mean a style was added to the top of the stack (needs to be popped off at the end element)
					}
				}

				switch(TagType.Trim().ToUpper())
				{
					case "H1":
					case "H2":
					case "H3":
						Process_Hx(FullTag, TagType, IsStartTag);
						Process_ClassStyle(IsStartTag, IsStyleApplied);
						break;
					case "A":
						Process_A(FullTag, TagType, IsStartTag, IsStyleApplied, Class);
						break;
					case "TABLE":
						Process_TABLE(FullTag, TagType, IsStartTag, IsStyleApplied, Class);
						break;
					case "TR":
						Process_TR(FullTag, IsStartTag, IsStyleApplied, Class, false);
						break;
					case "TD":
						Process_TD(FullTag, TagType, IsStartTag, IsEndTagToo, IsStyleApplied, Class);
						break;
					case "IMG":
						Process_IMG(FullTag, TagType, IsStartTag);
						if (IsStyleApplied)
						{
							m_StyleStack.Pop();
						}
						break;
					case "B":
					case "I":
						Process_ClassStyle(IsStartTag, IsStyleApplied);
						
						break;
					case "FONT":
						Process_Font(FullTag, TagType, IsStartTag, IsStyleApplied);
						break;
					case "BR":
						Process_BR();
						break;
					case "DIV":
					case "P":
						Process_DIV_P(FullTag, TagType, IsStartTag, IsStyleApplied, Class);
						break;
					case "HR":
						Process_HR(FullTag, TagType, IsStartTag);
						break;

				}
			}
			catch (Exception e)
			{
				string msg = "Exception in Process_Tag(): " + e.StackTrace + "\r\nHTML processed so far:\r\n" + htmlSoFar;
				throw new HTML2PDFException(msg);
			}
		}

		#endregion

		#region "---------- Style and Font Methods ----------"
		/// <summary>
		/// Verdana 10 in black, used as the bottom of the style stack and for new page numbers.
		/// </summary>
		private Siberix.Report.Text.Style GetDefaultStyle()
		{
			return new Siberix.Report.Text.Style(GetDefaultFont(), GetDefaultBrush());
		}

		private Siberix.Graphics.Font GetDefaultFont()
		{
			return new Siberix.Graphics.Fonts.Verdana(10);
		}
		private Siberix.Graphics.Color GetDefaultFontColor()
		{
			return (Siberix.Graphics.Colors.Black );
		}
		/// <summary>
		/// Falls back to the default font when the current style has none; it still needs a
		/// non-empty style stack.
		/// </summary>
		private Siberix.Graphics.Font GetCurrentFont()
		{
			Siberix.Graphics.Font ReturnFont = this.CurrentStyle.Font;
			if (ReturnFont == null)
				return (GetDefaultFont());
			else
				return ReturnFont;
		}

		private Siberix.Graphics.Brush GetDefaultBrush()
		{
			return (Siberix.Graphics.Brushes.Black);
		}
	
		#endregion

		#region "---------- Entry points for doing conversions ----------"
		/// <summary>
		/// Column state for one open grid. m_CurrentTableCellWidths holds, per column index, the
		/// smallest numeric width seen (0 while unseen), and m_CurrentColNumber is the column of
		/// the next cell, reset by each TR.
		/// </summary>
		private class TableDetails
		{
			public ArrayList m_CurrentTableCellWidths = new ArrayList();
			public int m_CurrentRowNumber = 0;
			public int m_CurrentColNumber = 0;
		}

		/// <summary>
		/// Resets the stacks, then builds headers. If both &lt;FirstPageHeader&gt; markers are
		/// present (case-sensitive), their inside becomes a non-repeating header and the remaining
		/// HTML becomes a repeating one. For example,
		/// "&lt;FirstPageHeader&gt;A&lt;/FirstPageHeader&gt;B" gives first-page header "A" and
		/// repeating header "B".
		/// </summary>
		internal void ProcessHeader()
		{
			m_ObjectStack.Clear();
			m_StyleStack.Clear();
			m_StyleStack.Push(GetDefaultStyle());

			string parsedHeaderHTML = null;
			if (m_HeaderHTML.Contains("<FirstPageHeader>") && m_HeaderHTML.Contains("</FirstPageHeader>"))
			{
				int startIdx = m_HeaderHTML.IndexOf("<FirstPageHeader>") + "<FirstPageHeader>".Length;
				string firstPageHeaderHTML = m_HeaderHTML.Substring(startIdx, 
					m_HeaderHTML.IndexOf("</FirstPageHeader>") - startIdx);
				AddHeaderForHtml(firstPageHeaderHTML, false);
				parsedHeaderHTML = m_HeaderHTML.Substring(0, m_HeaderHTML.IndexOf("<FirstPageHeader>")) 
								+ m_HeaderHTML.Substring(m_HeaderHTML.IndexOf("</FirstPageHeader>") + "</FirstPageHeader>".Length);
			}
			else
			{
				parsedHeaderHTML = m_HeaderHTML;
			}
			if (!string.IsNullOrEmpty(parsedHeaderHTML))
			{
				AddHeaderForHtml(parsedHeaderHTML, true);
			}
		}
		/// <summary>
		/// Each header is created on the body section and pushed as the container for its HTML,
		/// which is parsed without collapsing whitespace.
		/// </summary>
		private void AddHeaderForHtml(string HeaderHTML, bool repeat)
		{
			IHeader Header = m_Section.AddHeader();
			Header.Repeat = repeat;
			sectionHeaders.Add(Header);
			ObjectStackObject ObjStack = new ObjectStackObject();
			ObjStack.StackObj = Header;
			m_ObjectStack.Push(ObjStack);

			try
			{
				DoConvert(HeaderHTML, false);
			}
			catch (Exception e)
			{
				string msg = "Exception in ProcessHeader(): " + e.StackTrace + "\r\nHTML processed so far:\r\n" + htmlSoFar;
				throw new HTML2PDFException(msg);
			}
		}
		/// <summary>
		/// Same split as ProcessHeader using &lt;FirstPageFooter&gt; markers; an empty remainder
		/// adds no repeating footer.
		/// </summary>
		internal void ProcessFooter()
		{
			m_ObjectStack.Clear();
			m_StyleStack.Clear();
			m_StyleStack.Push(GetDefaultStyle());

			string parsedFooterHTML = null;
			if (m_FooterHTML.Contains("<FirstPageFooter>") && m_FooterHTML.Contains("</FirstPageFooter>"))
			{
				int startIdx = m_FooterHTML.IndexOf("<FirstPageFooter>") + "<FirstPageFooter>".Length;
				string firstPageFooterHTML = m_FooterHTML.Substring(startIdx, 
					m_FooterHTML.IndexOf("</FirstPageFooter>") - startIdx);
				AddFooterForHTML(firstPageFooterHTML, false);
				parsedFooterHTML = m_FooterHTML.Substring(0, m_FooterHTML.IndexOf("<FirstPageFooter>")) 
								+ m_FooterHTML.Substring(m_FooterHTML.IndexOf("</FirstPageFooter>") + "</FirstPageFooter>".Length);
			}
			else
			{
				parsedFooterHTML = m_FooterHTML;
			}
			if (!string.IsNullOrEmpty(parsedFooterHTML))
			{
				AddFooterForHTML(parsedFooterHTML, true);
			}
		}
		/// <summary>
		/// Records the footer in sectionFooters so AddPageNumbering can find it later.
		/// </summary>
		private void AddFooterForHTML(string FooterHTML, bool repeat)
		{
			IFooter Footer = m_Section.AddFooter();
			Footer.Repeat = repeat;
			sectionFooters.Add(Footer);

			ObjectStackObject ObjStack = new ObjectStackObject();
			ObjStack.StackObj = Footer;
			m_ObjectStack.Push(ObjStack);

			try
			{
				DoConvert(FooterHTML, false);
			}
			catch (Exception e)
			{
				string msg = "Exception in ProcessFooter(): " + e.StackTrace + "\r\nHTML processed so far:\r\n" + htmlSoFar;
				throw new HTML2PDFException(msg);
			}

		}

		/// <summary>
		/// Set by the constructor, and also dumped by AddErrorSection when errors exist.
		/// </summary>
		private string m_BodyHTML = null;
		private string m_HeaderHTML = null;
		private string m_FooterHTML = null;
		/// <summary>
		/// The body section sits at the bottom of the object stack, so anything not inside a table
		/// or other container goes straight into it. An empty body adds nothing.
		/// </summary>
		internal void ProcessBody()
		{
			m_ObjectStack.Clear();
			m_StyleStack.Clear();
			m_StyleStack.Push(GetDefaultStyle());
			ObjectStackObject ObjStack = new ObjectStackObject();
			ObjStack.StackObj = m_Section;
			m_ObjectStack.Push(ObjStack);
			if (m_BodyHTML!=null && m_BodyHTML != "")
			{
				try
				{
					DoConvert(m_BodyHTML,true);
				}
				catch (Exception e)
				{
					string msg = "Exception in ProcessBody(): " + e.StackTrace + "\r\nHTML processed so far:\r\n" + htmlSoFar;
					throw new HTML2PDFException(msg);
				}
			}
		}

		/// <summary>
		/// Runs the whole conversion in the required order: the document and temp types first,
		/// header and footer before the body, and the error section last. It then publishes the PDF
		/// into a new MemoryStream that the caller owns.
		/// </summary>
		public MemoryStream ConvertHTML()
		{
			InitialiseDocument();

			ProcessHeader();
			ProcessFooter();
			ProcessBody();

			AddErrorSection();

			MemoryStream sr = new MemoryStream();
			m_Report.Publish(sr, FileFormat.PDF);
			return sr;
		}
		/// <summary>
		/// Alternates between text runs and tags until the end. Tags starting "&lt;!" are treated
		/// as comments holding possible directives, and all others go to ProcessTag. A tag ends at
		/// the first '&gt;', so a directive comment must not contain '&gt;' before its closing ##.
		/// Every iteration moves forward, because ReadTextUntilTag stops at a '&lt;' only when a
		/// '&gt;' follows it.
		/// </summary>
		private void DoConvert( string HTML, bool collapseWhitespace)
		{
			int SeekPos = 0;
			string LastHtml = "";
			while (!ParseFinished(HTML, SeekPos) )
			{
				try 
				{
					string ReadText = ReadTextUntilTag(HTML, ref SeekPos);
					if (ReadText != null)
					{
						// The last non-blank run is kept only for the error message below.
						if (ReadText.Trim() != "")
							LastHtml = ReadText;
					}
					if (ReadText != null)
					{
						// Runs containing &nbsp; are left out of htmlSoFar but are still
						// processed.
						if (!(ReadText.ToLower().Contains("&nbsp;")) && ReadText.Trim() != string.Empty)
						{
							htmlSoFar += ReadText + "\r\n";
						}
						ProcessText(ReadText, collapseWhitespace);
					}


					string TagText = ReadNextTag(HTML, ref SeekPos);
					if ((TagText != null) && (!TagText.Trim().StartsWith("<!"))) 
					{
						ProcessTag(TagText);

					}
					else if(TagText != null)
					{
						//If the tag is a processing directive
						ProcessCommentsSection(TagText);
					}
				}
				catch (Exception e)
				{
					// Any failure stops the conversion, and the message carries the last text, the
					// position and the full HTML being parsed.
					string msg = string.Format("Error in DoConvert(). Last Text: {0}; Position: {1}; String HTML: <pre>{2}</pre>",
						LastHtml, SeekPos, HTML) + 
						"\r\nMessage:" + e.Message + "\r\nTrace:" + e.StackTrace + "\r\nHTML processed so far:\r\n" + htmlSoFar;
					throw new HTML2PDFException(msg);
				}
			}

		}
	
		#endregion

		#endregion

	}


}
