/*
 * Lists and applies recycler workflow transitions for orders and items, and stores and validates
 * per-company QAssessmentControl records. GetAvailablesEventsRecycler looks up the workflow
 * definition for recycler orders or items and then lists the rules that leave a given source
 * status. ManageWorkFlowRecycler applies one chosen rule: it moves the order or item to the rule's
 * target status and saves an event row naming the requesting user. ManageQAssessment reads,
 * inserts and updates control rows, refuses a second row for the same company, and checks that an
 * insurance company and a body shop may take another assessment. Most ManageQAssessment operations
 * come in pairs, where one overload opens its own AEPersistence and the other runs inside a
 * persistence the caller already holds.
 */
namespace Garvidor.Enterprise.Business.AssessmentStorageCommon.RecyclerWF
{
    /// <summary>
    /// Lists the workflow rules a user may fire next, for recycler orders or recycler items. Each
    /// public method opens a short-lived AEPersistence, finds the matching workflow definition, and
    /// then calls GetWFRulesForSourceStatus.
    /// </summary>
    public class GetAvailablesEventsRecycler
    {
        /// <summary>
        /// Takes a status id directly rather than an order, so the rule query always runs, even
        /// when no order is involved.
        /// </summary>
        public System.Collections.Generic.List<Garvidor.Enterprise.Entities.WFRules> GetAvailablesWfRulesForOrderStatus(System.Guid wfStatus)
        {
            System.Collections.Generic.List<Garvidor.Enterprise.Entities.WFRules> rules;
            System.Guid wfDefinitionId = System.Guid.Empty;
            using (Garvidor.Enterprise.Database.AEPersistence persistence = new Garvidor.Enterprise.Database.AEPersistence())
            {
                // The definition id comes back through the out parameter; it stays Guid.Empty
                // unless the call sets it.
                Garvidor.Enterprise.Architectural.WorkFlowNet.PackageWorkFlowNet.GetWfDefinitionForRecyclerOrder(persistence, out wfDefinitionId);
                rules = GetWFRulesForSourceStatus(wfStatus, wfDefinitionId, persistence);
            }
            return rules;
        }

        public System.Collections.Generic.List<Garvidor.Enterprise.Entities.WFRules> GetAvailablesWfRulesForOrder(System.Guid orderId)
        {
            // Starts as an empty list, so an order id that matches no row yields an empty list
            // instead of null.
            System.Collections.Generic.List<Garvidor.Enterprise.Entities.WFRules> rules = new System.Collections.Generic.List<Garvidor.Enterprise.Entities.WFRules>();
            System.Guid wfDefinitionId = System.Guid.Empty;
            using (Garvidor.Enterprise.Database.AEPersistence persistence = new Garvidor.Enterprise.Database.AEPersistence())
            {
                Garvidor.Enterprise.Architectural.WorkFlowNet.PackageWorkFlowNet.GetWfDefinitionForRecyclerOrder(persistence, out wfDefinitionId);
                // Keys are bound as the Guid's byte array. The "WFStatus" association is loaded
                // with the order so that its status id can be read below.
                Garvidor.Common.BaseEntities.EntityList<Garvidor.Enterprise.Entities.INP_ORDER> orders = (Garvidor.Common.BaseEntities.EntityList<Garvidor.Enterprise.Entities.INP_ORDER>)persistence.Search("INP_ORDER.OBID = :key", string.Empty, typeof(Garvidor.Enterprise.Entities.INP_ORDER), new string[] { "WFStatus" }, new string[] { "key" }, new object[] { orderId.ToByteArray() }, 0);
                if (orders.Count > 0)
                    rules = GetWFRulesForSourceStatus(orders[0].WFStatus.OBID, wfDefinitionId, persistence);
            }
            return rules;
        }

