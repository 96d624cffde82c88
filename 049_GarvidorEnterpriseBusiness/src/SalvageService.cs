/*
 * Calls the salvage partner's order service to check availability, reserve parts and cancel parts
 * for an assessment. Each operation builds its envelope with SEGMsgEnvelopeHelper, creates the
 * service client on first use from the stored URL, and sends the envelope with credentials built
 * from the company code, user name and password. GetConfig fills the settings from appSettings,
 * and the four-argument constructor then overwrites them with its arguments. Reserve and Cancel
 * skip the remote call when the helper returns an empty envelope, returning a success result with
 * an empty SEG part list.
 */
using System;
using Garvidor.Enterprise.Business.ZendarexSalvage;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Common;
using Garvidor.Common.Persistence;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Business
{
    public class SalvageService : ProxyClientServiceBase, ISalvageService
    {
        private ZendarexOrderService m_service;
        private string m_serviceUrl;
        private string m_username;
        private string m_password;
        private string m_companyCode;

        /// <summary>
        /// base() runs first, then GetConfig fills all four settings from appSettings. A missing
        /// key leaves its field null, and that null later reaches the client URL or the
        /// credentials.
        /// </summary>
        public SalvageService() : base()
        {
            GetConfig();
        }

        /// <summary>
        /// Chaining to this() reads the configuration first, so these arguments replace the
        /// configured values. Each argument must be non-empty, or ArgumentNullException is thrown
        /// before any field is changed.
        /// </summary>
        public SalvageService(string serviceUrl, string companyCode, string username, string password)
            : this()
        {
            if (string.IsNullOrEmpty(serviceUrl)) { throw new ArgumentNullException("serviceUrl"); }
            if (string.IsNullOrEmpty(companyCode)) { throw new ArgumentNullException("companyCode"); }
            if (string.IsNullOrEmpty(username)) { throw new ArgumentNullException("username"); }
            if (string.IsNullOrEmpty(password)) { throw new ArgumentNullException("password"); }
            m_serviceUrl = serviceUrl;
            m_companyCode = companyCode;
            m_username = username;
            m_password = password;
        }

        public string ServiceUrl
        {
            get
            {
                return m_serviceUrl;
            }
        }

        public string CompanyCode
        {
            get
            {
                return m_companyCode;
            }
        }

        public string Username
        {
            get
            {
                return m_username;
            }
        }

        public string Password
        {
            get
            {
                return m_password;
            }
        }

        public ZendarexSalvage.GetDataResult Availability(OraclePersistence persistence, EntityDocument assessmentDoc)
        {
            // The client is created lazily and keeps the URL that is current at that moment.
            if (m_service == null) { CreateService(); }
            Assessment assessment = assessmentDoc.Root as Assessment;
            var calculations = assessment.DamageEstimate.Calculation;
            if (calculations != null && calculations.Count > 0)
            {
                //---Remove calculation parts whose guide number matches an existing salvage part
                foreach (Calculation calcuation in calculations)
                {
                    if (calcuation.Part != null && calcuation.Part.Count > 0)
                    {
                        foreach (Part part in calcuation.Part)
                        {
                            var validPArt = part as ValidPart;
                            if (validPArt != null)
                            {
                                foreach (Repair repair in assessment.DamageEstimate.Repair)
                                {
                                    foreach (SalvagePart sp in repair.SalvagePart)
                                    {
                                        // Calculation parts that are ValidPart and share a
                                        // non-null GuideNumber with any salvage part on any repair
                                        // are deleted, so the availability request leaves out
                                        // parts already covered by salvage. For example, a salvage
                                        // part with guide number 120 removes each valid
                                        // calculation part whose guide number is 120.
                                        if (!sp.IsNull.GuideNumber && sp.GuideNumber == validPArt.GuideNumber)
                                        {
                                            part.Delete();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The caller's document keeps these deletions after the call returns.
            string msgEnvelope = SEGMsgEnvelopeHelper.CreateMsgEnvelope(persistence, assessmentDoc);
            var credentials = new CredentialsInfo();
            credentials.CompanyCode = this.CompanyCode;
            credentials.UserId = this.Username;
            credentials.Password = this.Password;

            // Credentials are rebuilt on every call from the properties, so they reflect either
            // the constructor arguments or the configured values.
            return m_service.Availability(credentials, msgEnvelope);
        }

        public ZendarexSalvage.GetDataResult Cancel(OraclePersistence persistence, EntityDocument assessmentDoc)
        {
            if (m_service == null) { CreateService(); }
            ZendarexSalvage.GetDataResult result;
            string msgEnvelope = SEGMsgEnvelopeHelper.CreateCancellationMsgEnvelope(persistence, assessmentDoc);
            // An empty envelope means no part qualified for cancellation. ErrorCode 0 and an empty
            // SEG list give callers the same result shape as a service reply.
            if (string.IsNullOrEmpty(msgEnvelope))
            {
                // If the message envelope is empty (no salvage parts to cancel) simply return an empty salvage part list
                result = new ZendarexSalvage.GetDataResult();
                result.ErrorCode = 0;
                result.MessageEnvelope = SEGSalvagePart.ToSEGXml(new EntityList<SEGSalvagePart>(0));
            }
            else
            {
                var credentials = new CredentialsInfo();
                credentials.CompanyCode = this.CompanyCode;
                credentials.UserId = this.Username;
                credentials.Password = this.Password;

                result = m_service.Cancel(credentials, msgEnvelope);
            }
            return result;
        }

        public ZendarexSalvage.GetDataResult Reserve(OraclePersistence persistence, EntityDocument assessmentDoc)
        {
            if (m_service == null) { CreateService(); }
            ZendarexSalvage.GetDataResult result;
            string msgEnvelope = SEGMsgEnvelopeHelper.CreateReservationMsgEnvelope(persistence, assessmentDoc);
            // An empty envelope means no part is in Reserved status, so a success result with an
            // empty SEG list is returned without calling the service.
            if (string.IsNullOrEmpty(msgEnvelope))
            {
                // If the message envelope is empty (no salvage parts to reserve) simply return an empty salvage part list
                result = new ZendarexSalvage.GetDataResult();
                result.ErrorCode = 0;
                result.MessageEnvelope = SEGSalvagePart.ToSEGXml(new EntityList<SEGSalvagePart>(0));
            }
            else
            {
                var credentials = new CredentialsInfo();
                credentials.CompanyCode = this.CompanyCode;
                credentials.UserId = this.Username;
                credentials.Password = this.Password;

                result = m_service.Reserve(credentials, msgEnvelope);
            }
            return result;
        }

        /// <summary>
        /// Url is set before the base class applies its proxy setup to the new client, so
        /// m_serviceUrl must already hold its final value when the first operation runs.
        /// </summary>
        private void CreateService()
        {
            m_service = new ZendarexOrderService();
            m_service.Url = m_serviceUrl;
            base.InitServiceForProxy(m_service);
        }

        /// <summary>
        /// Runs base.GetConfig before reading the four salvage settings; AppSettings returns null
        /// for any key that is absent.
        /// </summary>
        protected override void GetConfig()
        {
            base.GetConfig();
            m_serviceUrl = System.Configuration.ConfigurationManager.AppSettings["SalvageSvcUrl"];
            m_companyCode = System.Configuration.ConfigurationManager.AppSettings["SalvageSvcCompanyCode"];
            m_username = System.Configuration.ConfigurationManager.AppSettings["SalvageSvcUsername"];
            m_password = System.Configuration.ConfigurationManager.AppSettings["SalvageSvcPassword"];
        }
    }
}
