/*
 * Base of the documents that load and save the attachments of an assessment; the concrete document
 * names the associations it loads.
 */
using System;

namespace Garvidor.Common.BaseEntities
{
	[Serializable]
	public abstract class AttachmentDocument : EntityDocument
	{
	}
}
