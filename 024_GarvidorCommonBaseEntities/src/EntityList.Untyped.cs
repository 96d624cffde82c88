using System;
using System.Collections;
using System.Text;

namespace Garvidor.Common.BaseEntities
{
    /// <summary>
    /// The list of document entities behind an association (and behind EntityList&lt;T&gt;, queries
    /// and searches). Entities deleted from it are kept in DeletedEntities, so that a save can
    /// delete them from the persistence store.
    /// </summary>
    [Serializable]
    public class EntityList : IEnumerable
    {
        private readonly ArrayList m_Entities = new ArrayList();
        private readonly ArrayList m_DeletedEntities = new ArrayList();
        private readonly int m_MaxNumber;
        private readonly Type m_ValidType;
        private readonly Association m_Owner;
        private bool m_AllowDuplicates = false;
        private bool m_DisableDeletedHandling = false;
        private string m_RoleName;
        private string m_HashIndex;
        private Hashtable m_AttributeHash;

        public EntityList(int maxNumber)
            : this(maxNumber, typeof(DocumentEntity), null)
        {
        }

        public EntityList(int maxNumber, Type validType, Association owner)
        {
            m_MaxNumber = maxNumber;
            m_ValidType = validType != null ? validType : typeof(DocumentEntity);
            m_Owner = owner;
            if (owner != null)
                m_RoleName = owner.Name;
        }

        public bool AllowDuplicates
        {
            get { return m_AllowDuplicates; }
            set { m_AllowDuplicates = value; }
        }

        public int Count { get { return m_Entities.Count; } }

        public int CountNonDeletedEntities
        {
            get
            {
                int count = 0;
                foreach (DocumentEntity entity in m_Entities)
                    if (entity.PersistState != Entity.EntityState.Deleted)
                        count++;
                return count;
            }
        }

        public int DeletedCount { get { return m_DeletedEntities.Count; } }

        public ArrayList DeletedEntities { get { return m_DeletedEntities; } }

        public bool DisableDeletedHandling
        {
            get { return m_DisableDeletedHandling; }
            set { m_DisableDeletedHandling = value; }
        }

        public string HashIndex
        {
            get { return m_HashIndex; }
            set { CreateNewHash(value); }
        }

        /// <summary>
        /// The entities of the list by their OBID; in a hashed list, the hash: each value of the hash
        /// index with the list of its entities (052's assembly check reads it so).
        /// </summary>
        public Hashtable Hashtable
        {
            get
            {
                if (m_HashIndex != null)
                {
                    GetEntitiesFromHash(null);
                    Hashtable buckets = new Hashtable(m_AttributeHash.Count);
                    foreach (DictionaryEntry bucket in m_AttributeHash)
                        buckets[bucket.Key] = GetEntitiesFromHash((string)bucket.Key);
                    return buckets;
                }
                Hashtable table = new Hashtable(m_Entities.Count);
                foreach (DocumentEntity entity in m_Entities)
                    table[entity.OID.OBID] = entity;
                return table;
            }
        }

        public string RoleName
        {
            get { return m_RoleName; }
            set { m_RoleName = value; }
        }

        public Type ValidType { get { return m_ValidType; } }

        public DocumentEntity this[int Index]
        {
            get { return (DocumentEntity)m_Entities[Index]; }
            set { m_Entities[Index] = value; m_AttributeHash = null; }
        }

        public DocumentEntity this[OID EntityOID] { get { return FindEntity(EntityOID); } }

        public DocumentEntity this[string EntityName] { get { return FindEntity("Name", EntityName); } }

        public DocumentEntity this[string EntityAttribute, string EntityValue] { get { return FindEntity(EntityAttribute, EntityValue); } }

        public int Add(DocumentEntity newEntity)
        {
            if (newEntity == null)
                throw new ArgumentNullException("newEntity");
            if (!m_ValidType.IsInstanceOfType(newEntity))
                throw new BaseEntityException("Entity of type " + newEntity.GetType().Name + " cannot be added to a list of " + m_ValidType.Name);

            if (newEntity.PersistState == Entity.EntityState.Deleted && !m_DisableDeletedHandling)
            {
                if (!m_DeletedEntities.Contains(newEntity))
                    m_DeletedEntities.Add(newEntity);
                return -1;
            }
            if (!m_AllowDuplicates)
            {
                int index = IndexOf(newEntity.OID);
                if (index >= 0)
                    return index;
            }
            if (m_MaxNumber == 1 && m_Entities.Count == 1)
            {
                Replace(newEntity);
                return 0;
            }
            if (m_MaxNumber > 1 && m_Entities.Count >= m_MaxNumber)
                throw new BaseEntityException("The list " + m_RoleName + " cannot hold more than " + m_MaxNumber + " entities");

            int result = m_Entities.Add(newEntity);
            m_AttributeHash = null;
            OnAdded(newEntity);
            return result;
        }

