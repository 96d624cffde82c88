/*
 * Declares a serializable document rooted at Assessment whose constructor, after the base
 * constructor, registers AttachmentHeader with the association name AttachmentContent as loadable.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[DocumentRoot(typeof(Assessment))]
	[Serializable]
	public class AttachmentContentDocument : AttachmentDocument
	{
		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public AttachmentContentDocument()
			: base()
		{
			 //Logical associations
			base.AddLoadableAssociation(typeof(AttachmentHeader), "AttachmentContent");
		}

		#endregion
	}
}
