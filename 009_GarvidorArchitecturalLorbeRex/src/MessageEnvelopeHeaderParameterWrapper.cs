using System;
using System.Collections.Generic;
using System.Xml;
using Garvidor.Common;

namespace Garvidor.Architectural.LorbeRex
{
	/// <summary>
	/// Encapsulates the HeaderParameter element of a MessageEnvelope
	/// </summary>
	public abstract class MessageEnvelopeHeaderParameterWrapper
	{
		private string m_extraParametersXml;
		protected XmlDocument m_xmlDoc;

		/// <summary>
		/// Encapsulates the HeaderParameter element of a MessageEnvelope
		/// </summary>
		/// <param name="extraParametersXml">An xml string containing extra parameters</param>
		public MessageEnvelopeHeaderParameterWrapper(string extraParametersXml)
		{
			//Must always have Xml
			if (string.IsNullOrEmpty(extraParametersXml))
			{ throw new ArgumentNullException("extraParametersXml"); }

			m_extraParametersXml = extraParametersXml;
			m_xmlDoc = new XmlDocument();
			m_xmlDoc.XmlResolver = null;

			//Argument expected to contain valid XML
			try
			{ m_xmlDoc.LoadXml(extraParametersXml); }
			catch (Exception ex)
			{ throw new ArgumentException("The argument \"extraParametersXml\" is not valid xml.", ex); }
		}

		/// <summary>
		/// Returns a parameter value by its xpath query. If the query does not match a node, string.Empty is returned.
		/// </summary>
		/// <param name="xpath">Xpath to parameter</param>
		/// <returns></returns>
		protected string ReadParameter(string xpath)
		{ return ReadParameter(xpath, string.Empty); }

		/// <summary>
		/// Returns a parameter by its xpath query. If the query does not match a node, the provided default value is returned.
		/// </summary>
		/// <param name="xpath">Query to be evaluated</param>
		/// <param name="defaultValue">Value returned when the xpath does not match a node.</param>
		/// <returns></returns>
		protected string ReadParameter(string xpath, string defaultValue)
		{
			string returnValue = defaultValue;

			//*Remove any ending forward slashes because xpath does not support looking for parent element nodes on attributes.
			xpath = xpath.TrimEnd('/');

			XmlNode node = m_xmlDoc.SelectSingleNode(xpath);

			if ((node != null) && (!string.IsNullOrEmpty(node.InnerText)))
			{ returnValue = node.InnerText; }

			return returnValue;
		}

		/// <summary>
		/// Writes a parameter value by its xpath query. If the query does not match a node, it will be created.
		/// </summary>
		/// <param name="xpath">Xpath mapping.</param>
		/// <param name="value">New value</param>
		protected void WriteParameter(string xpath, string value)
		{
			//*Remove any ending forward slashes because xpath does not support looking for parent element nodes on attributes.
			xpath = xpath.TrimEnd('/');

			Stack<string> removedNodes = new Stack<string>();
			Stack<string> removedNodeParents = new Stack<string>();
			XmlNode evalNode = null;
			XmlNode newNode = null;
			string nodeName;
			string nodeParent;

			//Seach for the closest match.
			while ((evalNode = m_xmlDoc.SelectSingleNode(xpath)) == null)
			{
				int backSlashLocation = xpath.LastIndexOf('/');

				if (backSlashLocation < 0)
				{ throw new InvalidOperationException("Invalid Xpath query. Query does not match document."); }

				removedNodes.Push(xpath.Substring(backSlashLocation + 1, xpath.Length - (backSlashLocation + 1)));
				removedNodeParents.Push(xpath = xpath.Substring(0, backSlashLocation));
			}

			if (removedNodes.Count > 0)
			{
				//Remove any nodes which were not found;
				while (removedNodes.Count > 0)
				{
					nodeName = removedNodes.Pop();
					nodeParent = removedNodeParents.Pop();

					evalNode = m_xmlDoc.SelectSingleNode(nodeParent);
					newNode = m_xmlDoc.CreateNode(XmlNodeType.Element, nodeName, default(string));
					evalNode.AppendChild(newNode);
				}

				//newNode will always evaluate to be the last node we appended above.
				newNode.InnerText = value;
			}
			else
			{ evalNode.InnerText = value; }
		}

		/// <summary>
		/// Gets a string representation of all HeaderParameters.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{ return m_xmlDoc.InnerXml;  }
	}
}
