/*
 * Saves an incoming image (061's ImageImporter): the stream's bytes become the content of a new
 * image header, whose id is handed back.
 */
using System;
using System.IO;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Database;

namespace Garvidor.Enterprise.Architectural
{
	public class ImageSaver
	{
		private AEPersistence m_Persistence;

		/// <param name="Persistence">The persistence used for saving</param>
		public ImageSaver(AEPersistence Persistence)
		{
			m_Persistence = Persistence;
		}

		public DocumentSaverResult Execute(Stream ImageData, out Guid ImageId)
		{
			MemoryStream imageBytes = new MemoryStream();
			ImageData.CopyTo(imageBytes);

			ZendarexImageHeader imageHeader = new ZendarexImageHeader();
			ZendarexImageContent imageContent = (ZendarexImageContent)imageHeader.AddAssociated("ZendarexImageContent");
			imageHeader.IsHeld = false;
			imageHeader.CreatedDate = m_Persistence.DatabaseDateTime;
			imageContent.Image = imageBytes.ToArray();

			m_Persistence.SaveEntityGroup(imageHeader);
			ImageId = imageHeader.OBID;
			return DocumentSaverResult.Ok;
		}
	}
}
