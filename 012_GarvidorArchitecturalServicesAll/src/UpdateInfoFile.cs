/*
 * Saves an UpdateInfoDataObject as a small XML file with an UpdateInfo root element and reads it
 * back. WriteInfo writes selected fields as child elements. ReadInfo loads the whole file into
 * memory, then looks up each element by name through SafeGetXMLValue, which returns trimmed text
 * or null when the element is missing. The component name written as Component comes back as
 * ServerPath, and fields that WriteInfo does not write stay at their defaults after reading.
 */
using System;
using System.IO;
using System.Xml;
using Garvidor.Architectural.Services.AllaTia.Client.AllaTiaWS;

namespace Garvidor.Architectural.Services.AllaTia.Client
{
	/// <summary>
	/// Summary description for UpdateInfoFile.
	/// </summary>
	public class UpdateInfoFile
	{
		// Node Names
		const string ELEMENT_OBID = "OBID";
		const string ELEMENT_FILENAME = "Filename";
		const string ELEMENT_RELATIVEPATH = "RelativePath";
		const string ELEMENT_UPDATEMETHOD = "UpdateMethod";
		const string ELEMENT_CONTENTTYPE = "ContentType";
		const string ELEMENT_COMPONENT = "Component";
		const string ELEMENT_DETAILS = "Details";
		const string ELEMENT_FILESIZE = "FileSize";
		const string ELEMENT_AVAILABLEDATE = "AvailableDate";
		const string ELEMENT_MINVERSION = "MinVersion";
		const string ELEMENT_MAXVERSION = "MaxVersion";

		static public void WriteInfo(string Filename, string ComponentName, UpdateInfoDataObject Info)
		{
			// Any existing file is overwritten, and no XML declaration is written because
			// WriteStartDocument is never called.
			XmlWriter writer = new XmlTextWriter(Filename, System.Text.Encoding.UTF8);
            
			writer.WriteStartElement("UpdateInfo");

				writer.WriteElementString(ELEMENT_OBID, Info.OBID.ToString());
				writer.WriteElementString(ELEMENT_COMPONENT, ComponentName);
			
				writer.WriteElementString(ELEMENT_FILENAME, Info.Filename);
				writer.WriteElementString(ELEMENT_RELATIVEPATH, Info.RelativePath);

				writer.WriteElementString(ELEMENT_UPDATEMETHOD, Info.UpdateMethod.ToString());
				writer.WriteElementString(ELEMENT_CONTENTTYPE, Info.ContentType);
				
				writer.WriteElementString(ELEMENT_DETAILS, Info.Details);

				writer.WriteElementString(ELEMENT_MINVERSION, Info.MinVersion);
				writer.WriteElementString(ELEMENT_MAXVERSION, Info.MaxVersion);

				writer.WriteElementString(ELEMENT_FILESIZE, Info.FileSize.ToString());

				// The date is stored as a tick count, so ReadInfo rebuilds it with new
				// DateTime(long) instead of parsing a date string; the DateTimeKind is not kept.
				writer.WriteElementString(ELEMENT_AVAILABLEDATE, Info.DateAvailable.Ticks.ToString());

			writer.WriteEndElement();

			writer.Close();
		}

		static public UpdateInfoDataObject ReadInfo(String Filename)
		{
			UpdateInfoDataObject updateInfo = null;

			// Open the file as an XmlDoc
			XmlDocument xmlDoc = new XmlDocument();
			// With a null resolver, loading does not fetch external resources such as DTDs.
			xmlDoc.XmlResolver = null;
			string FileContents = null;

			// Read the file in to memory and close it so we can delete it on the client when ready
			using(StreamReader sr = new StreamReader(Filename))
			{
				FileContents = sr.ReadToEnd();
				sr.Close();
			}

			xmlDoc.LoadXml(FileContents);

			// Searching from the document node finds the root only if it is named UpdateInfo;
			// otherwise the method returns null.
			XmlNode root = xmlDoc.SelectSingleNode("UpdateInfo");

			if (root != null)
			{
				updateInfo = new UpdateInfoDataObject();

				updateInfo.Filename = SafeGetXMLValue(root, ELEMENT_FILENAME);
				updateInfo.RelativePath = SafeGetXMLValue(root, ELEMENT_RELATIVEPATH);
				// Enum.Parse throws if the element is missing, since null is passed, or if it
				// holds an unknown name.
				updateInfo.UpdateMethod = (UpdateMethodEnum)Enum.Parse(typeof(UpdateMethodEnum), SafeGetXMLValue(root, ELEMENT_UPDATEMETHOD));
				updateInfo.ContentType = SafeGetXMLValue(root, ELEMENT_CONTENTTYPE);
				// OBID is read without SafeGetXMLValue, so a missing element throws a
				// NullReferenceException.
				updateInfo.OBID = new Guid(root.SelectSingleNode(ELEMENT_OBID).InnerText);
				updateInfo.Details = SafeGetXMLValue(root, ELEMENT_DETAILS);
				updateInfo.ServerPath = SafeGetXMLValue(root, ELEMENT_COMPONENT);
				// Convert.ToInt32(null) returns 0, so a missing FileSize reads as 0; a missing
				// AvailableDate likewise becomes DateTime.MinValue.
				updateInfo.FileSize = Convert.ToInt32(SafeGetXMLValue(root, ELEMENT_FILESIZE));
				updateInfo.DateAvailable = new DateTime(Convert.ToInt64(SafeGetXMLValue(root, ELEMENT_AVAILABLEDATE)));
				updateInfo.MinVersion = SafeGetXMLValue(root, ELEMENT_MINVERSION);
				updateInfo.MaxVersion = SafeGetXMLValue(root, ELEMENT_MAXVERSION);
			}

			return updateInfo;
		}

		static private string SafeGetXMLValue(XmlNode Parent, string ElementName)
		{
			string val = null;
			XmlNode node = Parent.SelectSingleNode(ElementName);
			if (node != null)
			{
				val = node.InnerText;
				// Trimming turns text such as "  3.1 " into "3.1".
				if (val != null)
					val = val.Trim();
			}

			return val;
		}
	}
}
