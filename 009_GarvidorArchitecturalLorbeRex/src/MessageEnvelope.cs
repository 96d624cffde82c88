using System;
using System.Collections.Generic;
using Garvidor.Common;
using System.Xml;
using System.Xml.XPath;

namespace Garvidor.Architectural.LorbeRex
{
	/// <summary>
	/// An attribute to tag MessageEnvelope subclasses with an identifier (usually an integer). This identifier is written
	/// to the message header and is used to identify the message.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
	public class MsgTypeIdentifierAttribute : Attribute
	{
		private string m_messageType;

		public MsgTypeIdentifierAttribute(string messageTypeIdentifier)
		{
			if (string.IsNullOrEmpty(messageTypeIdentifier))
			{ throw new ArgumentNullException("messageTypeIdentifier"); }

			m_messageType = messageTypeIdentifier;
		}

		/// <summary>
		/// Gets the message identifier
		/// </summary>
		public string MsgTypeIdentifier
		{
			get { return m_messageType; }
		}
	}

	/// <summary>
	/// Encapsulates an LorbeRex message
	/// </summary>
	public abstract class MessageEnvelope
	{
		#region Constants
		/// <summary>
		/// Denotes a body token within the xml message
		/// </summary>
		public const string MSG_BODY_TOKEN = "$Body";

		/// <summary>
		/// Denotes a message type token within the xml message
		/// </summary>
		public const string MSG_TYPE_IDENTIFIER_TOKEN = "$MsgTypeIdentifier";

		/// <summary>
		/// Denotes a message sequence token within the xml message.
		/// </summary>
		public const string MSG_SEQUENCE_TOKEN = "$MsgSequence";

		/// <summary>
		/// Denotes a message created token within the xml message.
		/// </summary>
		public const string MSG_CREATED_TIME_TOKEN = "$MsgCreatedTime";

		/// <summary>
		/// Denotes a assessment reference number within the xml message.
		/// </summary>
		public const string MSG_ASSESSMENT_NUMBER_TOKEN = "$AssessmentNumber";

		/// <summary>
		/// Denotes a originator reference number within the xml message.
		/// </summary>
		public const string MSG_ORIGINATOR_TOKEN = "$Originator";

		/// <summary>
		/// Denotes a unknown, variable reference number within the xml message.
		/// </summary>
		public const string MSG_REFERENCE_TOKEN = "$Reference";
		#endregion

		private MsgTypeIdentifierAttribute m_attribute;
		private Dictionary<string, string> m_headers;
		private string m_envelopeTemplate;
		private string m_body;

		private string m_msgTypeIdentifier;
		private int m_msgSequence;
		private DateTime m_msgCreatedTime;
		private string m_assessmentNumber;
		private string m_originator;
		private string m_reference;

		#region MessageEnvelope Constructors & Properties
		/// <summary>
		/// Instantiates a <see cref="MessageEnvelope"/>
		/// </summary>
		public MessageEnvelope(string envelopeTemplate)
		{
			if (string.IsNullOrEmpty(envelopeTemplate))
			{ throw new ArgumentNullException("envelopeTemplate"); }

			m_headers = new Dictionary<string, string>();
			m_envelopeTemplate = envelopeTemplate;
			m_msgCreatedTime = DateTime.MinValue;

			MsgTypeIdentifier = IdentierAttribute.MsgTypeIdentifier;
		}

		/// <summary>
		/// A unique identifier assigned to an <see cref="MessageEnvelope"/> that indicates what type of message posesses the header.
		/// This value must correspond with a value in the setting table where setting_type column equal 'XREF' and group_type is equal to 0.
		/// </summary>
		public string MsgTypeIdentifier
		{
			get
			{
				if (string.IsNullOrEmpty(m_msgTypeIdentifier))
				{ m_msgTypeIdentifier = HeaderPairs[MSG_TYPE_IDENTIFIER_TOKEN]; }

				return m_msgTypeIdentifier;
			}
			private set
			{
				if (string.IsNullOrEmpty(value))
				{ throw new ArgumentNullException("MsgTypeIdentifier"); }

				m_msgTypeIdentifier = value;
				AddHeader(MSG_TYPE_IDENTIFIER_TOKEN, value, false);
			}
		}
		
