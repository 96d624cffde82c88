/*
 * Declares a serializable document rooted at Assessment whose constructor, after the base
 * constructor, registers one loadable association on Assessment named MailHeader.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[DocumentRoot(typeof(Assessment))]
	[Serializable]
	public class MailHeaders_MailDocument : EntityDocument
	{
		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public MailHeaders_MailDocument()
			: base()
		{
			 //Logical associations
			base.AddLoadableAssociation(typeof(Assessment), "MailHeader");
		}

		#endregion
	}
}