        public void AddEntities(EntityList entities)
        {
            if (entities == null)
                return;
            foreach (DocumentEntity entity in entities)
                Add(entity);
        }

        /// <summary>
        /// Empties the list. The entities of a composite association are deleted with it.
        /// </summary>
        public void Clear()
        {
            if (IsOwnedComposite)
            {
                foreach (DocumentEntity entity in new ArrayList(m_Entities))
                    Delete(entity);
            }
            m_Entities.Clear();
            m_AttributeHash = null;
            if (IsKeyHolder)
                m_Owner.AssociationKey = new OID(Guid.Empty);
        }

        /// <summary>
        /// Takes the entity out of the list; unless deleted handling is off or the association is
        /// shared, the entity is deleted and kept in DeletedEntities for the next save.
        /// </summary>
        public void Delete(DocumentEntity entity)
        {
            if (entity == null)
                return;
            Remove(entity);
            if (m_Owner != null && m_Owner.Aggregation == AggregationType.Shared)
                return;

            Entity.EntityState oldState = entity.PersistState;
            entity.Delete();
            if (!m_DisableDeletedHandling && oldState != Entity.EntityState.New && !m_DeletedEntities.Contains(entity))
                m_DeletedEntities.Add(entity);
        }

        public void Remove(DocumentEntity ent)
        {
            int index = m_Entities.IndexOf(ent);
            if (index < 0 && ent != null)
                index = IndexOf(ent.OID);
            if (index >= 0)
            {
                m_Entities.RemoveAt(index);
                m_AttributeHash = null;
                if (IsKeyHolder && m_Entities.Count == 0)
                    m_Owner.AssociationKey = new OID(Guid.Empty);
            }
        }

        /// <summary>
        /// Puts the entity in the place of the one with the same OID; in a single association it
        /// takes the place of the current entity (null empties it).
        /// </summary>
        public void Replace(DocumentEntity newEnt)
        {
            if (newEnt != null)
            {
                int index = IndexOf(newEnt.OID);
                if (index >= 0)
                {
                    if (m_Entities[index] != newEnt)
                    {
                        m_Entities[index] = newEnt;
                        m_AttributeHash = null;
                        OnAdded(newEnt);
                    }
                    return;
                }
            }
            if (m_MaxNumber == 1 || newEnt == null)
            {
                foreach (DocumentEntity old in new ArrayList(m_Entities))
                    Delete(old);
            }
            if (newEnt != null)
                Add(newEnt);
        }

        public EntityList FindEntities(Guid entityOBID)
        {
            return FindEntities(new OID(entityOBID));
        }

        public EntityList FindEntities(OID entityOID)
        {
            EntityList result = NewResultList();
            foreach (DocumentEntity entity in m_Entities)
                if (entity.OID.OBID == entityOID.OBID)
                    result.m_Entities.Add(entity);
            return result;
        }

        public EntityList FindEntities(string attributeName, object attributeValue)
        {
            EntityList result = NewResultList();
            foreach (DocumentEntity entity in m_Entities)
                if (AttributeEquals(entity, attributeName, attributeValue))
                    result.m_Entities.Add(entity);
            return result;
        }

        public EntityList FindEntitiesInverse(string attributeName, object attributeValue)
        {
            EntityList result = NewResultList();
            foreach (DocumentEntity entity in m_Entities)
                if (!AttributeEquals(entity, attributeName, attributeValue))
                    result.m_Entities.Add(entity);
            return result;
        }

        public DocumentEntity FindEntity(Guid entityOBID)
        {
            return FindEntity(new OID(entityOBID));
        }

        public DocumentEntity FindEntity(OID entityOID)
        {
            if (entityOID == null)
                return null;
            int index = IndexOf(entityOID);
            return index >= 0 ? (DocumentEntity)m_Entities[index] : null;
        }

        public DocumentEntity FindEntity(string attributeName, object attributeValue)
        {
            foreach (DocumentEntity entity in m_Entities)
                if (AttributeEquals(entity, attributeName, attributeValue))
                    return entity;
            return null;
        }

        /// <summary>
        /// Indexes the entities by the text of one attribute, for GetEntitiesFromHash.
        /// </summary>
        public void CreateNewHash(string attributeToHash)
        {
            m_HashIndex = attributeToHash;
            m_AttributeHash = null;
        }

