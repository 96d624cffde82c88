using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Garvidor.Enterprise.Entities;
using ZendarexClaimsGold.ZendarexLogManager;
using Garvidor.Common.BaseEntities;
using Newtonsoft.Json;

namespace ZendarexClaimsGold.ZendarexPad2kLauncher
{
    /// <summary>
    /// The SalvagePartSynchroniser class contains methods for storing, updating,
    /// and compare SalvageParts belonging to Repairs
    /// </summary>
    public class SalvagePartSynchroniser
    {
        #region Variables

        StringBuilder m_cancellationMessage = new StringBuilder();
        Dictionary<String, SalvagePartDataObject[]> m_salvageParts;

        #endregion

        #region Properties

        /// <summary>
        /// An IEnumerable of SalvagePartDataObjects stored.
        /// </summary>
        public IEnumerable<SalvagePartDataObject[]> StoredSalvageParts
        {
            get { return m_salvageParts.Values; }
        }

        #endregion

        /// <summary>
        /// Instantiate a dictionary containing SalvagePartDataObjects from an AssessmentDocument
        /// These will be used later to update SalvageParts when LaunchModelOptionSelection has been called.
        /// </summary>
        /// <param name="assessmentDocument"></param>
        public void StoreSalvageParts(AssessmentDocument assessmentDocument)
        {
            m_salvageParts = new Dictionary<string, SalvagePartDataObject[]>();
            Assessment root = (Assessment)assessmentDocument.Root;
            foreach (Repair r in root.DamageEstimate.Repair)
                if (r.SalvagePart != null && r.SalvagePart.Count > 0)
                {
                    SalvagePartDataObject[] list = new SalvagePartDataObject[r.SalvagePart.Count];
                    int i = 0;
                    foreach (SalvagePart sp in r.SalvagePart)
                    {
                        list[i] = new SalvagePartDataObject(sp);
                        i++;
                    }
                    m_salvageParts.Add(GetRepairUniqueIdentifier(r), list);
                }
        }

        private string GetRepairUniqueIdentifier(Repair r)
        {
            String repairUniqueIdentifier = "";
            repairUniqueIdentifier = r.GuideNumber.ToString() + r.RepairMethod.ToString() + r.Description;
            return repairUniqueIdentifier;
        }
    }
}
