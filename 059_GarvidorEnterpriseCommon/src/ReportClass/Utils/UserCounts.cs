/*
 * Holds one key's calculation count and last sync time as plain get/set properties over private
 * fields, with no validation or derived values.
 */
using System;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Common.ReportClass.Utils
{
    public class UserCounts
    {
        private string m_key = "";
        private int m_calculationCount = 0;
        /// <summary>
        /// DateTime.Now is local time, read when each instance is built, so a record whose time is
        /// never set reports its construction moment.
        /// </summary>
        private DateTime m_lastSyncTime = DateTime.Now;
            
    
        public UserCounts()
        {

        }

        public string Key
        {
            get
            {
                return m_key;
            }
            set
            {
                m_key = value;
            }
        }
            
        public int CalculationCount
        {
            get
            {
                return m_calculationCount;
            }
            set
            {
                // Any int is stored as given, negatives included; nothing here increments it.
                m_calculationCount = value;
            }
        }
            
        public System.DateTime LastSyncTime
        {
            get
            {
                return m_lastSyncTime;
            }
            set
            {
                m_lastSyncTime = value;
            }
        }
    }
}