        /// <summary>
        /// Same as the order-status variant, but uses the workflow definition for recycler items.
        /// </summary>
        public System.Collections.Generic.List<Garvidor.Enterprise.Entities.WFRules> GetAvailablesWfRulesForItemStatus(System.Guid wfStatus)
        {
            System.Collections.Generic.List<Garvidor.Enterprise.Entities.WFRules> rules;
            System.Guid wfDefinitionId = System.Guid.Empty;
            using (Garvidor.Enterprise.Database.AEPersistence persistence = new Garvidor.Enterprise.Database.AEPersistence())
            {
                Garvidor.Enterprise.Architectural.WorkFlowNet.PackageWorkFlowNet.GetWfDefinitionForRecyclerItem(persistence, out wfDefinitionId);
                rules = GetWFRulesForSourceStatus(wfStatus, wfDefinitionId, persistence);
            }
            return rules;
        }

        public System.Collections.Generic.List<Garvidor.Enterprise.Entities.WFRules> GetAvailablesWfRulesForItem(System.Guid itemId)
        {
            // Starts as an empty list, so an unknown item id returns an empty list rather than
            // null.
            System.Collections.Generic.List<Garvidor.Enterprise.Entities.WFRules> rules = new System.Collections.Generic.List<Garvidor.Enterprise.Entities.WFRules>();
            System.Guid wfDefinitionId = System.Guid.Empty;
            using (Garvidor.Enterprise.Database.AEPersistence persistence = new Garvidor.Enterprise.Database.AEPersistence())
            {
                Garvidor.Enterprise.Architectural.WorkFlowNet.PackageWorkFlowNet.GetWfDefinitionForRecyclerItem(persistence, out wfDefinitionId);
                // Loads the item together with its WFStatus association; the current status id
                // then selects the rules.
                Garvidor.Common.BaseEntities.EntityList<Garvidor.Enterprise.Entities.INP_ITEM> items = (Garvidor.Common.BaseEntities.EntityList<Garvidor.Enterprise.Entities.INP_ITEM>)persistence.Search("INP_ITEM.OBID = :key", string.Empty, typeof(Garvidor.Enterprise.Entities.INP_ITEM), new string[] { "WFStatus" }, new string[] { "key" }, new object[] { itemId.ToByteArray() }, 0);
                if (items.Count > 0)
                    rules = GetWFRulesForSourceStatus(items[0].WFStatus.OBID, wfDefinitionId, persistence);
            }
            return rules;
        }

