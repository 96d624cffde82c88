#region File header
// $Workfile: TransformationService.cs $
// $Revision: 4 $
// $Date: 16/01/09 12:48 $
//
#endregion

using System;
using Garvidor.Common;
using Garvidor.Architectural.LorbeRex.Entities;
using System.Xml.Xsl;
using System.Xml;
using Garvidor.Architectural.LorbeRex.Data;
using Garvidor.Common.BaseEntities;
using System.IO;

namespace Garvidor.Architectural.LorbeRex
{
  /// <summary>
  /// The class TransformationService.
  /// </summary>
  public class TransformationService
  {
    /// <summary>
    /// Data Transfer object to store and retrieve datatype definitions.
    /// </summary>
    private DataTypeDefinition m_dataType;

    /// <summary>
    /// Initializes a new instance of the <see cref="TransformationService"/> class.
    /// </summary>
    /// <param name="dataType">Data type.</param>
    public TransformationService(DataTypeDefinition dataType)
    {
      if (dataType == null)
      {
        throw new ArgumentNullException("dataType");
      }
      m_dataType = dataType;
    }

    /// <summary>
    /// Determines if this TransformationService has any stylesheets to process.
    /// </summary>
    /// <value><c>true</c> if this instance has transforms to process; otherwise, <c>false</c>.</value>
    public bool HasTransformsToProcess
    {
      get
      {
        return ((DataType != null) &&
                (DataType.XslTransformDefinition != null) &&
                (DataType.XslTransformDefinition.Count > 0));
      }
    }

    /// <summary>
    /// Processes all transforms for this data type.
    /// </summary>
    /// <returns>The resulting XML document of the last transform.</returns>
    public string ProcessTransForms(LorbeRexPersistence persistence, string documentXml)
    {
      AxTrace.TraceEnter();

      if (HasTransformsToProcess)
      {
        System.IO.Stream stream = new MemoryStream();
        try
        {
          string assessmentNumber = string.Empty;
          string originCode = string.Empty;

          // Get the assessment number and originator code
          AxTrace.TraceMessage( documentXml );
          XmlTextReader reader = new XmlTextReader( documentXml, XmlNodeType.Document, null );
          reader.XmlResolver = null;
          System.Xml.XPath.XPathDocument xpathDoc = new System.Xml.XPath.XPathDocument( reader );
          System.Xml.XPath.XPathNavigator nav = xpathDoc.CreateNavigator();
          System.Xml.XPath.XPathNodeIterator xpathNodeIterator = nav.Select( "Assessment/AssessmentNumber" );
          if( xpathNodeIterator.MoveNext() )
          {
            assessmentNumber = xpathNodeIterator.Current.Value;
          }
          xpathNodeIterator = nav.Select( "Assessment/Originator" );
          if( xpathNodeIterator.MoveNext() )
          {
            originCode = xpathNodeIterator.Current.Value;
          }

          // assessment number and origin code have now been read out, so process the transforms

          string xsltName = string.Empty;
          string xsl = string.Empty;
          Guid transformID = Guid.Empty;

          // Iterate through our list of transforms and process each one in turn, saving down the output
          // from any one transformation as the input for the next
          foreach( XslTransformDefinition transformDef in this.DataType.XslTransformDefinition )
          {
            xsl = transformDef.Transform;
            xsltName = transformDef.Name;

            AxTrace.TraceMessage( "Loaded transform " + xsltName );

            XmlTextReader xmlReader = new XmlTextReader( documentXml, XmlNodeType.Document, null );
            xmlReader.XmlResolver = null;
            XmlTextReader xslTextReader = new XmlTextReader( xsl, XmlNodeType.Document, null );
            xslTextReader.XmlResolver = null;

            XslCompiledTransform compiledTransform = new XslCompiledTransform();
            compiledTransform.Load( xslTextReader, null, null );

            stream = new MemoryStream();
            XmlTextWriter writer = new XmlTextWriter( stream, System.Text.Encoding.UTF8 );
            compiledTransform.Transform( xmlReader, null, writer, null );
            stream.Seek( 0, System.IO.SeekOrigin.Begin );
            System.IO.StreamReader reader2 = new System.IO.StreamReader( stream );
            documentXml = reader2.ReadToEnd();
            reader2.Close();
            reader2.Dispose();
          }
        }
        catch (Exception ex)
        {
          throw new TransformationException("Error processing transforms.", ex);
        } finally {
          if( stream != null )
          {
            stream.Dispose();
          }
        }
      }
      AxTrace.TraceExit();
      return documentXml;
    }

    /// <summary>
    /// Gets the data type.
    /// </summary>
    /// <value>The data type.</value>
    public DataTypeDefinition DataType
    {
      get { return m_dataType; }
    }
  }
}