        public EntityList GetEntitiesFromHash(string hashedAttributeValue)
        {
            if (m_HashIndex == null)
                throw new BaseEntityException("No hash index has been created for this list");
            if (m_AttributeHash == null)
            {
                m_AttributeHash = new Hashtable();
                foreach (DocumentEntity entity in m_Entities)
                {
                    EntityAttribute attr = entity.Attributes[m_HashIndex];
                    string key = attr != null && attr.Value != null ? attr.Text : string.Empty;
                    ArrayList bucket = (ArrayList)m_AttributeHash[key];
                    if (bucket == null)
                        m_AttributeHash[key] = bucket = new ArrayList();
                    bucket.Add(entity);
                }
            }
            // no entity with that value: null, as 052's callers test for
            ArrayList found = (ArrayList)m_AttributeHash[hashedAttributeValue == null ? string.Empty : hashedAttributeValue];
            if (found == null)
                return null;
            EntityList result = NewResultList();
            result.m_Entities.AddRange(found);
            return result;
        }

        public void Sort(string sortAttributeName)
        {
            Sort(sortAttributeName, false, true);
        }

        public void Sort(string sortAttributeName, bool caseInsensitive)
        {
            Sort(sortAttributeName, caseInsensitive, true);
        }

        public void Sort(string sortAttributeName, bool caseInsensitive, bool sortAscending)
        {
            foreach (DocumentEntity entity in m_Entities)
            {
                entity.SortAttribute = sortAttributeName;
                entity.SortCaseInsensitive = caseInsensitive;
                entity.SortAscending = sortAscending;
            }
            m_Entities.Sort();
        }

        /// <summary>
        /// The entities as a &lt;RoleNameList&gt; element of &lt;RoleName&gt; elements, the form that
        /// DocumentEntity.LoadFromXml reads back.
        /// </summary>
        public string ToXml(XmlOutputFlags flags)
        {
            string role = m_RoleName != null ? m_RoleName : m_ValidType.Name;
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("<{0}List>\n", role);
            foreach (DocumentEntity entity in m_Entities)
                sb.Append(entity.ToXml(flags, null, role));
            if ((flags & XmlOutputFlags.IncludeDeleted) != 0)
                foreach (DocumentEntity entity in m_DeletedEntities)
                    sb.Append(entity.ToXml(flags, null, role));
            sb.AppendFormat("</{0}List>\n", role);
            return sb.ToString();
        }

        public IEnumerator GetEnumerator()
        {
            return m_Entities.GetEnumerator();
        }

        public override string ToString()
        {
            return string.Format("{0} ({1} entities)", m_RoleName != null ? m_RoleName : m_ValidType.Name, m_Entities.Count);
        }

        private bool IsOwnedComposite
        {
            get { return m_Owner != null && m_Owner.IsSource && m_Owner.Aggregation != AggregationType.Shared; }
        }

        // A single association holds the key of the entity it refers to in its own entity; a list's members hold their owner's.
        private bool IsKeyHolder
        {
            get { return m_Owner != null && m_Owner.IsSource && m_Owner.Multiplicity == 1; }
        }

        private void OnAdded(DocumentEntity entity)
        {
            if (m_Owner == null)
                return;
            if (IsKeyHolder)
            {
                if (!m_Owner.AssociationKey.Equals(entity.OID))
                    m_Owner.AssociationKey = entity.OID;
            }
            else if (m_Owner.IsSource)
            {
                foreach (Association back in entity.Associated)
                    if (back.Name == m_Owner.Name && !back.IsSource)
                        back.AssociationKey.CopyFrom(m_Owner.AssociationKey);
            }
            m_Owner.OnAfterAssociatedEntityChanged(entity);
        }

        private int IndexOf(OID oid)
        {
            for (int i = 0; i < m_Entities.Count; i++)
                if (((DocumentEntity)m_Entities[i]).OID.Equals(oid))
                    return i;
            return -1;
        }

        private EntityList NewResultList()
        {
            EntityList result = new EntityList(0, m_ValidType, null);
            result.m_RoleName = m_RoleName;
            result.m_AllowDuplicates = true;
            return result;
        }

        private static bool AttributeEquals(DocumentEntity entity, string attributeName, object attributeValue)
        {
            EntityAttribute attr = entity.Attributes[attributeName];
            if (attr == null)
                return false;
            object value = attr.Value;
            if (value == null || attributeValue == null)
                return value == null && attributeValue == null;
            if (value.Equals(attributeValue))
                return true;
            return attributeValue is string && attr.Text == (string)attributeValue;
        }
    }
}
