/*
 * Fetches compressed, serialized report row definitions and part supplier data through
 * AssessmentUtilities, then turns them into typed lists. Each method builds a fresh
 * AssessmentUtilities for the given session and calls the method of the same name. When it returns
 * OK, the method uncompresses and deserializes the byte arrays. Otherwise it sets IsOk to false
 * and stores the return code name as the message. Out lists start as null, so on failure callers
 * get null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.Configuration;
using static Garvidor.Enterprise.Business.AssessmentServiceCommon;
using Garvidor.Persistence.XmlPersistence;
using AssessmentUtils = CommonTools.AssessmentUtilities;
using System.Xml.Serialization;
using Garvidor.Common;
using Garvidor.Common.Caching;
using Garvidor.Enterprise.Common.WebReports.Constants;
using Garvidor.Enterprise.Common.WebReports.Properties;
using Garvidor.Enterprise.Common.WebReports.TemplateCustomizations;
using Garvidor.Enterprise.Common.WebReports.TemplateCustomizations.HeadersAndFooters;
using Garvidor.Enterprise.Persistence.Soltarex;
using Garvidor.Persistence.AX;
using CommonTools;


namespace Garvidor.Enterprise.Common.WebReports.Utils
{
    public class jobHeadersFooterManager
    {        
        /// <summary>
        /// Returns the work provider Row Definitions 
        /// </summary>
        public ReturnClass GetWorkProviderRowDefinitions(Guid sessionId, Guid vWorkProviderOBID, out List<WorkProviderHeader> vWorkProviderHeader, out List<WorkProviderFooter> vWorkProviderFooter, out List<SupplierHeader> vSupplierHeader, String ReportCode)
        {

            vWorkProviderHeader = null;
            vWorkProviderFooter = null;
            vSupplierHeader = null;
            ReturnClass RetVal = new ReturnClass();
            byte[] binWorkProviderHeader = null;
            byte[] binWorkProviderFooter = null;
            byte[] binSupplierHeader = null;

            // ReportCode is passed through unchanged to select the definitions.
            ReturnCode rc = new AssessmentUtils(sessionId).GetWorkProviderRowDefinitions(vWorkProviderOBID, out binWorkProviderHeader, out binWorkProviderFooter, out binSupplierHeader, ReportCode);

            if (rc == ReturnCode.OK)
            {
                // A direct cast throws if the deserialized object is a different type, and it is
                // not caught here.
                vWorkProviderHeader = (List<WorkProviderHeader>)Compression.UncompressAndDeserialise(binWorkProviderHeader);
                vWorkProviderFooter = (List<WorkProviderFooter>)Compression.UncompressAndDeserialise(binWorkProviderFooter);
                vSupplierHeader = (List<SupplierHeader>)Compression.UncompressAndDeserialise(binSupplierHeader);

                RetVal.IsOk = true;
            }
            else
            {
                RetVal.IsOk = false;
                // The message is the enum member name, for example "BadParameters".
                RetVal.ReturnMessage = rc.ToString();
            }

            return RetVal;
        }

        /// <summary>
        /// Returns the Part Supplier Serialized Data--
        /// </summary>
        public ReturnClass GetPartSupplierInfoForCalmeZa(Guid sessionId, List<PartSupplier> volstPartSupplier, out List<PartSupplier_Info> vlstPartSupplierInfo)
        {
            vlstPartSupplierInfo = null;            
            ReturnClass RetVal = new ReturnClass();
            List<Guid> guidHandler = new List<Guid>();
            // A null volstPartSupplier throws here. An empty list sends an empty array.
            foreach (PartSupplier ps in volstPartSupplier)
            {
                // OBIDs are collected in input order.
                guidHandler.Add(ps.OBID);
            }

            byte[] binDataPartSupplierInfo = null;

            ReturnCode rc = new AssessmentUtils(sessionId).GetPartSupplierInfoForCalmeZa(guidHandler.ToArray(), out binDataPartSupplierInfo);

            if (rc == ReturnCode.OK)
            {
                // The result is a single blob covering all the requested suppliers.
                vlstPartSupplierInfo = (List<PartSupplier_Info>)Compression.UncompressAndDeserialise(binDataPartSupplierInfo);
                RetVal.IsOk = true;
            }
            else
            {
                RetVal.IsOk = false;
                RetVal.ReturnMessage = rc.ToString();
            }

            return RetVal;
        }        

        /// <summary>
        /// Returns the company  Row Definitions 
        /// </summary>
        public ReturnClass GetCompanyRowDefinitions(Guid sessionId, Guid vCompanyOBID, out List<WorkProviderHeader> vWorkProviderHeader, out List<WorkProviderFooter> vWorkProviderFooter, out List<SupplierHeader> vSupplierHeader, String ReportCode)
        {

            vWorkProviderHeader = null;
            vWorkProviderFooter = null;
            vSupplierHeader = null;
            ReturnClass RetVal = new ReturnClass();
            byte[] binCompanyHeader = null;
            byte[] binCompanyFooter = null;
            byte[] binSupplierHeader = null;

            // The company blobs come back in the same header, footer and supplier order as the
            // work provider call.
            ReturnCode rc = new AssessmentUtils(sessionId).GetCompanyRowDefinitions(vCompanyOBID, out binCompanyHeader, out binCompanyFooter, out binSupplierHeader, ReportCode);

            if (rc == ReturnCode.OK)
            {
                // On success, only the company header is deserialized, and it goes into
                // vWorkProviderHeader. vWorkProviderFooter and vSupplierHeader remain null.
                vWorkProviderHeader = (List<WorkProviderHeader>)Compression.UncompressAndDeserialise(binCompanyHeader);
                RetVal.IsOk = true;
            }
            else
            {
                RetVal.IsOk = false;
                // Carries the return code name, as in the other methods.
                RetVal.ReturnMessage = rc.ToString();
            }

            return RetVal;
        }


    }
}