		/// <summary>
		/// Gets or sets a message sequence
		/// </summary>
		public int MsgSequence
		{
			get
			{
				if (m_msgSequence <= 0)
				{
					string seqvalue;
					HeaderPairs.TryGetValue(MSG_SEQUENCE_TOKEN, out seqvalue);

					if (!string.IsNullOrEmpty(seqvalue))
					{ m_msgSequence = Convert.ToInt32(seqvalue); }
				}

				return m_msgSequence;
			}
			set
			{
				if (value <= 0)
				{ throw new ArgumentOutOfRangeException("MsgTypeIdentifier needs to be greater than 0."); }

				m_msgSequence = value;
				AddHeader(MSG_SEQUENCE_TOKEN, value.ToString(), false);
			}
		}

		/// <summary>
		/// Gets or sets the datetime the message was created
		/// </summary>
		public DateTime MsgCreatedTime
		{
			get
			{
				if (m_msgCreatedTime == DateTime.MinValue)
				{
					string seqvalue;
					HeaderPairs.TryGetValue(MSG_CREATED_TIME_TOKEN, out seqvalue);

					if (!string.IsNullOrEmpty(seqvalue))
					{ m_msgCreatedTime = Convert.ToDateTime(seqvalue); }
				}

				return m_msgCreatedTime;
			}
			set
			{
				m_msgCreatedTime = value;
				AddHeader(MSG_CREATED_TIME_TOKEN, m_msgCreatedTime.ToString("s"), false);
			}
		}

		/// <summary>
		/// Gets or sets the Assessment Number for the message.
		/// </summary>
		public string AssessmentNumber
		{
			get
			{
				if (string.IsNullOrEmpty(m_assessmentNumber))
				{ HeaderPairs.TryGetValue(MSG_ASSESSMENT_NUMBER_TOKEN, out m_assessmentNumber); }

				return m_assessmentNumber;
			}
			set
			{
				m_assessmentNumber = value;
				AddHeader(MSG_ASSESSMENT_NUMBER_TOKEN, value, false);
			}
		}

		/// <summary>
		/// Gets or sets the Originator Number for the message.
		/// </summary>
		public string Originator
		{
			get
			{
				if (string.IsNullOrEmpty(m_originator))
				{ HeaderPairs.TryGetValue(MSG_ORIGINATOR_TOKEN, out m_originator); }

				return m_originator;
			}
			set
			{
				m_originator = value;
				AddHeader(MSG_ORIGINATOR_TOKEN, value, false);
			}
		}

		/// <summary>
		/// Gets or sets the Reference for the message.
		/// </summary>
		public string Reference
		{
			get
			{
				if (string.IsNullOrEmpty(m_reference))
				{ HeaderPairs.TryGetValue(MSG_REFERENCE_TOKEN, out m_reference); }

				return m_reference;
			}
			set
			{
				m_reference = value;
				AddHeader(MSG_REFERENCE_TOKEN, value, false);
			}
		}

		/// <summary>
		/// Gets or sets the message body
		/// </summary>
		public string MessageBody
		{
			get { return m_body; }
			set
			{
				if (string.IsNullOrEmpty(value))
				{ throw new ArgumentNullException("MessageBody"); }

				m_body = value;
			}
		}

		/// <summary>
		/// Gets a <see cref="Dictionary"/> of name value pairs of <see cref="MessageEnvelope"/> headers.
		/// </summary>
		internal Dictionary<string, string> HeaderPairs
		{ get { return m_headers; } }

		/// <summary>
		/// Adds a message header to the <see cref="MessageEnvelope"/>.
		/// </summary>
		/// <param name="token">Header token name</param>
		/// <param name="value">Header token value</param>
		protected void AddHeader(string token, string value)
		{ AddHeader(token, value, true); }

