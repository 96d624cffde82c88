/*
 * Converts between flat repair lines and repair records in both directions. A line with a nonzero
 * value in any splittable opinion field becomes a parent repair followed by one child repair for
 * each such opinion, holding that opinion scaled to integer work units. A line that carries a
 * parent reference is flagged and later pointed at the repair whose TTS reference matches it.
 * Going back, split children are folded into their parent's line rather than emitted, opinions are
 * unscaled, missing opinions become zero and flags are derived. Both mapper classes keep per-call
 * state in fields, so each public entry point builds a fresh instance.
 */
using System;
using System.Collections;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Mappers.TTSMappers 
{
    public class RepairLineMapper
    {
        public static EntityList MapToRepairs(EntityList repairLines)
        {
            RepairLineToRepairMapper m = new RepairLineToRepairMapper();
            return m.DoMappingToRepairs(repairLines); 
        }
        
        public static EntityList MapToRepairLines(EntityList repairs)
        {
            RepairToRepairLineMapper m = new RepairToRepairLineMapper();
            return m.DoMappingToRepairLines(repairs);
        }
    }

    public class RepairLineMapperBase
    {

        /// <summary>
        /// Opinions are stored as whole work units at one decimal of precision. For example, 2.34
        /// becomes Round(23.4) = 23, which reads back as 23 / 10.0 = 2.3.
        /// </summary>
        protected static readonly int WorkUnitsMultiplier = 10;

        /// <summary>
        /// These names serve as attribute keys on RepairLine, and their order fixes the order of
        /// child repairs after their parent. They must match the keys of m_opinionFieldTypes, which
        /// the debug check in the constructor verifies.
        /// </summary>
        protected static readonly string[] m_splittableOpinions = {
                                                                         "OpinionCorprot",
                                                                         "OpinionMET",
                                                                         "OpinionPaint",
                                                                         "OpinionPanel",
                                                                     };

        /// <summary>
        /// These are OperationType codes. 0 marks the parent of a split, and 1 to 4 identify which
        /// opinion a child repair carries; the switch in AddInformationFromSplitChildRepair reads
        /// them back.
        /// </summary>
        public const int ParentRepair = 0;

        public const int OpinionCorprot = 1;
        public const int OpinionMET = 2;
        public const int OpinionPaint = 3;
        public const int OpinionPanel = 4;

        /// <summary>
        /// The WorkUnitsAdditional field doubles as the marker for a repair that must be linked to
        /// a parent by reference. Split children are never marked, which is how the reverse mapping
        /// tells the two kinds apart.
        /// </summary>
        protected static void MarkRepairNeedsParent(Repair repair)
        {
            repair.WorkUnitsAdditional = true;
        }

        protected static bool RepairNeedsParent(Repair repair)
        {
            // The null check comes first, so a repair whose attribute was never set counts as not
            // needing a parent.
            return repair.Attributes["WorkUnitsAdditional"].Value != null && repair.WorkUnitsAdditional;
        }

        protected static void MakeRepairPointToParent(Repair child, Repair parent)
        {
            // Both split children and reference-linked repairs store the parent's Line number in
            // ReferenceSequence.
            child.ReferenceSequence = parent.Line;
        }
    }

    class RepairLineToRepairMapper : RepairLineMapperBase
    {
        /// <summary>
        /// Numbering runs across all lines in one call, starting at 0. Only plain and parent
        /// repairs take a number; children created in CreateChildSplitRepair get none.
        /// </summary>
        private int m_currentLineNo = 0;
        private RepairLine m_currentRepairLine = null;

        /// <summary>
        /// Maps each splittable opinion field name to the OperationType code its child repair
        /// receives.
        /// </summary>
        static readonly Hashtable m_opinionFieldTypes;

        static RepairLineToRepairMapper()
        {
            m_opinionFieldTypes = new Hashtable();
            m_opinionFieldTypes["OpinionCorprot"] = OpinionCorprot;
            m_opinionFieldTypes["OpinionMET"] = OpinionMET;
            m_opinionFieldTypes["OpinionPaint"] = OpinionPaint;
            m_opinionFieldTypes["OpinionPanel"] = OpinionPanel;
        }

        internal RepairLineToRepairMapper()
        {
            System.Diagnostics.Debug.Assert(InternalsAreConsistent());
        }

        private bool InternalsAreConsistent()
        {
            if (m_opinionFieldTypes.Count != m_splittableOpinions.Length)
                return false;

            foreach (string opinion in m_splittableOpinions)
            {
                if (!m_opinionFieldTypes.ContainsKey(opinion))
                    return false;
                if (!m_opinionFieldTypes[opinion].GetType().Equals( typeof(int) ))
                    return false;				
            }

            return true;
        }

        internal EntityList DoMappingToRepairs(EntityList repairLines)
        {
            // Linking to parents happens only after every line is mapped, so a parent can appear
            // after its child in the input.
            EntityList repairs = new EntityList(0, typeof(Repair), null);

            foreach (RepairLine line in repairLines)
            {
                m_currentRepairLine = line;

                foreach (Repair repair in MapRepairLine())
                    repairs.Add(repair);
            }

            LinkRepairsToTheirParents(repairs);
            return repairs;
        }

        private IList MapRepairLine()
        {
            // The result is either a single repair, or a parent followed by one child per nonzero
            // opinion.
            if (RepairLineNeedsToBeSplit())
            {
                return SplitRepairLine();
            }
            else
            {
                return new Repair[1] { MapRepairLineToRepair() };
            }
        }

        private bool RepairLineNeedsToBeSplit()
        {
            foreach ( string opinionField in m_splittableOpinions )
            {
                if (RepairLineContainsOpinionFor(opinionField))
                {
                    return true;
                }
            }

            return false;
        }

        private bool RepairLineContainsOpinionFor( string opinionField )
        {
            // A null value and a boxed 0.0 both count as no opinion.
            return m_currentRepairLine.Attributes[opinionField].Value != null
                && !m_currentRepairLine.Attributes[opinionField].Value.Equals(0.0);
        }

        private IList SplitRepairLine()
        {
            ArrayList repairlist = new ArrayList();

            // The parent is added first so that it precedes its children in the output.
            Repair parentRepair = CreateParentSplitRepair();
            repairlist.Add(parentRepair);

            foreach (string opinionField in m_splittableOpinions)
            {
                if (RepairLineContainsOpinionFor(opinionField))
                {
                    repairlist.Add(CreateChildSplitRepair(parentRepair, opinionField) );
                }
            }

            return repairlist;
        }

        private Repair CreateParentSplitRepair()
        {
            // The parent carries all the line's data and its line number. Children carry only the
            // parent link, their type code and their work units.
            Repair repair = MapRepairLineToRepair();

            repair.OperationType = ParentRepair;

            return repair;
        }

        private Repair CreateChildSplitRepair(Repair parentRepair, string opinionField)
        {
            Repair repair = new Repair();

            MakeRepairPointToParent(repair, parentRepair);

            // This unboxes the int code stored in the hashtable.
            repair.OperationType = (int)m_opinionFieldTypes[opinionField];
            repair.WorkUnits = GetOpinionAmount(opinionField);

            return repair;
        }

        private int GetOpinionAmount(string opinionField)
        {
            System.Diagnostics.Debug.Assert(m_currentRepairLine.Attributes[opinionField].Value != null);

            double opinion = (double)m_currentRepairLine.Attributes[opinionField].Value;

            return (int)Math.Round(opinion * WorkUnitsMultiplier);
        }

        private Repair MapRepairLineToRepair()
        {
            Repair repair = new Repair();

            MapBettermentPercentOnto(repair);
            repair.Description = m_currentRepairLine.Description;
            MapOpinionAmountOnto(repair);
            MapOpinionPanelSizeOnto(repair);
            repair.GXCoordinates = m_currentRepairLine.PartNumber;

            // The line's parent reference is kept in TPSReference, where FindParentRepair compares
            // it against other repairs' TTSReference.
            if (m_currentRepairLine.ParentReference != null)
                repair.TPSReference = m_currentRepairLine.ParentReference;

            repair.TTSReference = m_currentRepairLine.Reference;
            repair.Line = m_currentLineNo++;
            repair.GuideNumber = 1001;

            if (m_currentRepairLine.Attributes["PartManufacturer"].Value != null)
                repair.Posn = m_currentRepairLine.PartManufacturer;

            if (m_currentRepairLine.Attributes["RepairAction"].Value != null)
            {
                repair.RepairMethod = RepairActionMapper.EngineToDatabase(m_currentRepairLine.RepairAction);
            }
            // Flagged repairs get their ReferenceSequence later, in LinkRepairsToTheirParents.
            if ( m_currentRepairLine.ParentReference != null)
            {
                MarkRepairNeedsParent(repair);
            }

            return repair;
        }

        private void MapBettermentPercentOnto(Repair repair)
        {
            if (m_currentRepairLine.Attributes["BettermentPercent"].Value != null)
            {
                repair.BettermentPcnt = (int)m_currentRepairLine.BettermentPercent;
            }
        }

        private void MapOpinionPanelSizeOnto(Repair repair)
        {
            if (m_currentRepairLine.Attributes["OpinionPanelSize"].Value != null)
            {
                repair.PanelSize = (int)m_currentRepairLine.OpinionPanelSize;
            }
        }

        private void MapOpinionAmountOnto(Repair repair)
        {
            if (m_currentRepairLine.Attributes["OpinionAmount"].Value != null)
            {
                repair.PriceAmt = (Currency)m_currentRepairLine.OpinionAmount;
            }
        }

        private void LinkRepairsToTheirParents(EntityList repairs)
        {
            // For each flagged repair, finds its parent among all mapped repairs and stores that
            // parent's Line in the repair's ReferenceSequence.
            foreach (Repair repair in repairs)
            {
                if (RepairNeedsParent(repair))
                {
                    Repair parentRepair = FindParentRepair(repair, repairs);
                    if (parentRepair != null)
                        MakeRepairPointToParent(repair, parentRepair);
                }
            }
        }

        /// <summary>
        /// Scans every repair, so linking all of them costs quadratic time. The first unflagged
        /// repair whose TTSReference equals the child's TPSReference wins. If none matches, it
        /// asserts in debug builds and returns null, leaving the child unlinked.
        /// </summary>
        private Repair FindParentRepair(Repair child, EntityList repairs)
        {
            foreach (Repair repair in repairs)
            {
                if (!RepairNeedsParent(repair) && repair.Attributes["TTSReference"].Value != null
                    && repair.TTSReference.Equals(child.TPSReference))
                {
                    return repair;
                }
            }

            System.Diagnostics.Debug.Assert(false);
            return null;
        }
    }

    class RepairToRepairLineMapper : RepairLineMapperBase
    {
        /// <summary>
        /// The whole input list is kept so that each helper can scan every repair by index or by
        /// value.
        /// </summary>
        private EntityList m_repairs = null;

        internal EntityList DoMappingToRepairLines(EntityList repairs)
        {
            m_repairs = repairs;
            EntityList repairLineList = new EntityList(0, typeof(RepairLine), null);

            for (int i = 0; i < m_repairs.Count; i++)
            {
                // Split children are skipped here because MapRepair folds them into their parent's
                // line.
                if (!IsSplitRepair(i))
                {
                    repairLineList.Add(MapRepair(i));
                }
            }

            return repairLineList;
        }

        /// <summary>
        /// A repair is a split child when it has a ReferenceSequence, is not flagged as needing a
        /// parent, and some repair's Line equals that sequence. Reference-linked repairs are
        /// flagged and so still become lines of their own.
        /// </summary>
        private bool IsSplitRepair(int index)
        {
            Repair repair = m_repairs[index] as Repair;
            if (repair.Attributes["ReferenceSequence"].Value == null
                || RepairNeedsParent(repair))
                return false;
            
            foreach (Repair tmp in m_repairs)
            {
                if (tmp.Attributes["Line"].Value != null
                    && tmp.Line == repair.ReferenceSequence)
                {
                    return true;
                }
            }
            
            return false;
        }

        private RepairLine MapRepair(int index)
        {
            Repair repair = m_repairs[index] as Repair;
            RepairLine line = new RepairLine();

            MapBettermentPercentOnto(repair, line);
            MapOpinionAmountOnto(repair, line);
            MapOpinionPanelSizeOnto(repair, line);
            line.Description = repair.Description;
            line.PartNumber = repair.GXCoordinates;
            line.Reference = repair.TTSReference;
            // Quantity is always set to 1.
            line.Quantity = 1;

            if (repair.Attributes["Posn"].Value != null)
                line.PartManufacturer = repair.Posn;

            if (repair.Attributes["RepairMethod"].Value != null)
                line.RepairAction = RepairActionMapper.DatabaseToEngine(repair.RepairMethod);

            // Children overwrite the line's opinion fields, one per child type code.
            foreach (Repair splitChild in GetSplitChildrenOf(repair))
            {
                AddInformationFromSplitChildRepair(splitChild, line);
            }

            // Zero-filling comes before the flags step so that every opinion it reads has a value.
            PutZeroInNullOpinions(line);
            SetOpinionFlags(line);

            // This undoes the mapping in MapRepairLineToRepair: only flagged repairs get their
            // TPSReference back as ParentReference.
            if (RepairNeedsParent(repair))
            {
                line.ParentReference = repair.TPSReference;
            }

            return line;
        }

        private IEnumerable GetSplitChildrenOf(Repair parentRepair)
        {
            // A repair without a Line can have no children pointing at it, so an empty list is
            // returned.
            if (parentRepair.Attributes["Line"].Value == null)
                return new ArrayList();

            IList list = new ArrayList();

            foreach (Repair repair in m_repairs)
                if ((repair.Attributes["ReferenceSequence"].Value != null)
                    && (repair.ReferenceSequence == parentRepair.Line)
                    && !RepairNeedsParent(repair))
                {
                    list.Add(repair);
                }

            return list;
        }

        private void AddInformationFromSplitChildRepair(Repair childRepair, RepairLine targetLine)
        {
            // This reverses GetOpinionAmount. For example, 23 work units becomes 2.3.
            double opinion = childRepair.WorkUnits / (double)WorkUnitsMultiplier;

            switch (childRepair.OperationType)
            {
                // A parent code on a child repair, or any unknown code, is unexpected; it asserts
                // in debug builds and is otherwise ignored.
                case ParentRepair:
                    System.Diagnostics.Debug.Assert(false);
                    break;
                case OpinionCorprot:
                    {
                        targetLine.OpinionCorprot = opinion;
                        break;
                    }
                case OpinionMET:
                    {
                        targetLine.OpinionMET = opinion;
                        break;
                    }
                case OpinionPaint:
                    {
                        targetLine.OpinionPaint = opinion;
                        break;
                    }
                case OpinionPanel:
                    {
                        targetLine.OpinionPanel = opinion;
                        break;
                    }
                default:
                    {
                        System.Diagnostics.Debug.Assert(false);
                        break;
                    }
            }
        }

        private void PutZeroInNullOpinions(RepairLine repairLine)
        {
            foreach (string opinionField in m_splittableOpinions)
            {
                if (repairLine.Attributes[opinionField].Value == null)
                {
                    // The attribute is set by name because the field list is held as strings.
                    repairLine.Attributes[opinionField].Value = 0.0;
                }
            }

            if (repairLine.Attributes["OpinionPanelSize"].Value == null)
            {
                repairLine.OpinionPanelSize = 0.0;
            }

            if (repairLine.Attributes["OpinionAmount"].Value == null)
            {
                repairLine.OpinionAmount = 0.0;
            }
        }

        private void SetOpinionFlags(RepairLine repairLine)
        {
            // Flags start empty, and each nonzero field ORs in its bit. For example, paint 2.3 and
            // amount 150.0 with every other field 0.0 gives Paint | Price.
            OpinionFlagsEnum opinionFlags = 0;

            if (repairLine.OpinionCorprot != 0.0)
            {
                opinionFlags = opinionFlags | OpinionFlagsEnum.Corprot;
            }
            if (repairLine.OpinionMET != 0.0)
            {
                opinionFlags = opinionFlags | OpinionFlagsEnum.MET;
            }
            if (repairLine.OpinionPaint != 0.0)
            {
                opinionFlags = opinionFlags | OpinionFlagsEnum.Paint;
            }
            if (repairLine.OpinionPanel != 0.0)
            {
                opinionFlags = opinionFlags | OpinionFlagsEnum.Panel;
            }
            if (repairLine.OpinionPanelSize != 0.0)
            {
                opinionFlags = opinionFlags | OpinionFlagsEnum.PanelSize;
            }
            if (repairLine.OpinionAmount != 0.0)
            {
                opinionFlags = opinionFlags | OpinionFlagsEnum.Price;
            }

            repairLine.OpinionFlags = opinionFlags;
        }

        private void MapBettermentPercentOnto(Repair sourceRepair, RepairLine repairLine)
        {
            if (sourceRepair.Attributes["BettermentPcnt"].Value != null)
            {
                repairLine.BettermentPercent = sourceRepair.BettermentPcnt;
            }
        }

        private void MapOpinionPanelSizeOnto(Repair sourceRepair, RepairLine repairLine)
        {
            if (sourceRepair.Attributes["PanelSize"].Value != null)
            {
                repairLine.OpinionPanelSize = sourceRepair.PanelSize;
            }
        }

        private void MapOpinionAmountOnto(Repair sourceRepair, RepairLine line)
        {
            if (sourceRepair.Attributes["PriceAmt"].Value != null)
            {
                // This reverses the Currency cast applied in MapOpinionAmountOnto on the other
                // mapper.
                line.OpinionAmount = (double)sourceRepair.PriceAmt;
            }
        }
    }
}
