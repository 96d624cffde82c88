/*
 * Copies one stored image from a sender's session to the matching assessment in a recipient
 * terminal's company. LoadDataForSend reads the image header and its content under the sender
 * session. It also reads the assessment number and originator, which are the keys that identify
 * the same assessment on the other side. SaveImage finds that assessment under the recipient
 * session. It then creates or updates the header with the same sequence number, and may pass the
 * header to the XML exporter if the image export rules allow it. The private ImageReturnData
 * carries the loaded data between the two steps.
 */
using System;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Architectural;
using Garvidor.Enterprise.Database;
using Garvidor.Persistence.OraclePersistence.Queries;
using Garvidor.Persistence.OraclePersistence.Expressions;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.BackOffice;

namespace Garvidor.Enterprise.Architectural.Networking
{
	/// <summary>
	/// Summary description for ImageSender.
	/// </summary>
	public class ImageSender 
	{
		public ImageSender()
		{
		}

		/// <summary>
		/// to load specific image
		/// </summary>
		private static ImageReturnData LoadDataForSend (Guid ImageID, Guid SenderSessionID)
		{
			// Both ids are checked before any database work. Their exceptions are wrapped again by
			// CopyDataToRecipient.
			if (ImageID == Guid.Empty)
				throw new SendServiceException("ImageID null");
			
			if (SenderSessionID == Guid.Empty)
				throw new SendServiceException("Image Sender Session null");

			ImageReturnData ird = new ImageReturnData();
			using (AEPersistence persistence = new AEPersistence(SenderSessionID))
			{
				// The search loads the ZendarexImageContent association together with the header,
				// so the image bytes are there when SaveImage copies them.
				EntityList imageHeaderList = persistence.Search("ZendarexImageHeader.OBID= :OBID",
					null, typeof(ZendarexImageHeader),new string[] {"ZendarexImageContent"},
					new string[] {"OBID"}, new object[] {ImageID});
				
				//Retrieve Image Header
				if (imageHeaderList != null && imageHeaderList.Count > 0)
				{
					ird.AIH = (ZendarexImageHeader) imageHeaderList[0];					
					
					// The sequence number is required because SaveImage matches the recipient's
					// copy by assessment and SequenceNumber.
					if (ird.AIH.Attributes["SequenceNumber"].Value == null) //if there is no SN, we need to stop.
					{
						throw new SendServiceException(string.Format("Image Header {0} has no sequence number",
							DataConversions.ConvertGuidToOracleRaw(ImageID)));
					}

					//Get assessment of image
					Guid assessmentOBID = ird.AIH.Associated["ZendarexImageHeader",false,"Assessment"].AssociationKey.OBID;
					ird.AssessmentNumber = (string)DocumentCommands.GetAssessmentSummaryAttribute(assessmentOBID,"AssessmentNumber", persistence);
					ird.Originator = (string) DocumentCommands.GetAssessmentSummaryAttribute(assessmentOBID,"Originator", persistence);
				}
			}
			// When no header matches ImageID, ird comes back with all three fields null.
			return ird;
		}					
										
		public static Guid CopyDataToRecipient (Guid ImageID, Guid SenderSessionID,string recipientTerminalID)
		{
			Guid recipientSession = Guid.Empty;
			return CopyDataToRecipient(ImageID, SenderSessionID, recipientTerminalID, ref recipientSession);
		}

		public static Guid CopyDataToRecipient (Guid ImageID, 
													Guid SenderSessionID, 												   
													string recipientTerminalID,
													ref Guid Recipient_Session)
		{
			Guid retVal = Guid.Empty;
			try
			{
				// The image is loaded under the sender session before any recipient session is
				// created.
				ImageReturnData ird = LoadDataForSend(ImageID, SenderSessionID);

				if( Recipient_Session == Guid.Empty )
					Recipient_Session = SendService.GetSessionIdForTerminalId(recipientTerminalID);

				if( Recipient_Session != Guid.Empty )
				{
					using (AEPersistence persistence = new AEPersistence(Recipient_Session))
					{
						// lets find or create an image header
						retVal = SaveImage(ird, Recipient_Session);
					}
				}
			}
			catch (Exception ex)
			{
				throw new SendServiceException(ex);
			}

			return retVal;
		}		
		
