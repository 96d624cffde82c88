/*
 * Describes one row definition with an alignment enum, a field string, an integer order and a
 * value-type enum, stored in the base class's Attributes collection under the names in the nested
 * Attribute class. Its single AssociationAttribute points at WorkProviderFooter with the flag
 * false, and this class defines no association constant or property for it. WorkProviderFooter
 * exposes the matching list of these rows from its side.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;


	/// <summary>Entity definition for  WorkProviderFootRowDefenition</summary>
	[PersistenceInfo("OBID", "WPFRDF", "ADMIN_NET")]
	[AssociationAttribute("WorkProviderFootRowDefenition","WorkProviderFooter",1, AggregationType.None, false)]
	[Serializable]
	public class WorkProviderFootRowDefenition	: DocumentEntity
	{
		#region is null

		/// <summary>
		/// Created in the constructor from the populated Attributes collection; IsNull returns this
		/// one instance every time.
		/// </summary>
		private WorkProviderFootRowDefenitionIsNull m_IsNull;
        /// <summary>Returns the information about the attributes that have null value</summary>
		public WorkProviderFootRowDefenitionIsNull IsNull
		{
			get 
			{ 
				return m_IsNull;
			}
		}

		#endregion

		//--------------------------------------------------------------------------

		#region Attributes names
		private void InitialiseAttributes()
		{
			AddAttributeInfo(Attribute.Align, 0, typeof(RowAlignEnum));
			// Field is the only string here and the only attribute given a non-zero second
			// argument, 150, the same as Field on WorkProviderRowDefinition.
			AddAttributeInfo(Attribute.Field, 150, typeof(string));
			AddAttributeInfo(Attribute.Orden, 0, typeof(int));
			AddAttributeInfo(Attribute.ValueType, 0, typeof(RowValueTypeEnum));
		}

		/// <summary>Attributes names container</summary>
		public static class Attribute
		{
			/// <summary>Align attribute name</summary>
			public const string Align = "Align";

			/// <summary>Field attribute name</summary>
			public const string Field = "Field";

			/// <summary>Orden attribute name</summary>
			public const string Orden = "Orden";

			/// <summary>ValueType attribute name</summary>
			public const string ValueType = "ValueType";
		}
		#endregion

		//--------------------------------------------------------------------------


		#region Constructors
		/// <summary>Entity constructor</summary>
		public WorkProviderFootRowDefenition() 
		{
			InitialiseAttributes();

			m_IsNull = new WorkProviderFootRowDefenitionIsNull(Attributes);
		}

		#endregion
		//--------------------------------------------------------------------------

		#region Attributes

		/// <summary>Align attribute value</summary>
		public RowAlignEnum Align
		{
			get{ return (RowAlignEnum)Attributes[Attribute.Align].Value;}
			set{ Attributes[Attribute.Align].Value = value;}
		}

		/// <summary>Field attribute value</summary>
		public string Field
		{
			get{ return Attributes[Attribute.Field].Value as string;}
			set{ Attributes[Attribute.Field].Value = value;}
		}

		/// <summary>Orden attribute value</summary>
		public int Orden
		{
			// A direct unbox: it throws if the entry holds null or a boxed type other than int,
			// such as a long.
			get{ return (int)Attributes[Attribute.Orden].Value;}
			set{ Attributes[Attribute.Orden].Value = value;}
		}

		/// <summary>ValueType attribute value</summary>
		public RowValueTypeEnum ValueType
		{
			get{ return (RowValueTypeEnum)Attributes[Attribute.ValueType].Value;}
			set{ Attributes[Attribute.ValueType].Value = value;}
		}
		#endregion

	}
}
