/*
 * Packages a mail document: it loads it by OID or takes a ready document, applies mail defaults,
 * writes it as XML into memory, and returns that text serialised and compressed. Because the class
 * re-lists IDataPackager, its explicit event accessors replace the inherited events for interface
 * callers, so subscribing through IDataPackager, the type the factory returns, throws
 * NotSupportedException and the raise calls find no handlers.
 */
using System;
using System.IO;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.Persistence;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.DataServices
{
	[PackagerDataTypeSupported(PackagerDataType.Mail_XML)]
	public class MailXMLPackager : DataPackager, IDataPackager
	{

		/// <summary>
		/// Packages Assessment into XML for transportation
		/// Follow the Factory Pattern
		/// </summary>
		/// <param name="DataKey">Either an OID or an EntityDocument.</param>
		/// <param name="PersistMechanism">Persistence Mechanism</param>
		/// <param name="PackagedData">Byte Array holding Packaged Data</param>
		/// <returns>value indicating whether the operation was successful or not</returns>
		public override PackagerResult PackageForDownload(object DataKey, OraclePersistence PersistMechanism, out byte[] PackagedData)
		{
			PackagerResult result = PackagerResult.OK;
			PackagedData = new byte[0];

			try
			{
				EntityDocument assDoc = new Download_MailDocument();
				// A key that is neither an OID nor an EntityDocument, including null, throws here;
				// the catch below wraps that exception in another DataPackagerException.
				if (DataKey is OID)
				{
					OID oidAssID = (OID)DataKey;

					assDoc.Load(PersistMechanism, oidAssID);
				}
				else if (DataKey is EntityDocument)
					assDoc = (DataKey as EntityDocument);
				else throw new DataPackagerException("Unable To Handle Datakey of type : " + ((DataKey == null) ? "null" : DataKey.GetType().Name));

				Garvidor.Enterprise.Business.AssessmentServiceCommon.CheckMailForDefaults(assDoc);
		
				OnBeforePackaged(assDoc, PersistMechanism);

				MemoryStream outputMemStream = new MemoryStream();
				XmlPersistence outputPersist = new XmlPersistence(outputMemStream);
				assDoc.Save(outputPersist);
				// Save leaves the stream at its end; rewinding is what lets ReadToEnd return the
				// XML instead of an empty string.
				outputMemStream.Seek(0, SeekOrigin.Begin);
				StreamReader outputReader = new StreamReader(outputMemStream);
				string xmlData = outputReader.ReadToEnd();

				PackagedData = Garvidor.Common.Compression.SerialiseAndCompressObject(xmlData);

				OnAfterPackaged(PackagedData, PersistMechanism);
			}
			catch (Exception e)
			{
				throw new DataPackagerException(e);
			}
			return result;
		}
		#region IDataPackager Members

		event EventHandler<DataPackagerArgs<EntityDocument>> IDataPackager.BeforePackaged
		{
			add { throw new NotSupportedException(); }
			remove { throw new NotSupportedException(); }
		}

		event EventHandler<DataPackagerArgs<byte[]>> IDataPackager.AfterPackaged
		{
			add { throw new NotSupportedException(); }
			remove { throw new NotSupportedException(); }
		}

		/// <summary>
		/// Section loading is not offered for mail; any call throws.
		/// </summary>
		public override PackagerResult PackageForDownloadBySection(object DataKey, OraclePersistence PersistMechanism, out byte[] PackagedData, string SectionToLoad)
		{
			throw new NotSupportedException();
		}

		#endregion
	}
}
