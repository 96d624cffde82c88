/*
 * Holds three short string attributes, ModelSheet, SubModel and UKSubModel, registered in the
 * constructor and read or written by name through matching properties. Unlike the TTSVechPart
 * entities, it declares no associations and is not marked Versioned.
 */
using System;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
#region Meta Data
	/// <summary>
	/// Defines the UKSubmodelMap business entity.
	/// </summary>
	[Serializable]
	[PersistenceInfo( "OBID", "MSSMAP", "Editorial" )]
	public class UKSubmodelMap : DocumentEntity
	{
	private UKSubmodelMapIsNull m_IsNull;
	public UKSubmodelMapIsNull IsNull { get { return m_IsNull; } }
			#region Initialise attribute information
		private void InitialiseAttributes()
		{
			// Lengths are 4 for ModelSheet and 2 for each submodel field. The getters use as
			// string, so an unset entry reads as null instead of throwing.
			base.AddAttributeInfo("ModelSheet", 4, typeof(string));
			base.AddAttributeInfo("SubModel", 2, typeof(string));
			base.AddAttributeInfo("UKSubModel", 2, typeof(string));
			}
		#endregion

		#region Constructors
		public UKSubmodelMap()
		{
			InitialiseAttributes();
			m_IsNull = new UKSubmodelMapIsNull( Attributes );
		}
		#endregion

		#region Attributes

		public string ModelSheet
		{
			get { return Attributes["ModelSheet"].Value as string; }
			set { Attributes["ModelSheet"].Value = value; }
		}

		public string SubModel
		{
			get { return Attributes["SubModel"].Value as string; }
			set { Attributes["SubModel"].Value = value; }
		}

		public string UKSubModel
		{
			get { return Attributes["UKSubModel"].Value as string; }
			set { Attributes["UKSubModel"].Value = value; }
		}
		#endregion

	#region Static metadata definitions
		public static class Attribute
		{
			public const string ModelSheet = "ModelSheet";
			public const string SubModel = "SubModel";
			public const string UKSubModel = "UKSubModel";
		}
#endregion
	}
	#endregion
}
