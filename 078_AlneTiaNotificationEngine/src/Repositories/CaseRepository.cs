/*
 * Reads motor assessment cases (AoAssessment) through one shared AEPersistence, turns them into
 * flat AoCaseDetailsModel objects, and copies a subset of model fields back onto an entity.
 * GetList builds an AND-joined, parameterised condition from a key/value dictionary and maps each
 * hit. Get loads a single case by OBID and maps it. It then adds the expert and insurer users and
 * the work provider, which it reads from the linked Assessment through a company-scoped
 * persistence. Mapping checks IsNull flags and replaces null columns with null, zero, false or
 * DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using AlneTia.NotificationEngine.DataModels;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using System.Globalization;

namespace AlneTia.NotificationEngine.Repositories
{
    public class CaseRepository : ICaseRepository
    {
        private readonly AEPersistence _motorPersistence;
        private readonly ICommonRepository _commonRepository;
        private readonly ICaseLocationRepository _caseLocationRepository;
        private readonly ICaseConfigRepository _caseConfigRepository;


        /// <summary>
        /// The helper repositories are created here over the same persistence instance that was
        /// passed in, so every query in this class goes through that one object.
        /// </summary>
        public CaseRepository(AEPersistence motorPersistence)
        {
            this._motorPersistence = motorPersistence;
            this._commonRepository = new CommonRepository(_motorPersistence);
            this._caseLocationRepository = new CaseLocationRepository(_motorPersistence);
            this._caseConfigRepository = new CaseConfigRepository(_motorPersistence);

        }



        /// <summary>
        /// Each dictionary key serves as both the column name and the bind parameter name. For keys
        /// Status and Company_FK the condition becomes "Status = :Status" then " AND Company_FK =
        /// :Company_FK", each clause ending in a newline from AppendLine. The keys and values
        /// arrays come from the same dictionary, so they line up by index. An empty dictionary
        /// produces an empty condition string.
        /// </summary>
        public List<AoCaseDetailsModel> GetList(GenericConditions conditions)
        {
            List<AoCaseDetailsModel> caseDetailsModelList = new List<AoCaseDetailsModel>();

            StringBuilder conds = new StringBuilder();
            var keys = conditions.Elements.Keys.ToArray();
            var vals = conditions.Elements.Values.ToArray();

            for (int i = 0; i < keys.Length; i++)
            {
                var key = keys[i];

                if (conds.Length > 0)
                {
                    conds.Append(" AND ");
                }

                conds.AppendLine(String.Format("{0} = :{0}", key));
            }

            // The cast is explicit, so a result of any other runtime type throws
            // InvalidCastException.
            EntityList<AoAssessment> aoAssessments = (EntityList<AoAssessment>)this._motorPersistence.Search(conds.ToString(), null, typeof(AoAssessment), keys, vals, 0);


            // Only MapToModel runs here. The assigned-user and work-provider properties are filled
            // only by Get, so in list results they keep their defaults.
            foreach (AoAssessment aoAssessment in aoAssessments)
            {
                AoCaseDetailsModel caseDetailsModel;
                MapToModel(aoAssessment, out caseDetailsModel);
                caseDetailsModelList.Add(caseDetailsModel);
            }

            return caseDetailsModelList;
        }


        /// <summary>
        /// failIfNotExists only affects a missing case: GetEntity returns null or throws. A case
        /// with no assigned users, or with an Assessment that cannot be found, throws even when the
        /// flag is false.
        /// </summary>
        public AoCaseDetailsModel Get(Guid obid, bool failIfNotExists)
        {
            AoAssessment aoAssessment = GetEntity(obid, failIfNotExists);

            if (aoAssessment == null) return null;

            AoCaseDetailsModel aoCaseModel;
            MapToModel(aoAssessment, out aoCaseModel);

            // GetAssignedUsers throws when the case has no assignments at all. Every case read
            // through Get therefore needs at least one assigned user, though not necessarily an
            // expert or insurer.
            EntityList<AoAssignedUsers> aoAssignedUsersList = GetAssignedUsers(obid, aoAssessment);

            // If several expert rows exist, only the first one returned by the search is used.
            AoAssignedUsers aoAssignedUsersExpert = aoAssignedUsersList.FirstOrDefault(x => x.RelationType == AoRelationTypeEnum.Expert);
            if (aoAssignedUsersExpert != null)
            {
                AeeBusRole aeeBusRoleExpert = aoAssignedUsersExpert.AssignedUser;
                // A null Description column is passed as null, so FormatUserName works only from
                // the first name, last name and login.
                String aeeBusRoleExpertFormatedName = _commonRepository.FormatUserName(aeeBusRoleExpert.IsNull.Description ? null : aeeBusRoleExpert.Description, aeeBusRoleExpert.Firstname, aeeBusRoleExpert.Lastname, aeeBusRoleExpert.Login_Name);
                aoCaseModel.AoUserResponsibleID = aeeBusRoleExpert.OBID.ToString();
                aoCaseModel.AoUserResponsible = aeeBusRoleExpertFormatedName;
            }

            AoAssignedUsers aoAssignedUsersInsurer = aoAssignedUsersList.FirstOrDefault(x => x.RelationType == AoRelationTypeEnum.Insurer);
            if (aoAssignedUsersInsurer != null)
            {
                AeeBusRole aeeBusRoleInsurer = aoAssignedUsersInsurer.AssignedUser;
                String aeeBusRoleInsurerFormatedName = _commonRepository.FormatUserName(aeeBusRoleInsurer.IsNull.Description ? null : aeeBusRoleInsurer.Description, aeeBusRoleInsurer.Firstname, aeeBusRoleInsurer.Lastname, aeeBusRoleInsurer.Login_Name);
                aoCaseModel.InsurerUserResponsibleID = aeeBusRoleInsurer.OBID.ToString();
                aoCaseModel.InsurerUserResponsible = aeeBusRoleInsurerFormatedName;
            }


            Assessment assessment;
            // The Assessment lives behind a persistence scoped to the case's company, which is
            // derived from the shared one and disposed at the end of the using block. The loaded
            // entity is kept in a local and read after the scope closes.
            using (AEPersistence assIdPersistence = AEPersistence.ForCompany(this._motorPersistence, aoAssessment.Company.OBID))
            {
                // WorkProvider is loaded along with the Assessment because the lines below read
                // it. The foreign key is bound as the Guid's byte array, as in the other OBID
                // searches. The condition qualifies OBID with H_Assessment, the same string passed
                // as the last argument.
                EntityList<Assessment> assessmentList = (EntityList<Assessment>)assIdPersistence.Search("H_Assessment.OBID = :ASSESSMENT_FK", null, typeof(Assessment), new[] { "WorkProvider" }, new[] { "ASSESSMENT_FK" }, new object[] { aoAssessment.Assessment_fk.ToByteArray() }, 0, "H_Assessment");

                if (assessmentList.Count == 0)
                {
                    // A foreign key that points at no Assessment is treated as an error whatever
                    // the value of failIfNotExists.
                    throw new ApplicationException("Unable to resolve the Assessment from assessmentObid:" + aoAssessment.Assessment_fk);
                }

                assessment = assessmentList[0];
            }

            aoCaseModel.WorkProviderId = assessment.WorkProvider.OBID.ToString();
            aoCaseModel.WorkProviderCode = assessment.WorkProvider.Code;
            aoCaseModel.WorkProvider = assessment.WorkProvider.Description;
            aoCaseModel.Wan = assessment.IsNull.WAN ? null : assessment.WAN;
            return aoCaseModel;
        }


        /// <summary>
        /// The Guid is bound through ToByteArray. Company and WFStatus are requested as related
        /// entities because MapToModel reads both. If several rows matched, only the first would be
        /// returned.
        /// </summary>
        public AoAssessment GetEntity(Guid obid, Boolean failIfNotExists)
        {
            EntityList<AoAssessment> aoAssessments = (EntityList<AoAssessment>)this._motorPersistence.Search("AoAssessment.OBID = :OBID", null, typeof(AoAssessment), new[] { "Company", "WFStatus" }, new string[] { "OBID" }, new object[] { obid.ToByteArray() }, 0);

            if (aoAssessments.Count == 0)
            {
                if (failIfNotExists) throw new ApplicationException("AoAssessment does not exists: " + obid);
                return null;
            }
            else
            {
                return aoAssessments[0];
            }
        }


        /// <summary>
        /// Null columns become sentinels. A null CalculationTotalIVA becomes 0m and a null
        /// CreationDate becomes DateTime.MinValue, so callers cannot tell a real zero or minimum
        /// from a missing value. Decimal fields are converted with CurrentUICulture and
        /// ManufactureYear with InvariantCulture. AssessmentTypeId holds the enum's integer as
        /// text, so a member with value 2 gives "2", while AssessmentType holds its name. Company
        /// is dereferenced without a null check, whereas WFStatus is checked.
        /// </summary>
        public void MapToModel(AoAssessment entity, out AoCaseDetailsModel model)
        {
            model = new AoCaseDetailsModel()
            {
                AccidentCause = entity.IsNull.AccidentCause ? null : entity.AccidentCause,
                AoCaseId = entity.OBID.ToString(),
                AoCaseStatus = entity.WFStatus == null ? null : entity.WFStatus.Description,
                AssessmentNumber = entity.IsNull.AssessmentNumber ? null : entity.AssessmentNumber,
                AssessmentType = entity.IsNull.AssessmentType ? null : entity.AssessmentType.ToString(),
                AssessmentTypeEnum = entity.AssessmentType,
                AuthorizationDate = entity.IsNull.AuthorizationDate ? DateTime.MinValue : entity.AuthorizationDate,
                BodyShopJoinDate = entity.IsNull.BodyShopJoinDate ? DateTime.MinValue : entity.BodyShopJoinDate,
                CalculationDate = entity.IsNull.CalculationDate ? DateTime.MinValue : entity.CalculationDate,
                CalculationTotalIVA = entity.IsNull.CalculationTotalIVA ? decimal.Zero : entity.CalculationTotalIVA.ToDecimal(CultureInfo.CurrentUICulture),
                ClaimDate = entity.IsNull.ClaimDate ? DateTime.MinValue : entity.ClaimDate,
                AssessmentTypeId = entity.IsNull.AssessmentType ? null : Convert.ToInt32(entity.AssessmentType).ToString(),
                CompanyId = entity.Company.OBID.ToString(),
                CompanyName = entity.Company.Description,
                CreationDate = entity.IsNull.CreationDate ? DateTime.MinValue : entity.CreationDate,
                DoorsNumber = entity.IsNull.DoorsNumber ? 0 : entity.DoorsNumber,
                EngineNumber = entity.IsNull.EngineNumber ? null : entity.EngineNumber,
                InspectionDate = entity.IsNull.InspectionDate ? DateTime.MinValue : entity.InspectionDate,
                InsuredThirdPartyBusinessPhone = entity.IsNull.OwnerBusPhone ? null : entity.OwnerBusPhone,
                InsuredThirdPartyCellPhone = entity.IsNull.OwnerCellPhone ? null : entity.OwnerCellPhone,
                InsuredThirdPartyEmail = entity.IsNull.OwnerEmail ? null : entity.OwnerEmail,
                InsuredThirdPartyHomePhone = entity.IsNull.OwnerHomePhone ? null : entity.OwnerHomePhone,
                InsuredThirdPartyLastName = entity.IsNull.OwnerLastName ? null : entity.OwnerLastName,
                InsuredThirdPartyName = entity.IsNull.OwnerFirstName ? null : entity.OwnerFirstName,
                LicenseNumber = entity.IsNull.LicenseNumber ? null : entity.LicenseNumber,
                ManufactureYear = entity.IsNull.ManufactureYear ? null : entity.ManufactureYear.ToString(CultureInfo.InvariantCulture),
                Manufacturer = entity.IsNull.Manufacturer ? null : entity.Manufacturer,
                MarketValue = entity.IsNull.MarketValue ? decimal.Zero : entity.MarketValue.ToDecimal(CultureInfo.CurrentUICulture),
                Model = entity.IsNull.ModelName ? null : entity.ModelName,
                MotorType = entity.IsNull.MotorType ? null : entity.MotorType,
                Odometer = entity.IsNull.Odometer ? 0 : entity.Odometer,
                PolicyNumber = entity.IsNull.PolicyNumber ? null : entity.PolicyNumber,
                PolicyStatus = entity.IsNull.PolicyStatus ? null : entity.PolicyStatus,
                PolicyType = entity.IsNull.PolicyType ? null : entity.PolicyType,
                SeatsNumber = entity.IsNull.SeatsNumber ? 0 : entity.SeatsNumber,
                TransmissionType = entity.IsNull.TransmissionType ? null : entity.TransmissionType.ToString(),
                UniqueOwner = entity.IsNull.IsUniqueOwner ? false : entity.IsUniqueOwner,
                VIN = entity.IsNull.Vin ? null : entity.Vin,
                ValuationNumber = entity.IsNull.ValuationNumber ? null : entity.ValuationNumber,
                ValueRemains = entity.IsNull.ValueRemains ? decimal.Zero : entity.ValueRemains.ToDecimal(CultureInfo.CurrentUICulture),
                VehicleColor = entity.IsNull.VehicleColor ? null : entity.VehicleColor,
                VehicleType = entity.IsNull.VehicleType ? null : entity.VehicleType,
                VehicleVersion = entity.IsNull.VehicleVersion ? null : entity.VehicleVersion,

            };

            // ClaimType is tested through the raw attribute value rather than an IsNull flag. When
            // it is absent, ClaimTypeSelected and ClaimTypeDescription stay unset. When present,
            // they hold the integer text and the member name.
            if (entity.Attributes["ClaimType"].Value != null)
            {
                model.ClaimTypeSelected = Convert.ToInt32(entity.ClaimType).ToString(CultureInfo.InvariantCulture);
                model.ClaimTypeDescription = entity.ClaimType.ToString();
            }
        }

        /// <summary>
        /// Only the accident cause, market and remains values, claim and assessment types, and
        /// owner contact fields are written. Every other model property is ignored.
        /// </summary>
        public void MapToEntity(AoCaseDetailsModel model, ref AoAssessment entity, Boolean trackChanges)
        {
            AoClaimTypeEnum claimType;
            // Enum.TryParse accepts either the numeric text produced by MapToModel, such as "2",
            // or a member name. A null or empty string fails. An integer that matches no defined
            // member still parses successfully.
            bool parseEnumClaimType = Enum.TryParse(model.ClaimTypeSelected, out claimType);

            AssessmentTypeEnum assessmentType;
            bool parseEnumAssessmentType = Enum.TryParse(model.AssessmentTypeId, out assessmentType);

            entity.AccidentCause = model.AccidentCause;
            entity.MarketValue = model.MarketValue;
            entity.ValueRemains = model.ValueRemains;
            // A failed parse clears the stored value instead of keeping the old one. A round trip
            // with an empty ClaimTypeSelected or AssessmentTypeId therefore erases that column.
            if (parseEnumClaimType)
            {
                entity.ClaimType = claimType;
            }
            else
            {
                entity.Attributes["ClaimType"].Value = null; // to clear enum value set in DB.
            }
            if (parseEnumAssessmentType)
            {
                entity.AssessmentType = assessmentType;
            }
            else
            {
                entity.Attributes["AssessmentType"].Value = null; // to clear enum value set in DB.
            }

            // Owner fields are assigned without null checks, so null values from the model replace
            // whatever the entity held.
            entity.OwnerBusPhone = model.InsuredThirdPartyBusinessPhone;
            entity.OwnerCellPhone = model.InsuredThirdPartyCellPhone;
            entity.OwnerEmail = model.InsuredThirdPartyEmail;
            entity.OwnerHomePhone = model.InsuredThirdPartyHomePhone;
            entity.OwnerLastName = model.InsuredThirdPartyLastName;
            entity.OwnerFirstName = model.InsuredThirdPartyName;

        }


        /// <summary>
        /// The search uses aoAssessment.OBID, and obid appears only in the exception message.
        /// AssignedUser is loaded as a related entity because Get reads its names and OBID.
        /// </summary>
        private EntityList<AoAssignedUsers> GetAssignedUsers(Guid obid, AoAssessment aoAssessment)
        {
            EntityList<AoAssignedUsers> aoAssignedUsersList = (EntityList<AoAssignedUsers>)this._motorPersistence.Search("AssignedCase_FK = :AssignedCase_FK", null, typeof(AoAssignedUsers), new[] { "AssignedUser" }, new string[] { "AssignedCase_FK" }, new object[] { aoAssessment.OBID.ToByteArray() }, 0);

            if (aoAssignedUsersList.Count == 0)
            {
                throw new ApplicationException("AoAssignedUsers is empty for AoAssessment: " + obid);
            }

            return aoAssignedUsersList;
        }




    }
}
