/*
 * Defines an abstract exception base that records a module name and a function name and reports
 * itself through AxTrace when constructed. The names come from the inner exception's Source and
 * TargetSite, or from the calling stack frame when only a message is given. AxConfigBase loads an
 * XML file, points Node at its root and then calls the virtual LoadFromNode hook. Its indexers
 * read attributes of whichever node is current.
 */
using System;
using System.Diagnostics;

namespace Garvidor.Common
{

	[Serializable]
	public abstract class BaseException : Exception
	{

		private string gModule    = "";
		private string gFunction  = "";

		// Exception Constructor:
		// ----------------------
		public BaseException(string  sMessage, Exception innerException) : base(sMessage, innerException)
		{
			if (innerException != null)
			{
				gModule = innerException.Source;
				if (innerException.TargetSite != null)
					gFunction = innerException.TargetSite.Name;
			}

			// Tracing happens at construction, so each instance is written out when it is created,
			// whether or not it is thrown. The parameterless and serialization constructors skip
			// this.
			AxTrace.TraceException(this);
		}

		// Exception Constructor:
		// ----------------------
		public BaseException(Exception innerException) : base(innerException.Message, innerException)
		{
			if (innerException != null)
			{
				gModule = innerException.Source;
				if (innerException.TargetSite != null)
					gFunction = innerException.TargetSite.Name;
			}

			AxTrace.TraceException(this);
		}

		public BaseException(string message) : base(message)
		{
			try
			{
				// Frame 1 is the method that invoked this constructor. Any failure reading it
				// leaves placeholder text instead of throwing from inside the exception's
				// constructor.
				StackFrame oCallStackFrame = new StackFrame(1, true);

				gModule = oCallStackFrame.GetMethod().DeclaringType.Name;
				gFunction = oCallStackFrame.GetMethod().Name;
			}
			catch
			{
				// Silent - stack trace - no error handling though...
				gModule = "Unknown - Error Getting Stack Frame Information";
				gFunction = "Unknown - Error Getting Stack Frame Information";
			}
			
			AxTrace.TraceException(this);
		}
		public BaseException() : base()
		{
		}

		protected BaseException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{

		}

		// Gets
		// ----

		// Quick access to module member...
		public string Module
		{
			get { return gModule; }
		}

		// Quick access to function member...
		public string Function
		{
			get { return gFunction; }
		}

	}

	public class AxConfigBase
	{

		private System.Xml.XmlDocument		_doc			= null;
		private System.Xml.XmlNode		_node			= null;


		public AxConfigBase()
		{

		}

		public virtual void LoadFromNode()
		{

		}


		public void LoadFromFile( string filename  )
		{

			if ( System.IO.File.Exists( filename ) )
			{
				System.Xml.XmlTextReader xmlreader = new System.Xml.XmlTextReader( filename );
				try
				{
					// A null resolver stops the reader from fetching external DTDs or entities.
					xmlreader.XmlResolver = null;
					_doc = new System.Xml.XmlDocument ( ); 
					_doc.Load( xmlreader );
				}
				finally
				{
					xmlreader.Close();
				}
				// Node is set before the hook runs, so LoadFromNode and the indexers see the root
				// element. A missing file throws ConfigException and leaves any earlier document
				// in place.
				_node = _doc.DocumentElement;
				LoadFromNode();
			}
			else
			{
				throw new ConfigException( "File not found" );
			}
			
		}

		// Current Document Element
		// Current selected element.
		public System.Xml.XmlNode Node
		{
			get { return _node; }
			set { _node = value; } 
		}

		public System.Xml.XmlDocument Document
		{
			get { return _doc; } 
		}

		// Some common methods to simplify access for default methods...

		// Provides access to an attribute of the current node.
		public System.Xml.XmlAttribute this[ string index ]
		{
			get{ return this.Node.Attributes[ index ]; }
		}


		public System.Xml.XmlAttribute this[ int index ]
		{
			get{ return this.Node.Attributes[ index ]; }
		}


	}
}
