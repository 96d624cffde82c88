/*
 * Finds the IDataImporter class for an ImporterDataType by scanning this assembly with reflection,
 * and creates a new instance on each call. Classes are matched through their
 * ImporterDataTypeSupported attribute. The first match in GetTypes order wins, and finding no
 * match raises a DataImporterException.
 */
using System;
using System.Reflection;

namespace Garvidor.Enterprise.DataServices
{
    public class DataImporterFactory
    {
        public static IDataImporter GetDataImporterInstance(ImporterDataType DataType)
        {
            IDataImporter importer = null;
            Assembly ass = typeof(DataImporterFactory).Assembly;
            
            // For each type implemented.
            foreach (Type aType in ass.GetTypes())
            {
                // If it implements the importer interface
                if (aType.GetInterface( typeof(IDataImporter).Name ) != null)
                {
                    // Look for the attribute we want...
                    object[] dataImportersAttributes = aType.GetCustomAttributes(typeof( ImporterDataTypeSupported ), true);
                    // Classes that implement the interface but carry no attribute are skipped.
                    if (dataImportersAttributes.Length > 0)
                    {
                        // Enum values are compared, not names, so an alias such as MailDocument
                        // selects the Mail_XML importer.
                        if ((dataImportersAttributes[0] as ImporterDataTypeSupported).SupportedDataType == DataType)
                        {
                            // CreateInstance needs a public parameterless constructor. A null
                            // result still breaks the loop and then falls through to the exception
                            // below.
                            importer = ass.CreateInstance(aType.FullName) as IDataImporter;
                            break;
                        }
                    }
                }
            }


            if (importer == null) throw new DataImporterException(string.Format("Unknown Data Importer Type: {0}", DataType.ToString()));

            return importer;
        }
    }
}
