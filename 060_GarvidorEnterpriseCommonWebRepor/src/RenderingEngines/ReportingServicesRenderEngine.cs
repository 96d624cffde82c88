/*
 * Renders a PDF for the builder's data documents through a Microsoft Reporting LocalReport; the
 * HTML and from-HTML methods throw NotSupportedException or return an empty string.
 * GeneratePdfReport loads the main report and subreport layouts from the first document. For each
 * document it may recalculate a copy of the assessment through RenderEngineCommon, loads images,
 * sets option texts and has a model binder fill the report's data sources. It then turns a company
 * or work provider header from HTML into an image on the HeadersModel data source, renders the PDF
 * through ReportRender and stamps an authorised or not-authorised watermark.
 * Builder.CurrentAssessment is shared state: it is set from the first document if null and is read
 * for option texts, image dates and the watermark.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Garvidor.Common;
using Garvidor.Enterprise.Common.ReportsCommon;
using Garvidor.Enterprise.Common.WebReports.Binders;
using Garvidor.Enterprise.Common.WebReports.Models;
using Garvidor.Enterprise.Common.WebReports.Properties;
using Garvidor.Enterprise.Common.WebReports.Utils;
using Garvidor.Enterprise.Entities;
using Microsoft.Reporting.WinForms;
using TheArtOfDev.HtmlRenderer.WinForms;
using System.Drawing.Imaging;
using System.Threading;
using Newtonsoft.Json;
using System.Globalization;

namespace Garvidor.Enterprise.Common.WebReports.RenderingEngines
{
	public class ReportingServicesRenderEngine : IRenderingEngine
	{
		/// <summary>
		/// The session id is copied from the builder once here, so every later call to
		/// RenderEngineCommon, the binder factory and the header managers uses that same session.
		/// </summary>
		public ReportingServicesRenderEngine(ReportsBuilder builder)
		{
			Builder = builder;
			Code = "RS";
			Name = "SqlServer Reporting Services";
			SessionId = builder.SessionId;
		}

		public string Code { get; private set; }
		public string Name { get; private set; }
		public ReportsBuilder Builder { get; private set; }
		public Guid SessionId { get; private set; }


		/// <summary>
		/// Always throws NotSupportedException, as do the list and from-HTML PDF overloads below.
		/// </summary>
		public string GenerateHtmlReport(ReportDefinition reportDef, TemplateType templateType, ClientReportsData reportData)
		{
			throw new NotSupportedException();
		}

		public MemoryStream GeneratePdfListReport(ReportDefinition reportDef, List<ClientReportsData> dataDocuments)
		{
			throw new NotSupportedException();
		}

		public MemoryStream GeneratePdfReport(bool useMarginSettings)
		{
			// CheckProperties runs before the try, so a failure here is not wrapped in
			// ClientReportsException and does not trigger the temp image cleanup in the finally
			// block.
			Builder.CheckProperties();

			try
			{
				AxTrace.TraceEnter();

				// The layout comes only from the first data document's definition; later documents
				// supply data but no layouts. An empty DataDocuments list fails on this index and
				// is rethrown wrapped.
				var certificate = Builder.DataDocuments[0].Definition;

				var localReport = new LocalReport { DisplayName = certificate.Description, EnableHyperlinks = false };

				// Element 0 is loaded as the main report and each later element as a subreport
				// named by its SystemReport.Description, so order matters; with three elements,
				// index 0 becomes the main definition and indexes 1 and 2 become subreports.
				for (int i = 0; i < certificate.ReportElement.Count; i++)
				{
					using (var srReader = new StringReader(certificate.ReportElement[i].SystemReport.BodyTemplate))
					{
						if (i == 0)
						{
							localReport.LoadReportDefinition(srReader);
						}
						else
						{
							localReport.LoadSubreportDefinition(certificate.ReportElement[i].SystemReport.Description, srReader);
						}
					}
				}

				// Limits the image date shift to a single pass per call, because CurrentAssessment
				// is shared by every document in the loop.
				bool imageDatesAdjusted = false;
				foreach (ClientReportsData dataDocument in Builder.DataDocuments)
				{
					// Offset in hours; it stays 0 for documents without a Job, so their image
					// dates are not shifted.
					double currentTimeZone = 0;
					if (dataDocument.Job != null)
					{
						currentTimeZone = RenderEngineCommon.GetDateTimeOffset(SessionId);
					}

					// Only documents whose report code contains this literal as a substring get a
					// recalculated assessment.
					if (dataDocument.Definition.ReportCode.Contains("MFullWOPPLayout"))
					{

						AssessmentDocument assessmentDocument = new AssessmentDocument();
						Assessment assessment = null;
						IDBlockCode tmpID = null;

						//Se desreferencia el Assessment Documbento
						assessmentDocument.DeepCopyFrom(dataDocument.Assessment);
						assessment = assessmentDocument.Root as Assessment;

						//Se limpia la seccion de Calculation
						assessment.DamageEstimate.Calculation.Clear();


						//Se borra blockcode 20, en caso de que exista
						tmpID = assessment.DamageEstimate.Rate.IDBlockCode.FindEntity("BlockCode", 20);
						if (tmpID != null)
						{
							tmpID.Delete();
						}

						//Se agrega un tipo de block code 20 con valor del 100%
						tmpID = new IDBlockCode();
						tmpID.BlockCode = 20;
						tmpID.Value = 100;
						tmpID.ValueType = "%";
						assessment.DamageEstimate.Rate.IDBlockCode.Add(tmpID);

						var zendarexGraphicsModel = new ZendarexGraphicsModel();

                        //Se incorpora el ultimo downloadsnapshot
                        zendarexGraphicsModel.SnapshotId = dataDocument.Job?.SnapshotId.ToString();
                        zendarexGraphicsModel.DownloadSnapshotId = dataDocument.Job?.DownloadedSnapshotId.ToString();

						//Se Calcula CurrentCulture el cual es agregado para obligar a que siempre se use cultura invariante
						// esto para no causar ningun eror con la conversion a double de los parometros.

						var currentCulture = Thread.CurrentThread.CurrentCulture;
						var currentUICulture = Thread.CurrentThread.CurrentUICulture;
						// The try/finally restores both thread cultures even if serialization or
						// the calculation call throws.
						try
						{
						Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
						Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
						var commonManager = new RenderEngineCommon(SessionId);

						//Se pasa el assessment bytes "Se serializa el documento entrante assessment"
						var valueToGo = commonManager.SerialiseAndCompressDocument(assessmentDocument);
						// Newtonsoft serializes the compressed byte array as a Base64 JSON string,
						// which the success branch turns back into bytes with
						// DeserializeObject<byte[]>.
						zendarexGraphicsModel.AssessmentBytes = JsonConvert.SerializeObject(valueToGo);

						// The returned model replaces the local one, so Success and
						// AssessmentBytes below come from the calculation result.
						zendarexGraphicsModel = commonManager.CalculateAssessmentWithOutSave(zendarexGraphicsModel);

						if (zendarexGraphicsModel.Success)
						{
							//Se resive el assessment nuevamente
							valueToGo = JsonConvert.DeserializeObject<byte[]>($"{zendarexGraphicsModel.AssessmentBytes}");
							assessmentDocument = (AssessmentDocument)commonManager.UncompressAndDeserialiseDocument(typeof(AssessmentDocument), valueToGo);
							assessment = assessmentDocument.Root as Assessment;
						}
						else
						{
							Thread.CurrentThread.CurrentCulture = currentCulture;
							Thread.CurrentThread.CurrentUICulture = currentUICulture;
							// A failed calculation makes the whole method return null instead of a
							// stream; the outer finally still removes temp images.
							return null;
						}

						}
						finally
						{
						Thread.CurrentThread.CurrentCulture = currentCulture;
						Thread.CurrentThread.CurrentUICulture = currentUICulture;
						}

						//Despues de que el assessment fue recalculado
						//Se elimina el blockcode 20 para que no se pueda mostrar en el reporte
						if (zendarexGraphicsModel.Success && assessment.DamageEstimate.Calculation.Count > 0)
						{
							tmpID = assessment.DamageEstimate.Calculation[0].IDBlockCode.FindEntity("BlockCode", 20);
							if (tmpID != null)
							{
								tmpID.Delete();
							}

							var processAssessment = new ProcessAssessmentForReport();
							dataDocument.Assessment = processAssessment.GetAssessmentForReport(assessmentDocument);

							//Se retorna el assessment ya recalculado para seguir con el proceso del reporte
							dataDocument.Assessment = assessmentDocument;
						}

					}

					if (Builder.IncludeImages)
					{
						// The flag records whether temp images were created for this document, and
						// the finally block uses it to decide on cleanup.
						dataDocument.CreatedTempImages = Builder.EnsureImagesLoaded(dataDocument);
					}

					// Set only from the first document processed; later documents reuse this
					// assessment for option texts, image dates and the watermark.
					if (Builder.CurrentAssessment == null)
					{
						Builder.CurrentAssessment = (Assessment)dataDocument.Assessment.Root;
					}

					DamageEstimate de = Builder.CurrentAssessment.DamageEstimate;

					// The cast assumes the model is a FullModel; any other type throws
					// InvalidCastException, which is rethrown wrapped.
					FullModel fm = (FullModel)de.Model;

					// Option texts in the first calculation are replaced when a code matches slot
					// 01 or 02; an option whose Code equals VehicleAddModOpsCode02 gets
					// VehicleAddModOpsDesc02, and slot 01 wins if both codes are equal.
					if (de.Calculation.Count > 0)
					{
						foreach (ModelOption mOption in de.Calculation[0].ModelOption)
						{
							if (fm.VehicleAddModOpsCode01 == mOption.Code)
								mOption.Text = fm.VehicleAddModOpsDesc01;
							else if (fm.VehicleAddModOpsCode02 == mOption.Code)
								mOption.Text = fm.VehicleAddModOpsDesc02;
						}
					}

					// Shifts each image's CreatedDate by the offset of the document being
					// processed when this check first passes; an offset of 2 moves 10:00 to 12:00.
					if (Builder.IncludeImages && !imageDatesAdjusted && Builder.CurrentAssessment.ZendarexImageHeader.Count > 0)
					{
						imageDatesAdjusted = true;
						foreach (var image in Builder.CurrentAssessment.ZendarexImageHeader)
						{
							var dtValue = image.CreatedDate;
							image.CreatedDate = dtValue.Add(TimeSpan.FromHours(currentTimeZone));
						}
					}


					// A binder is created for each document, but always from the first document's
					// report code and description, and each one binds through the Builder into the
					// same LocalReport.
					ModelBinderFactory factory = new ModelBinderFactory(SessionId);

					var modelBinder = factory.CreateInstance(certificate.ReportCode, certificate.Description);

					modelBinder.Bind(Builder, localReport);
				}

				var documentHeaderFooterFull = new List<WorkProviderHeader>();
				var rowsFooterFull = new List<WorkProviderFooter>();
				var rowsAdminInformationFull = new List<SupplierHeader>();
				WorkProviderAdminInfo adminInformationFull = null;

				string cells = string.Empty;
				string htmlFull = string.Empty;
				string completeHTML = string.Empty;

				var adminManager = new WorkProviderAdminInfoManager();
				var jobHeaderManager = new jobHeadersFooterManager();
				var dynamicManager = new DynamicHeaders();

                // Set once the company header yields an image, so the work provider header runs
                // only as a fallback.
                var isHeaderCompanyMode = false;

				// The company header is tried first, keyed by the first document's assessment
				// owner, while the admin info is still looked up by the work provider's OBID.
				if (((Assessment)Builder.DataDocuments[0].Assessment.Root).Owner != null)
				{
					jobHeaderManager.GetCompanyRowDefinitions(SessionId, ((Assessment)Builder.DataDocuments[0].Assessment.Root).Owner.OBID, out documentHeaderFooterFull, out rowsFooterFull, out rowsAdminInformationFull, "Generic");

					if (documentHeaderFooterFull.Count > 0)
					{
						adminManager.GetCompanyAdminInfo(SessionId, ((Assessment)Builder.DataDocuments[0].Assessment.Root).WorkProvider.OBID, out adminInformationFull);
						// cells accumulates the header rows, and htmlFull returns style rules that
						// are placed inside the style element below.
						cells += dynamicManager.CreateHeaderWorkProviderForReport(documentHeaderFooterFull, adminInformationFull, out htmlFull);
						completeHTML = "<html>";
						completeHTML += "<head>";
						completeHTML += "<style>";
						completeHTML += "html, body {margin: 0; padding: 0}";
						completeHTML += htmlFull;
						completeHTML += "</style>";
						completeHTML += "</head>";
						completeHTML += "<body>";
						completeHTML += "<table width=\"100%\">" + cells + "</table>";
						completeHTML += "</body>";
						completeHTML += "</html>";

						var pdfHelper = new PdfHelper();
						// The width is 88% of the default paper width here against 84% in the
						// fallback path; a width of 850 gives 748. The image goes into the first
						// HeadersModel entry, so binding must have created that data source.
						var imageResult = pdfHelper.CaptureWebPageBytes(completeHTML, Convert.ToInt32(localReport.GetDefaultPageSettings().PaperSize.Width * 0.88));

						((HeadersModel[])localReport.DataSources["HeadersModel"].Value)[0].HeaderImage = imageResult;
                        isHeaderCompanyMode = true;
					}
				}

				if (!isHeaderCompanyMode)
				{
					jobHeaderManager.GetWorkProviderRowDefinitions(SessionId, ((Assessment)Builder.DataDocuments[0].Assessment.Root).WorkProvider.OBID, out documentHeaderFooterFull, out rowsFooterFull, out rowsAdminInformationFull, "Generic");

					if (documentHeaderFooterFull.Count > 0)
					{
						adminManager.GetAdminInfo(SessionId, ((Assessment)Builder.DataDocuments[0].Assessment.Root).WorkProvider.OBID, out adminInformationFull);
						cells += dynamicManager.CreateHeaderWorkProviderForReport(documentHeaderFooterFull, adminInformationFull, out htmlFull);
						completeHTML = "<html>";
						completeHTML += "<head>";
						completeHTML += "<style>";
						completeHTML += "html, body {margin: 0; padding: 0}";
						completeHTML += htmlFull;
						completeHTML += "</style>";
						completeHTML += "</head>";
						completeHTML += "<body>";
						completeHTML += "<table width=\"100%\">" + cells + "</table>";
						completeHTML += "</body>";
						completeHTML += "</html>";

						// Renders the HTML to an image with HtmlRenderer, saves it as PNG and
						// stores the bytes in the first HeadersModel entry.
						using (var image = HtmlRender.RenderToImage(completeHTML, Convert.ToInt32(localReport.GetDefaultPageSettings().PaperSize.Width * 0.84)))
						using (var memoryStream = new MemoryStream())
						{
							image.Save(memoryStream, ImageFormat.Png);

							((HeadersModel[])localReport.DataSources["HeadersModel"].Value)[0].HeaderImage = memoryStream.ToArray();
						}
					}
				}

				// The rendered PDF is read from this stream by CreateWatermark, and the
				// watermarked output goes to a separate stream that is returned to the caller.
				using (var memoryStream = new MemoryStream(ReportRender("PDF", localReport)))
				{
					var memoryStreamWatermark = new MemoryStream();
					// The watermark text defaults to the not-authorised resource, switches only
					// when CurrentAssessment's status is Authorised, and is upper-cased before
					// stamping.
					var resultCustom = Properties.Resources.NOTAUTHORISED;
					if (Builder.CurrentAssessment.Authorisation.AuthorisationStatus == AuthorisationStatusEnum.Authorised)
					{
						resultCustom = Properties.Resources.AUTHORISED;
					}
					PdfHelper.CreateWatermark(memoryStream, memoryStreamWatermark, resultCustom.ToUpper());
					memoryStream.Close();

					return memoryStreamWatermark;
				}
			}
			catch (Exception ex)
			{
				// Every failure inside the try, including the ClientReportsException thrown by
				// ReportRender, is rethrown wrapped in a new ClientReportsException.
				throw new ClientReportsException(ex);
			}
			finally
			{
				// Temp images are removed for each document that created them, whether rendering
				// succeeded, returned null or threw.
				if (Builder.IncludeImages)
				{
					foreach (ClientReportsData dataDocument in Builder.DataDocuments)
					{
						if (dataDocument.CreatedTempImages)
							Builder.RemoveTempImages(dataDocument);
					}
				}

				AxTrace.TraceExit();
			}
		}

		public MemoryStream GeneratePdfReportFromHtml(string stylesheet, string reportData, string header, string footer, bool useMarginSettings)
		{
			throw new NotSupportedException();
		}

		public MemoryStream GeneratePdfReportFromHtml(string stylesheet, string reportData, string header, string footer, int topBorderPageNumber, bool useMarginSettings)
		{
			throw new NotSupportedException();
		}

		public MemoryStream GeneratePdfReportFromHtml(IEnumerable<ContentReport> htmlReports, bool useMarginSettings)
		{
			throw new NotSupportedException();
		}

		public MemoryStream GeneratePdfReportFromHtml(IEnumerable<ContentReport> htmlReports, int topBorderPageNumber, bool useMarginSettings)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Renders in the named export format, with device info that turns off simple page headers;
		/// an empty result raises ClientReportsException naming the report's DisplayName.
		/// </summary>
		private byte[] ReportRender(string typeExport, LocalReport localReport)
		{
			Warning[] warnings;
			String[] streams;
			string mimeType;
			string encoding;
			string filenameExtension;


			string deviceinfo = "<DeviceInfo><SimplePageHeaders>False</SimplePageHeaders></DeviceInfo>";

			byte[] outBytes = localReport.Render(
				typeExport,
				deviceinfo,
				out mimeType,
				out encoding,
				out filenameExtension,
				out streams,
				out warnings);


			if (outBytes.Length == 0)
			{
				throw new ClientReportsException("Unable to read the definition file of report: " + localReport.DisplayName);
			}

			return outBytes;
		}

		/// <summary>
		/// Returns an empty string instead of throwing, unlike GenerateHtmlReport.
		/// </summary>
		public string GenerateHTMLReport(bool useMarginSettings)
		{
			return string.Empty;
		}
	}
}
