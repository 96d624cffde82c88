/*
 * Runs an assessment document through the TTS calculator and writes the results to the caller's
 * streams. Calculate writes the document XML to the input stream and maps the document into a
 * TTSEstimate. It then calculates, maps the estimate back into the same document, and writes the
 * estimate XML to the output stream and a billing record to the billing stream. VehicleDataDir
 * feeds the mappers and the calculator, so it must be set before Calculate. Persistence must be
 * non-null or Calculate throws. Each step wraps its failure in a CalculationException that keeps
 * the inner exception.
 */
using System;
using System.Text;

using Garvidor.Enterprise.Entities;

using Garvidor.Enterprise.Business.TTSEngine;
using Garvidor.Enterprise.Mappers.TTSMappers;
using System.IO;

namespace Garvidor.Enterprise.Business
{
    /// <summary>
    /// A C# adapter for TTS.
    /// Download: TTSBinKitXXXX.zip
    /// Documentation: Garvidor.TTS.CSAccess.ArchitectureDocument.v1.2.0003.doc
    /// Documentation: Garvidor.TTS.ForceUpdateByParts.v1.0.0.0.doc
    /// </summary>
    public class CyriTorCalculationEngine : ICalculationEngine
    {
        string m_vehicleDataDir=null;
        public string VehicleDataDir
        {
            get
            {
                return m_vehicleDataDir;
            }
            set
            {
                // The value is stored before the existence check, so after the exception the
                // property still returns the rejected path.
                m_vehicleDataDir = value;
                if (!Directory.Exists(m_vehicleDataDir))
                    throw new CalculationException("Vehicle data directory " + value + " is invalid or does not exist");
            }
        }

        /// <summary>
        /// Calculate only checks this for null; it is never called there.
        /// </summary>
        Garvidor.Common.BaseEntities.IPersistence m_IPersistence = null;
        public Garvidor.Common.BaseEntities.IPersistence Persistence
        {
            set
            {
                m_IPersistence = value;
            }
            get
            {
                return m_IPersistence;
            }
        }

        /// <summary>
        /// Updates doc in place and writes three streams without rewinding or closing them. The
        /// returned result always carries OK, with the calculated TTSEstimate in AdditionalData;
        /// any failure throws instead.
        /// </summary>
        public CalculationResult Calculate(AssessmentDocument doc, Stream inputData, Stream outputData, Stream billingData, string[] additionalData)
        {
            CalculationResult calcResult = new CalculationResult();
            calcResult.CalculationReturn = CalculationReturn.OK;

                      
            try
            {
                // The writer is flushed but not disposed, so inputData stays open for the caller
                // to read.
                StreamWriter si_writer = new StreamWriter(inputData, System.Text.Encoding.GetEncoding("windows-1252"));
                si_writer.Write(doc.ToXml());
                si_writer.Flush();
            }
            catch (System.Exception ex)
            {
                throw new CalculationException("Could not map input estimate to XRecords in CyriTorCalculationEngine.Calculate(): " + ex.ToString(), ex);
            }
            
            //---------
            // MAP Assessment to TTSEstimate
            TTSEstimate estimate = new TTSEstimate();
            try
            {
                // Mapping needs VehicleDataDir, so a null directory reaches the mapper here.
                EstimateMapper.MapDocumentToEstimate(doc, estimate, VehicleDataDir);
            }
            catch (Exception e)
            {
                throw new CalculationException("Could not map document to TTSEstimate: " +  e.ToString(), e);
            }

            // Calc Output
            if (CalculationService.LogLevel >= 1)
                CalculationService.LogWrite(Guid.Empty, Guid.Empty, ".ttsxml", Garvidor.Common.Persistence.XmlPersistence.PackageDocumentToString(doc));
            
            // A new calculator is built for each call from the current VehicleDataDir.
            TTSCalculator ttscalc = new TTSCalculator(VehicleDataDir);
            try
            {
                ttscalc.Calculate(estimate);

                // AdditionalData is set only when the calculation returns without throwing.
                calcResult.AdditionalData = estimate;
            }
            catch (Exception e)
            {
                throw new CalculationException("Exception during TTS Calculation " + e.ToString(), e);
            }
            
            //---------
            // MAP TTSEstimate to Assessment
            try
            {
                EstimateMapper.MapEstimateToDocument(estimate, doc, VehicleDataDir);
            }
            catch (Exception e)
            {
                throw new CalculationException("Could not map TTSEtimate to document : " + e.ToString(), e);
            }

            // This check runs after doc has already been overwritten with the results, so a
            // missing Persistence still leaves the document changed.
            if (Persistence == null)
                throw new CalculationException("No Persistence interface has been set in CyriTorCalculationEngine by the caller");

            try
            {
                // Rewrite result to outputData stream
                StreamWriter so_writer = new StreamWriter(outputData, System.Text.Encoding.GetEncoding("windows-1252"));
                so_writer.Write(estimate.ToXml());
                so_writer.Flush();

                Assessment assessment2 = (doc.Root as Assessment);
                // The billing record mixes assessment fields with the project reference taken from
                // the calculated estimate.
                string billingRecord = TTSBilling.CreateXRecords(assessment2.CustomerNumber, assessment2.AssessmentNumber, estimate.ATModel.ProjectReference, assessment2.Originator, assessment2.CreatorSiteId, "AMS3.2",0,0);
                
                // Billing data is written as ASCII, while the input and output streams use
                // windows-1252.
                so_writer = new StreamWriter(billingData, System.Text.Encoding.ASCII);
                so_writer.WriteLine(billingRecord);
                so_writer.Flush();
            }
            catch (Exception e)
            {
                throw new CalculationException("Could not map output document to XRecords: " + e.ToString(), e);
            }

        
            return calcResult;
        }

    }
}
