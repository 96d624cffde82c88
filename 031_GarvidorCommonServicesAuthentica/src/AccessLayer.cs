using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	/// <summary>
	/// Structure that restricts access to components or abilities within a component.
	/// These may be nested (i.e Visibility -> (Login, Approve, etc)). Used to determine whether a user can see, or use a
	/// particular ability of a component.
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "ACSLYR")]
	[Association("AccessLayer", "AccessPermission", 0, AggregationType.Associate, false)]
	public class AccessLayer : DocumentEntity
	{
		#region members

		private AccessLayerIsNull m_IsNull;

		public AccessLayerIsNull IsNull
		{
			get { return m_IsNull; }
		}

		#endregion members

		#region constructors

		private void InitialiseAttributes()
		{
			AddAttributeInfo(AccessLayer.Attribute.Description, 100, typeof(String));
			AddAttributeInfo(AccessLayer.Attribute.LayerId, 20, typeof(String));
		}

		public AccessLayer()
		{
			InitialiseAttributes();
			m_IsNull = new AccessLayerIsNull(Attributes);
		}

		#endregion constructors
		#region Attributes

		#region Description attribute

		/// <summary>
		/// Get/Set Description
		/// </summary>
		public String Description
		{
			get { return Attributes[Attribute.Description].Value as String; }
			set { Attributes[Attribute.Description].Value = value; }
		}

		#endregion //Description

		#region LayerId attribute

		/// <summary>
		/// Get/Set LayerId
		/// </summary>
		public String LayerId
		{
			get { return Attributes[Attribute.LayerId].Value as String; }
			set { Attributes[Attribute.LayerId].Value = value; }
		}

		#endregion //LayerId
		#endregion

		#region Attribute and Association classes

		public static class Attribute
		{
			public const string Description = "Description";
			public const string LayerId = "LayerId";
		}

		#endregion // Attribute and Association classes

	}
}
