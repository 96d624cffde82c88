using System;
using System.IO;

namespace Garvidor.Enterprise.Common
{
    /// <summary>
    /// Class that contains elements shared by all BaseSecurityInfo of application server
    /// and client applications.
    /// </summary>
    public class BaseSecurityInfo
    {
        #region Private Members

        private DateTime m_installationDate;
        private string m_serialNumber;

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public BaseSecurityInfo()
        {
        }
        #endregion

        #region Public Methods


        /// <summary>
        /// Copies the information of additional security related to login from one object to another.
        /// </summary>
        /// <param name="baseInfo">The base info.</param>
        /// <returns></returns>
        public static BaseSecurityInfo Copy(BaseSecurityInfo baseInfo)
        {
            BaseSecurityInfo info = new BaseSecurityInfo();

            info.InstallationDate = baseInfo.InstallationDate;
            info.SerialNumber = baseInfo.SerialNumber;

            return info;
        }

        /// <summary>
        /// Encrypts Publicly the specified user name.
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        /// <returns></returns>
        public byte[] EncryptPublicly(string userName)
        {
            MemoryStream ms = new MemoryStream();
            CryptXmlSerializer cr = new CryptXmlSerializer(typeof(BaseSecurityInfo), userName);

            BaseSecurityInfo copy = Copy(this);

            cr.Serialize(ms, copy);

            return ms.ToArray();
        }

        /// <summary>
        /// Decrypts Publicly the specified user name.
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        /// <param name="encryptedSecurityInfo">The encrypted security info.</param>
        /// <returns></returns>
        public static BaseSecurityInfo DecryptPublicly(string userName, byte[] encryptedSecurityInfo)
        {
            BaseSecurityInfo info = null;
            MemoryStream ms = new MemoryStream(encryptedSecurityInfo);
            CryptXmlSerializer cr = new CryptXmlSerializer(typeof(BaseSecurityInfo), userName);

            info = (BaseSecurityInfo)cr.Deserialize(ms);
            ms.Close();

            return info;
        }

        #endregion


        #region Public Properties


        /// <summary>
        /// Contains the date when the system was installed.
        /// </summary>
        public DateTime InstallationDate
        {
            get { return m_installationDate; }
            set { m_installationDate = value; }
        }
        /// <summary>
        /// The license's serial number entered during installation.
        /// </summary>
        public string SerialNumber
        {
            get { return m_serialNumber; }
            set { m_serialNumber = value; }
        }
        #endregion
    }
}
