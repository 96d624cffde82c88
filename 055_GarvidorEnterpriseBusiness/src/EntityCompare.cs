/*
 * Compares two document entities, or two lists of them, attribute by attribute and reports each
 * result through abstract hooks that a subclass implements. The constructor used fixes the mode.
 * Compare then either compares the single pair directly or, in list mode, indexes both lists by a
 * key built from the fields registered with AddKeyField and pairs entities whose keys agree. An
 * entity found on one side only is still passed on with null for the other side, so all its
 * attributes are reported as differing. In list mode, key fields must be added before Compare, and
 * BeforeCompare fires first while AfterCompare fires last.
 */
using System;
using System.Collections;
using System.Text;

using Garvidor.Common.BaseEntities;
namespace Garvidor.Enterprise.Business
{
	public abstract class EntityCompare	{

		/// <summary>
		/// Entity mode: Compare pairs these two entities directly, and either of them may be null.
		/// </summary>
		public EntityCompare(DocumentEntity EntityA,DocumentEntity EntityB)
		{
            m_EntityA = EntityA;
            m_EntityB = EntityB;
            m_CompareMode = CompareMode.Entity;
		}

		
        
        /// <summary>
        /// List mode: entities are matched across the lists by key fields, so AddKeyField must be
        /// called at least once before Compare.
        /// </summary>
        public EntityCompare(EntityList EntityListA,EntityList EntityListB)
        {
            m_EntityListA = EntityListA;
            m_EntityListB = EntityListB;
            m_CompareMode = CompareMode.EntityList;
        }


        protected EntityList m_EntityListA = null;
	    protected EntityList m_EntityListB = null;

        protected DocumentEntity m_EntityA = null;
        protected DocumentEntity m_EntityB = null;

        /// <summary>
        /// Names of the attributes whose values together identify an entity in list mode; their
        /// order sets the order of the values in the hash key.
        /// </summary>
        protected ArrayList m_KeyFields = new ArrayList(); 

        /// <summary>
        /// Key-to-entity indexes of list A and list B, filled by BuildKeyHash; only the first
        /// entity for each key is stored.
        /// </summary>
        protected Hashtable m_HashTableA = new Hashtable();
        protected Hashtable m_HashTableB = new Hashtable();

        protected CompareMode m_CompareMode = CompareMode.Unknown;

        protected enum CompareMode
        {
            Unknown,
            Entity,
            EntityList
        }

        #region Methods to be implemented

        /// <summary>
        /// Hooks for subclasses; attribute hooks can receive null for the side whose entity is
        /// missing, and entity hooks can receive null entities.
        /// </summary>
        protected abstract void BeforeEntityCompare(DocumentEntity EntityA,DocumentEntity EntityB);
        protected abstract void AfterEntityCompare(DocumentEntity EntityA,DocumentEntity EntityB);
        protected abstract void BeforeAttributeCompare(EntityAttribute EntityA,EntityAttribute EntityB);
        protected abstract void AfterAttributeCompare(EntityAttribute AttributeA,EntityAttribute AttributeB);
        
        protected abstract void OnAttributeMatch(EntityAttribute AttributeA,EntityAttribute AttributeB);
        protected abstract void OnAttributeDiffer(EntityAttribute AttributeA,EntityAttribute AttributeB);

        protected abstract void BeforeCompareList(EntityList EntListA,EntityList EntListB);
        protected abstract void AfterCompareList(EntityList EntListA,EntityList EntListB);

        protected abstract void BeforeCompare();
        protected abstract void AfterCompare();
        #endregion
        

        /// <summary>
        /// Keys are used in the order added; adding the same field twice repeats its value in the
        /// key.
        /// </summary>
        public void AddKeyField(string KeyField)
        {
            m_KeyFields.Add(KeyField);
        }


        /// <summary>
        /// Compare the value of 2 attributes
        /// </summary>
        private void CompareAttributes(EntityAttribute AttributeA,EntityAttribute AttributeB)
        {

            BeforeAttributeCompare(AttributeA,AttributeB);
            if (AttributeA.Value == AttributeB.Value)
                OnAttributeMatch(AttributeA,AttributeB);
            else
                OnAttributeDiffer(AttributeA,AttributeB);

            AfterAttributeCompare(AttributeA,AttributeB);

        }


