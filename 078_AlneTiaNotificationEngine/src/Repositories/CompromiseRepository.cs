/*
 * Reads AoCompromise entities through AEPersistence, turns them into CompromiseModel objects and
 * stamps their last notification date. GetList builds a WHERE clause and a matching parameter
 * dictionary from the conditions. Get and RegisterNotification both go through GetEntity. Every
 * search names AoAssessment and RegisteredBy, which MapToModel then reads. User names are
 * formatted by a CommonRepository built over the same persistence object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;

namespace AlneTia.NotificationEngine.Repositories
{
    public class CompromiseRepository : ICompromiseRepository
    {
        readonly AEPersistence _motorPersistence;
        readonly ICommonRepository _commonRepository;

        public CompromiseRepository(AEPersistence motorPersistence)
        {
            _motorPersistence = motorPersistence;
            // Built over the same persistence object, so user-name formatting uses the same
            // database access.
            _commonRepository = new CommonRepository(_motorPersistence);
        }

        public List<AlneTia.NotificationEngine.DataModels.CompromiseModel> GetList(CompromiseConditions conditions)
        {
            // At least one of the two ids must be set. OnlyPendingNotifications on its own does
            // not pass this check.
            if (conditions.CaseId == Guid.Empty && conditions.CompanyId == Guid.Empty)
            {
                throw new ArgumentOutOfRangeException("conditions", "Almost one value should be provided as conditions argument.");
            }

            List<AlneTia.NotificationEngine.DataModels.CompromiseModel> dataModelList = new List<AlneTia.NotificationEngine.DataModels.CompromiseModel>();

            StringBuilder whr = new StringBuilder();
            // Each key here matches a :Name placeholder in whr. Keys and values are later passed
            // as two arrays from this one dictionary, so they stay paired.
            Dictionary<string, object> prms = new Dictionary<string, object>();

            if (conditions.CaseId != Guid.Empty)
            {
                // Guids are bound as byte arrays, the same way GetEntity binds OBID.
                prms.Add("CaseId", conditions.CaseId.ToByteArray());
                if(whr.Length > 0) whr.Append(" AND ");
                whr.AppendLine(" AoCompromise.AOASSESSMENT_FK = :CaseId ");
            }

            if (conditions.CompanyId != Guid.Empty)
            {
                prms.Add("CompanyId", conditions.CompanyId.ToByteArray());
                if (whr.Length > 0) whr.Append(" AND ");
                whr.AppendLine(" AOASSU1.COMPANY_FK = :CompanyId ");
            }

            if(conditions.OnlyPendingNotifications)
            {
                if (whr.Length > 0)
                    whr.Append(" AND ");
                // Keeps compromises never notified, or last notified before midnight today by the
                // database clock. For example, a LastNotifDate of 23:00 yesterday is kept, while
                // 09:00 today is excluded. A row stamped by RegisterNotification therefore drops
                // out until the next day.
                whr.AppendLine(" ((AoCompromise.LastNotifDate < TRUNC (SYSDATE)) or AoCompromise.LastNotifDate is null) ");
            }

            EntityList<AoCompromise> entities = (EntityList<AoCompromise>)_motorPersistence.Search(whr.ToString(), null, typeof(AoCompromise),
                   new[] { "AoAssessment","RegisteredBy" }, prms.Keys.ToArray(), prms.Values.ToArray());   

            foreach (AoCompromise entity in entities)
            {
                DataModels.CompromiseModel dataModel;
                MapToModel(entity, out dataModel);

                dataModelList.Add(dataModel);
            }

            return dataModelList;
        }

        public DataModels.CompromiseModel Get(Guid obid, bool failIfNotExists)
        {
            // Returns null instead of throwing when the entity is missing and failIfNotExists is
            // false.
            AoCompromise entity = GetEntity(obid, failIfNotExists);
            if(entity == null)
                return null;

            DataModels.CompromiseModel dataModel;
            MapToModel(entity, out dataModel);
            return dataModel;
        }

        public AoCompromise GetEntity(Guid obid, bool failIfNotExists)
        {
            // Searches by OBID with the same related names as GetList, so MapToModel can read
            // them. Only the first match is returned.
            EntityList<AoCompromise> entities = (EntityList<AoCompromise>)_motorPersistence.Search("AoCompromise.OBID = :OBID", null, 
                typeof(AoCompromise), new[] { "AoAssessment", "RegisteredBy" }, new[] { "OBID" }, new object[] { obid.ToByteArray() });
            
            if(entities.Count == 0)
            {
                if (failIfNotExists)
                    throw new ApplicationException("AoCompromise does not exists: " + obid);
                return null;
            }

            return entities[0];
        }

        public void MapToModel(AoCompromise entity, out DataModels.CompromiseModel model)
        {
            string id = null;
            string name = null;
            // When RegisteredBy is null, UserId and UserName both stay null.
            AeeBusRole userReg = entity.RegisteredBy;
            if (userReg != null)
            {
                id = userReg.OBID.ToString();
                // Passes Description only when the entity marks it as set, otherwise null, leaving
                // FormatUserName to work from the remaining parts.
                name = _commonRepository.FormatUserName(!userReg.IsNull.Description ? userReg.Description : null, userReg.Firstname, userReg.Lastname, userReg.Login_Name);
            }

            // Each IsNull flag guards its field. A null CompromiseDate gives DateTime.MinValue and
            // empty strings, and a null type gives null for both name and code. Active is true
            // only when IsActive is set and true. A type value of 2, for example, yields
            // CompromiseTypeSelected "2".
            model = new DataModels.CompromiseModel
            {
                Id = entity.OBID.ToString(),
                AoCaseId = entity.AoAssessment.OBID.ToString(),
                Active = !(entity.IsNull.IsActive) && entity.IsActive,
                CompromiseDate = entity.IsNull.CompromiseDate ? DateTime.MinValue : entity.CompromiseDate,
                CompromiseDateCulture = entity.IsNull.CompromiseDate ? string.Empty : entity.CompromiseDate.ToString(),
                CompromiseTime = entity.IsNull.CompromiseDate ? string.Empty : entity.CompromiseDate.ToShortTimeString(),
                CompromiseTypeName = entity.IsNull.CompromiseType ? null : entity.CompromiseType.ToString(),
                CompromiseTypeSelected = entity.IsNull.CompromiseType ? null : Convert.ToInt32(entity.CompromiseType).ToString(),
                SalesTypeName = entity.IsNull.SalesType ? null : entity.SalesType.ToString(),
                SalesTypeSelected = entity.IsNull.SalesType ? null : Convert.ToInt32(entity.SalesType).ToString(),
                UserId = id,
                UserName = name
            };
        }

        public void RegisterNotification(Guid compromiseOBID)
        {
            // Returns silently for an unknown id instead of failing.
            AoCompromise entity = GetEntity(compromiseOBID, false);
            if(entity == null)
                return;

            // Uses the database clock, which the TRUNC(SYSDATE) pending filter in GetList also
            // compares against, so the stamp and the filter agree.
            DateTime currentDatabaseDate = _motorPersistence.DatabaseDateTime;

            entity.LastNotifDate = currentDatabaseDate;
            _motorPersistence.SaveEntity(entity);
        }
    }
}
