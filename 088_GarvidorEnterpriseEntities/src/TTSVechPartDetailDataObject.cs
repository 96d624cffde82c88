/*
 * Carries one part-detail row made of four numbered slots, 0 to 3, for each of JobAllow,
 * PartPrice, PnlSize and RepairTime, plus a SequenceId. The constructor copies the record id, then
 * copies each of the seventeen values only when its IsNull flag is false. CopyBack writes the id
 * into the target's OID and all seventeen values unconditionally. Each slot is a separate field,
 * so slots are filled independently and no array or count ties them together.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [System.SerializableAttribute()]
    public class TTSVechPartDetailDataObject
    {
        public Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
        private Guid m_OBID = Guid.Empty;

        /// <summary>
        /// copyFrom must not be null; a null record throws on the first OBID read, before any field
        /// is set.
        /// </summary>
        public TTSVechPartDetailDataObject(TTSVechPartDetail copyFrom)
        {
            m_OBID = copyFrom.OBID;
            // Slots are checked one by one. A record with JobAllow0 and JobAllow2 present but
            // JobAllow1 null yields JobAllow0 and JobAllow2 copied, with JobAllow1 left at 0.0.
            if (!copyFrom.IsNull.JobAllow0) m_JobAllow0 = copyFrom.JobAllow0;
            if (!copyFrom.IsNull.JobAllow1) m_JobAllow1 = copyFrom.JobAllow1;
            if (!copyFrom.IsNull.JobAllow2) m_JobAllow2 = copyFrom.JobAllow2;
            if (!copyFrom.IsNull.JobAllow3) m_JobAllow3 = copyFrom.JobAllow3;
            // Prices are Currency values, and a null price leaves the field at the Currency
            // default rather than at any sentinel.
            if (!copyFrom.IsNull.PartPrice0) m_PartPrice0 = copyFrom.PartPrice0;
            if (!copyFrom.IsNull.PartPrice1) m_PartPrice1 = copyFrom.PartPrice1;
            if (!copyFrom.IsNull.PartPrice2) m_PartPrice2 = copyFrom.PartPrice2;
            if (!copyFrom.IsNull.PartPrice3) m_PartPrice3 = copyFrom.PartPrice3;
            if (!copyFrom.IsNull.PnlSize0) m_PnlSize0 = copyFrom.PnlSize0;
            if (!copyFrom.IsNull.PnlSize1) m_PnlSize1 = copyFrom.PnlSize1;
            if (!copyFrom.IsNull.PnlSize2) m_PnlSize2 = copyFrom.PnlSize2;
            if (!copyFrom.IsNull.PnlSize3) m_PnlSize3 = copyFrom.PnlSize3;
            if (!copyFrom.IsNull.RepairTime0) m_RepairTime0 = copyFrom.RepairTime0;
            if (!copyFrom.IsNull.RepairTime1) m_RepairTime1 = copyFrom.RepairTime1;
            if (!copyFrom.IsNull.RepairTime2) m_RepairTime2 = copyFrom.RepairTime2;
            if (!copyFrom.IsNull.RepairTime3) m_RepairTime3 = copyFrom.RepairTime3;
            // SequenceId stays 0 when the column is null, so a row without a sequence reads the
            // same as one stored with 0.
            if (!copyFrom.IsNull.SequenceId) m_SequenceId = copyFrom.SequenceId;
        }

        /// <summary>
        /// Creates an empty detail: every slot at 0 or the Currency default, SequenceId 0 and OBID
        /// Guid.Empty.
        /// </summary>
        public TTSVechPartDetailDataObject()
        { }

        /// <summary>
        /// Overwrites every slot on copyTo whatever it held before; copyTo must not be null.
        /// </summary>
        public void CopyBack(TTSVechPartDetail copyTo)
        {
            copyTo.OID.OBID = m_OBID;
            // Slots that were null when read are written back as their defaults, so a round trip
            // through this object replaces null JobAllow, PnlSize and RepairTime columns with 0.0.
            copyTo.JobAllow0 = m_JobAllow0;
            copyTo.JobAllow1 = m_JobAllow1;
            copyTo.JobAllow2 = m_JobAllow2;
            copyTo.JobAllow3 = m_JobAllow3;
            copyTo.PartPrice0 = m_PartPrice0;
            copyTo.PartPrice1 = m_PartPrice1;
            copyTo.PartPrice2 = m_PartPrice2;
            copyTo.PartPrice3 = m_PartPrice3;
            copyTo.PnlSize0 = m_PnlSize0;
            copyTo.PnlSize1 = m_PnlSize1;
            copyTo.PnlSize2 = m_PnlSize2;
            copyTo.PnlSize3 = m_PnlSize3;
            copyTo.RepairTime0 = m_RepairTime0;
            copyTo.RepairTime1 = m_RepairTime1;
            copyTo.RepairTime2 = m_RepairTime2;
            copyTo.RepairTime3 = m_RepairTime3;
            copyTo.SequenceId = m_SequenceId;
        }

        /// <summary>
        /// Slot fields are plain doubles with no range check, so negative or NaN values pass
        /// through unchanged in both directions.
        /// </summary>
        private double m_JobAllow0;
        public double JobAllow0
        {
            get { return m_JobAllow0; }
            set { m_JobAllow0 = value; }
        }

        private double m_JobAllow1;
        public double JobAllow1
        {
            get { return m_JobAllow1; }
            set { m_JobAllow1 = value; }
        }

        private double m_JobAllow2;
        public double JobAllow2
        {
            get { return m_JobAllow2; }
            set { m_JobAllow2 = value; }
        }

        private double m_JobAllow3;
        public double JobAllow3
        {
            get { return m_JobAllow3; }
            set { m_JobAllow3 = value; }
        }

        private Currency m_PartPrice0;
        public Currency PartPrice0
        {
            get { return m_PartPrice0; }
            set { m_PartPrice0 = value; }
        }

        private Currency m_PartPrice1;
        public Currency PartPrice1
        {
            get { return m_PartPrice1; }
            set { m_PartPrice1 = value; }
        }

        private Currency m_PartPrice2;
        public Currency PartPrice2
        {
            get { return m_PartPrice2; }
            set { m_PartPrice2 = value; }
        }

        private Currency m_PartPrice3;
        public Currency PartPrice3
        {
            get { return m_PartPrice3; }
            set { m_PartPrice3 = value; }
        }

        private double m_PnlSize0;
        public double PnlSize0
        {
            get { return m_PnlSize0; }
            set { m_PnlSize0 = value; }
        }

        private double m_PnlSize1;
        public double PnlSize1
        {
            get { return m_PnlSize1; }
            set { m_PnlSize1 = value; }
        }

        private double m_PnlSize2;
        public double PnlSize2
        {
            get { return m_PnlSize2; }
            set { m_PnlSize2 = value; }
        }

        private double m_PnlSize3;
        public double PnlSize3
        {
            get { return m_PnlSize3; }
            set { m_PnlSize3 = value; }
        }

        /// <summary>
        /// RepairTimeN is paired with the other groups only by its digit; nothing here checks that
        /// slot N is filled in all four groups together.
        /// </summary>
        private double m_RepairTime0;
        public double RepairTime0
        {
            get { return m_RepairTime0; }
            set { m_RepairTime0 = value; }
        }

        private double m_RepairTime1;
        public double RepairTime1
        {
            get { return m_RepairTime1; }
            set { m_RepairTime1 = value; }
        }

        private double m_RepairTime2;
        public double RepairTime2
        {
            get { return m_RepairTime2; }
            set { m_RepairTime2 = value; }
        }

        private double m_RepairTime3;
        public double RepairTime3
        {
            get { return m_RepairTime3; }
            set { m_RepairTime3 = value; }
        }

        private int m_SequenceId;
        public int SequenceId
        {
            get { return m_SequenceId; }
            set { m_SequenceId = value; }
        }
    }
}
