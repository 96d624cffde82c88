/*
 * Queues a push notification by saving one AGTPush entity in Pending status and returning its
 * OBID. The public Enqueve overloads differ in two ways: whether they open and dispose their own
 * AEPersistence, and whether the caller names a rule group. All of them end in the private
 * overload. That overload resolves the rule group: a non-empty Guid from the caller wins,
 * otherwise notif.System picks a default from SystemRuleGroup or, for AlneTia, from the
 * AlneTiaRuleGroupId constant. It then links the entity to that rule group, the company and the
 * work provider, and saves it.
 */
using System;
using System.Collections.Generic;
using Garvidor.Enterprise.Entities;
using Garvidor.Common;
using Garvidor.Enterprise.Persistence;
using Garvidor.Common.BaseEntities;
using System.ServiceModel;
using Garvidor.Architectural.WebServiceUtilities;
using System.ServiceModel.Channels;

namespace PelveVo
{
    /// <summary>
    /// Clase que se encarga de crear una notificacion del servicio(push service) para que el Servicio ProcesaPushNotifications pueda tomarla y procesarla.
    /// </summary>
    public static class PushSubscriptor
    {
        /// <summary>
        /// Este ID es en bytes, no en GUID sino que la funcion convierte a GUID, no es el equivalente.
        /// </summary>
        public const string AlneTiaRuleGroupId = "BAE37A36D30DCA48BA31B91B17D3AC00";

        /// <summary>
        /// Default rule group per system, used only when the caller passes Guid.Empty. A System
        /// missing from this table makes the private Enqueve throw NotImplementedException. The
        /// AlneTia entry lets the ContainsKey check pass, but its value is not read, because that
        /// system takes the converted constant instead.
        /// </summary>
        private static Dictionary<SystemEnum, Guid> SystemRuleGroup = new Dictionary<SystemEnum,Guid>()
        {
            { SystemEnum.ZendarexPad, Guid.Parse("84E1658E-2C53-470C-BD43-02452D1411CA") },
            { SystemEnum.AlneTia, Guid.Parse("367AE3BA-0DD3-48CA-BA31-B91B17D3AC00") }
        };

        /// <summary>
        /// Mete una notificacion con el ruleGroup por default, si lo quieren cambiar agregen el override
        /// </summary>
        /// <param name="notif"></param>
        /// <returns></returns>
        public static Guid Enqueve(PushNotification notif)
        {
            // Opens a persistence scope for this single save and disposes it after the entity is
            // written; the rule group comes from notif.System.
            using (Garvidor.Enterprise.Database.AEPersistence persistence = new Garvidor.Enterprise.Database.AEPersistence())
            {
                return Enqueve(notif, persistence);
            }   
        }

        /// <summary>
        /// Explicit rule group with its own persistence scope; passing Guid.Empty still falls back
        /// to the default for notif.System.
        /// </summary>
        public static Guid Enqueve(PushNotification notif, Guid ruleGroupId)
        {
            using (Garvidor.Enterprise.Database.AEPersistence persistence = new Garvidor.Enterprise.Database.AEPersistence())
            {
                return Enqueve(notif, persistence, ruleGroupId);
            }
        }

        /// <summary>
        /// Saves through the caller's persistence, which stays open and remains the caller's to
        /// dispose.
        /// </summary>
        public static Guid Enqueve(PushNotification notif, Garvidor.Enterprise.Database.AEPersistence persistence)
        {
            return Enqueve(notif, persistence, Guid.Empty);
        }

        private static Guid Enqueve
            (
                PushNotification notif,
                Garvidor.Enterprise.Database.AEPersistence persistence,
                Guid ruleGroupId)
        {
            OID ruleGroupOid;
            // Guid.Empty means no rule group was given. Example: System = ZendarexPad with
            // Guid.Empty selects the ZendarexPad table entry, while any non-empty Guid is used as
            // is whatever System holds.
            if (ruleGroupId == Guid.Empty)
            {
                if (!SystemRuleGroup.ContainsKey(notif.System))
                    throw new NotImplementedException("System is not configured");

                // AlneTia takes its rule group from the AlneTiaRuleGroupId hex string via
                // ConvertOracleRawToGuid rather than from the table.
                if (notif.System == SystemEnum.AlneTia)
                    ruleGroupOid = new OID(Garvidor.Common.DataConversions.ConvertOracleRawToGuid(AlneTiaRuleGroupId));
                else
                    ruleGroupOid = new OID(SystemRuleGroup[notif.System]);
            }
            else
                ruleGroupOid = new OID(ruleGroupId);
            
            // Created and Modified are both read from persistence.DatabaseDateTime rather than the
            // local clock.
            AGTPush agtPushNotification = new AGTPush
            {
                Created = persistence.DatabaseDateTime,
                Modified = persistence.DatabaseDateTime,
                AssessmentNumber = notif.AssessmentNumber,
                ClaimReferenceNumber = notif.ClaimReferenceNumber,
                RequestXML = notif.RequestXmlBody,
                WAN = notif.Wan,
                PushStatus = AGTPushStatusEnum.Pending
            };
            // Associations are looked up by string key: the resolved rule group fills
            // AeeRuleGroup, CompanyId fills AeeBusRole and WorkProviderId fills WorkProvider.
            agtPushNotification.Associated["AeeRuleGroup"].AssociationKey = ruleGroupOid;
            agtPushNotification.Associated["AeeBusRole"].AssociationKey = new OID(notif.CompanyId);
            agtPushNotification.Associated["WorkProvider"].AssociationKey = new OID(notif.WorkProviderId);

            persistence.SaveEntity(agtPushNotification);
            // OBID is read after SaveEntity, so the caller receives the identifier of the record
            // as saved.
            return agtPushNotification.OBID; 
        }

        /// <summary>
        /// Input for Enqueve: the Required block fills the AGTPush fields and associations, and the
        /// Optional block supplies Wan and the System used for a default rule group.
        /// </summary>
        public class PushNotification
        {
            /*=========Required========*/
            public Guid WorkProviderId { get; set; }

            public Guid CompanyId { get; set; }

            public string AssessmentNumber { get; set; }

            public string ClaimReferenceNumber { get; set; }

            public string RequestXmlBody { get; set; }
            /*=========Required========*/

            /*=========Optional========*/
            /// <summary>
            /// Numero de poliza del seguro
            /// </summary>
            public string Wan { get; set; }

            /// <summary>
            /// Left unset, System holds the enum's default value; with Guid.Empty as rule group,
            /// that value must be in SystemRuleGroup or Enqueve throws.
            /// </summary>
            public SystemEnum System { get; set; }
            /*=========Optional========*/
        }

       
    }
}
