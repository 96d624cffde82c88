using System;
using System.Collections;
using Siberix;
using Siberix.Graphics;
using Siberix.Report;

namespace Garvidor.Common.Reporting.HTML2PDF {
	
	/// <summary>
    /// Provides a set of functions that may be used to convert values and commonly used
    /// forms to Siberix classes.
	/// </summary>
	public class HelperFunctions
	{


        /// <summary>
        /// Converts from a PaperSize to a Siberix.Report.PageSize.
        /// </summary>
        /// <param name="Test"> This is the paper size to convert.</param>
        /// <param name="ErrorLog">
        /// This is the list to dump any information about the conversion.
        /// </param>
        /// <returns>
        /// If an exception was caught, this function will return Siberix PageSize = A4.
        /// </returns>
        public static Siberix.Report.PageSize MapPageSize(PaperSize Test,ArrayList ErrorLog)
        {
            try
            {
                switch(Test)
                {
                    case PaperSize.A3:
                        return Siberix.Report.PageSize.A3;
                    case PaperSize.Letter:
                        return Siberix.Report.PageSize.Letter;
                    case PaperSize.A4:
                    default:
                        return Siberix.Report.PageSize.A4;
                }        
            }
            catch(Exception ex)
            {
                if (ErrorLog!=null)
                    ErrorLog.Add(string.Format(
                        "Exception caught in MapPageSize.  PaperSize: {0}. Exception: {1}" + Test.ToString(),
						ex.ToString()));
                return Siberix.Report.PageSize.A4;
            }
        }

        /// <summary>
        /// Converts from a PaperOrientation to a Siberix.Report.Orientation.
        /// </summary>
        /// <param name="Test"> This is the paper size to convert.</param>
        /// <param name="ErrorLog">
        /// This is the list to dump any information about the conversion.
        /// </param>
        /// <returns>
        /// If an exception was caught, this function will return Portrait.
        /// </returns>
        public static Siberix.Report.Orientation MapOrientation(PaperOrientation Test,ArrayList ErrorLog)
        {
            try
            {
                switch(Test)
                {
                    case PaperOrientation.Landscape:
                        return Siberix.Report.Orientation.Landscape;
                    case PaperOrientation.Portrait:
                    default:
                        return Siberix.Report.Orientation.Portrait;
                };
            }
            catch(Exception ex)
            {
                if (ErrorLog!=null)
                    ErrorLog.Add(string.Format(
                        "Exception caught in MapOrientation.  PaperOrientation: {0}.  Exception: {1}" + Test.ToString(),
						ex.ToString()));
                return Siberix.Report.Orientation.Portrait;
            }
        }

        /// <summary>
        /// Given a string, attempts to extract a number out of that string.
        /// </summary>
        /// <param name="Input"> The string from which to extract a number.</param>
        /// <param name="DefaultSize">If there is a problem, return this number.</param>
        /// <param name="ErrorLog">If there is a problem, log information in this array.</param>
        /// <returns>The converted string.</returns>
        public static float ExtractHeightFromString(
            string Input,
            float DefaultSize,
            ArrayList ErrorLog)
        {
            float RetVal=-999.0f;
			string ReturnedString = "";
            try
            {
                string tmp=Input.Trim();

                for(int i=0;i<tmp.Length;i++)
                {
                    char C=tmp[i];
                    if (char.IsNumber(C) || C=='.')
                        ReturnedString+=C.ToString();
                    else
                        break;
                }
                if(ReturnedString!="")
                    RetVal=float.Parse(ReturnedString,System.Globalization.CultureInfo.InvariantCulture);
                if (RetVal==-999.0f)
                    RetVal=DefaultSize;
            }
            catch(Exception ex)
            {
                if (ErrorLog!=null)
                    ErrorLog.Add(string.Format(
                        "Exception caught in ExtractHeightFromString.  String: {0}. Exception: {1}",
						Input,
						ex.ToString()));
                RetVal=DefaultSize;
            }
            return RetVal;
        }


