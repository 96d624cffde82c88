/*
 * Reads and writes case location records through the persistence object passed to the constructor,
 * converting between stored entities and models. GetList builds a parameterized where clause from
 * the conditions and maps each match, while Get loads one record by case id, creating and saving a
 * default one for the case when none is found, then recomputes days used and left from the entry
 * date and the case's latest event. GetAddressLocation follows the linked company through its
 * terminal, master terminal and site records to gather address and contact details.
 * RegisterNotification stamps LastNotifDate, which GetList's pending-only filter reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AlneTia.NotificationEngine.DataModels;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Database;
using Garvidor.Common;

namespace AlneTia.NotificationEngine.Repositories
{
    public class CaseLocationRepository : ICaseLocationRepository, IRepository<AoCaseLocation, AoCaseLocationModel, CaseLocationConditions>
    {
        /// <summary>
        /// Used by every query and save in this class, and also handed to the CommonRepository
        /// built in the constructor, so both work through the same persistence object.
        /// </summary>
        private readonly AEPersistence _motorPersistence;
        private readonly ICommonRepository _commonRepository;

        public CaseLocationRepository(AEPersistence motorPersistence)
        {
            _motorPersistence = motorPersistence;
            _commonRepository = new CommonRepository(_motorPersistence);
        }

        public List<AoCaseLocationModel> GetList(CaseLocationConditions conditions)
        {
            // At least one of case id or company id must be set; otherwise the search would be
            // filtered only by vehicle location and pending status across all cases.
            if (conditions.CaseId == Guid.Empty && conditions.CompanyId == Guid.Empty)
            {
                throw new ArgumentOutOfRangeException("conditions", "Almost one value should be provided as conditions argument.");
            }

            var locationList = new List<AoCaseLocationModel>();

            var whereClause = new StringBuilder();
            var parameters = new Dictionary<string, object>();

            if (conditions.CaseId != Guid.Empty)
            {
                // Guids are bound as byte arrays here and in every other query in this class.
                parameters.Add("CaseId", conditions.CaseId.ToByteArray());

                // AND is added only when the builder already holds a condition, so any subset of
                // filters joins correctly; with CaseId and CompanyId both set the clause reads
                // "AoCaseLocation.AOASSESSMENT_FK = :CaseId AND AOASSU1.COMPANY_FK = :CompanyId"
                // before the vehicle location test.
                if (whereClause.Length > 0)
                    whereClause.Append(" AND ");
                whereClause.AppendLine(" AoCaseLocation.AOASSESSMENT_FK = :CaseId ");
            }

            if (conditions.CompanyId != Guid.Empty)
            {
                parameters.Add("CompanyId", conditions.CompanyId.ToByteArray());

                if (whereClause.Length > 0)
                    whereClause.Append(" AND ");
                whereClause.AppendLine(" AOASSU1.COMPANY_FK = :CompanyId ");
            }

            if (conditions.OnlyPendingNotifications)
            {
                //Envia notificacao caso a ultima notificacao tenha sido enviada antes de hoje.
                if (whereClause.Length > 0)
                    whereClause.Append(" AND ");
                // TRUNC(SYSDATE) is midnight at the start of the database's current day, so a
                // location notified at any time today is left out and one never notified (null) is
                // kept.
                whereClause.AppendLine(" ((AoCaseLocation.LastNotifDate < TRUNC (SYSDATE)) or AoCaseLocation.LastNotifDate is null) ");
            }

            // The vehicle location filter is always applied, with the enum bound as its integer
            // value.
            parameters.Add("VehicleLocation", (int)conditions.VehicleLocation);
            if (whereClause.Length > 0)
                whereClause.Append(" AND ");
            whereClause.AppendLine(" AoCaseLocation.VEHICLELOCATION_FK = :VehicleLocation ");

            // Keys and values come from the same dictionary, so their orders match; the
            // AoAssessment and LotCompany associations are loaded with each result.
            var locations = (EntityList<AoCaseLocation>)_motorPersistence.Search(whereClause.ToString(),
                                                                                 null,
                                                                                 typeof (AoCaseLocation),
                                                                                 new[] { "AoAssessment", "LotCompany" },
                                                                                 parameters.Keys.ToArray(),
                                                                                 parameters.Values.ToArray(),
                                                                                 0);

            foreach (var entity in locations)
            {
                AoCaseLocationModel model;
                MapToModel(entity, out model);
                locationList.Add(model);
            }

            return locationList;
        }

        /// <summary>
        /// Returns a model for the case even when no location exists yet, since a default record is
        /// created and saved in that case.
        /// </summary>
        public AoCaseLocationModel Get(Guid aoCaseId, bool failIfNotExists)
        {
            AoCaseLocation entity = null;
            // GetEntity is asked to throw when nothing matches; the exception is only traced, and
            // the null entity then leads to the default record below.
            try
            {
                entity = GetEntity(aoCaseId, true);
            }
            catch (ApplicationException ex)
            {
                AxTrace.TraceWarning(ex.Message);
            }
            
            if (entity == null)
            {
                // Throws ApplicationException when the case itself does not exist, so a default
                // location is created only for an existing assessment.
                AoAssessment aoAssessment = GetAoAssessmentEntity(aoCaseId);

                // The default has an empty code, zero counters and the Oficina location, and is
                // saved right away so later calls find it instead of creating another; its entry
                // date is unset, so the day calculation below is skipped.
                entity = new AoCaseLocation()
                             {
                                 LocationCode = string.Empty,
                                 LocationDaysAllowed = 0,
                                 LocationDaysLeft = 0,
                                 LocationDaysUsed = 0,
                                 VehicleLocation = AoVehicleLocationEnum.Oficina,
                             };
                entity.AoAssessment = aoAssessment;
                _motorPersistence.SaveEntity(entity);
            }
            AoCaseLocationModel model;
            MapToModel(entity, out model);

            // Days are recomputed only when an entry date exists; otherwise the stored counters
            // copied by MapToModel are returned as they are.
            if(model.EntryDate.HasValue)
            {
                // Formatted with the current culture's short time pattern.
                model.EntryTime = model.EntryDate.Value.ToShortTimeString();
               
                int locationDaysUsed =0;
                int locationDaysLeft =0;
                int locationDaysAllowed = (model.LocationDaysAllowed.HasValue) ? model.LocationDaysAllowed.Value : 0;
                AoEvents events = GetCurrentAoEvent(aoCaseId);
                // Example: entry 10 days ago, 15 allowed and a latest event whose type is not
                // "ACD" give 10 used and 5 left; with 8 allowed, left is clamped to 0.
                CalculateDays(model.EntryDate.Value, locationDaysAllowed, out locationDaysUsed, out locationDaysLeft, events);
                model.LocationDaysUsed = locationDaysUsed;
                model.LocationDaysLeft = locationDaysLeft;
            }

            return model;
        }

        /// <summary>
        /// Loads the assessment by OBID with its Company and WFStatus associations and throws
        /// ApplicationException when none matches.
        /// </summary>
        private AoAssessment GetAoAssessmentEntity(Guid aoCaseId)
        {
            var list =
                (EntityList<AoAssessment>)
                _motorPersistence.Search("AoAssessment.OBID = :aoCaseId", null, typeof(AoAssessment),
                                         new[] { "Company", "WFStatus" },
                                         new[] { "aoCaseId" }, new object[] { aoCaseId.ToByteArray() }, 0);

            if (list.Count == 0)
            {
                throw new ApplicationException("AoAssessment does not exists for aoCaseId: " + aoCaseId);
            }

            return list[0];
        }

        /// <summary>
        /// Returns the first location whose AoAssessment_fk matches the case; when none does, it
        /// throws ApplicationException if failIfNotExists is true and returns null otherwise.
        /// </summary>
        public AoCaseLocation GetEntity(Guid aoCaseId, bool failIfNotExists)
        {
            var query = new EntityQuery(typeof(AoCaseLocation), "AoAssessment_fk = :aoCaseId", new string[] { "aoCaseId" }, new object[] { aoCaseId.ToByteArray() });
            
            query.AddAssociation(new QueryAssociation(typeof(AoCaseLocation), null, "AoAssessment", "asmt"));
            query.AddAssociation(new QueryAssociation(typeof(AoCaseLocation), null, "BsCompany", "bs"));
            query.AddAssociation(new QueryAssociation(typeof(AoCaseLocation), null, "LotCompany", "lot"));
            // Chains from the asmt alias so the assessment's Company, read by MapToModel, is
            // fetched in the same query.
            query.AddAssociation(new QueryAssociation(typeof(AoAssessment), "asmt", "Company", "co"));

            var entities = (EntityList<AoCaseLocation>)query.Execute(_motorPersistence);
            if (entities.Count == 0)
            {
                if(failIfNotExists)
                    throw new ApplicationException("AoCaseLocation does not exists for aoCaseId: " + aoCaseId);

                return null;
            }

            return entities[0];
        }

        /// <summary>
        /// Requires entity.AoAssessment to be set; null columns become null dates, an empty code or
        /// zero counters, and VehicleLocationSelected is the enum's integer as an invariant-culture
        /// string, e.g. a value of 2 becomes "2".
        /// </summary>
        public void MapToModel(AoCaseLocation entity, out AoCaseLocationModel model)
        {
            model = new AoCaseLocationModel()
                        {
                            Id = entity.OBID.ToString(),
                            AoCaseId = entity.AoAssessment.OBID.ToString(),
                            CompanyId = (entity.AoAssessment.Company == null) ? null : entity.AoAssessment.Company.OBID.ToString(),
                            EntryDate = (entity.IsNull.EntryDate) ? (DateTime?)null : entity.EntryDate,
                            LocationCode = entity.IsNull.LocationCode ? string.Empty : entity.LocationCode,
                            LocationDaysAllowed = entity.IsNull.LocationDaysAllowed ? 0 : entity.LocationDaysAllowed,
                            LocationDaysLeft = entity.IsNull.LocationDaysLeft ? 0 : entity.LocationDaysLeft,
                            LocationDaysUsed = entity.IsNull.LocationDaysUsed ? 0 : entity.LocationDaysUsed,
                            WithdrawnDate = (entity.IsNull.WithdrawnDate) ? (DateTime?)null : entity.WithdrawnDate,
                            BodyShopSelected = entity.BsCompany == null ? null : entity.BsCompany.OBID.ToString(),
                            CompanyLotSelected = entity.LotCompany == null ? null : entity.LotCompany.OBID.ToString(),
                            VehicleLocationSelected = entity.IsNull.VehicleLocation ? null : Convert.ToInt32(entity.VehicleLocation).ToString(System.Globalization.CultureInfo.InvariantCulture),
                        };
        }

        /// <summary>
        /// Changes the passed entity in place and does not save it.
        /// </summary>
        public void MapToEntity(AoCaseLocationModel model, ref AoCaseLocation entity, bool trackChanges)
        {
            if (model.EntryDate.HasValue)
            {
                entity.EntryDate = model.EntryDate.Value;
            }
            else
            {
                // A missing date is cleared through the Attributes entry rather than the typed
                // property.
                entity.Attributes["EntryDate"].Value = null;
            }

            // The general withdrawn date takes priority, the body shop one is used only when that
            // is empty, and the column is cleared when both are empty.
            if (model.WithdrawnDate.HasValue)
            {
                entity.WithdrawnDate = model.WithdrawnDate.Value;
            } else if (model.WithdrawnDateBodyshop.HasValue)
            {
                entity.WithdrawnDate = model.WithdrawnDateBodyshop.Value;
            }
            else
            {
                entity.Attributes["WithdrawnDate"].Value = null;
            }


            entity.LocationCode = model.LocationCode;
            // Null counters are stored as 0.
            entity.LocationDaysAllowed = model.LocationDaysAllowed ?? 0;
            entity.LocationDaysLeft = model.LocationDaysLeft ?? 0;
            entity.LocationDaysUsed = model.LocationDaysUsed ?? 0;

            // A non-empty id links that company by OID and must parse as a Guid, or new Guid
            // throws FormatException; an empty id removes any company currently linked.
            if (!string.IsNullOrEmpty(model.BodyShopSelected))
            {
                entity.Associated["BsCompany"].AssociationKey = new OID(new Guid(model.BodyShopSelected));
            }
            else
            {
                if (entity.BsCompany != null)
                {
                    entity.Associated["BsCompany"].AsList.Delete(entity.BsCompany);
                }
            }

            if (!string.IsNullOrEmpty(model.CompanyLotSelected))
            {
                entity.Associated["LotCompany"].AssociationKey = new OID(new Guid(model.CompanyLotSelected));
            }
            else
            {
                if (entity.LotCompany != null)
                {
                    entity.Associated["LotCompany"].AsList.Delete(entity.LotCompany);
                }
            }

            // An empty selection leaves the current vehicle location unchanged; Enum.Parse accepts
            // a member name or a numeric string such as the one MapToModel produces.
            if (!string.IsNullOrEmpty(model.VehicleLocationSelected))
            {
                entity.VehicleLocation = (AoVehicleLocationEnum)Enum.Parse(typeof(AoVehicleLocationEnum), model.VehicleLocationSelected);
            }
        }

        /// <summary>
        /// Returns VehicleLocationInfo.Empty when no location exists or the needed company is not
        /// linked: the body shop company for Oficina, the lot company for any other value.
        /// </summary>
        public VehicleLocationInfo GetAddressLocation(Guid aoCaseId)
        {
            var locationEntity = GetEntity(aoCaseId, false);
            if (locationEntity == null)
            {
                return VehicleLocationInfo.Empty;
            }

            Guid companyId;
            if (locationEntity.VehicleLocation == AoVehicleLocationEnum.Oficina)
            {
                if (locationEntity.BsCompany == null)
                {
                    return VehicleLocationInfo.Empty;
                }
                companyId = locationEntity.BsCompany.OBID;
            }
            else
            {
                if (locationEntity.LotCompany == null)
                {
                    return VehicleLocationInfo.Empty;
                }
                companyId = locationEntity.LotCompany.OBID;
            }
            
            // Only this lookup checks its count and throws ApplicationException; the three lookups
            // below take the first result without a count check.
            var searchList = (EntityList<AeeBusRole>)_motorPersistence.Search("AeeBusRole.OBID = :companyId", null, typeof(AeeBusRole), new[] { "TerminalId" }, new[] { "companyId" }, new object[] {companyId.ToByteArray()}, 0);
            if (searchList.Count == 0)
            {
                throw new ApplicationException("Unable to find the companyId: " + companyId);
            }

            var businessRoleEntity = searchList[0];

            // Each following step reads the OBID key of one association to load the next record:
            // business role, then TerminalId, then MasterList_TerminalId, then MasterList_SiteId,
            // which holds Address and Contact.
            var terminalOid = new OID(businessRoleEntity.Associated["TerminalId"].AssociationKey.OBID);
            var terminalEntity = ((EntityList<TerminalId>)_motorPersistence.Search("TerminalId.OBID = :OBID", null, typeof(TerminalId), new[] { "MasterTerminalId" }, new[] { "OBID" }, new object[] { terminalOid.OBID.ToByteArray() }, 1))[0]; // retorna o terminal que contem os dados do site

            var masterTerminalOid = new OID(terminalEntity.Associated["MasterTerminalId"].AssociationKey.OBID);

            var masterTerminalEntity =
                ((EntityList<MasterList_TerminalId>)_motorPersistence.Search("MasterList_TerminalId.OBID = :OBID", null, typeof(MasterList_TerminalId), new[] { "SiteId", "CustomerNumber" }, new[] { "OBID" }, new object[] { masterTerminalOid.OBID.ToByteArray() }, 1))[0]; // retorna a master que vai conter o endereco 

            var siteOid = new OID(masterTerminalEntity.Associated["SiteId"].AssociationKey.OBID);

            // procura o site id, que contem os dados do endereco e contato
            var masterSiteEntity =
                ((EntityList<MasterList_SiteId>)_motorPersistence.Search("MasterList_SiteId.OBID = :OBID", null, typeof(MasterList_SiteId), new[] { "Address", "Contact" }, new[] { "OBID" }, new object[] { siteOid.OBID.ToByteArray() }, 1))[0];

            var model = new VehicleLocationInfo()
                            {
                                LocationName = businessRoleEntity.Description
                            };
            
            // Each block catches only InvalidCastException and traces it, so a cast failure while
            // reading address or contact leaves those fields null and keeps the rest of the
            // result; lines "A" and "B" are joined as "A B".
            try
            {
                if (masterSiteEntity.Address != null)
                {
                    model.Address = masterSiteEntity.Address.AddressLine1 + " " + masterSiteEntity.Address.AddressLine2;
                    model.Neighborhood = masterSiteEntity.Address.AddressLine3 + " " + masterSiteEntity.Address.AddressLine4;
                    model.City = masterSiteEntity.Address.AddressLine5;
                }
            }
            catch (InvalidCastException ex)
            {
                AxTrace.TraceWarning(ex.Message);
            }

            try
            {
                if (masterSiteEntity.Contact != null)
                {
                    model.Phone = masterSiteEntity.Contact.TelBusiness;
                    // Name formatting is delegated to CommonRepository with a null first argument.
                    model.Responsible = _commonRepository.FormatUserName(null,
                                                          masterSiteEntity.Contact.FirstName,
                                                          masterSiteEntity.Contact.Surname,
                                                          masterSiteEntity.Contact.EmailAddress);
                }
            }
            catch (InvalidCastException ex)
            {
                AxTrace.TraceWarning(ex.Message);
            }

            return model;
        }

        /// <summary>
        /// Does nothing when the case has no location record; otherwise the saved DatabaseDateTime
        /// keeps the record out of GetList's pending-only results until the database day changes.
        /// </summary>
        public void RegisterNotification(Guid aoCaseId)
        {
            var entity = GetEntity(aoCaseId, false);
            if(entity == null)
            {
                return;
            }

            entity.LastNotifDate = _motorPersistence.DatabaseDateTime;
            _motorPersistence.SaveEntity(entity);
        }

        /// <summary>
        /// Both outputs stay 0 when the entry date is DateTime.MinValue.
        /// </summary>
        private void CalculateDays(DateTime dtEntryDate, int intlocationDaysAllowed,out int locationDaysUsed, out int locationDaysLeft, AoEvents objAoEvents)
        {
            locationDaysUsed = 0;
            locationDaysLeft = 0;

            if (dtEntryDate != DateTime.MinValue)
            {
                locationDaysUsed = CalculateLocationDaysUsed(dtEntryDate, objAoEvents);
                locationDaysLeft = CalculateLocationDaysLeft(locationDaysUsed, intlocationDaysAllowed);
            }
            
        }

        private int CalculateLocationDaysUsed(DateTime entryDate, AoEvents objAoEvents)
        {
            int days = 0;
            // Days are counted only when a latest event exists, has an event type and that type's
            // code is not "ACD"; otherwise used days are 0, leaving days left equal to the
            // allowance.
            if (objAoEvents != null && objAoEvents.EventType != null && objAoEvents.EventType.Code != "ACD")
            {
                // Uses local DateTime.Now and truncates toward zero, so 3 days and 20 hours counts
                // as 3.
                days = (int)DateTime.Now.Subtract(entryDate).TotalDays;
            }
            return days;
        }

        private int CalculateLocationDaysLeft(int locationDaysUsed, int locationDaysAllowed)
        {
            // Example: 5 allowed and 7 used give -2, reported as 0.
            int daysLeft = locationDaysAllowed - locationDaysUsed;
            if (daysLeft < 0)
                daysLeft = 0;
            return daysLeft;
        }

        /// <summary>
        /// Uses its own AEPersistence, disposed right after the search, rather than the shared one;
        /// results are ordered by REQUESTEDDATE, exceptions are traced and rethrown, and no events
        /// yields an empty list.
        /// </summary>
        public List<AoEvents> GetHistoricalAoEvent(Guid aoAssessmentObid)
        {
            try
            {
                EntityList<AoEvents> aoEventsList;
                using (AEPersistence pers = new AEPersistence())
                {
                    aoEventsList = (EntityList<AoEvents>)pers.Search("AOEVENTS.AOASSESSMENT_FK=:key", "AOEVENTS.REQUESTEDDATE", typeof(AoEvents),
                                                                    new string[] { "AeeBusRole", "EventType" }, new string[] { "key" }, new Object[] { aoAssessmentObid.ToByteArray() }, 0);
                }
                if (aoEventsList.Count > 0)
                    return aoEventsList.ToList();
            }
            catch (Exception ex)
            {
                AxTrace.TraceException(ex);
                throw;
            }
            return new List<AoEvents>();
        }

        /// <summary>
        /// The current event is the last one in REQUESTEDDATE order; returns null when the
        /// assessment has no events.
        /// </summary>
        public AoEvents GetCurrentAoEvent(Guid aoAssessmentObid)
        {
            try
            {
                List<AoEvents> aoEventsList = GetHistoricalAoEvent(aoAssessmentObid);
                if (aoEventsList.Count > 0) 
                    return aoEventsList[aoEventsList.Count - 1];
            }
            catch (Exception ex)
            {
                AxTrace.TraceException(ex);
                throw;
            }
            return null;
        }
    }
}
