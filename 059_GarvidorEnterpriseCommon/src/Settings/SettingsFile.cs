/*
 * A user's settings file (the print settings the client reports read: margins, headers), read when
 * it is opened. The file is XML: <Settings><Section name="PrintSettings"><Value name="TopMargin"
 * type="System.Int32">5</Value>...</Section></Settings>; a value comes back as its type, and a
 * file, section or value that is not there reads as null.
 */
using System;
using System.IO;
using System.Xml;

namespace Garvidor.Common.Settings
{
	public class SettingsFile : IDisposable
	{
		public const string DEFAULTFILENAME = "Settings.xml";

		private XmlDocument m_document;

		public SettingsFile(string fileName)
		{
			if (File.Exists(fileName))
			{
				m_document = new XmlDocument();
				m_document.Load(fileName);
			}
		}

		public object ReadValue(string section, string name)
		{
			if (m_document == null)
				return null;
			XmlElement value = m_document.SelectSingleNode(string.Format("/Settings/Section[@name='{0}']/Value[@name='{1}']", section, name)) as XmlElement;
			if (value == null)
				return null;
			string type = value.GetAttribute("type");
			return type.Length == 0 ? value.InnerText : Convert.ChangeType(value.InnerText, Type.GetType(type, true), System.Globalization.CultureInfo.InvariantCulture);
		}

		public void Dispose()
		{
			m_document = null;
		}
	}
}
