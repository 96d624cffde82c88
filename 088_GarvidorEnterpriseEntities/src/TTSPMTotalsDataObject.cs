/*
 * Carries one paint-and-panel totals row between layers. The constructor reads OBID and whichever
 * of ActionType, PanelSize and PMCost are non-null from a TTSPMTotals, and CopyBack writes the id
 * into another record's OID along with all three values.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [System.SerializableAttribute()]
    public class TTSPMTotalsDataObject
    {
        public Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
        private Guid m_OBID = Guid.Empty;

        public TTSPMTotalsDataObject(TTSPMTotals copyFrom)
        {
            // OBID is copied with no null check, so a null copyFrom throws here before any other
            // value is read.
            m_OBID = copyFrom.OBID;
            if (!copyFrom.IsNull.ActionType) m_ActionType = copyFrom.ActionType;
            if (!copyFrom.IsNull.PanelSize) m_PanelSize = copyFrom.PanelSize;
            if (!copyFrom.IsNull.PMCost) m_PMCost = copyFrom.PMCost;
        }

        public TTSPMTotalsDataObject()
        { }

        public void CopyBack(TTSPMTotals copyTo)
        {
            // Every value is written unconditionally, so one that was null on the source record
            // goes back as 0 or the Currency default.
            copyTo.OID.OBID = m_OBID;
            copyTo.ActionType = m_ActionType;
            copyTo.PanelSize = m_PanelSize;
            copyTo.PMCost = m_PMCost;
        }

        private int m_ActionType;
        public int ActionType
        {
            get { return m_ActionType; }
            set { m_ActionType = value; }
        }

        private double m_PanelSize;
        public double PanelSize
        {
            get { return m_PanelSize; }
            set { m_PanelSize = value; }
        }

        private Currency m_PMCost;
        public Currency PMCost
        {
            get { return m_PMCost; }
            set { m_PMCost = value; }
        }
    }
}
