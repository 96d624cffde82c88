/*
 * Keeps one past password entry for a bus role, with the date it was created and the password
 * string. The role link is a single association whose setter replaces the list contents.
 * DateCreated is unboxed and throws if unset, while Password is read with as and comes back null.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
   #region Entity

   [PersistenceInfo( "OBID", "AEEPWH", "ADMIN_NET" )]
   [SerializableAttribute()]
	[Association( "AeeBusRole", "AeeBusRole", 1, AggregationType.Composition, true )]
	public class AeePasswordHistory : DocumentEntity
	{
      private AeePasswordHistoryIsNull m_IsNull;
      public AeePasswordHistoryIsNull IsNull { get { return m_IsNull; } }
		
		#region Construction
		
		private void InitialiseAttributes()
		{
			// This class keeps no count or limit of entries per role; each record stands alone.
			AddAttributeInfo( "DateCreated", 0, typeof( DateTime ) );
			AddAttributeInfo( "Password", 255, typeof( string ) );
		}

      public AeePasswordHistory()
      {
         InitialiseAttributes();
         m_IsNull = new AeePasswordHistoryIsNull( Attributes );
      }
		
		#endregion

      #region Association Names
      public static class Association
      {
        public const string AeeBusRole = "AeeBusRole";
      }
      #endregion
      #region Attribute Names
      public static class Attribute
      {
        public const string DateCreated = "DateCreated";
        public const string Password = "Password";
      }
      #endregion
			
		#region Properties
		public DateTime DateCreated
		{
			get
			{
				return ( DateTime )Attributes["DateCreated"].Value;
			}
			set
			{
				Attributes["DateCreated"].Value = value;
			}
		}
	
		public string Password
		{
			get
			{
				return Attributes["Password"].Value as string;
			}
			set
			{
				Attributes["Password"].Value = value;
			}
		}
		
		#endregion
		
		#region Associations
		/// <summary>
		/// Reads the linked role as one object; assigning replaces any earlier role rather than
		/// adding a second.
		/// </summary>
		public AeeBusRole AeeBusRole
		{
			get
			{
				return (AeeBusRole)Associated["AeeBusRole"].AsObject;
			}
			set
			{
				Associated["AeeBusRole"].AsList.Replace( value );
			}
		}
		
		#endregion
	}
	#endregion
}
