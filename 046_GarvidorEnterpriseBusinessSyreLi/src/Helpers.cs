/*
 * Enriches an Assessment with a repairer CompanyModel built from database tables and then shortens
 * the vehicle manufacturer code. AddAditionalInformationRepairerModel opens one AEPersistence,
 * fetches a company-model table and an insurer–repairer relation table, and hands the first to
 * GenerateCompanyModel. It then overlays the repairer type, code, group name and relation flag
 * onto that model and attaches it to the assessment as "RepairerModel". GenerateCompanyModel maps
 * a single row into a CompanyModel with one associated WorkProviderModel. GetBodyShoRfcForPoc
 * pulls a legal certificate from the assessment's repairer contacts.
 */
using System;
using System.Data;

using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Architectural.InpartPackage;
using Garvidor.Enterprise.Architectural.WorkFlowNet;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Business.SyreLia
{
	/// <summary>
	/// Summary description for Helpers.
	/// </summary>
	public class Helpers
	{
		/// <summary>
		/// Additional information indicator
		/// </summary>
		[Flags]
		public enum AdittionalInfoEnum
		{
			/// <summary>
			/// None
			/// </summary>
			None = 0,

			/// <summary>
			/// User Model Table
			/// </summary>
			UserModelTable = 1,

			/// <summary>
			/// Current Worker Model
			/// </summary>
			CurrentWorkerModel = 2,

			/// <summary>
			/// Repairer Model
			/// </summary>
			RepairerModel = 4
		}


		/// <summary>
		/// Builds the repairer model and associates
		/// </summary>
		/// <param name="assessment">The assessment.</param>
		/// <returns></returns>
		public Assessment AddAditionalInformationRepairerModel(Assessment assessment)
		{
			CompanyModel companyModel = null;
			// These defaults stay in effect whenever the relation table is null or has no rows.
			int repairerType = 10; //ALL repairer type
			string repairerCode = "ALL"; // ALL repairer code
			bool isRelatedToInsurer = false;
			string insurerGrupName = string.Empty;

			// With no third party involved no repairer model is built or associated, but the
			// manufacturer code trimming below still runs.
			if (assessment.ThirdEnvolved != null)
			{
				DataTable companyModelTable;
				DataTable insurerRepairerAssessment;


				// Both lookups share one persistence object that is disposed when the block ends;
				// the tables come back through out parameters and are only read after that.
				using (AEPersistence oraclePersistence = new AEPersistence())
				{
					// Get the company model
					PackageWorkFlowNet.GetCompanyModelFromId(assessment.ThirdEnvolved.OBID, oraclePersistence, out companyModelTable);

					// Get the Repairer Type for Repairer Model
					InpartNet.GetInfoInsurerRepairerRelationInfo(assessment.Owner.OBID, assessment.ThirdEnvolved.OBID, oraclePersistence, out insurerRepairerAssessment);
				}

				// Generate the CompanyModel
				companyModel = GenerateCompanyModel(companyModelTable);

				// Get repairer type information
				if (insurerRepairerAssessment != null)
					if (insurerRepairerAssessment.Rows.Count > 0)
					{
						// Only the first relation row is read; ISRELATED counts any nonzero number
						// as related, so 2 gives true and 0 gives false.
						repairerType = Convert.ToInt32(insurerRepairerAssessment.Rows[0]["REPAIRERTYPE"].ToString());
						repairerCode = insurerRepairerAssessment.Rows[0]["CODE"].ToString();
						isRelatedToInsurer = Convert.ToInt32(insurerRepairerAssessment.Rows[0]["ISRELATED"].ToString()) != 0 ? true : false;
						insurerGrupName = insurerRepairerAssessment.Rows[0]["GROUPNAME"].ToString();
					}

				// Set repairer type into repairer model
				companyModel.RepairerType = repairerType;
				companyModel.RepairerModelCode = repairerCode;
				companyModel.InsurerGroupName = insurerGrupName;
				companyModel.IsRelatedToInsurer = isRelatedToInsurer;

				// Associate to the assessment - Allways associate RepairerModel
				assessment.AddCustomAssociation("RepairerModel", "CompanyModel", 1, AggregationType.Aggregation, true, companyModel);
			}

			// A three-character code is left-padded to four and then cut to its first two
			// characters, e.g. "123" becomes "0123" and then "01", while "4567" becomes "45"; the
			// code must have at least two characters or Substring throws.
			string manufDatCode = assessment.DamageEstimate.Model.ManufDatCode;
			if (manufDatCode.Length == 3)
				manufDatCode = "0" + manufDatCode;

			assessment.DamageEstimate.Model.ManufDatCode = manufDatCode.Substring(0, 2);

			return assessment;
		}

		/// <summary>
		/// Generates the company model.
		/// </summary>
		/// <param name="companyModelTable">The company model table</param>
		/// <returns></returns>
		public CompanyModel GenerateCompanyModel(DataTable companyModelTable)
		{
			// The WorkProviderModel is created once outside the loop and filled from the row that
			// is read.
			CompanyModel companyModel = new CompanyModel();
			WorkProviderModel associated = new WorkProviderModel();
			// The break at the end of the body means only the first row is mapped; an empty table
			// returns a CompanyModel with default values and no WorkProviderModel attached.
			foreach (DataRow row in companyModelTable.Rows)
			{
				// The raw column value must be a 16-byte array for the Guid constructor to accept
				// it.
				companyModel.CompanyOBID = new Guid((byte[])row["CompanyOBID"]);
				companyModel.CompanyName = string.IsNullOrEmpty(row["CompanyName"].ToString()) ? "" : row["CompanyName"].ToString();
				companyModel.CompanyCode = string.IsNullOrEmpty(row["CompanyCode"].ToString()) ? "" : row["CompanyCode"].ToString();
				// An empty ActivationDate falls back to today's date.
				companyModel.ActivationDate = string.IsNullOrEmpty(row["ActivationDate"].ToString()) ? DateTime.Today : Convert.ToDateTime(row["ActivationDate"]);
				companyModel.ExternalCode = string.IsNullOrEmpty(row["ExternalCode"].ToString()) ? "" : row["ExternalCode"].ToString();
				companyModel.CompanyPrefix = string.IsNullOrEmpty(row["CompanyPrefix"].ToString()) ? "" : row["CompanyPrefix"].ToString();
				companyModel.AssessmentPrefix = string.IsNullOrEmpty(row["AssessmentPrefix"].ToString()) ? "" : row["AssessmentPrefix"].ToString();
				companyModel.PasswordValidity = string.IsNullOrEmpty(row["PasswordValidity"].ToString()) ? 0 : Convert.ToInt32(row["PasswordValidity"].ToString());
				companyModel.MaximumLoginAttempts = string.IsNullOrEmpty(row["MaximumLoginAttempts"].ToString()) ? 0 : Convert.ToInt32(row["MaximumLoginAttempts"].ToString());
				companyModel.CompanyType = string.IsNullOrEmpty(row["CompanyType"].ToString()) ? 0 : Convert.ToInt32(row["CompanyType"].ToString());
				companyModel.CompanyTypeDesc = string.IsNullOrEmpty(row["CompanyTypeDesc"].ToString()) ? "" : row["CompanyTypeDesc"].ToString();
				companyModel.DefaultCurrency = string.IsNullOrEmpty(row["DefaultCurrency"].ToString()) ? "" : row["DefaultCurrency"].ToString();
				// The time zone comes from the machine running this code, not from the row.
				companyModel.DefaultTimeZone = TimeZoneInfo.Local.Id;
				companyModel.DefaultTimeZoneDesc = TimeZoneInfo.Local.DisplayName;
				// Enum.Parse accepts either a member name or its numeric text and throws on a
				// value it cannot match.
				companyModel.Status = ((AeeBusRoleStatusEnum)Enum.Parse(typeof(AeeBusRoleStatusEnum), row["Status"].ToString()));
				// Joins code and name with a hyphen, e.g. code "C1" and name "Alpha" give
				// "C1-Alpha".
				companyModel.Description = companyModel.CompanyCode.ToString(System.Globalization.CultureInfo.InvariantCulture) + "-" + companyModel.CompanyName.ToString(System.Globalization.CultureInfo.InvariantCulture);

				DataColumnCollection colCollection = companyModelTable.Columns;

				// These columns are read only when the table actually carries them.
				if (colCollection.Contains("LegalCertificate2"))
				{
					companyModel.LegalCertificate2 = string.IsNullOrEmpty(row["LegalCertificate2"].ToString()) ? "" : row["LegalCertificate2"].ToString();
				}

				if (colCollection.Contains("GroupCreation"))
				{
					// A value of zero maps to false and any other integer maps to true.
					companyModel.GroupCreation = Convert.ToInt32(row["GroupCreation"].ToString()) == 0 ? false : true;
				}

				associated.WorkProviderOBID = new Guid((byte[])row["WorkProviderOBID"]);
				associated.WorkProviderCode = string.IsNullOrEmpty(row["WorkProviderCode"].ToString()) ? "" : row["WorkProviderCode"].ToString();
				associated.WorkProviderName = string.IsNullOrEmpty(row["WorkProviderName"].ToString()) ? "" : row["WorkProviderName"].ToString();
				// An empty value maps to false; otherwise Convert.ToBoolean interprets the raw
				// column value.
				associated.AllowAssessmentCreation = !string.IsNullOrEmpty(row["AllowAssessmentCreation"].ToString()) ? Convert.ToBoolean(row["AllowAssessmentCreation"]) : false;
				associated.UseBSPrefix = !string.IsNullOrEmpty(row["UseBSPrefix"].ToString()) ? Convert.ToBoolean(row["UseBSPrefix"]) : false;
				associated.BSPrefix = string.IsNullOrEmpty(row["BSPrefix"].ToString()) ? "" : row["BSPrefix"].ToString();
				companyModel.AddAssociated("WorkProviderModel", associated);

				break;
			}

			return companyModel;
		}

		/// <summary>
		/// Gets the body shop rfc.
		/// </summary>
		/// <param name="assessment">The assessment.</param>
		/// <returns></returns>
		private string GetBodyShoRfcForPoc(Assessment assessment)
		{
			string rfc = string.Empty;

			// Every contact is scanned, so the last repairer contact with a detail decides the
			// result; the result stays empty if there is none.
			foreach (POC p in assessment.POC)
			{
				if (p.ContactType == ContactTypeEnum.RepairerContact)
				{
					RepairerContact rc = (RepairerContact)p;

					if (rc.ContactDetail != null)
						rfc = rc.ContactDetail.LegalCertificate;

				}
			}

			return rfc;
		}
	}
}
