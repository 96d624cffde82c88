/*
 * Represents a business role as a persisted entity whose values sit in the Attributes collection;
 * a role may be a user account with a login name, password, lock state and password dates.
 * Validate checks the required fields: a company code always, and the login and name fields when
 * the role type is User. GenerateRandomPassword builds an eight-character ASCII string from a
 * cryptographic generator and draws each character through NextRandom.
 */
using System;
using System.Data;
using System.Security.Cryptography;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Cache;


namespace Garvidor.Common.Services.Authentication.Entities
{

	[Serializable]
    
public class BusinessRole: DocumentEntity 
	{
		private BusinessRoleIsNull m_IsNull;

		public BusinessRoleIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}
		private void InitialiseAttributes()
		{
		
			AddAttributeInfo("CompanyCode", 10, typeof(string));

			AddAttributeInfo("Description", 255, typeof(string));

			AddAttributeInfo("EMail", 255, typeof(string));

			AddAttributeInfo("EncryptedAuthToken", 0, typeof(string));

			AddAttributeInfo("FirstName", 255, typeof(string));

			AddAttributeInfo("FullPath", 255, typeof(string));

			AddAttributeInfo("IncorrectLoginCount", 0, typeof(int));

			AddAttributeInfo("IsLocked", 0, typeof(bool));

			AddAttributeInfo("LastName", 255, typeof(string));

			AddAttributeInfo("LoginName", 25, typeof(string));

			AddAttributeInfo("Password", 50, typeof(string));

			AddAttributeInfo("PasswordChangedDate", 0, typeof(System.DateTime));

			AddAttributeInfo("PasswordExpiry", 0, typeof(System.DateTime));

			AddAttributeInfo("RoleType", 0, typeof(Garvidor.Common.Services.Authentication.Entities.BusinessRoleTypeEnum));

			AddAttributeInfo("Status", 0, typeof(Garvidor.Common.Services.Authentication.Entities.AccessStatusEnum));
}

		
		public BusinessRole() : base()
		{
			InitialiseAttributes();
			
			m_IsNull = new BusinessRoleIsNull( Attributes);
		
		}

		public string CompanyCode
		{
			get
			{
				return Attributes["CompanyCode"].Value as string;
			}
			set
			{
				Attributes["CompanyCode"].Value = value;
			}
		}

		public string Description
		{
			get
			{
				return Attributes["Description"].Value as string;
			}
			set
			{
				Attributes["Description"].Value = value;
			}
		}

		public string EMail
		{
			get
			{
				return Attributes["EMail"].Value as string;
			}
			set
			{
				Attributes["EMail"].Value = value;
			}
		}

		public string EncryptedAuthToken
		{
			get
			{
				return Attributes["EncryptedAuthToken"].Value as string;
			}
			set
			{
				Attributes["EncryptedAuthToken"].Value = value;
			}
		}

		public string FirstName
		{
			get
			{
				return Attributes["FirstName"].Value as string;
			}
			set
			{
				Attributes["FirstName"].Value = value;
			}
		}

		public string FullPath
		{
			get
			{
				return Attributes["FullPath"].Value as string;
			}
			set
			{
				Attributes["FullPath"].Value = value;
			}
		}

		public int IncorrectLoginCount
		{
			get
			{
				// Value-type getters like this one cast directly, so a null stored value throws
				// here. The string getters return null instead.
				return (int)Attributes["IncorrectLoginCount"].Value;
			}
			set
			{
				Attributes["IncorrectLoginCount"].Value = value;
			}
		}

		public bool IsLocked
		{
			get
			{
				return (bool)Attributes["IsLocked"].Value;
			}
			set
			{
				Attributes["IsLocked"].Value = value;
			}
		}

		public string LastName
		{
			get
			{
				return Attributes["LastName"].Value as string;
			}
			set
			{
				Attributes["LastName"].Value = value;
			}
		}