		/// <summary>
		/// Adds a message header to the <see cref="MessageEnvelope"/>.
		/// </summary>
		/// <param name="token">Header token name</param>
		/// <param name="value">Header token value</param>
		/// <param name="throwIfExists">If true and the header exists an exception is thrown. If false and the header exists, it will be removed and replaced with the new value.</param>
		protected void AddHeader(string token, string value, bool throwIfExists)
		{
			if (m_headers.ContainsKey(token))
			{
				if (throwIfExists)
				{ throw new InvalidOperationException(string.Format("The header {0} already exists.", token)); }

				m_headers.Remove(token);
			}

			m_headers.Add(token, value);
		}

		/// <summary>
		/// Gets the <see cref="MsgTypeIdentifierAttribute"/> associated with the instantiated type.
		/// </summary>
		internal MsgTypeIdentifierAttribute IdentierAttribute
		{
			get
			{
				if (m_attribute == null)
				{
					Type type = this.GetType();
					System.Object[] attributes = type.GetCustomAttributes(typeof(MsgTypeIdentifierAttribute), false);

					foreach (System.Object attribute in attributes)
					{
						m_attribute = attribute as MsgTypeIdentifierAttribute;

						if (m_attribute != null) { break; }
					}

					if (m_attribute == null)
					{ throw new InvalidOperationException("A type subclassed from MessageEnvelope must be tagged with a MsgTypeIdentifierAttribute attribute."); }
				}

				return m_attribute;
			}
		}

		/// <summary>
		/// Verifies the message format is correct according to its published version
		/// </summary>
		/// <param name="message"></param>
		/// <param name="errorMessage"></param>
		/// <param name="additionalData"></param>
		/// <returns></returns>
		public static bool Validate(string message, ref string errorMessage, ref string additionalData)
		{
			AxTrace.TraceEnter();
			bool rtn = true;

			//Validate that we have the standard envelope plus the correct body element
			XmlTextReader xmlReader = new XmlTextReader(message, XmlNodeType.Document, null);
			xmlReader.XmlResolver = null;
			XPathDocument doc;
			try
			{ doc = new XPathDocument(xmlReader); }
			catch (XmlException ex)
			{
				xmlReader.Close();
				errorMessage = "Invalid data";
				additionalData = ex.Message;
				AxTrace.TraceExit();
				return false;
			}
			XPathNavigator navigator = doc.CreateNavigator();
			XPathNodeIterator niter = navigator.Select("MsgData/Header");
			
			//check for an Header section
			if (!niter.MoveNext())
			{
				rtn = false;
				errorMessage = "Invalid data";
				additionalData = "MsgData/Header does not exist";
			}
			else
			{
				//check for an MsgTypeIdentifier element in the Header
				niter = navigator.Select("MsgData/Header/MsgTypeIdentifier");
				if (!niter.MoveNext())
				{
					rtn = false;
					errorMessage = "Invalid data";
					additionalData = "MsgData/Header/MsgTypeIdentifier does not exist";
				}
				else
				{
					//check for an Body section
					niter = navigator.Select("MsgData/Body");
					if (!niter.MoveNext())
					{
						rtn = false;
						errorMessage = "Invalid data";
						additionalData = "MsgData/Body does not exist";
					}
				}
			}
			xmlReader.Close();

			AxTrace.TraceExit();
			return rtn;
		}
		#endregion

		#region String Formatting
		/// <summary>
		/// Gets a string representation of the <see cref="MessageEnvelope"/>.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			if (HeaderPairs.Count == 0)
			{ throw new InvalidOperationException("Message header count is 0, please assign valid message header pairs before calling ToString()."); }

			string ts = m_envelopeTemplate;

			foreach (KeyValuePair<string, string> pair in m_headers)
			{
				if (ts.IndexOf(pair.Key) < 0)
				{ continue; }

				ts = DataConversions.StringReplaceEx(ts, pair.Key, pair.Value);
			}

			if (ts.IndexOf(MSG_BODY_TOKEN) < 0)
			{ throw new InvalidOperationException(string.Format("{0} body token has not been found in template and will not be available for substitution.", MSG_BODY_TOKEN)); }

			ts = DataConversions.StringReplaceEx(ts, MSG_BODY_TOKEN, m_body);
			return ts;
		}
		#endregion
	}
}
