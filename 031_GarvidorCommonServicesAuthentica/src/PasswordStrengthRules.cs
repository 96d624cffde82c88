/*
 * Holds one company's password strength rules as a persistable document entity. Its values live in
 * the inherited Attributes collection rather than in fields. The constructor registers every
 * attribute by name, type and a size argument, then builds the IsNull companion over that same
 * collection. Each typed property reads and writes the collection by a key from the nested
 * Attribute class, so the same names must be used for registration and for lookup.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
    [Serializable]
    [PersistenceInfo("OBID", "PWDSTR")]
    public class PasswordStrengthRules : DocumentEntity
    {
        #region Public Properties

        /// <summary>
        /// Created once in the constructor and never replaced, so IsNull returns the same instance
        /// for the whole lifetime of the entity.
        /// </summary>
        private PasswordStrengthRulesIsNull m_IsNull;

        public PasswordStrengthRulesIsNull IsNull
        {
            get { return m_IsNull; }
        }

        #endregion Public Properties

        #region Implementation

        /// <summary>
        /// Registers fourteen attributes keyed by the constants of the nested Attribute class. The
        /// second argument is 255 for the two string attributes and 0 for every Boolean and Int32
        /// one. Each property below indexes Attributes by the same key, so an attribute added here
        /// also needs a matching constant and property.
        /// </summary>
        private void InitialiseAttributes()
        {
            AddAttributeInfo(Attribute.CompanyCode, 255, typeof(String));
            AddAttributeInfo(Attribute.EnableCompanyBlacklistCheck, 0, typeof(Boolean));
            AddAttributeInfo(Attribute.EnableGlobalBlacklistCheck, 0, typeof(Boolean));
            AddAttributeInfo(Attribute.MaxLength, 0, typeof(Int32));
            AddAttributeInfo(Attribute.MaxPunctuation, 0, typeof(Int32));
            AddAttributeInfo(Attribute.MinChangedChars, 0, typeof(Int32));
            AddAttributeInfo(Attribute.MinLength, 0, typeof(Int32));
            AddAttributeInfo(Attribute.MinLetters, 0, typeof(Int32));
            AddAttributeInfo(Attribute.MinNonLetters, 0, typeof(Int32));
            AddAttributeInfo(Attribute.MinNumbers, 0, typeof(Int32));
            AddAttributeInfo(Attribute.MinPunctuation, 0, typeof(Int32));
            AddAttributeInfo(Attribute.PasswordHistoryRetentionDays, 0, typeof(Int32));
            AddAttributeInfo(Attribute.RequireMixedCase, 0, typeof(Boolean));
            AddAttributeInfo(Attribute.ValidPunctuationChars, 255, typeof(String));
        }

        public PasswordStrengthRules()
        {
            InitialiseAttributes();

            // Runs after InitialiseAttributes, so the companion receives the collection only once
            // all fourteen entries have been registered.
            m_IsNull = new PasswordStrengthRulesIsNull(Attributes);
        }

        public string CompanyCode
        {
            // Uses as, so a null or non-string Value yields null rather than an exception.
            get { return Attributes[Attribute.CompanyCode].Value as String; }
            set { Attributes[Attribute.CompanyCode].Value = value; }
        }

        public bool EnableCompanyBlacklistCheck
        {
            // The cast unboxes Value, so unlike the string getters it throws
            // NullReferenceException when Value is null and InvalidCastException when Value holds
            // another type. Every Boolean and Int32 property below follows the same pattern.
            get { return (Boolean)Attributes[Attribute.EnableCompanyBlacklistCheck].Value; }
            set { Attributes[Attribute.EnableCompanyBlacklistCheck].Value = value; }
        }

        public bool EnableGlobalBlacklistCheck
        {
            get { return (Boolean)Attributes[Attribute.EnableGlobalBlacklistCheck].Value; }
            set { Attributes[Attribute.EnableGlobalBlacklistCheck].Value = value; }
        }

        public int MaxLength
        {
            get { return (Int32)Attributes[Attribute.MaxLength].Value; }
            // This setter makes no check against MinLength or any range, and stores the value as
            // given.
            set { Attributes[Attribute.MaxLength].Value = value; }
        }

        public int MaxPunctuation
        {
            get { return (Int32)Attributes[Attribute.MaxPunctuation].Value; }
            set { Attributes[Attribute.MaxPunctuation].Value = value; }
        }

        public int MinChangedChars
        {
            get { return (Int32)Attributes[Attribute.MinChangedChars].Value; }
            set { Attributes[Attribute.MinChangedChars].Value = value; }
        }

        public int MinLength
        {
            get { return (Int32)Attributes[Attribute.MinLength].Value; }
            set { Attributes[Attribute.MinLength].Value = value; }
        }

        public int MinLetters
        {
            get { return (Int32)Attributes[Attribute.MinLetters].Value; }
            set { Attributes[Attribute.MinLetters].Value = value; }
        }

        public int MinNonLetters
        {
            get { return (Int32)Attributes[Attribute.MinNonLetters].Value; }
            set { Attributes[Attribute.MinNonLetters].Value = value; }
        }

        public int MinNumbers
        {
            get { return (Int32)Attributes[Attribute.MinNumbers].Value; }
            set { Attributes[Attribute.MinNumbers].Value = value; }
        }

        public int MinPunctuation
        {
            get { return (Int32)Attributes[Attribute.MinPunctuation].Value; }
            set { Attributes[Attribute.MinPunctuation].Value = value; }
        }

        public int PasswordHistoryRetentionDays
        {
            get { return (Int32)Attributes[Attribute.PasswordHistoryRetentionDays].Value; }
            set { Attributes[Attribute.PasswordHistoryRetentionDays].Value = value; }
        }

        public bool RequireMixedCase
        {
            get { return (Boolean)Attributes[Attribute.RequireMixedCase].Value; }
            set { Attributes[Attribute.RequireMixedCase].Value = value; }
        }

        public string ValidPunctuationChars
        {
            get { return Attributes[Attribute.ValidPunctuationChars].Value as String; }
            set { Attributes[Attribute.ValidPunctuationChars].Value = value; }
        }

        /// <summary>
        /// Because this class is nested inside the entity, the name Attribute here refers to these
        /// key constants rather than System.Attribute. Each constant's value equals its own name.
        /// </summary>
        public static class Attribute
        {
            public const string CompanyCode = "CompanyCode";
            public const string EnableCompanyBlacklistCheck = "EnableCompanyBlacklistCheck";
            public const string EnableGlobalBlacklistCheck = "EnableGlobalBlacklistCheck";
            public const string MaxLength = "MaxLength";
            public const string MaxPunctuation = "MaxPunctuation";
            public const string MinChangedChars = "MinChangedChars";
            public const string MinLength = "MinLength";
            public const string MinLetters = "MinLetters";
            public const string MinNonLetters = "MinNonLetters";
            public const string MinNumbers = "MinNumbers";
            public const string MinPunctuation = "MinPunctuation";
            public const string PasswordHistoryRetentionDays = "PasswordHistoryRetentionDays";
            public const string RequireMixedCase = "RequireMixedCase";
            public const string ValidPunctuationChars = "ValidPunctuationChars";
        }

        #endregion Implementation
    }
}