        /// <summary>
        /// Builds one query for the rules of the given definition that start at sourceStatusId and
        /// have DISPLAYINSELECTEDLIST set to a non-zero value. Related rows are joined through a
        /// chain of aliases, and the result is sorted by the rule sequence.
        /// </summary>
        private System.Collections.Generic.List<Garvidor.Enterprise.Entities.WFRules> GetWFRulesForSourceStatus(System.Guid sourceStatusId, System.Guid wfDefinitionId, Garvidor.Enterprise.Database.AEPersistence aePersistence)
        {
            Garvidor.Common.BaseEntities.EntityQuery query = new Garvidor.Common.BaseEntities.EntityQuery(typeof(Garvidor.Enterprise.Entities.WFRules), "WFDEFINITION_FK=:wfDefinition AND SOURCESTATUS_FK=:sourceStatus AND DISPLAYINSELECTEDLIST <> 0", new string[] { "wfDefinition", "sourceStatus" }, new object[] { wfDefinitionId.ToByteArray(), sourceStatusId.ToByteArray() });
            // A null parent alias attaches the association to the root WFRules entity. Later
            // associations name the alias of an earlier one as their parent, for example ARS, then
            // RSG, then AERG.
            query.AddAssociation(new Garvidor.Common.BaseEntities.QueryAssociation(typeof(Garvidor.Enterprise.Entities.WFRules), (string)null, "EventType", "EVT"));
            query.AddAssociation(new Garvidor.Common.BaseEntities.QueryAssociation(typeof(Garvidor.Enterprise.Entities.WFRules), (string)null, "AeeRuleSet", "ARS"));
            query.AddAssociation(new Garvidor.Common.BaseEntities.QueryAssociation(typeof(Garvidor.Enterprise.Entities.AeeRuleSet), "ARS", "RuleSetGroup", "RSG"));
            query.AddAssociation(new Garvidor.Common.BaseEntities.QueryAssociation(typeof(Garvidor.Enterprise.Entities.RuleSetGroup), "RSG", "AeeRuleGroup", "AERG"));
            query.AddAssociation(new Garvidor.Common.BaseEntities.QueryAssociation(typeof(Garvidor.Enterprise.Entities.AeeRuleGroup), "AERG", "AeeRule", "AER"));
            query.AddAssociation(new Garvidor.Common.BaseEntities.QueryAssociation(typeof(Garvidor.Enterprise.Entities.AeeRuleGroup), "AERG", "RuleResultPassed", "RRP"));
            // AER is the alias declared for the AeeRule association above; renaming that alias
            // means changing this sort expression as well.
            query.OrderBy = "AER.Sequence";
            Garvidor.Common.BaseEntities.EntityList<Garvidor.Enterprise.Entities.WFRules> found = (Garvidor.Common.BaseEntities.EntityList<Garvidor.Enterprise.Entities.WFRules>)query.Execute(aePersistence);
            // Copies the entity list into a plain List; an empty query result gives an empty list.
            return System.Linq.Enumerable.ToList<Garvidor.Enterprise.Entities.WFRules>(found);
        }
    }
    /// <summary>
    /// Applies a chosen workflow rule to a recycler order or item and logs the change as an event.
    /// Both the persistence and the requesting user come from the session id given to the
    /// constructor.
    /// </summary>
    public class ManageWorkFlowRecycler
    {
        /// <summary>
        /// Set once in the constructor. ChangeOrderStatus and ChangeItemStatus both use it to open
        /// persistence and to look up the requesting user.
        /// </summary>
        private readonly System.Guid _mSessionId = System.Guid.Empty;

        public ManageWorkFlowRecycler(System.Guid sessionId)
        {
            _mSessionId = sessionId;
        }

        /// <summary>
        /// Returns true once both saves finish; a failure surfaces as an exception rather than a
        /// false result.
        /// </summary>
        public bool ChangeOrderStatus(System.Guid sessionId, System.Guid orderId, System.Guid wfRulesId)
        {
            bool result;
            using (Garvidor.Enterprise.Database.AEPersistence persistence = new Garvidor.Enterprise.Database.AEPersistence(_mSessionId))
            {
                try
                {
                    // The user, the rule and the order are all loaded through the same
                    // persistence, so the later saves work on entities from that session.
                    Garvidor.Enterprise.Entities.AeeBusRole requestedUser = GetRequestedUser(_mSessionId, persistence);
                    Garvidor.Enterprise.Entities.WFRules wfRule = GetWfRule(wfRulesId, persistence);
                    Garvidor.Enterprise.Entities.INP_ORDER order = GetOrder(orderId, persistence);
                    // Delete is called on the current status association before the rule's target
                    // status is attached in its place.
                    if (order.WFStatus != null)
                        order.WFStatus.Delete();
                    // The order takes both the rule's target status and its event type, so it
                    // records the latest transition it went through.
                    order.AddAssociated("WFStatus", wfRule.TargetStatus);
                    order.AddAssociated("EventType", wfRule.EventType);
                    // Each transition adds a new RecyOrderEvents row that links the event type,
                    // the order and the requesting role, so earlier events stay as history.
                    Garvidor.Enterprise.Entities.RecyOrderEvents orderEvent = new Garvidor.Enterprise.Entities.RecyOrderEvents();
                    orderEvent.AddAssociated("EventType", wfRule.EventType);
                    orderEvent.AddAssociated("INP_ORDER", order);
                    orderEvent.AddAssociated("AeeBusRole", requestedUser);
                    orderEvent.RequestedBy = requestedUser.Login_Name;
                    // Stored in UTC, whereas the QAssessment code below stamps dates with local
                    // time.
                    orderEvent.RequestedDate = System.DateTime.UtcNow;
                    // The order is saved before the event that refers to it.
                    persistence.SaveEntity(order);
                    persistence.SaveEntity(orderEvent);
                    result = true;
                }
                catch (System.Exception ex)
                {
                    // Rethrows a plain Exception that carries only the original message; the
                    // original exception type and inner exception are not kept.
                    throw new System.Exception(ex.Message);
                }
            }
            return result;
        }

