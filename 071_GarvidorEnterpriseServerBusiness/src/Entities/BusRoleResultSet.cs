/*
 * The business roles an MUAssign rule set chose for a document, with the default role, and the
 * choice among them by workload: the role holding the fewest assessments, passing over roles at
 * their MaxWorkLoad (0: no limit); the default role when none is left.
 */
using System;
using System.Collections.Generic;
using Garvidor.Common;
using Garvidor.Enterprise.Database;

namespace Garvidor.Enterprise.Server.Business.MUAssign.Entities
{
    public class BusRoleResultSet
    {
        private readonly List<MUAssignRuleBusRole> m_BusRoles = new List<MUAssignRuleBusRole>();

        public MUAssignRuleBusRole DefaultBusRole { get; set; }

        public List<MUAssignRuleBusRole> BusRoles
        {
            get { return m_BusRoles; }
        }

        public void AddBusRole(MUAssignRuleBusRole busRole)
        {
            m_BusRoles.Add(busRole);
        }

        public Guid LoadBalance(AEPersistence aeP, Guid companyId)
        {
            MUAssignRuleBusRole chosen = null;
            int chosenLoad = int.MaxValue;
            foreach (MUAssignRuleBusRole busRole in m_BusRoles)
            {
                int load = Convert.ToInt32(aeP.ExecuteScalar(
                    "select count(*) from ASSESSMENT where OWNER_FK = :inBusRole",
                    new string[] { "inBusRole" },
                    new object[] { busRole.BusRoleID.ToByteArray() }));
                if ((busRole.MaxWorkLoad == 0 || load < busRole.MaxWorkLoad) && load < chosenLoad)
                {
                    chosen = busRole;
                    chosenLoad = load;
                }
            }
            if (chosen == null)
                chosen = DefaultBusRole;
            return chosen == null ? Guid.Empty : chosen.BusRoleID;
        }
    }
}
