/*
 * Holds a group of block codes, identified by an integer code and a description, and owns a list
 * of ValidBlockCode records. The constructor registers the two fields before building the IsNull
 * wrapper. The integer code is read with an unboxing cast. The list of valid codes has no setter,
 * so callers add or remove entries on the returned list itself.
 */
using System;
using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    [PersistenceInfo("OBID", "BLCGRP", "ADMIN_NET")]
    [AssociationAttribute("ValidBlockCode", "ValidBlockCode", 0, AggregationType.Optional, true)]
    public class BlockCodeGroup : DocumentEntity
    {
        private BlockCodeGroupIsNull m_IsNull;
        
        /// <summary>
        /// Row-null handling for attributes and associations
		/// </summary>
        public BlockCodeGroupIsNull IsNull
        {
            get {return m_IsNull;}
        }

        /// <summary>
		/// Create and initialise the attribute information
		/// </summary>
        private void InitialiseAttributes()
        {
            AddAttributeInfo("Code", 0, typeof(int));
            AddAttributeInfo("Description", 100, typeof(string));

        }

        /// <summary>
		/// BlockCodeGroup default constructor
		/// </summary>
        public BlockCodeGroup() : base()
        {
            InitialiseAttributes();
            m_IsNull = new BlockCodeGroupIsNull(Attributes);
        }

        public int Code
        {
            // Throws if Code has never been set, because null cannot be unboxed to int; test
            // IsNull first.
            get {return (int)Attributes["Code"].Value;}
            set {Attributes["Code"].Value = value;}
        }

        public string Description
        {
            get {return Attributes["Description"].Value as string;}
            set {Attributes["Description"].Value = value;}
        }
	
		public EntityList<ValidBlockCode> ValidBlockCode
        {
            // Casts the association list to the typed EntityList, so a list of another element
            // type under this key would make the cast throw.
            get {return (EntityList<ValidBlockCode>)Associated["ValidBlockCode"].AsList;}
        }

        public static class Association
        {
            public const String ValidBlockCode = "ValidBlockCode";
		}

        public static class Attribute
        {
            public const String Code = "Code";
            public const String Description = "Description";
        }
    }
}
