/*
 * Status codes for a site id, numbered 0 to 20 without gaps.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum SiteIdStatusEnum
	{
		Unknown							= 0,
		HistoricalProspectGraphics		= 1,
		PaperSystemUser					= 2,
		NotInterested					= 3,
		GraphicSystemUser				= 4,
		ExUser							= 5,
		DefaulterUser					= 6,
		Undefined						= 7,
		SignedNotTrained				= 8,
		/// <summary>
		/// All is an ordinary member at 9, not a flag combination, since the values are sequential.
		/// </summary>
		All								= 9,
		TrainedOnly						= 10,
		InsuranceBranch					= 11,
		ProspectGraphicsTrialling		= 12,
		SoltarexReceiver					= 13,
		Signed							= 14,
		GalvoVanUser					= 15,
		InternetUserDD					= 16,
		InternetUserCC					= 17,
		ProspectGraphics				= 18,
		InternalUser					= 19,
		ZendarexEnterpriseUser				= 20
	}
}
