/*
 * Stores one previously used password with the date it was used, as a child of a user definition.
 * It also supplies a comparison for ordering such entries newest first.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "PWDHST")]
	[AssociationAttribute("PasswordHistory", "UserDefinition", 1, AggregationType.Composite, false)]
	public class PasswordHistory : DocumentEntity
	{
		private PasswordHistoryIsNull m_IsNull;
		public PasswordHistoryIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		private void InitialiseAttributes()
		{
			base.AddAttributeInfo("DateUsed", 0, typeof(DateTime));
			// Registered with 512, twice the 255 used by the other string attributes in these
			// entities.
			base.AddAttributeInfo("Password", 512, typeof(string));
		}

		public PasswordHistory()
		{
			InitialiseAttributes();
			m_IsNull = new PasswordHistoryIsNull(base.Attributes);
		}

		public DateTime DateUsed
		{ 
			get { return (DateTime)base.Attributes["DateUsed"].Value;}
			set { base.Attributes["DateUsed"].Value = value; }
		}

		public string Password
		{ 
			get { return base.Attributes["Password"].Value as string;}
			set { base.Attributes["Password"].Value = value; }
		}

        public static int CompareByDateLatestFirst(PasswordHistory ph1, PasswordHistory ph2)
        {
            // The arguments are swapped to sort in descending order: if ph1 is earlier than ph2,
            // ph2.CompareTo(ph1) is positive, so ph1 sorts after ph2. A null argument throws on
            // the DateUsed access.
            return ph2.DateUsed.CompareTo(ph1.DateUsed);
        }

		public static class Attribute
		{
			public const string DateUsed = "DateUsed";
			public const string Password = "Password";
		}
	}
}
