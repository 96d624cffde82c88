using System;
using Garvidor.Enterprise.Entities;
using System.Collections;

namespace Garvidor.Enterprise.Mappers.TTSMappers
{
	public class RepairActionMapper
	{
        private static Hashtable m_actionToMethodMapping;
        private static Hashtable m_methodToActionMapping;

        private RepairActionMapper() { }

        static RepairActionMapper()
        {
            m_actionToMethodMapping = new Hashtable();
            m_actionToMethodMapping[RepairActionEnum.Paint] = RepairMethodEnum.RepairPaint;
            m_actionToMethodMapping[RepairActionEnum.Structural] = RepairMethodEnum.UnitReplaceAndStructRepair;
            m_actionToMethodMapping[RepairActionEnum.Replace] = RepairMethodEnum.UnitReplace;
            m_actionToMethodMapping[RepairActionEnum.Refinish] = RepairMethodEnum.RepairMetalDamage;
            m_actionToMethodMapping[RepairActionEnum.Repair] = RepairMethodEnum.RepairNonMetalDamage;
            m_actionToMethodMapping[RepairActionEnum.MET] = RepairMethodEnum.RepairMetalAndFixedGlassDamage;

            m_methodToActionMapping = new Hashtable();
            m_methodToActionMapping[RepairMethodEnum.UnitReplace] = RepairActionEnum.Replace;
            m_methodToActionMapping[RepairMethodEnum.RepairPaint] = RepairActionEnum.Paint;
            m_methodToActionMapping[RepairMethodEnum.UnitReplaceAndStructRepair] = RepairActionEnum.Structural;
            m_methodToActionMapping[RepairMethodEnum.RepairMetalDamage] = RepairActionEnum.Refinish;
            m_methodToActionMapping[RepairMethodEnum.RepairNonMetalDamage] = RepairActionEnum.Repair;
            m_methodToActionMapping[RepairMethodEnum.RepairMetalAndFixedGlassDamage] = RepairActionEnum.MET;
        }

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