        /// <summary>
        /// Mirrors ChangeOrderStatus for INP_ITEM, writing a RecyItemEvents row instead of an order
        /// event.
        /// </summary>
        public bool ChangeItemStatus(System.Guid sessionId, System.Guid itemId, System.Guid wfRulesId)
        {
            bool result;
            using (Garvidor.Enterprise.Database.AEPersistence persistence = new Garvidor.Enterprise.Database.AEPersistence(_mSessionId))
            {
                try
                {
                    Garvidor.Enterprise.Entities.AeeBusRole requestedUser = GetRequestedUser(_mSessionId, persistence);
                    Garvidor.Enterprise.Entities.WFRules wfRule = GetWfRule(wfRulesId, persistence);
                    Garvidor.Enterprise.Entities.INP_ITEM item = GetItem(itemId, persistence);
                    // Delete is called on the item's current status association before the new
                    // target status is attached.
                    if (item.WFStatus != null)
                        item.WFStatus.Delete();
                    item.AddAssociated("WFStatus", wfRule.TargetStatus);
                    item.AddAssociated("EventType", wfRule.EventType);
                    Garvidor.Enterprise.Entities.RecyItemEvents itemEvent = new Garvidor.Enterprise.Entities.RecyItemEvents();
                    itemEvent.AddAssociated("EventType", wfRule.EventType);
                    itemEvent.AddAssociated("INP_ITEM", item);
                    itemEvent.AddAssociated("AeeBusRole", requestedUser);
                    itemEvent.RequestedBy = requestedUser.Login_Name;
                    itemEvent.RequestedDate = System.DateTime.UtcNow;
                    // The item is saved first, then the event that links to it.
                    persistence.SaveEntity(item);
                    persistence.SaveEntity(itemEvent);
                    result = true;
                }
                catch (System.Exception ex)
                {
                    // Only the message of the original exception is carried on.
                    throw new System.Exception(ex.Message);
                }
            }
            return result;
        }

        /// <summary>
        /// Looks up the user in two steps. First it finds the session history row and reads the bus
        /// role id linked to it, then it loads that AeeBusRole together with its Company. It
        /// returns null when no role row matches.
        /// </summary>
        private static Garvidor.Enterprise.Entities.AeeBusRole GetRequestedUser(System.Guid sessionId, Garvidor.Enterprise.Database.AEPersistence aePersistence)
        {
            System.Guid busRoleId = System.Guid.Empty;
            Garvidor.Common.BaseEntities.EntityList<Garvidor.Enterprise.Entities.AeeSessionHistory> sessions = (Garvidor.Common.BaseEntities.EntityList<Garvidor.Enterprise.Entities.AeeSessionHistory>)aePersistence.Search("AeeSessionHistory.OBID=:sessionId", string.Empty, typeof(Garvidor.Enterprise.Entities.AeeSessionHistory), new string[] { "AeeBusRole" }, new string[] { "sessionId" }, new object[] { sessionId.ToByteArray() }, 0);
            // When no session row matches, busRoleId keeps its initial Guid.Empty and the second
            // search still runs with that value.
            if (sessions.Count > 0)
                busRoleId = sessions[0].AeeBusRole.OBID;
            Garvidor.Common.BaseEntities.EntityList<Garvidor.Enterprise.Entities.AeeBusRole> busRoles = (Garvidor.Common.BaseEntities.EntityList<Garvidor.Enterprise.Entities.AeeBusRole>)aePersistence.Search("AeeBusRole.OBID=: reqById", string.Empty, typeof(Garvidor.Enterprise.Entities.AeeBusRole), new string[] { "Company" }, new string[] { "reqById" }, new object[] { busRoleId.ToByteArray() }, 0);
            if (busRoles.Count > 0)
                return busRoles[0];
            return null;
        }

