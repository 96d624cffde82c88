using System;
using System.Collections.Generic;
using Garvidor.Enterprise.Mappers;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Mappers.K
{
    internal class K683_01_AZTPrepTimeAndMaterialConstantAdditional : BaseOutput90Record, IOutput90Handler
    {
        /// <summary>
        /// Entries are kept in input order, and DoMapping assigns each one to a field by its
        /// position. Read appends without clearing, so a second call adds six more entries after
        /// the first six.
        /// </summary>
        List<K683_01_StandardRecord> m_records = new List<K683_01_StandardRecord>();

        public int SupportedBlockType
        {
            get { return 683; }
        }

        public int SupportedLineType
        {
            get { return 1; }
        }

        public void Read(string data)
        {
            // Each entry is 18 characters wide: time at offset 0 (length 6), time flag at 6, cost
            // at 7 (length 10), cost flag at 17.
            int basePos = 18;
            int recordLen = 18;

            // The bound is inclusive, so rPos takes the values 18, 36, 54, 72, 90 and 108, giving
            // six entries. The last one ends at 126, so shorter data makes Substring throw
            // ArgumentOutOfRangeException.
            for (int rPos = basePos; rPos <= basePos + 5 * recordLen; rPos += recordLen)
            {
                decimal time = ParseSignedNumber(data.Substring(rPos,     6), 1);
                string  ft   =                   data.Substring(rPos + 6, 1);
                
                Currency cost = (Currency) ParseSignedNumber(data.Substring(rPos + 7, 10), 2);
                string   fc = data.Substring(rPos + 17, 1);

                m_records.Add(new K683_01_StandardRecord(time, ft, cost, fc));
            }
        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            PaintCosts pci = GetOrCreateCalculation(assessment).PaintCosts;

            // Pre-incrementing from -1 walks indices 0 to 5 in turn. A field is set only if that
            // many entries exist, so fewer than six entries leave the later fields unchanged.
            int current = -1;
            if (m_records.Count > ++current) pci.AZTPrepMixingWU = (double)m_records[current].Time;
            if (m_records.Count > ++current) pci.AZTPrepSampleWU = (double)m_records[current].Time;
            if (m_records.Count > ++current) pci.AZTPrepMaskingWU = (double)m_records[current].Time;
            if (m_records.Count > ++current) pci.AZTPrepDegreaseWU = (double)m_records[current].Time;
            if (m_records.Count > ++current) pci.AZTPrepMaskGlassWU = (double)m_records[current].Time;
            if (m_records.Count > ++current) pci.AZTPrepIDManufWU = (double)m_records[current].Time;
        }

        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }

        #region Inner classes

        /// <summary>
        /// Holds the four values parsed from one 18-character entry.
        /// </summary>
        class K683_01_StandardRecord
        {
            decimal  m_Time = 0.0m;
            string   m_timeFlag = "";
            Currency m_Cost = new Currency();
            string   m_CostFlag = "";

            public decimal Time { get { return m_Time; } set { m_Time = value; } }
            public string  TimeFlag { get { return m_timeFlag; } set { m_timeFlag = value; } }
            public Currency Cost { get { return m_Cost; } set { m_Cost = value; } }
            public string  CostFlag { get { return m_CostFlag; } set { m_CostFlag = value; } }

            public K683_01_StandardRecord(decimal time, string timeFlag, Currency cost, string costFlag)
            {
                this.Time     = time;
                this.TimeFlag = timeFlag;
                this.Cost     = cost;
                this.CostFlag = costFlag;
            }
        }
        #endregion
    }
}
