/*
 * Reads insurer case configurations from the persistence layer and turns them into view models.
 * GetList builds a parameterised filter from CaseConfigConditions, in which the configuration type
 * is required and the company is optional. Get and GetEntity look up one record by OBID. Every
 * path ends in MapToModel, which flattens the entity, its InsurerCompany association and its
 * serialized location percentages into an AoCaseConfigurationModel. Each search names the
 * InsurerCompany association, which MapToModel then reads.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using AlneTia.NotificationEngine.DataModels;
using AlneTia.NotificationEngine.Utilities;

namespace AlneTia.NotificationEngine.Repositories
{
    /// <summary>
    /// Filter for GetList. A null CompanyId leaves the company out of the query, while a null
    /// ConfigurationType makes GetList throw.
    /// </summary>
    public class CaseConfigConditions
    {
        public Guid? CompanyId { get; set; }
        public AoConfigurationTypeEnum? ConfigurationType { get; set; }
    }

    public class CaseConfigRepository : ICaseConfigRepository, IRepository<AoCaseConfig, AoCaseConfigurationModel, CaseConfigConditions>
    {
        private readonly AEPersistence _motorPersistence;
        private readonly ICommonRepository _commonRepository;

        public CaseConfigRepository(AEPersistence motorPersistence)
        {
            _motorPersistence = motorPersistence;
            // The common repository is built on the same AEPersistence instance that was passed
            // in.
            _commonRepository = new CommonRepository(_motorPersistence);
        }

        /// <summary>
        /// Gets a list of aoCaseConfiguration.
        /// </summary>
        /// <param name="conditions">The conditions.</param>
        /// <returns>A list of aoCaseConfiguration</returns>
        /// <exception cref="ArgumentOutOfRangeException">conditions;The 'conditions.ConfigurationType' is a required field.</exception>
        public List<AoCaseConfigurationModel> GetList(CaseConfigConditions conditions)
        {
            // This is checked before any query is built, so a call without a type fails at once
            // with ArgumentOutOfRangeException naming "conditions".
            if (!conditions.ConfigurationType.HasValue)
            {
                throw new ArgumentOutOfRangeException("conditions", "The 'conditions.ConfigurationType' is a required field.");
            }
            var result = new List<AoCaseConfigurationModel>();

            #region Build conditions

            var filter = new StringBuilder();
            // Names and values are kept in parallel lists, and each name's index must match its
            // value's index when both are passed to Search.
            var queryParamaterNames = new List<string>();
            var queryParameterValues = new List<object>();

            if (conditions.CompanyId.HasValue)
            {
                queryParamaterNames.Add("CompanyId");
                queryParameterValues.Add(conditions.CompanyId.Value);

                if (filter.Length > 0)
                    filter.Append(" AND ");
                filter.AppendLine("AoCaseConfig.INSURERCOMPANY_FK = :CompanyId");

            }

            queryParamaterNames.Add("ConfigurationType");
            // The enum is sent as its integer value.
            queryParameterValues.Add((int)conditions.ConfigurationType.Value);

            if (filter.Length > 0)
                filter.Append(" AND ");
            // With both conditions set, the filter reads "AoCaseConfig.INSURERCOMPANY_FK =
            // :CompanyId" followed by " AND AoCaseConfig.CONFIGURATIONTYPE_FK =
            // :ConfigurationType", each clause ending in a line break. With no company, only the
            // type clause remains.
            filter.AppendLine("AoCaseConfig.CONFIGURATIONTYPE_FK = :ConfigurationType");

            #endregion

            EntityList<AoCaseConfig> queryResult =
                (EntityList<AoCaseConfig>)_motorPersistence.Search(filter.ToString(), null, typeof(AoCaseConfig), new string[] { "InsurerCompany" },
                                                    queryParamaterNames.ToArray(), queryParameterValues.ToArray(), 0);

            // A search with no rows yields an empty list, not null.
            foreach (AoCaseConfig entity in queryResult)
            {
                AoCaseConfigurationModel model;
                MapToModel(entity, out model);
                result.Add(model);
            }

            return result;
        }

        /// <summary>
        /// Gets the specified case configuration by its identifier.
        /// </summary>
        /// <param name="obid">The aoCaseConfigurationId.</param>
        /// <param name="failIfNotExists">if set to <c>true</c> [fail if not exists].</param>
        /// <returns>The aoCaseConfiguration</returns>
        /// <exception cref="ApplicationException">AoCaseConfig does not exists: </exception>
        public AoCaseConfigurationModel Get(Guid obid, bool failIfNotExists)
        {
            AoCaseConfig result = GetEntity(obid, failIfNotExists);
            if (result == null)
                return null;

            AoCaseConfigurationModel model;
            MapToModel(result, out model);
            return model;
        }

        /// <summary>
        /// Gets the case configuration entity with their associations.
        /// </summary>
        /// <param name="obid">The AoCaseConfig id.</param>
        /// <param name="failIfNotExists">if set to <c>true</c> [fail if not exists].</param>
        /// <returns>The AoCaseConfig result.</returns>
        /// <exception cref="ApplicationException">AoCaseConfig does not exists: </exception>
        public AoCaseConfig GetEntity(Guid obid, bool failIfNotExists)
        {
            // The OBID parameter is passed as the Guid's 16-byte array.
            EntityList<AoCaseConfig> queryResult =
                (EntityList<AoCaseConfig>)_motorPersistence.Search("AoCaseConfig.OBID = :OBID", null, typeof(AoCaseConfig), new[] { "InsurerCompany" },
                                                    new[] { "OBID" }, new object[] { obid.ToByteArray() }, 0);

            // With no match, the flag decides the outcome: true throws ApplicationException with
            // the id in the message, and false returns null, which Get passes on as a null model.
            if (queryResult.Count == 0)
            {
                if (failIfNotExists)
                    throw new ApplicationException("AoCaseConfig does not exists: " + obid);
                else
                    return null;
            }

            // If more than one row matches, only the first is used.
            return queryResult[0];
        }

        /// <summary>
        /// Nullable columns, checked through entity.IsNull, become null for text and 0 for numbers.
        /// The insurer id and name are null when no insurer is linked.
        /// </summary>
        public void MapToModel(AoCaseConfig entity, out AoCaseConfigurationModel model)
        {
            AeeBusRole insurerEntity = entity.InsurerCompany;
            // ConfigurationTypeSelected holds the numeric code as text and ConfigurationTypeName
            // holds the enum member name. A stored MarketValuePercent is converted to decimal with
            // the current UI culture.
            model = new AoCaseConfigurationModel
            {
                AoCaseConfigurationId = entity.OBID.ToString(),
                DocumentName = entity.IsNull.DocumentName ? null : entity.DocumentName,
                HoursNotifyCompromise = entity.IsNull.HoursNotifyCompromise ? 0 : entity.HoursNotifyCompromise,
                WithdrawnNote = entity.IsNull.WithdrawnNote ? null : entity.WithdrawnNote,

                InsurerSelected = insurerEntity == null ? null : insurerEntity.OBID.ToString(),
                InsurerName = insurerEntity == null ? null : insurerEntity.Description,

                ConfigurationTypeSelected = ((int)entity.ConfigurationType).ToString(),
                ConfigurationTypeName = entity.ConfigurationType.ToString(),

                MarketValuePercent = entity.IsNull.MarketValuePercent ? 0 : entity.MarketValuePercent
                    .ToDecimal(CultureInfo.CurrentUICulture)
            };

            // The list starts empty so callers such as FindCases can iterate it even when
            // LocationPctNotif is null. Otherwise it is rebuilt from the stored text and tagged
            // with this configuration's id.
            model.ListAoConfigPercNotification = new List<AoCaseConfigPercNotification>();
            if (!entity.IsNull.LocationPctNotif)
            {
                model.ListAoConfigPercNotification =
                    LocationPercNotificationSerializer.DeserializeFromConfig(model.AoCaseConfigurationId,
                                                                                    entity.LocationPctNotif);
            }

        }
    }
}