        /// <summary>
        /// Loads the rule with its event type, source status, target status and default pool, so
        /// callers can read TargetStatus and EventType without further queries. Returns null for an
        /// unknown id.
        /// </summary>
        private Garvidor.Enterprise.Entities.WFRules GetWfRule(System.Guid wfRuleId, Garvidor.Enterprise.Database.AEPersistence aePersistence)
        {
            Garvidor.Common.BaseEntities.EntityList<Garvidor.Enterprise.Entities.WFRules> rules = (Garvidor.Common.BaseEntities.EntityList<Garvidor.Enterprise.Entities.WFRules>)aePersistence.Search("WFRules.OBID=:obid", string.Empty, typeof(Garvidor.Enterprise.Entities.WFRules), new string[] { "EventType", "SourceStatus", "TargetStatus", "DefaultPool" }, new string[] { "obid" }, new object[] { wfRuleId.ToByteArray() }, 0);
            if (rules.Count > 0)
                return rules[0];
            return null;
        }

        /// <summary>
        /// Searches by OBID alone and returns the first match, or null when there is none.
        /// </summary>
        private Garvidor.Enterprise.Entities.INP_ORDER GetOrder(System.Guid orderId, Garvidor.Enterprise.Database.AEPersistence aePersistence)
        {
            Garvidor.Common.BaseEntities.EntityList<Garvidor.Enterprise.Entities.INP_ORDER> orders = (Garvidor.Common.BaseEntities.EntityList<Garvidor.Enterprise.Entities.INP_ORDER>)aePersistence.Search("OBID=:obid", string.Empty, typeof(Garvidor.Enterprise.Entities.INP_ORDER), new string[] { "obid" }, new object[] { orderId.ToByteArray() }, 0);
            if (orders.Count > 0)
                return orders[0];
            return null;
        }

        /// <summary>
        /// Same lookup as GetOrder, run against INP_ITEM.
        /// </summary>
        private Garvidor.Enterprise.Entities.INP_ITEM GetItem(System.Guid itemId, Garvidor.Enterprise.Database.AEPersistence aePersistence)
        {
            Garvidor.Common.BaseEntities.EntityList<Garvidor.Enterprise.Entities.INP_ITEM> items = (Garvidor.Common.BaseEntities.EntityList<Garvidor.Enterprise.Entities.INP_ITEM>)aePersistence.Search("OBID=:obid", string.Empty, typeof(Garvidor.Enterprise.Entities.INP_ITEM), new string[] { "obid" }, new object[] { itemId.ToByteArray() }, 0);
            if (items.Count > 0)
                return items[0];
            return null;
        }
    }
}
namespace Garvidor.Enterprise.Business.AssessmentStorageCommon.QAssessment
{
    /// <summary>
    /// Reads, creates, updates and validates QAssessmentControl rows, which carry per-company quota
    /// and activity settings. Every failure is rethrown wrapped in
    /// AssessmentStorageCommonException.
    /// </summary>
    public class ManageQAssessment
    {
        /// <summary>
        /// Opens its own persistence for a single read; nothing is committed.
        /// </summary>
        public Garvidor.Enterprise.Entities.QAssessmentControl GetQAssessmentControl(System.Guid QAssessmentControlId)
        {
            try
            {
                using (Garvidor.Enterprise.Database.AEPersistence persistence = new Garvidor.Enterprise.Database.AEPersistence())
                {
                    return GetQAssessmentControl(QAssessmentControlId, persistence);
                }
            }
            catch (System.Exception ex)
            {
                throw new AssessmentStorageCommonException(ex);
            }
        }

