/*
 * Holds the shared state of an outgoing notification message and leaves delivery to subclasses
 * through SendMessage. Callers set the text properties and call AddRecipient and AddAttachment
 * before sending. The lists only grow, and each array property returns a new copy every time it is
 * read.
 */
using System;
using System.Collections;

namespace Garvidor.Common.Services.Messaging
{
	/// <summary>
	/// BaseMessage is the abstract base for the concrete 
	/// messaging classes, which implement the actual sending.
	/// </summary>
	public abstract class BaseMessage
	{
		#region member Vars
		private string			m_Subject;
		private string			m_Body;
		private string			m_FromAddress;
		private string			m_OriginatingSystem;
		/// <summary>
		/// Both lists exist from construction, so the add methods and the array getters never meet
		/// a null list, and an empty list yields an empty array.
		/// </summary>
		private ArrayList		m_Attachments = new ArrayList();
		private ArrayList		m_Recipients  = new ArrayList();

		#endregion
		/// <summary>
		/// SendMessage is the method that will always need to be implemented
		/// by inherited classes that are used to provide different 
		/// messaging functionalities
		/// </summary>
		public abstract void SendMessage();
		/// <value>This is the subject of notification message</value>
		public string Subject
		{
			set
			{
				m_Subject = value;	
			}
			get
			{
				return m_Subject;
			}
		}

		/// <value>Identifies the system from which this mail has been generated</value>
		public string OriginatingSystem
		{
			set
			{
				m_OriginatingSystem = value;
			}
			get
			{
				return m_OriginatingSystem;
			}
		}
		/// <value>This is the body of the email message</value>
		public string Body
		{
			set
			{
				m_Body = value;	
			}
			get
			{
				return m_Body;
			}
		}
		/// <value>This is the email address of from address</value>
		public string FromAddress
		{
			set
			{
				m_FromAddress = value;	
			}
			get
			{
				return m_FromAddress;
			}
		}
		/// <value>This is the collection of recipients. It is a string array</value>
		public string[] Recipients
		{
			get
			{
				// A fresh array is built on each read, so changing it leaves m_Recipients as it
				// was.
				return (string[])m_Recipients.ToArray(typeof(string));
			}
		}
		/// <value>This is the collection of attachments. It is an Attachment array </value>
		public Attachment[] Attachments 
		{
			get
			{
				return (Attachment[])m_Attachments.ToArray(typeof(Attachment));
			}
		}
		/// <summary>
		/// Add a new attachment to the array list
		/// </summary>
		/// <param name="newAttachment">Pass an Attachment object</param>
		public void AddAttachment(Attachment newAttachment)
		{
			try
			{
				m_Attachments.Add(newAttachment);
			}
			catch(Exception exc)
			{
				// Any failure while adding is rethrown wrapped in MessagingException, and a null
				// attachment is simply stored.
				throw new MessagingException(exc);
			}
		}
		/// <summary>
		/// Add a new recipient
		/// </summary>
		/// <param name="newRecipient">Pass a valid email address of the recipient</param>
		public void AddRecipient(string newRecipient)
		{
			// No check is made, so empty, null or duplicate addresses are all kept in the order
			// added.
			m_Recipients.Add(newRecipient);
		}

	}
}
