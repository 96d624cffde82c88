/*
 * Presents a non-generic EntityList as a list typed to one DocumentEntity subtype T. Every member
 * forwards to the single wrapped EntityList and casts what comes back to T, so the wrapper holds
 * no data of its own. Several wrappers, or a wrapper and plain EntityList references, can share
 * one inner list. Lookups that return lists come back as new wrappers around the inner result, and
 * the two implicit conversions let code pass either form where the other is expected.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace Garvidor.Common.BaseEntities
{
    public class EntityList<T> : IEnumerable<T>
        where T:DocumentEntity
    {
        /// <summary>
        /// This is the one store behind every member. Wrappers made by FindEntities or by the
        /// implicit conversion share it and so see the same entities.
        /// </summary>
        private EntityList m_entityList = null;
        protected EntityList InnerEntityList { get { return m_entityList; } }
        /// <summary>
        /// Wraps an existing list without copying it, so changes made through either reference
        /// affect both.
        /// </summary>
        protected EntityList(EntityList entityList)
        {
            m_entityList = entityList;
        }
        /// <summary>
        /// Builds a fresh inner list bound to typeof(T) with the given maximum and owner; the other
        /// public constructors pass 0 or null for whatever they omit.
        /// </summary>
        public EntityList(int maxNumber, Association owner)
        {
            m_entityList = new EntityList(maxNumber, typeof(T), owner);
        }
        public EntityList()
            : this(0, null)
        {
        }
        public EntityList(int MaxNumber)
            : this(MaxNumber, null)
        {
        }
        public EntityList(Association Owner)
            : this(0, Owner)
        {
        }
        public bool AllowDuplicates
        {
            get { return m_entityList.AllowDuplicates; }
            set { m_entityList.AllowDuplicates = value; }
        }
        public int Count { get { return m_entityList.Count; } }
        public int CountNonDeletedEntities { get { return m_entityList.CountNonDeletedEntities; } }
        public int DeletedCount { get { return m_entityList.DeletedCount; } }
        /// <summary>
        /// Copies the inner deleted entities into a new List on each call, casting each one to T;
        /// changing the returned list leaves the inner list untouched.
        /// </summary>
        public List<T> DeletedEntities
        {
            get
            {
                List<T> newList = new List<T>(m_entityList.DeletedEntities.Count);
                foreach (T o in m_entityList.DeletedEntities)
                    newList.Add(o);
                return newList;
            }
        }
        public bool DisableDeletedHandling { get { return m_entityList.DisableDeletedHandling; } set { m_entityList.DisableDeletedHandling = value; } }
        public string HashIndex { get { return m_entityList.HashIndex; } set { m_entityList.HashIndex = value; } }
        /// <summary>
        /// Rebuilds a Dictionary from the inner Hashtable on every read, unboxing each key as a
        /// Guid and casting each value to T, so the result is a snapshot that costs one pass over
        /// the table.
        /// </summary>
        public Dictionary<Guid, T> Hashtable
        {
            get
            {
                Hashtable rawHashTable = m_entityList.Hashtable;
                Dictionary<Guid, T> newHashTable = new Dictionary<Guid, T>(m_entityList.Hashtable.Count);
                foreach (DictionaryEntry de in rawHashTable)
                    newHashTable.Add((Guid)de.Key, (T)de.Value);
                return newHashTable;
            }
        }
        public string RoleName { get { return m_entityList.RoleName; } set { m_entityList.RoleName = value; } }
        public Type ValidType { get { return typeof(T); } }
        /// <summary>
        /// Each indexer casts the inner result to T; a null result stays null.
        /// </summary>
        public T this[int Index] { get { return (T)m_entityList[Index]; } set { m_entityList[Index] = value; } }
        public T this[OID EntityOID] { get { return (T)m_entityList[EntityOID]; } }
        public T this[string EntityName] { get { return (T)m_entityList[EntityName]; } }
        public T this[string EntityAttribute, string EntityValue] { get { return (T)m_entityList[EntityAttribute, EntityValue]; } }
        /// <summary>
        /// Stops at the first entity that fails the predicate; an empty list returns true.
        /// </summary>
        public bool TrueForAll(Predicate<T> predicate)
        {
            foreach (T entity in m_entityList)
            {
                if (!predicate(entity))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Stops at the first match; an empty list returns false.
        /// </summary>
        public bool Exists(Predicate<T> predicate)
        {
            foreach (T entity in m_entityList)
            {
                if (predicate(entity))
                    return true;
            }
            return false;
        }

        public void CreateNewHash(string attributeToHash)
        {
            m_entityList.CreateNewHash(attributeToHash);
        }
        public int Add(T newEntity)
        {
            return m_entityList.Add(newEntity);
        }
        /// <summary>
        /// Adds from the other wrapper's inner list, so a null argument throws before the inner
        /// list is reached.
        /// </summary>
        public void AddEntities(EntityList<T> entities)
        {
            m_entityList.AddEntities(entities.InnerEntityList);
        }
        public void Clear()
        {
            m_entityList.Clear();
        }
        public void Delete(T entity)
        {
            m_entityList.Delete(entity);
        }
        /// <summary>
        /// Another EntityList&lt;T&gt; is compared by its inner list, so two wrappers over the same
        /// list can count as equal; anything else goes straight to the inner list's Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is EntityList<T>) // is generic
                return m_entityList.Equals(((EntityList<T>)obj).InnerEntityList);
            else
                return m_entityList.Equals(obj);
        }
        /// <summary>
        /// A null inner result stays null; otherwise the found list is wrapped, not copied.
        /// </summary>
        public EntityList<T> FindEntities(Guid entityOBID)
        {
            EntityList entList = m_entityList.FindEntities(entityOBID);
            if (entList != null)
                return new EntityList<T>(entList);
            else
                return null;
        }
        public EntityList<T> FindEntities(OID entityOID)
        {
            EntityList entList = m_entityList.FindEntities(entityOID);
            if (entList != null)
                return new EntityList<T>(entList);
            else
                return null;
        }
        public EntityList<T> FindEntities(string attributeName, object attributeValue)
        {
            EntityList entList = m_entityList.FindEntities(attributeName, attributeValue);
            if (entList != null)
                return new EntityList<T>(entList);
            else
                return null;
        }
        public EntityList<T> FindEntitiesInverse(string attributeName, object attributeValue)
        {
            return new EntityList<T>(m_entityList.FindEntitiesInverse(attributeName, attributeValue));
        }
        public T FindEntity(Guid entityOBID)
        {
            return (T)m_entityList.FindEntity(entityOBID);
        }
        public T FindEntity(OID entityOID)
        {
            return (T)m_entityList.FindEntity(entityOID);
        }
        public T FindEntity(string attributeName, object attributeValue)
        {
            return (T)m_entityList.FindEntity(attributeName, attributeValue);
        }
        public EntityList<T> GetEntitiesFromHash(string hashedAttributeValue)
        {
            return new EntityList<T>(m_entityList.GetEntitiesFromHash(hashedAttributeValue));
        }
        /// <summary>
        /// Snapshots the inner list into a new List before enumerating, so the list can be changed
        /// inside a foreach without disturbing the iteration.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            List<T> newList = new List<T>(m_entityList.Count);
            foreach (T o in m_entityList)
                newList.Add(o);
            return newList.GetEnumerator();
        }
        /// <summary>
        /// The non-generic path enumerates the inner list directly, with no snapshot and no cast to
        /// T.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return m_entityList.GetEnumerator();
        }
        /// <summary>
        /// Delegates to the inner list, so wrappers over the same inner list hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return m_entityList.GetHashCode();
        }
        public override string ToString()
        {
            return m_entityList.ToString();
        }
        public void Remove(T ent)
        {
            m_entityList.Remove(ent);
        }
        public void Replace(T newEnt)
        {
            m_entityList.Replace(newEnt);
        }
        public void Sort(string sortAttributeName)
        {
            m_entityList.Sort(sortAttributeName);
        }
        public void Sort(string sortAttributeName, bool caseInsensitive)
        {
            m_entityList.Sort(sortAttributeName, caseInsensitive);
        }
        public void Sort(string sortAttributeName, bool caseInsensitive, bool sortAscending)
        {
            m_entityList.Sort(sortAttributeName, caseInsensitive, sortAscending);
        }
        public string ToXml(XmlOutputFlags flags)
        {
            return m_entityList.ToXml(flags);
        }
        //Allow implicit up cast
        public static implicit operator EntityList(EntityList<T> genericList)
        {
            // A null wrapper converts to null rather than throwing.
            return genericList != null ? genericList.InnerEntityList : null;
        }
        /// <summary>
        /// Wraps rather than copies and does not check that the elements are T; an element of
        /// another type fails only when it is read through the wrapper.
        /// </summary>
        public static implicit operator EntityList<T>(EntityList entityList)
        {
            if (entityList == null)
                return null;
            else 
                return new EntityList<T>(entityList);
        }
    }
}
