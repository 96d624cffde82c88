/*
 * Describes a single assessment attachment as a data contract: keys linking it to an assessment
 * (number, session, snapshot, sequence), the file name and raw bytes, and descriptors of both its
 * attachment type and its MIME type. Each public property is a DataMember over its own private
 * field and passes values through unchanged, so serialization goes through the properties.
 */
using System;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.BridgeLibrary
{
    /// <summary>
    /// With no Name or Namespace given, the contract name is the class name and the namespace
    /// derives from the CLR namespace. Without Order values, members serialize in ordinal name
    /// order, for example DescMimeType before DescriptionAttType, and wAN after every uppercase
    /// name.
    /// </summary>
    [DataContract]    
    public class SoltarexAssessmentAttachment
    {
       
        [DataMember]
        public string AssessmentNumber
        { get { return assessmentNumber; } set { assessmentNumber = value; } }

        /// <summary>
        /// The wire name is taken from the property exactly as written, so the element is wAN, not
        /// WAN; renaming the property changes the contract.
        /// </summary>
        [DataMember]
        public string wAN
        { get { return wan; } set { wan = value; } }

        [DataMember]
        public Guid SessionId
        { get { return sessionid; } set { sessionid = value; } }

        [DataMember]
        public int SequenceNumber
        { get { return sequencenumber; } set { sequencenumber = value; } }

        [DataMember]
        public Guid SnapShotID
        { get { return snapshotid; } set { snapshotid = value; } }

        [DataMember]
        public string FileName
        { get { return filename; } set { filename = value; } }

        /// <summary>
        /// The array is stored and returned by reference, so changing its contents after assignment
        /// changes what this object holds. It serializes as one base64 element.
        /// </summary>
        [DataMember]
        public byte[] StreamAttachment
        { get { return streamattachment; } set { streamattachment = value; } }

        [DataMember]
        public Guid OBIDAttType
        { get { return obidattType; } set { obidattType = value; } }

        [DataMember]
        public string DescriptionAttType
        { get { return descriptionattType; } set { descriptionattType = value; } }

        [DataMember]
        public string TypeAttType
        { get { return typeattType; } set { typeattType = value; } }

        [DataMember]
        public bool PermitDefaultAttType
        { get { return permitdefaultattType; } set { permitdefaultattType = value; } }

        #region -- Accessors de Tabla mimeType --

        /// <summary>
        /// Guid members are value types, so one missing on input deserializes as Guid.Empty.
        /// </summary>
        [DataMember]   
        public Guid OBIDMimeType
        { get { return obidmimeType; } set { obidmimeType = value; } }

        [DataMember]   
        public string DescMimeType
        { get { return descmimeType; } set { descmimeType = value; } }

        [DataMember]   
        public string ExtensionMimeType
        { get { return extensionmimeType; } set { extensionmimeType = value; } }

        [DataMember]   
        public string FullTypeMimeType
        { get { return fulltypemimeType; } set { fulltypemimeType = value; } }

        [DataMember]   
        public string SubTypeMimeType
        { get { return subtypemimeType; } set { subtypemimeType = value; } }

        [DataMember]   
        public string TypeMimeType
        { get { return typemimeType; } set { typemimeType = value; } }

        [DataMember]   
        public bool PermitDefaultMimeType
        { get { return permitdefaultmimeType; } set { permitdefaultmimeType = value; } }
        #endregion
        /// <summary>
        /// Each of these fields backs exactly one property above. The fields carry no DataMember,
        /// so they are never serialized directly.
        /// </summary>
        private string assessmentNumber;
        private string wan;
        private Guid sessionid;
        private Guid snapshotid;
        private int sequencenumber;
        private byte [] streamattachment;
        private string filename;
        private Guid obidattType;
        private string descriptionattType;
        private string typeattType;
        private bool permitdefaultattType;
        private Guid obidmimeType;
        private string  descmimeType;
        private string  extensionmimeType;
        private string  fulltypemimeType;
        private string  subtypemimeType;
        private string  typemimeType;
        private bool  permitdefaultmimeType;



    }
}
