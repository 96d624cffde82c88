/*
 * Converts between XML text and entity documents through in-memory streams and XmlPersistence, and
 * wraps any failure in a DataImporterException. Reconstruction always produces an
 * AssessmentDocument, while packaging accepts any EntityDocument.
 */
using System;

using Garvidor.Common.Persistence;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.DataServices
{
    public class DataImporterHelpers
    {
        public static AssessmentDocument ReconstructDocumentFromString(string stringData)
        {
            AssessmentDocument theAssessment = null;

            try
            {
                // A StreamWriter built on a stream alone encodes the text as UTF-8.
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                System.IO.StreamWriter msWriter = new System.IO.StreamWriter(ms);
                msWriter.Write(stringData);
                // Flush pushes the buffered characters into the stream, and Seek rewinds it so
                // that Load reads from the first byte.
                msWriter.Flush();
                ms.Seek(0, System.IO.SeekOrigin.Begin);

                XmlPersistence xp = new XmlPersistence(ms);
                theAssessment = new AssessmentDocument();
                theAssessment.Load(xp, ms);

                // Closing the writer also closes the memory stream, so this happens only after
                // Load has finished with it.
                msWriter.Close();
            }
            catch (Exception ex)
            {
                throw new DataImporterException(ex);
            }

            return theAssessment;
        }

        public static string PackageDocument(EntityDocument theDocument)
        {
            string xmlData = null;
            try
            {
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                XmlPersistence xmlPersistence = new XmlPersistence(ms);
                theDocument.Save(xmlPersistence);

                // Rewinds after Save so the reader starts at the first byte written.
                ms.Seek(0, System.IO.SeekOrigin.Begin);
                System.IO.StreamReader sr = new System.IO.StreamReader(ms);
                xmlData = sr.ReadToEnd();
                sr.Close();
            }   
            catch (Exception ex)
            {
                throw new DataImporterException(ex);
            }
            return xmlData;
        }
    }
}