		public string LoginName
		{
			get
			{
				return Attributes["LoginName"].Value as string;
			}
			set
			{
				Attributes["LoginName"].Value = value;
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

		public System.DateTime PasswordChangedDate
		{
			get
			{
				return (System.DateTime)Attributes["PasswordChangedDate"].Value;
			}
			set
			{
				Attributes["PasswordChangedDate"].Value = value;
			}
		}

		public System.DateTime PasswordExpiry
		{
			get
			{
				return (System.DateTime)Attributes["PasswordExpiry"].Value;
			}
			set
			{
				Attributes["PasswordExpiry"].Value = value;
			}
		}

		public Garvidor.Common.Services.Authentication.Entities.BusinessRoleTypeEnum RoleType
		{
			get
			{
				return (Garvidor.Common.Services.Authentication.Entities.BusinessRoleTypeEnum)Attributes["RoleType"].Value;
			}
			set
			{
				Attributes["RoleType"].Value = value;
			}
		}

		public Garvidor.Common.Services.Authentication.Entities.AccessStatusEnum Status
		{
			get
			{
				return (Garvidor.Common.Services.Authentication.Entities.AccessStatusEnum)Attributes["Status"].Value;
			}
			set
			{
				Attributes["Status"].Value = value;
			}
		}
/// <summary>
/// Returns true only when CompanyCode is set. For a role whose RoleType is User, Password,
/// LoginName, FirstName and LastName must also be set; any other role type needs only the company
/// code. The &amp;= runs every check and leaves the result false once any check fails.
/// </summary>
public bool Validate()
        {
            bool isValid = true;
            isValid &= CompanyCode != null;  

            // The raw value is tested for null first because the RoleType getter unboxes it and
            // would throw. When the role type is unset, the user checks are skipped.
            if (Attributes["RoleType"].Value != null && RoleType == BusinessRoleTypeEnum.User)
            {
                isValid &= Password != null;  
                isValid &= LoginName != null;  
                isValid &= FirstName != null;  
                isValid &= LastName != null;   
            }

            return isValid;
        }

        /// <summary>
        /// Returns eight characters that alternate between two code ranges, starting with the lower
        /// range. Each character is drawn independently, and the generator is disposed when the
        /// using block ends.
        /// </summary>
        public static string GenerateRandomPassword()
        {
            using (RandomNumberGenerator randNum = RandomNumberGenerator.Create())
            {
                byte[] b = new byte[8];
                // NextRandom leaves out its upper bound, so even positions take codes 48 through
                // 56 and odd positions take codes 97 through 121.
                b[0] = (byte)NextRandom(randNum, 48, 57);
                b[1] = (byte)NextRandom(randNum, 97, 122);
                b[2] = (byte)NextRandom(randNum, 48, 57);
                b[3] = (byte)NextRandom(randNum, 97, 122);
                b[4] = (byte)NextRandom(randNum, 48, 57);
                b[5] = (byte)NextRandom(randNum, 97, 122);
                b[6] = (byte)NextRandom(randNum, 48, 57);
                b[7] = (byte)NextRandom(randNum, 97, 122);
                // Every byte is below 128, so the ASCII decoding maps each byte to exactly one
                // character and the result always has eight characters.
                return System.Text.Encoding.ASCII.GetString(b);
            }
        }

        /// <summary>
        /// Returns minValue plus the remainder of a random unsigned 32-bit number divided by the
        /// range width, so results run from minValue to maxValue minus one. Example: a random value
        /// of 100 with bounds 48 and 57 gives 100 % 9 = 1, so the result is 49. Equal bounds would
        /// make the width zero and the modulus would throw DivideByZeroException; the only caller
        /// passes widths of 9 and 25.
        /// </summary>
        private static int NextRandom(RandomNumberGenerator randNum, int minValue, int maxValue)
        {
            byte[] buffer = new byte[4];
            randNum.GetBytes(buffer);
            // Reading the four random bytes as unsigned keeps the remainder below from ever being
            // negative.
            uint value = BitConverter.ToUInt32(buffer, 0);
            return minValue + (int)(value % (uint)(maxValue - minValue));
        }
public static class Attribute
        {
/// <summary>
/// These constants equal the keys registered in InitialiseAttributes, so callers can address
/// attributes by name without repeating string literals.
/// </summary>
public const string CompanyCode="CompanyCode";
public const string Description="Description";
public const string EMail="EMail";
public const string EncryptedAuthToken="EncryptedAuthToken";
public const string FirstName="FirstName";
public const string FullPath="FullPath";
public const string IncorrectLoginCount="IncorrectLoginCount";
public const string IsLocked="IsLocked";
public const string LastName="LastName";
public const string LoginName="LoginName";
public const string Password="Password";
public const string PasswordChangedDate="PasswordChangedDate";
public const string PasswordExpiry="PasswordExpiry";
public const string RoleType="RoleType";
public const string Status="Status";
        }
		
	}

}
