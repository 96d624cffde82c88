/*
 * Declares a document type rooted at Assessment that, unlike AssessmentDocument, marks two
 * Assessment associations as skippable on construction.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Entities
{
	#region AssessmentDocumentPartial
	[Serializable()]
	[DocumentRootAttribute(typeof(Assessment))]
	public class AssessmentDocumentPartial : EntityDocument
	{
		public AssessmentDocumentPartial()
		{
			// The association names are string literals, so renaming those associations is not
			// caught by the compiler.
			AddSkippableAssociation(typeof(Assessment),"ZendarexImageHeader");
			AddSkippableAssociation(typeof(Assessment),"AttachmentHeader");		
		}
	}
	#endregion
}
