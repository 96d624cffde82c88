/*
 * Persisted icon image for an application, holding raw bytes and a format string in the base
 * attribute collection. Its owning AppDefinition is declared only in the class attributes. The
 * constructor registers both attributes before building the IsNull view.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	/// <summary>
	/// AppIcon
	/// </summary>
	[PersistenceInfo("OBID", "APPICO")]
	[Association("AppIcon", "AppDefinition", 1, AggregationType.Composite, false)]
	[Serializable]					
	public class AppIcon: DocumentEntity
	{	
		#region Attributes

		private void InitialiseAttributes()
		{
		
			// IconFormat is a separate string, and the bytes themselves are not inspected here.
			AddAttributeInfo(Attribute.IconData, 0,typeof(Byte[]));
			AddAttributeInfo(Attribute.IconFormat, 25,typeof(String));
		}

		/// <summary>
		/// Yields null when no byte array is stored.
		/// </summary>
		public byte[] IconData
		{
			get { return	Attributes[Attribute.IconData].Value as byte[]; }
			set { Attributes[Attribute.IconData].Value = value; }
		}
		public string IconFormat
		{
			get { return	Attributes[Attribute.IconFormat].Value as string; }
			set { Attributes[Attribute.IconFormat].Value = value; }
		}

        #endregion
	

		#region IsNull Implementation
		private AppIconIsNull						m_IsNull;					
		public AppIconIsNull						IsNull				{get {return m_IsNull;}}
		#endregion
		
		/// <summary>
		/// Registration must come before AppIconIsNull is constructed over Attributes.
		/// </summary>
		public AppIcon():base()										
    	{										
			InitialiseAttributes();
			m_IsNull = new AppIconIsNull(Attributes);
		}
		
		#region Inner classes
		/// <summary>
		/// Class contains the constants that define the attributes of the entity.
		/// </summary>
		public static class Attribute
		{
			public const string IconData = "IconData";
			public const string IconFormat = "IconFormat";
		}

		#endregion
	}
}
