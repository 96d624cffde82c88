/*
 * Declares a serializable document rooted at Assessment whose constructor registers the
 * NetworkDestination and DamageEstimate associations on Assessment, then the Model association on
 * DamageEstimate.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[DocumentRoot(typeof(Assessment))]
	[Serializable]
	public class InternalSendParametersDocument : EntityDocument
	{
		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public InternalSendParametersDocument()
			: base()
		{
			 //Logical associations
			base.AddLoadableAssociation(typeof(Assessment), "NetworkDestination");
			// Model is registered against DamageEstimate, not Assessment, and only after
			// DamageEstimate itself is registered.
			base.AddLoadableAssociation(typeof(Assessment), "DamageEstimate");

			 //Technical associations
			base.AddLoadableAssociation(typeof(DamageEstimate), "Model");
		}

		#endregion
	}
}