        /// <summary>
        /// Iterate through every attribute compareing them one by one.
        /// we can safely assume that they are of the same entity type and have
        /// the same number of attributes.
        /// </summary>
        private void CompareEntities(DocumentEntity EntityA,DocumentEntity EntityB)
        {
            BeforeEntityCompare(EntityA,EntityB);

            // When both entities are null no attribute is compared, but the entity hooks still
            // fire around the empty result.
            if (EntityA != null  || EntityB != null)
            {
                DocumentEntity OneEntity;
                bool isMissingEntity;

                // Attribute count and positions come from whichever entity exists, and attributes
                // are paired by position, so both entities need the same attribute layout.
                OneEntity = (EntityA == null ? EntityB : EntityA);
                // True when exactly one side is null, since the case where both are null was
                // excluded above.
                isMissingEntity = (EntityA == null ? true : (EntityB == null ? true : false));

                for (int pos=0;pos<OneEntity.Attributes.Count;pos++)
                {
                    BeforeAttributeCompare(
                        (EntityA == null ? null : EntityA.Attributes[pos]),
                        (EntityB == null ? null : EntityB.Attributes[pos]));	
				
                    if (!isMissingEntity)
                    {
                        // valueA and valueB are declared object, so Equals is used to compare by
                        // value where == would compare references; null values are first replaced
                        // so Equals can be called, which makes two nulls match.
                        object valueA = (EntityA.Attributes[pos].Value==null?"null":EntityA.Attributes[pos].Value);
                        object valueB = (EntityB.Attributes[pos].Value==null?"null":EntityB.Attributes[pos].Value);
                        if (!valueA.Equals(valueB))
                            OnAttributeDiffer(EntityA.Attributes[pos],EntityB.Attributes[pos]);
                        else
                            OnAttributeMatch(EntityA.Attributes[pos],EntityB.Attributes[pos]);
                    }
                    else
                    {
                        // With one entity missing, every attribute counts as differing, with null
                        // passed for the missing side.
                        OnAttributeDiffer(
                            (EntityA == null ? null : EntityA.Attributes[pos]),
                            (EntityB == null ? null : EntityB.Attributes[pos]));
                    }

                    AfterAttributeCompare(
                        (EntityA == null ? null : EntityA.Attributes[pos]),
                        (EntityB == null ? null : EntityB.Attributes[pos]));

                }
            }

            AfterEntityCompare(EntityA,EntityB);				
        }


        

        /// <summary>
        /// Joins the key field values, each prefixed by its length and a colon, so different splits
        /// cannot give the same key: "ab","c" yields "2:ab1:c" while "a","bc" yields "1:a2:bc".
        /// </summary>
        private string GetHashKey(DocumentEntity Entity)
        {
            StringBuilder sb = new StringBuilder();
            foreach(string KeyField in m_KeyFields)
            {
                string Value = Convert.ToString(Entity.Attributes[KeyField].Value);
                sb.Append(Value.Length).Append(':').Append(Value);
            }

            return sb.ToString();
        }


        /// <summary>
        /// Returns null when no entity in the table has the same key.
        /// </summary>
        private DocumentEntity FindEntityInHash(DocumentEntity docEntity,Hashtable TheHash)
        {
            string HashKey = GetHashKey(docEntity);
            return TheHash[HashKey] as DocumentEntity;
        }



        /// <summary>
        /// First pass: each entity of A is compared with its keyed partner in B, or with null when
        /// B has no entity with that key.
        /// </summary>
        private void CompareEntityLists()
        {
            BeforeCompareList(m_EntityListA,m_EntityListB);
            if (m_EntityListA != null )
            {
                foreach (DocumentEntity docEntityA in m_EntityListA)
                {
                    DocumentEntity docEntityB = FindEntityInHash(docEntityA,this.m_HashTableB);
                    CompareEntities(docEntityA,docEntityB);
                }

            }

            // Second pass: only B entities whose key is absent from A are compared, against null,
            // so pairs matched in the first pass are not reported twice.
            if (m_EntityListB != null )
            {
                foreach (DocumentEntity docEntityB in m_EntityListB)
                {
                    DocumentEntity docEntityA = FindEntityInHash(docEntityB,this.m_HashTableA);
                    if (docEntityA == null)
                    {
                        CompareEntities(null,docEntityB);
                    }
                }
            }
        }
        
        
        /// <summary>
        /// Throws when no key fields are set, even for a null list. When two entities share a key,
        /// the first one in list order stays in the table and later ones are skipped.
        /// </summary>
        private void BuildKeyHash(EntityList TheList,Hashtable TheHash)
        {
            if (m_KeyFields.Count == 0)
                throw new Exception("KeyFields have not been defined");

            if (TheList != null)
            {
                foreach (DocumentEntity docEntity in TheList)
                {
                    string HashKey = GetHashKey(docEntity);
                    if (TheHash[HashKey]==null)
                        TheHash.Add(HashKey,docEntity);
                }
            }
        }

		
        /// <summary>
        /// Call this method to start the comparison
        /// </summary>
		public virtual object Compare()
		{
            BeforeCompare();

            if (m_CompareMode == CompareMode.EntityList)
            {
                // Both tables must exist before CompareEntityLists, since its first pass looks up
                // B's table and its second pass A's.
                BuildKeyHash(m_EntityListA,m_HashTableA);
                BuildKeyHash(m_EntityListB,m_HashTableB);

                CompareEntityLists();
            }
            else if (m_CompareMode == CompareMode.Entity)
                CompareEntities(m_EntityA,m_EntityB);
            else
                throw new Exception("Unable to compare");

            AfterCompare();
            // The base result is null; a subclass overrides Compare to return what its hooks
            // built.
            return null;
        }
        
    }
}
