using System;
using System.IO;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.Persistence;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Mappers.TTSMappers;

namespace Garvidor.Enterprise.DataServices
{
	[PackagerDataTypeSupported(PackagerDataType.ExAssessment_XML)]
	public class ExAssessmentXMLPackager : BaseAssessmentXMLPackager
	{
		private bool isCyriTorJob = false;
		public bool IsCyriTorJob
		{
			get { return isCyriTorJob; }
		}

		private bool m_isManualVehicle = false;
		public override bool IsManualVehicle()
		{
			return m_isManualVehicle;
		}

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
				EntityDocument assDoc = new Download_AssessmentDocument();
				if (DataKey is OID)
				{
					OID oidAssID = (OID)DataKey;

					assDoc.Load(PersistMechanism, oidAssID);
				}
				else if (DataKey is EntityDocument)
					assDoc = (DataKey as EntityDocument);
				else throw new DataPackagerException("Unable To Handle Datakey of type : " + ((DataKey == null) ? "null" : DataKey.GetType().Name));


				Garvidor.Enterprise.Business.AssessmentServiceCommon.CheckAssessmentForDefaults(assDoc);

				m_isManualVehicle = ((Assessment)assDoc.Root).IsManualVehicle();

				MemoryStream outputMemStream = new MemoryStream();
				XmlPersistence outputPersist = new XmlPersistence(outputMemStream);

				//Remove the repair methods Add Rework Weld, Rework Weld and Transfer Sheared Weld, as these are not supported in the old MACE infrastructure.
				RemoveNewRepairMethods(assDoc);

				OnBeforePackaged(assDoc, PersistMechanism);

				isCyriTorJob = CyriTorToMACEMapper.IsCyriTorJob(assDoc);

				if (isCyriTorJob)
				{
					EntityDocument tempAssDoc = null;
					CyriTorToMACEMapper.MapCyriTorToMACE(assDoc, ref tempAssDoc);

                    tempAssDoc.Save(outputPersist);
				}
				else
				{
                    assDoc.Save(outputPersist);
				}
				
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

		/// <summary>
		/// Packaging by section is not supported for this packager.
		/// </summary>
		public override PackagerResult PackageForDownloadBySection(object DataKey, OraclePersistence PersistMechanism, out byte[] PackagedData, string SectionToLoad)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// This checks the incoming repair method. If its one of the new methods (Rework Weld, Transfer Sheared Weld and Add Rework Weld),
		/// its of no use in the old setup and should be removed.
		/// </summary>
		/// <param name="repairMethod"></param>
		/// <returns></returns>
		private bool IsNewRepairMethod(RepairMethodEnum repairMethod)
		{
			bool result = false;
			switch (repairMethod)
			{
                case Entities.RepairMethodEnum.AddReworkWeld:
                case Entities.RepairMethodEnum.ReworkWeld:
                case Entities.RepairMethodEnum.TransferShearedWeld:
					result = true;
					break;
				default:
					result = false;
					break;
			}

			return result;
		}

		private void RemoveNewRepairMethods(EntityDocument assDoc)
		{
			Assessment assessment = assDoc.Root as Assessment;
			if (assessment != null && assessment.DamageEstimate != null)
			{
				foreach (Calculation calc in assessment.DamageEstimate.Calculation)
				{

					bool further = true;
					while (further)
					{
						further = false;
						foreach (Part part in calc.Part)
						{
							if (part.Attributes["RepairMethod"].Value != null &&
								(part.RepairMethod == RepairMethodEnum.AddReworkWeld ||
								part.RepairMethod == RepairMethodEnum.ReworkWeld ||
                                part.RepairMethod == RepairMethodEnum.TransferShearedWeld))
							{
								part.PersistenceHelper.RestoreState(Entity.EntityState.NotPersisted);
								calc.Part.Delete(part);
								further = true;
								break;
							}
						}
					}
				}
			}
		}
		
	}
}