        public Garvidor.Enterprise.Entities.QAssessmentControl GetQAssessmentControl(System.Guid QAssessmentControlId, Garvidor.Enterprise.Database.AEPersistence persistence)
        {
            try
            {
                Garvidor.Common.BaseEntities.EntityQuery query = new Garvidor.Common.BaseEntities.EntityQuery(typeof(Garvidor.Enterprise.Entities.QAssessmentControl), "OBID = :obid", new string[] { "obid" }, new object[] { QAssessmentControlId });
                // OfType skips any result that is not a QAssessmentControl, and FirstOrDefault
                // returns null when no row matches.
                return System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.OfType<Garvidor.Enterprise.Entities.QAssessmentControl>((System.Collections.IEnumerable)query.Execute(persistence)));
            }
            catch (System.Exception ex)
            {
                throw new AssessmentStorageCommonException(ex);
            }
        }

        /// <summary>
        /// Convenience overload that opens and disposes its own persistence.
        /// </summary>
        public Garvidor.Enterprise.Entities.QAssessmentControl GetQAssessmentControlByCompany(System.Guid CompanyId)
        {
            try
            {
                using (Garvidor.Enterprise.Database.AEPersistence persistence = new Garvidor.Enterprise.Database.AEPersistence())
                {
                    return GetQAssessmentControlByCompany(CompanyId, persistence);
                }
            }
            catch (System.Exception ex)
            {
                throw new AssessmentStorageCommonException(ex);
            }
        }

