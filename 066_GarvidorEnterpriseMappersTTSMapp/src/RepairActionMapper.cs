/*
 * Translates between engine repair actions and database repair methods using two static
 * hashtables, one for each direction, filled once by the static constructor. Each public call
 * first asserts, in debug builds only, that the tables cover exactly the values of
 * RepairActionEnum. It then looks up the argument and unboxes the result. A value missing from a
 * table gives null from the Hashtable indexer, and unboxing that null into an enum throws.
 */
using System;
using Garvidor.Enterprise.Entities;
using System.Collections;

namespace Garvidor.Enterprise.Mappers.TTSMappers
{
	public class RepairActionMapper
	{
        /// <summary>
        /// Keys are RepairActionEnum values and values are RepairMethodEnum values.
        /// </summary>
        private static Hashtable m_actionToMethodMapping;
        /// <summary>
        /// This is the inverse of the forward table, so each pair here must mirror a pair filled in
        /// above. Valid only checks the action side of each table.
        /// </summary>
        private static Hashtable m_methodToActionMapping;

        /// <summary>
        /// The private constructor means the class is used only through its static members.
        /// </summary>
        private RepairActionMapper() { }

        static RepairActionMapper()
        {
            m_actionToMethodMapping = new Hashtable();
            m_actionToMethodMapping[RepairActionEnum.Paint] = RepairMethodEnum.RepairPaint_LI;
            m_actionToMethodMapping[RepairActionEnum.ReplaceAssembly] = RepairMethodEnum.Renew_ET;
            m_actionToMethodMapping[RepairActionEnum.Renew] = RepairMethodEnum.Renew_E;
            m_actionToMethodMapping[RepairActionEnum.Blend] = RepairMethodEnum.Repair_I;
            m_actionToMethodMapping[RepairActionEnum.Repair] = RepairMethodEnum.Repair_N;
            m_actionToMethodMapping[RepairActionEnum.R_O_I] = RepairMethodEnum.Repair_IE;

            m_methodToActionMapping = new Hashtable();
            m_methodToActionMapping[RepairMethodEnum.Renew_E] = RepairActionEnum.Renew;
            m_methodToActionMapping[RepairMethodEnum.RepairPaint_LI] = RepairActionEnum.Paint;
            m_methodToActionMapping[RepairMethodEnum.Renew_ET] = RepairActionEnum.ReplaceAssembly;
            m_methodToActionMapping[RepairMethodEnum.Repair_I] = RepairActionEnum.Blend;
            m_methodToActionMapping[RepairMethodEnum.Repair_N] = RepairActionEnum.Repair;
            m_methodToActionMapping[RepairMethodEnum.Repair_IE] = RepairActionEnum.R_O_I;
        }

        /// <summary>
        /// Since Hashtable keys are distinct, matching the count and containing every enum value
        /// means the keys are exactly the action enum values. The same count-plus-containment test
        /// applies to the reverse table's values.
        /// </summary>
        private static bool Valid()
        {
            return TableKeysAre( m_actionToMethodMapping, Enum.GetValues(typeof(RepairActionEnum)) ) &&
                TableValuesAre(m_methodToActionMapping, Enum.GetValues(typeof(RepairActionEnum)));
        }

        private static bool TableKeysAre( Hashtable table, Array values )
        {
            if (table.Keys.Count != values.Length)
                return false;

            foreach (object value in values)
                if (!table.ContainsKey(value))
                    return false;

            return true;
        }

        private static bool TableValuesAre(Hashtable table, Array values)
        {
            if (table.Values.Count != values.Length)
                return false;

            foreach (object value in values)
                if (!table.ContainsValue(value))
                    return false;

            return true;
        }

		public static RepairActionEnum DatabaseToEngine( RepairMethodEnum repairMethod )
		{
            // Debug.Assert is compiled out of release builds, so there the lookup runs unchecked.
            System.Diagnostics.Debug.Assert(Valid());
            return (RepairActionEnum)m_methodToActionMapping[repairMethod];
		}

		public static RepairMethodEnum EngineToDatabase( RepairActionEnum repairAction )
		{
            System.Diagnostics.Debug.Assert(Valid());
            return (RepairMethodEnum)m_actionToMethodMapping[repairAction];
		}
	}
}
