/*
 * Declares a serializable document type rooted at Assessment that registers no skippable
 * associations.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region AssessmentDocument
	[Serializable()]
	[DocumentRootAttribute(typeof(Assessment))]
	public class AssessmentDocument : EntityDocument
	{
		public new Assessment Root
		{
			get { return (Assessment)base.Root; }
		}
	}
	#endregion
}