		/// <summary>
		/// Given a string, attempts to extract a number out of that string.
		/// </summary>
		/// <param name="Input"> The string from which to extract a number.</param>
		/// <param name="DefaultSize">If there is a problem, return this number.</param>
		/// <param name="ErrorLog">If there is a problem, log information in this array.</param>
		/// <returns>The converted string.</returns>
		public static int ExtractSizeFromString(
			string Input,
			int DefaultSize,
			ArrayList ErrorLog)
		{
			int RetVal=-999;
			string ReturnedString="";
			try
			{
				if ((Input!=null) && (Input!=""))
				{
					string tmp=Input.Trim();

					for(int i=0;i<tmp.Length;i++)
					{
						char C=tmp[i];
						if (char.IsNumber(C))
							ReturnedString+=C.ToString();
						else
							break;
					}
				}
				if (ReturnedString!="")
					RetVal=System.Convert.ToInt32(ReturnedString);
				if (RetVal==-999)
					RetVal=DefaultSize;
			}
			catch(Exception ex)
			{
				if (ErrorLog!=null)
					ErrorLog.Add(string.Format(
						"Exception caught in ExtractSizeFromString.  String: {0}. Exception: {1}",
						Input,ex.ToString()));
				RetVal=DefaultSize;
			}
			return RetVal;
		}

		/// <summary>
		/// Given a color name of the form "Red", or a hex signature, parses it and returns
		/// it back in the StyleColor.
		/// </summary>
		/// <param name="ColorName">A color name or hex signature.</param>
		/// <param name="IsBackground">This function will add various attributes to make a 
		/// background default the alpha channel correctly.</param>
        /// <param name="StyleColor"> The requested color name is returned in this property.</param>
        /// <param name="ErrorList">
        /// If there is an exception, it will be dumped into this ArrayList.
        /// </param>
        /// <returns>
        ///          True - If it finds the color.
        ///          False - If it does not finds the color.
        /// </returns>
        public static bool GetColorFromName(string ColorName,
                                            bool IsBackground,
                                            out Siberix.Graphics.Color StyleColor,
                                            ArrayList ErrorList)
        {
            bool bFound=false;
            StyleColor=Siberix.Graphics.Colors.Black;
            try
            {
				if(ColorName==null)
				{
					ColorName="#000000";
				}
                //first, if it was not specified then we can convert it.
                // if it is not a hex value... then try to extract it from
                // the System.Drawing.Colors...
                if (!ColorName.StartsWith("#"))
                {
                    System.Drawing.Color DrawingColor=
                        System.Drawing.Color.FromName(ColorName);
                    ColorName="#" + DrawingColor.ToArgb().ToString("X");
                }
                // if it was designated for backgrounds... then make the leading
                // value nice...
                if (IsBackground)
                {
                    // if the length is less than 8... then just insert the 9f after the leading 
                    // hashtag
                    if (ColorName.Length < 8)
                    {
                        ColorName=ColorName.Insert(1,"9F");
                    }
                    else
                    {
                        string Tmp=ColorName.Substring(3,6);
                        ColorName="#9F" + Tmp;
                    }
                }
                else
                {
                    if (ColorName.Length < 8)
                    {
                        ColorName=ColorName.Insert(1,"FF");
                    }
                }
                // finally, parse the color and off we go...
                StyleColor=Siberix.Graphics.Color.Parse(ColorName);
                bFound=true;
            }
            catch (Exception ex)
            {
                if (ErrorList!=null)
                    ErrorList.Add(string.Format(
						"Exception caught in GetColorFromName.  Exception: {0}", 
						ex.ToString()));
            }
            return bFound;
        }

        /// <summary>
        /// Given a string, such as "Left" or "Right" or "Center", convert it to the proper
        /// value from the Siberix TextAlignment enumeration.
        /// </summary>
        /// <param name="Alignment">The string that says how to align text.</param>
        /// <returns>A Siberix value indicating the text alignment.</returns>
        public static Siberix.Report.TextAlignment GetAlignmentFromString(
            string Alignment)
        {
            Siberix.Report.TextAlignment Result=
                Siberix.Report.TextAlignment.Left;
            if (Alignment!=null)
                Result=(Siberix.Report.TextAlignment)
                    Enum.Parse(typeof(Siberix.Report.TextAlignment),Alignment,true);
            return Result;
        }


		/// <summary>
		/// Given a string, such as "Left" or "Right" or "Center", convert it to the proper
		/// value from the Siberix Horizontal Alignment enumeration.
		/// </summary>
		/// <param name="Alignment">The string that says how to align text.</param>
		/// <returns>A Siberix value indicating the horizontal alignment.</returns>
		public static Siberix.Report.HorizontalAlignment GetHorizontalAlignmentFromString(
			string Alignment)
		{
			Siberix.Report.HorizontalAlignment Result=
				Siberix.Report.HorizontalAlignment.Left;
			if (Alignment!=null)
				Result=(Siberix.Report.HorizontalAlignment)
					Enum.Parse(typeof(Siberix.Report.HorizontalAlignment),Alignment,true);
			return Result;
		}