        /// <summary>
        /// Returns the first control row for the company, or null. InsertQAssessmentControl relies
        /// on this null to detect that a company has no row yet.
        /// </summary>
        public Garvidor.Enterprise.Entities.QAssessmentControl GetQAssessmentControlByCompany(System.Guid CompanyId, Garvidor.Enterprise.Database.AEPersistence persistence)
        {
            try
            {
                Garvidor.Common.BaseEntities.EntityQuery query = new Garvidor.Common.BaseEntities.EntityQuery(typeof(Garvidor.Enterprise.Entities.QAssessmentControl), "Company_FK = :company_fk", new string[] { "company_fk" }, new object[] { CompanyId });
                return System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.OfType<Garvidor.Enterprise.Entities.QAssessmentControl>((System.Collections.IEnumerable)query.Execute(persistence)));
            }
            catch (System.Exception ex)
            {
                throw new AssessmentStorageCommonException(ex);
            }
        }

        /// <summary>
        /// Runs the insert and commits right away in a private persistence. If the insert throws,
        /// Commit is never reached.
        /// </summary>
        public bool InsertQAssessmentControl(Garvidor.Enterprise.Entities.QAssessmentControl aQassmentCtrl)
        {
            try
            {
                using (Garvidor.Enterprise.Database.AEPersistence persistence = new Garvidor.Enterprise.Database.AEPersistence())
                {
                    bool inserted = InsertQAssessmentControl(aQassmentCtrl, persistence);
                    persistence.Commit();
                    return inserted;
                }
            }
            catch (System.Exception ex)
            {
                throw new AssessmentStorageCommonException(ex);
            }
        }

        /// <summary>
        /// Does not commit. A caller that passes its own persistence must call Commit itself.
        /// </summary>
        public bool InsertQAssessmentControl(Garvidor.Enterprise.Entities.QAssessmentControl aQassmentCtrl, Garvidor.Enterprise.Database.AEPersistence persistence)
        {
            bool inserted = false;
            try
            {
                // Keeps at most one control row per company, as far as inserts through this method
                // go.
                if (GetQAssessmentControlByCompany(aQassmentCtrl.Company_FK, persistence) == null)
                {
                    // A new control starts with no assessments used. LastUpdatedDate set to the
                    // current local time starts the inactivity window checked in ValidateEntities.
                    aQassmentCtrl.QuantityUsed = 0;
                    aQassmentCtrl.LastCreatedDate = System.DateTime.MinValue;
                    aQassmentCtrl.LastUpdatedDate = System.DateTime.Now;
                    aQassmentCtrl.Updated = true;
                    persistence.SaveEntity(aQassmentCtrl);
                    inserted = true;
                }
                else
                {
                    // This exception is raised inside the try block, so the catch below wraps it
                    // once more in AssessmentStorageCommonException.
                    throw new AssessmentStorageCommonException("The Company: " + aQassmentCtrl.Company_FK.ToString() + " already have a QassessmentControl configuration.");
                }
            }
            catch (System.Exception ex)
            {
                throw new AssessmentStorageCommonException(ex);
            }
            return inserted;
        }

        /// <summary>
        /// Saves and commits in a private persistence.
        /// </summary>
        public bool UpdateQAssessmentControl(Garvidor.Enterprise.Entities.QAssessmentControl aQassmentCtrl)
        {
            try
            {
                using (Garvidor.Enterprise.Database.AEPersistence persistence = new Garvidor.Enterprise.Database.AEPersistence())
                {
                    bool updated = UpdateQAssessmentControl(aQassmentCtrl, persistence);
                    persistence.Commit();
                    return updated;
                }
            }
            catch (System.Exception ex)
            {
                throw new AssessmentStorageCommonException(ex);
            }
        }

        /// <summary>
        /// Saves the entity exactly as given, with no existence or duplicate-company check and no
        /// change to counters or dates.
        /// </summary>
        public bool UpdateQAssessmentControl(Garvidor.Enterprise.Entities.QAssessmentControl aQassmentCtrl, Garvidor.Enterprise.Database.AEPersistence persistence)
        {
            bool updated = false;
            try
            {
                persistence.SaveEntity(aQassmentCtrl);
                updated = true;
            }
            catch (System.Exception ex)
            {
                throw new AssessmentStorageCommonException(ex);
            }
            return updated;
        }

        /// <summary>
        /// Opens a persistence only for the duration of the validation; the out values remain
        /// usable after it is disposed.
        /// </summary>
        public bool ValidateEntities(System.Guid companyId, System.Guid bodyShopId, out Garvidor.Enterprise.Entities.QAssessmentControl qAssessmentControlInsurance, out Garvidor.Enterprise.Entities.QAssessmentControl qAssessmentControlBodyShop, out ManageQAssessment.ResultValidations resultValidation)
        {
            using (Garvidor.Enterprise.Database.AEPersistence persistence = new Garvidor.Enterprise.Database.AEPersistence())
            {
                return ValidateEntities(persistence, companyId, bodyShopId, out qAssessmentControlInsurance, out qAssessmentControlBodyShop, out resultValidation);
            }
        }

        /// <summary>
        /// Checks the insurance company first and then the body shop, returning false with the
        /// reason of the first failed check. When both ids are non-empty, the out controls hold
        /// whatever was found even when validation fails, so callers can inspect them.
        /// </summary>
        public bool ValidateEntities(Garvidor.Enterprise.Database.AEPersistence persistence, System.Guid companyId, System.Guid bodyShopId, out Garvidor.Enterprise.Entities.QAssessmentControl qAssessmentControlInsurance, out Garvidor.Enterprise.Entities.QAssessmentControl qAssessmentControlBodyShop, out ManageQAssessment.ResultValidations resultValidation)
        {
            // On an empty id, both out controls are set to null before anything is queried.
            if (companyId == System.Guid.Empty)
            {
                qAssessmentControlInsurance = null;
                qAssessmentControlBodyShop = null;
                resultValidation = ManageQAssessment.ResultValidations.InsuranceGuidEmpty;
                return false;
            }
            if (bodyShopId == System.Guid.Empty)
            {
                qAssessmentControlInsurance = null;
                qAssessmentControlBodyShop = null;
                resultValidation = ManageQAssessment.ResultValidations.BodyShopGuidEmpty;
                return false;
            }

            // Both records are loaded before either is checked, so a missing body shop is reported
            // only after the insurance record exists.
            qAssessmentControlInsurance = GetQAssessmentControlByCompany(companyId, persistence);
            qAssessmentControlBodyShop = GetQAssessmentControlByCompany(bodyShopId, persistence);

            if (qAssessmentControlInsurance == null)
            {
                resultValidation = ManageQAssessment.ResultValidations.InsuranceRecordNotExists;
                return false;
            }
            if (qAssessmentControlBodyShop == null)
            {
                resultValidation = ManageQAssessment.ResultValidations.BodyShopRecordNotExists;
                return false;
            }
            // If both records are inactive, only InsuranceInactive is reported, because the
            // insurance checks run first.
            if (!qAssessmentControlInsurance.Active)
            {
                resultValidation = ManageQAssessment.ResultValidations.InsuranceInactive;
                return false;
            }
            // Quota check: with QuantityUsed 5 and MaxQuantity 5, 5 < 5 is false and validation
            // fails. A MaxQuantity of 0 therefore always fails.
            if (!(qAssessmentControlInsurance.QuantityUsed < qAssessmentControlInsurance.MaxQuantity))
            {
                resultValidation = ManageQAssessment.ResultValidations.InsuranceMaxNumberAllowReach;
                return false;
            }
            // Skipped when LastUpdatedDate is null or InactiveMonths is 0 or less.
            if (!qAssessmentControlInsurance.IsNull.LastUpdatedDate && qAssessmentControlInsurance.InactiveMonths > 0)
            {
                // Example: LastUpdatedDate on the 10th at 15:00 with InactiveMonths 3 gives a
                // limit of the 10th, three months later, at 15:00. Today's midnight is compared
                // against that, so the check first fails on the 11th.
                System.DateTime insuranceLimit = qAssessmentControlInsurance.LastUpdatedDate.AddMonths(qAssessmentControlInsurance.InactiveMonths);
                if (System.DateTime.Now.Date > insuranceLimit)
                {
                    resultValidation = ManageQAssessment.ResultValidations.InsuranceLastAssessmentGreaterMonths6;
                    return false;
                }
            }
            if (!qAssessmentControlBodyShop.Active)
            {
                resultValidation = ManageQAssessment.ResultValidations.BodyShopInactive;
                return false;
            }
            // Same quota rule as for the insurance record, applied to the body shop.
            if (!(qAssessmentControlBodyShop.QuantityUsed < qAssessmentControlBodyShop.MaxQuantity))
            {
                resultValidation = ManageQAssessment.ResultValidations.BodyShopMaxNumberAllowReach;
                return false;
            }
            // Same inactivity window as for the insurance record, measured from the body shop's
            // own LastUpdatedDate.
            if (!qAssessmentControlBodyShop.IsNull.LastUpdatedDate && qAssessmentControlBodyShop.InactiveMonths > 0)
            {
                System.DateTime bodyShopLimit = qAssessmentControlBodyShop.LastUpdatedDate.AddMonths(qAssessmentControlBodyShop.InactiveMonths);
                if (System.DateTime.Now.Date > bodyShopLimit)
                {
                    resultValidation = ManageQAssessment.ResultValidations.BodyShopLastAssessmentGreaterMonths6;
                    return false;
                }
            }
            // Reached only after every insurance check and every body shop check has passed.
            resultValidation = ManageQAssessment.ResultValidations.OK;
            return true;
        }

        /// <summary>
        /// Values are given explicitly. OK is 10, not 0, so an unset ResultValidations defaults to
        /// InsuranceGuidEmpty.
        /// </summary>
        public enum ResultValidations
        {
            InsuranceGuidEmpty = 0,
            BodyShopGuidEmpty = 1,
            InsuranceRecordNotExists = 2,
            BodyShopRecordNotExists = 3,
            InsuranceInactive = 4,
            BodyShopInactive = 5,
            /// <summary>
            /// Set when the last update plus InactiveMonths lies before today, whatever
            /// InactiveMonths holds.
            /// </summary>
            InsuranceLastAssessmentGreaterMonths6 = 6,
            BodyShopLastAssessmentGreaterMonths6 = 7,
            InsuranceMaxNumberAllowReach = 8,
            BodyShopMaxNumberAllowReach = 9,
            OK = 10,
        }
    }
}
