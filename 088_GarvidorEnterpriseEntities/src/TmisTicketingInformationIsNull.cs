/*
 * Reports, for each vehicle and ticket field of a ticketing record, whether its entry in the
 * inherited attribute table holds null. The constructor hands the table to IsNullHelper. Each of
 * the seventeen getters then indexes m_Attributes with its own name and compares Value with null,
 * with no caching and no link between fields.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities {

		
    [Serializable]
    public class TmisTicketingInformationIsNull: IsNullHelper {
        /// <summary>
        /// Keeps no state of its own beyond what IsNullHelper stores.
        /// </summary>
        public TmisTicketingInformationIsNull(AttributeHashtable attributes): base(attributes) {
        }
				
        public bool AssessmentNumber
        {
            get { return m_Attributes["AssessmentNumber"].Value == null;}
        }
				
        public bool CreatorSiteId
        {
            get { return m_Attributes["CreatorSiteId"].Value == null;}
        }
				
        public bool CustomerNumber
        {
            get { return m_Attributes["CustomerNumber"].Value == null;}
        }
				
        public bool DateCode
        {
            get { return m_Attributes["DateCode"].Value == null;}
        }
				
        /// <summary>
        /// A DoorsCode of 0 is a stored value and gives false.
        /// </summary>
        public bool DoorsCode
        {
            get { return m_Attributes["DoorsCode"].Value == null;}
        }
				
        public bool EngineCode
        {
            get { return m_Attributes["EngineCode"].Value == null;}
        }
				
        /// <summary>
        /// Manufacturer and ManufacturerCode are distinct keys; a record with a name but no code
        /// gives Manufacturer false, ManufacturerCode true.
        /// </summary>
        public bool Manufacturer
        {
            get { return m_Attributes["Manufacturer"].Value == null;}
        }
				
        public bool ManufacturerCode
        {
            get { return m_Attributes["ManufacturerCode"].Value == null;}
        }
				
        public bool Model
        {
            get { return m_Attributes["Model"].Value == null;}
        }
				
        public bool Originator
        {
            get { return m_Attributes["Originator"].Value == null;}
        }
				
        public bool SubmodelCode
        {
            get { return m_Attributes["SubmodelCode"].Value == null;}
        }
				
        public bool TmisBillingGroup
        {
            get { return m_Attributes["TmisBillingGroup"].Value == null;}
        }
				
        public bool TmisDerivativeCode
        {
            get { return m_Attributes["TmisDerivativeCode"].Value == null;}
        }
				
        public bool TmisReference
        {
            get { return m_Attributes["TmisReference"].Value == null;}
        }
				
        /// <summary>
        /// Only a null entry gives true; a serial number of any content gives false.
        /// </summary>
        public bool TmisSerialNumber
        {
            get { return m_Attributes["TmisSerialNumber"].Value == null;}
        }
				
        public bool VehicleRegistration
        {
            get { return m_Attributes["VehicleRegistration"].Value == null;}
        }
				
        public bool WorkProvider
        {
            get { return m_Attributes["WorkProvider"].Value == null;}
        }
    }
}