		/// <summary>
		/// Given a string, such as "Top" or "Bottom" or "Middle", convert it to the proper
		/// value from the Siberix Vertical Alignment enumeration.
		/// </summary>
		/// <param name="Alignment">The string that says how to align text.</param>
		/// <returns>A Siberix value indicating the vertical alignment.</returns>
		public static Siberix.Report.VerticalAlignment GetVerticalAlignmentFromString(
			string Alignment)
		{
			Siberix.Report.VerticalAlignment Result=
				Siberix.Report.VerticalAlignment.Top;
			if (Alignment!=null)
				Result=(Siberix.Report.VerticalAlignment)
					Enum.Parse(typeof(Siberix.Report.VerticalAlignment),Alignment,true);
			return Result;
		}
		/// <summary>
		/// Parses a tag into a set of attribute/value combos such as "TD Align=Right Width=30%"
		/// into a Hashtable where Key="Align" value="Right".  Note that the tag name, TD, will
		/// not be inserted into this Hashtable.
		/// </summary>
		/// <param name="FullTag">The entire tag contents to parse.  TD Align=Right Width=30%</param>
		/// <param name="Tag">The tag in question.  It's not possible to tell if the provided
		/// tag text is actually the tag so we require it.</param>
        /// <param name="ErrorLog">
        /// If an exception is encountered, information about it will be placed into this 
        /// ArrayList.
        /// </param>
        /// <returns>
        /// A hashtable containing all of the attribute/value combinations within the FullTag.
        /// </returns>
        public static Hashtable GetTagAttributes(string FullTag,string Tag,ArrayList ErrorLog)
        {
            Hashtable Attributes=new Hashtable();
            try
            {
                //Make sure the xml tag is complete.
                string FixedFullTag=FullTag;
                if (!FixedFullTag.Trim().EndsWith("/>"))
                    FixedFullTag+=string.Format("</{0}>",Tag);
                //Set up an Xml document and load it with the text to be parsed.
                System.Xml.XmlDocument FullTagDoc=new System.Xml.XmlDocument();
                FullTagDoc.XmlResolver=null;
                FullTagDoc.LoadXml(FixedFullTag);
                // of all the root nodes, we expect only 1.
                if (FullTagDoc.ChildNodes.Count==1)
                {
                    // make sure the first root node has an attribute node.
                    if(FullTagDoc.ChildNodes[0].Attributes!=null)
                    {
                        // get the attributes of the root node..
                        System.Xml.XmlAttributeCollection nodeAttribute=
                            FullTagDoc.ChildNodes[0].Attributes;

                        //Want to check every attribute that is listed.
                        foreach(System.Xml.XmlAttribute attribute in nodeAttribute)
                        {
                            //get the name of the node, switching it to all caps because
                            //we will most likely be doing some comparing.  Then, stick
                            //the name/value combo into a hashtable.
                            Attributes.Add(attribute.Name.ToUpper(),attribute.Value);
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                if (ErrorLog!=null)
                    ErrorLog.Add(string.Format(
                        "Exception caught in GetTagAttributes.  Full Tag: {0}. Exception: {1}",
                        FullTag,ex.ToString()));
            }
            return Attributes;
        }

        /// <summary>
        /// Intended for use with those that are implementing sub-classes.  Given a
        /// string such as "ReturnOutput=True" will return the value for an output
        /// directive.
        /// </summary>
        /// <param name="FullDirective">The entire directive.</param>
        /// <returns>The value of the directive - "True" in the example above.</returns>
        public static string ExtractDirectiveValue(string FullDirective)
        {
            string Result=null;
            if (FullDirective!=null)
            {
                string Tmp=FullDirective.Trim();
                int EqualsIndex=Tmp.IndexOf("=");
                if (EqualsIndex > -1)
                {
                    Result=Tmp.Substring(EqualsIndex + 1);
                }
            }
            return Result;
        }

        /// <summary>
        /// Given a string, attempts to convert it into a Base64 encoded
        /// set of bytes.
        /// </summary>
        /// <param name="Input">The string to convert.</param>
        /// <param name="RawData">The bytes produced from converting it.</param>
        /// <returns>True if it was converted.</returns>
        public static bool IsStringBase64Encoded(string Input,out byte[] RawData)
        {
            bool Result=false;
            try
            {
                RawData=Convert.FromBase64String(Input);
                Result=true;
            }
            catch
            {
                Result=false;
                RawData=new byte[0];
            }
            return Result;
        }
        }

}
