using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    #region <<Class Definition>>

    [Serializable]
    [PersistenceInfo("OBID", "SENDSC", "LEGACY_NET")]
    [AssociationAttribute("WorkProvider", "WorkProvider", 1, AggregationType.Composite, true)]
    public class SendSchedule : DocumentEntity
    {
        #endregion

        #region <<IsNullStruct>>

        private SendScheduleIsNull m_IsNull;
        public SendScheduleIsNull IsNull
        {
            get { return m_IsNull; }
        }
        #endregion

        #region <<Attribute Definitions>>

        private void InitialiseAttributes()
        {
            // Attributes
            AddAttributeInfo("Day", 8, typeof(string));
            AddAttributeInfo("EndTime", 5, typeof(string));
            AddAttributeInfo("ScheduleEventType", 0, typeof(Garvidor.Enterprise.Entities.ScheduleEventTypeEnum));
            AddAttributeInfo("StartTime", 5, typeof(string));
        }

        #endregion

        #region <<Constructors>>

        public SendSchedule()
        {
            InitialiseAttributes();

            m_IsNull = new SendScheduleIsNull(Attributes);
        }

        #endregion

        #region <<Typed Accessors>>

        public string Day
        {
            get { return Attributes["Day"].Value as string; }
            set { Attributes["Day"].Value = value; }
        }

        public string EndTime
        {
            get { return Attributes["EndTime"].Value as string; }
            set { Attributes["EndTime"].Value = value; }
        }

        public Garvidor.Enterprise.Entities.ScheduleEventTypeEnum ScheduleEventType
        {
            get { return (Garvidor.Enterprise.Entities.ScheduleEventTypeEnum)Attributes["ScheduleEventType"].Value; }
            set { Attributes["ScheduleEventType"].Value = value; }
        }

        public string StartTime
        {
            get { return Attributes["StartTime"].Value as string; }
            set { Attributes["StartTime"].Value = value; }
        }
        #endregion

        #region <<typed associations>>

        public Garvidor.Enterprise.Entities.WorkProvider WorkProvider
        {
            get { return (Garvidor.Enterprise.Entities.WorkProvider)Associated["WorkProvider"].AsObject; }
            set { Associated["WorkProvider"].AsList.Replace(value); }
        }
        #endregion

        public static class Association
        {
            public const string WorkProvider = "WorkProvider";
        }

        public static class Attribute
        {
            public const string Day = "Day";
            public const string EndTime = "EndTime";
            public const string ScheduleEventType = "ScheduleEventType";
            public const string StartTime = "StartTime";
        }
    }
}
