/*
 * Image kinds with an unset zero; Normal sits at 3, after HubReceive and AeUpload.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;

	[Serializable()]
	public enum ImageTypeEnum
	{
		Uninitialised=0,
		HubReceive=1,
		AeUpload=2,
		Normal = 3
	}
}
