/*
 * Stores a named schema description for a local cache: schema data, a type list, a name, a version
 * text and a last update date. All of these are kept in the base attribute collection. Its
 * persistence info carries "Editorial" as the third argument. The constructor registers the five
 * attributes before building the IsNull helper over them.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region Entity definition
	/// <summary>
	/// Simple entity for items LocalCacheSchema
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "LOCSCH", "Editorial")]
	public class LocalCacheSchema : DocumentEntity
	{
		#region Properties
		private LocalCacheSchemaIsNull m_IsNull;
		/// <summary>
		/// Using this object allows you to see if particular
		/// attributes are not initialised for this instance of
		/// the entity.
		/// </summary>
		public LocalCacheSchemaIsNull IsNull
		{
			get { return m_IsNull; }
		}
		#endregion Properties

		#region Constructors
		void InitialiseAttributes()
		{
			// DBSchemaData and Types are registered with 0 while Name gets 100 and Version 50. The
			// mix of string and String declares the same System.String type.
			base.AddAttributeInfo(Attribute.DBSchemaData, 0, typeof(string));
			base.AddAttributeInfo(Attribute.LastUpdateDate, 0, typeof(DateTime));
			base.AddAttributeInfo(Attribute.Name, 100, typeof(String));
			base.AddAttributeInfo(Attribute.Types, 0, typeof(string));
			base.AddAttributeInfo(Attribute.Version, 50, typeof(String));
		}

		/// <summary>
		/// Initialises a new instance of Local Cache Schema Class
		/// </summary>
		public LocalCacheSchema()
		{
			InitialiseAttributes();
			m_IsNull = new LocalCacheSchemaIsNull(this.Attributes);
		}
		#endregion Constructors

		#region Public Attributes
		public static class Attribute
		{
			public const string DBSchemaData = "DBSchemaData";
			public const string LastUpdateDate = "LastUpdateDate";
			public const string Name = "Name";
			public const string Types = "Types";
			public const string Version = "Version";
		}

		public string DBSchemaData
		{
			get
			{
				return base.Attributes[Attribute.DBSchemaData].Value as string;
			}
			set
			{
				base.Attributes[Attribute.DBSchemaData].Value = value;
			}
		}

		public DateTime LastUpdateDate
		{
			get
			{
				// Direct unboxing throws NullReferenceException if LastUpdateDate is null. The
				// class never stamps this date itself, so it holds what a caller assigned.
				return (DateTime)base.Attributes[Attribute.LastUpdateDate].Value;
			}
			set
			{
				base.Attributes[Attribute.LastUpdateDate].Value = value;
			}
		}

		public string Name
		{
			get
			{
				return base.Attributes[Attribute.Name].Value as string;
			}
			set
			{
				base.Attributes[Attribute.Name].Value = value;
			}
		}

		public string Types
		{
			get
			{
				return base.Attributes[Attribute.Types].Value as string;
			}
			set
			{
				base.Attributes[Attribute.Types].Value = value;
			}
		}

		public string Version
		{
			get
			{
				// Version is plain text, so any ordering done on it is textual: ordinal comparison
				// puts "10" before "9", and "1.0" and "1.00" are different values.
				return base.Attributes[Attribute.Version].Value as string;
			}
			set
			{
				base.Attributes[Attribute.Version].Value = value;
			}
		}
		#endregion Public Attributes
	}
	#endregion Entity definition
}