		private static Guid SaveImage(ImageReturnData ird, Guid Recipient_Session)
		{
			Guid retVal = Guid.Empty;
			try
			{
				using (OraclePersistence persistence = new AEPersistence(Recipient_Session))
				{
					// An assessment that does not exist on the recipient stops the copy with an
					// exception rather than creating an orphan image.
					Guid recipientOBID = DocumentCommands.GetOBIDForAssessment(ird.AssessmentNumber,ird.Originator,
										  											persistence);
					if (recipientOBID == Guid.Empty)
						throw new SendServiceException(
							string.Format(
								"Could not Find Assessment Number {0}, Originator {1} on recipient",
								ird.AssessmentNumber,ird.Originator));


					// The latest snapshot of the recipient's assessment is the one passed to the
					// XML exporter further down.
					Guid snapshotId = DocumentCommands.GetLatestSnapshotIdForOBID(recipientOBID, persistence);
					// Retrieve Image Header
					ZendarexImageHeader inHeader = ird.AIH;
					ZendarexImageHeader tmpIH;
					EntityList imageHeaderList = persistence.Search("Assessment_FK = :OBID and SequenceNumber = :Seq"
						,null, typeof(ZendarexImageHeader),new string[] {"ZendarexImageContent"},
						new string[] {"OBID", "Seq"}, new object[] {recipientOBID, inHeader.SequenceNumber});

					// The branch that runs depends on whether the recipient already holds a header
					// with this sequence number for this assessment.
					if (imageHeaderList == null || imageHeaderList.Count ==0)
					{
						// we havent got the image on the recipient
						ZendarexImageHeader imageHeader = new ZendarexImageHeader();
						ZendarexImageContent imageContent = (ZendarexImageContent)imageHeader.AddAssociated("ZendarexImageContent");

						imageHeader.Comments = inHeader.Comments;
						imageHeader.SequenceNumber = inHeader.SequenceNumber;
						// A new copy is always a Normal, not-held image, and its creation time
						// comes from the database clock.
						imageHeader.ImageType = ImageTypeEnum.Normal;
						imageHeader.IsHeld = false;
						imageHeader.CreatedDate = persistence.DatabaseDateTime;

						imageHeader.Associated["ZendarexImageHeader",false, "Assessment"].AssociationKey = new OID(recipientOBID);
						imageHeader.ZendarexImageContent.Image = inHeader.ZendarexImageContent.Image;

						persistence.SaveEntityGroup(imageHeader);
						// Only this branch sets the return value. Updating an existing header
						// leaves retVal as Guid.Empty.
						retVal = imageHeader.OBID;
						tmpIH = imageHeader;
					}
					else
					{
						// we have an image on the recipient
						ZendarexImageHeader recipientIH = (ZendarexImageHeader) imageHeaderList[0];

						//audit data
						recipientIH.Comments = inHeader.Comments;
						if (recipientIH.Attributes["DeletedDate"].Value != null)
							recipientIH.Attributes["DeletedDate"].Value = null;

						// SaveEntityGroup is called only inside this block. When the incoming
						// header has no content, the new comments and the cleared DeletedDate are
						// not saved.
						if (inHeader.ZendarexImageContent != null)
						{
							if (recipientIH.ZendarexImageContent == null)
								recipientIH.AddAssociated("ZendarexImageContent");

							recipientIH.ZendarexImageContent.Image = inHeader.ZendarexImageContent.Image;
							persistence.SaveEntityGroup(recipientIH);
						}
						tmpIH = recipientIH;
					}

					
					// Export rules are evaluated under the recipient session. The header passed on
					// is either the new one or the updated one.
					RulesEvaluator re = new RulesEvaluator();
					if (re.EvaluateImageExportRules(Recipient_Session, persistence))
					{
	
						XMLDataExporter exp = new XMLDataExporter();
						exp.ExportImage(Recipient_Session,tmpIH,snapshotId,persistence);
					}
				}
			}
			catch (Exception ex)
			{
				throw new SendServiceException(ex);
			}
			
			return retVal;
		}	

		/// <summary>
		/// Holds the sender's image header and the two keys that identify its assessment on the
		/// recipient.
		/// </summary>
		private class ImageReturnData
		{
			public ZendarexImageHeader AIH;
			public string AssessmentNumber;
			public string Originator;
		}
	}
}
