using System;
using System.Globalization;
using System.IO;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.DataServices
{
	[PackagerDataTypeSupported(PackagerDataType.Assessment_XML)]
	public class AssessmentXMLPackager : BaseAssessmentXMLPackager
	{

		private bool isLegacyTTSJob = false;
		public bool IsLegacyTTSJob
		{
			get { return isLegacyTTSJob; }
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

				OnBeforePackaged(assDoc, PersistMechanism);

				MemoryStream outputMemStream = new MemoryStream();
				XmlPersistence outputPersist = new XmlPersistence(outputMemStream);

                Assessment assessment = assDoc.Root as Assessment;
                m_isManualVehicle = ((Assessment)assDoc.Root).IsManualVehicle();
                isLegacyTTSJob = assessment.DamageEstimate != null && 
                                 assessment.DamageEstimate.Model != null && 
                                 assessment.DamageEstimate.Model is TTSModel;

			    Assessment doc = assDoc.Root as Assessment;
                if (doc.AssessmentTag!=null)
			    {
			        AssessmentTag t = doc.AssessmentTag;
                    if(t.AssessorUser!=null)
                    {
                        AddPermissionsToBusRole(PersistMechanism, t.AssessorUser);
                    }
                    if(t.RepairerUser!=null)
                    {
                        AddPermissionsToBusRole(PersistMechanism, t.RepairerUser);
                    }
			    }
			    assDoc.Save(outputPersist);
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
		/// Packages Assessment into XML for transportation
		/// Follow the Factory Pattern
		/// </summary>
		/// <param name="DataKey">Either an OID or an EntityDocument.</param>
		/// <param name="PersistMechanism">Persistence Mechanism</param>
		/// <param name="PackagedData">Byte Array holding Packaged Data</param>
		/// <returns>value indicating whether the operation was successful or not</returns>
		public override PackagerResult PackageForDownloadBySection(object DataKey, OraclePersistence PersistMechanism, out byte[] PackagedData, string SectionToLoad)
		{
			PackagerResult result = PackagerResult.OK;
			PackagedData = new byte[0];

			try
			{
				EntityDocument assDoc = new Download_AssessmentDocument();
				if (DataKey is OID)
				{
					OID oidAssID = (OID)DataKey;
					Garvidor.Common.Configuration.DataSection section;
					assDoc.LoadObjects(PersistMechanism, oidAssID, SectionToLoad, out section);
				}
				else if (DataKey is EntityDocument)
					assDoc = (DataKey as EntityDocument);
				else throw new DataPackagerException("Unable To Handle Datakey of type : " + ((DataKey == null) ? "null" : DataKey.GetType().Name));

				Garvidor.Enterprise.Business.AssessmentServiceCommon.CheckAssessmentForDefaults(assDoc);

				OnBeforePackaged(assDoc, PersistMechanism);

				MemoryStream outputMemStream = new MemoryStream();
				XmlPersistence outputPersist = new XmlPersistence(outputMemStream);

                Assessment assessment = assDoc.Root as Assessment;
                m_isManualVehicle = ((Assessment)assDoc.Root).IsManualVehicle();
                isLegacyTTSJob = assessment.DamageEstimate != null && 
                                 assessment.DamageEstimate.Model != null && 
                                 assessment.DamageEstimate.Model is TTSModel;

			    Assessment doc = assDoc.Root as Assessment;
                if (doc.AssessmentTag!=null)
			    {
			        AssessmentTag t = doc.AssessmentTag;
                    if(t.AssessorUser!=null)
                    {
                        AddPermissionsToBusRole(PersistMechanism, t.AssessorUser);
                    }
                    if(t.RepairerUser!=null)
                    {
                        AddPermissionsToBusRole(PersistMechanism, t.RepairerUser);
                    }
			    }
			    assDoc.Save(outputPersist);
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

        private void AddPermissionsToBusRole(OraclePersistence PersistMechanism,AeeBusRole busRole)
        {
            EntityList<AeeBusRolePermission> permissions = GetBusRolePermissions(busRole.OID, PersistMechanism);
            if(permissions != null)
            {
                busRole.AeeBusRolePermission.AddEntities(permissions);
            }
        }

		/// <summary>
		/// Fetches the list of permission for a bus role
		/// </summary>
		/// <param name="BusRoleId"></param>
		/// <param name="persistence"></param>
		/// <returns></returns>
		public EntityList<AeeBusRolePermission> GetBusRolePermissions(OID BusRoleId, OraclePersistence persistence)
		{
			if (BusRoleId == null)
				return null;

			EntityList<AeeBusRolePermission> permissions = null;
			permissions = (EntityList<AeeBusRolePermission>)persistence.Search("AEEBUSROLE_FK = :BusRoleOBID", "", typeof(AeeBusRolePermission), new string[] { "BusRoleOBID" }, new object[] { BusRoleId.OBID.ToByteArray() }, 0);
			return permissions;
		}

        /// <summary>
        /// Adjust the AuthorisationDate based on the TIME_ZONE configuration
        /// </summary>
        ///<param name="PersistMechanism">The Peristence Mechanism</param>
        ///<param name="authorizationdate">It is the AUTHORIZATIONDATE attribute indicating the payment authorization date
        ///if it belongs to the EnterpriseForeign Payment Reserve.</param>
        ///<returns>AUTHORIZATIONDATE Inlcuding TIME_ZONE Configuration value.</returns>
        private DateTime AdjustAuthorizationDate(OraclePersistence PersistMechanism, DateTime authorizationdate)
        {
            string sqlStatement = "TO_DATE(:AuthorizationDate,'dd/mm/yyyy') between begindate and enddate";
            EntityList<GeneralConfigurations> configurations = (EntityList<GeneralConfigurations>)PersistMechanism.Search(sqlStatement,string.Empty, typeof (GeneralConfigurations), new string[] { "AuthorizationDate" }, new object[] { authorizationdate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) }, 0);
            if(configurations.Count > 0)
            {
                Double sysTimezone = Convert.ToDouble(configurations[0].CURRENTVALUE);
                return authorizationdate.AddHours(sysTimezone);
            }
            else
                return authorizationdate;
        }
        /// <summary>
        /// Function is created in case u failed to find the associated back pointer (IDENTIFICATIONLINKID is NULL) between assessment and claim
        /// Query the claim table with the claim number to fetch the DATEOFINSPECTION with the Highest BranchId
        /// This will lead you to the most recent date of inpection when Garvidor employees has inspected the car
        /// </summary>
        /// <param name="PersistMechanism"></param>
        /// <param name="claimNumber"> T_CLAIM.CLAIMREFERENCENUMBER</param>
        /// <returns>Most Recent Date Of Inspection against the provided> Claim Number</returns>
        private Nullable<DateTime> AdjustDateOfInspection(OraclePersistence PersistMechanism, string claimNumber)
        {
            Nullable<DateTime> dateOfInspection;
            dateOfInspection = null;
            string sqlStatement = "SELECT DATEOFINSPECTION FROM (SELECT BRANCHID, NVL(DATEOFINSPECTION,TO_DATE('01/01/0001', 'DD/MM/YYYY')) AS DATEOFINSPECTION";
            sqlStatement += " FROM T_CLAIM WHERE CLAIMREFERENCENUMBER  = :ClaimNumber ORDER BY BRANCHID  DESC ";
            sqlStatement += " ) WHERE ROWNUM = 1";

            System.Data.DataTable results = PersistMechanism.ExecuteQuery(sqlStatement, new string[] { "ClaimNumber" },
                                                                          new object[] { claimNumber.Trim() }, 0);
            if(results != null && results.Rows.Count>0)
            {
                DateTime dtInsp = Convert.ToDateTime(results.Rows[0]["DATEOFINSPECTION"].ToString());

                if (dtInsp.Equals(DateTime.MinValue))
                    dateOfInspection = new Nullable<DateTime>(DateTime.MinValue);
                else
                    dateOfInspection = new Nullable<DateTime>(dtInsp);
            }
            return dateOfInspection;
        }
	}
}
