/*
 * Carries one image and its metadata between client and service as a WCF data contract. Each
 * property wraps a private backing field. Only the properties marked as data members are
 * serialized; the fields themselves are not. The image bytes travel alongside string and Guid
 * identifiers, a sequence number, a width and height, and flags.
 */
using System;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.BridgeLibrary
{
    /// <summary>
    /// With no Name or Namespace set, the contract takes the class name and a namespace derived
    /// from the CLR namespace. Members without an Order are written alphabetically. Renaming the
    /// class, its namespace or any property therefore changes the wire format.
    /// </summary>
    [DataContract]
    public class SoltarexAssessmentImage
    {
        private string assessmentNumber;

        [DataMember]
        public string AssessmentNumber
        {
            get { return assessmentNumber; }
            set { assessmentNumber = value; }
        }

        private string wan;

        [DataMember]
        public string WAN
        {
            get { return wan; }
            set { wan = value; }
        }

		private string claimReferenceNumber;

        /// <summary>
        /// The serialized element name is the property name exactly as written, so clients must
        /// send CaimReferenceNumber; changing the spelling breaks existing callers.
        /// </summary>
        [DataMember]
        public string CaimReferenceNumber
        {
            get { return claimReferenceNumber; }
            set { claimReferenceNumber = value; }
        }

		private string userlogin;

        [DataMember]
        public string UserLogin
        {
            get { return userlogin; }
            set { userlogin = value; }
        }

		private Guid sessionid;

        [DataMember]
        public Guid SessionId
        {
            get { return sessionid; }
            set { sessionid = value; }
        }

		private int sequencenumber;

        [DataMember]
        public int SequenceNumber
        {
            get { return sequencenumber; }
            set { sequencenumber = value; }
        }

		private Guid obid;

        [DataMember]
        public Guid OBID
        {
            get { return obid; }
            set { obid = value; }
        }

		private Guid snapshotid;

        [DataMember]
        public Guid SnapShotID
        {
            get { return snapshotid; }
            set { snapshotid = value; }
        }

		private Guid imageid;

        [DataMember]
        public Guid ImageID
        {
            get { return imageid; }
            set { imageid = value; }
        }

		private byte[] streamimage;

        /// <summary>
        /// DataContractSerializer writes this array as base64 text, and a null array goes out as a
        /// nil element.
        /// </summary>
        [DataMember]
        public byte[] StreamImage
        {
            get { return streamimage; }
            set { streamimage = value; }
        }

        private string imagecomments;

        [DataMember]
        public string ImageComments
        {
            get { return imagecomments; }
            set { imagecomments = value; }
        }

        private bool isheld;

        /// <summary>
        /// DataContractSerializer does not run constructors when deserializing, so code placed here
        /// would not apply to received instances.
        /// </summary>
        public SoltarexAssessmentImage()
        {
        }

        [DataMember]
        public bool IsHeld
        {
            get { return isheld; }
            set { isheld = value; }
        }

        private int width;

        [DataMember]
        public int Width
        {
            get { return width; }
            set { width = value; }
        }

        private int height;

        [DataMember]
        public int Height
        {
            get { return height; }
            set { height = value; }
        }

        private bool allowLargerImageCreation;

        [DataMember]
        public bool AllowLargerImageCreation
        {
            get { return allowLargerImageCreation; }
            set { allowLargerImageCreation = value; }
        }

        private string filename;

        [DataMember]
        public string FileName
        {
            get { return filename; }
            set { filename = value; }
        }

        /// <summary>
        /// As a value type this is always sent; if it was never set, it goes out as
        /// DateTime.MinValue.
        /// </summary>
        private DateTime creationdate;

        [DataMember]
        public DateTime CreationDate
        {
            get { return creationdate; }
            set { creationdate = value; }
        }
    }
}
