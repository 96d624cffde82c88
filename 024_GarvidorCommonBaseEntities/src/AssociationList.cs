using System;
using System.Collections;
using System.Reflection;
using Garvidor.Common;

namespace Garvidor.Common.BaseEntities
{
	/// <summary>
	/// ER Associations wrapper
	/// </summary>
	[Serializable]
	public class AssociationList
	{

		private ArrayList m_Associations;
		private string m_ParentEntity;
		//Type conversion cache for associatedEntityNameEnum  and associatedEntityIdEnum members of associationAttribute
		private static Hashtable m_associationAttributesCache = new Hashtable();

		//Synchronization object to serialize access to the m_associationAttributesCache
		private static object m_associationAttributesCacheLock = new object();

		/// <summary>
		/// Ctor. Fill-in all association within given parent object (Entity or EntityCollection).
		/// </summary>
		/// <param name="Parent"></param>
		public AssociationList(DocumentEntity Parent)
		{
			m_Associations = new ArrayList();
			AssociationAttribute[] attribs =  GetAssociationAttributes(Parent.GetType());
			m_ParentEntity = Parent.GetType().ToString();

			foreach (AssociationAttribute attrib in attribs)
			{
                bool itemAdded = false;
                OID oid;

                //if attribute is a source attribute then the key is a copy of the parent's OID
                if (attrib.IsSource)
                { oid = new OID(Parent.OID ); }
                    //if attribute is a target then the key is empty (only the branch is kept), so that it has to be found
                else
                { oid = new OID(Guid.Empty,Parent.OID .BranchID); }

                for (int i = 0; i < m_Associations.Count; i++)
                {
                    if (attrib.Name.CompareTo(((Association)m_Associations[i]).Name) < 0)
                    {
                        m_Associations.Insert(i, new Association(attrib, oid,
                                                Parent.FindTypeWhereAssociationIntroduced(attrib.Name).Name,
                                                new Garvidor.Common.BaseEntities.Association.AssociationChanged(Parent.OnAfterAssociationChanged),
                                                new Garvidor.Common.BaseEntities.Association.AssociatedEntityChanged(Parent.OnAssociatedEntityChanged)
                                                ));
                        itemAdded = true;
                        break;
                    }
                }
                if (!itemAdded)
                    m_Associations.Add(
                        new Association(attrib, oid,
                                                Parent.FindTypeWhereAssociationIntroduced(attrib.Name).Name,
                                               new Garvidor.Common.BaseEntities.Association.AssociationChanged(Parent.OnAfterAssociationChanged),
                                               new Garvidor.Common.BaseEntities.Association.AssociatedEntityChanged(Parent.OnAssociatedEntityChanged))
  
                        );
			}
			foreach (Association a in m_Associations)
				if (!a.IsSource)
					a.IsListMember = SourceDeclaresList(Parent.GetType(), a);
		}

		// A target role names only its source's class: that class's own declaration of the link (in the role's namespace first) tells whether it is a list.
		private static bool SourceDeclaresList(Type target, Association role)
		{
			string key = target.FullName + "/" + role.Name + "/" + role.ClassName;
			lock (m_associationAttributesCacheLock)
			{
				if (m_associationAttributesCache[key] == null)
				{
					Type[] types;
					try { types = target.Assembly.GetTypes(); }
					catch (ReflectionTypeLoadException e) { types = e.Types; }
					bool? same = null, other = null;
					foreach (Type t in types)
						if (t != null && (t.Name == role.ClassName || t.FullName == role.ClassName) && typeof(DocumentEntity).IsAssignableFrom(t))
							foreach (AssociationAttribute src in GetAssociationAttributes(t))
								if (src.IsSource && src.Name == role.Name)
								{
									// a list's members hold its owner's key, also where they name it by a shared role (WorkProvider.AeeRuleSet)
									bool isList = src.Multiplicity != 1;
									if (t.Namespace == target.Namespace) same = isList;
									else if (other == null) other = isList;
								}
					m_associationAttributesCache[key] = same ?? other ?? false;
				}
				return (bool)m_associationAttributesCache[key];
			}
		}

		private static AssociationAttribute[] GetAssociationAttributes(Type type)
		{
			lock (m_associationAttributesCacheLock)
			{
				AssociationAttribute[] entityAttributes = (AssociationAttribute[]) m_associationAttributesCache[type];
				if (entityAttributes == null)
				{
                    entityAttributes = (AssociationAttribute[])type.GetCustomAttributes(typeof(AssociationAttribute),
						true);
					m_associationAttributesCache[type] = entityAttributes;
				}
				return entityAttributes;
			}
		}

        /// <summary>
        /// Parent for whom function is called must have OID.
        /// If you want to use this method, you must be sure that OID is already not empty.
        /// </summary>
        /// <param name="Parent"></param>
		public void RefreshAssociations(DocumentEntity Parent)
		{
			Garvidor.Common.AxTrace.TraceMessage("Refreshing Association for entity: " + Parent.ToString());
			foreach (Association a in m_Associations)
			{
				if (a.IsSource)
				{
					if (a.Aggregation != AggregationType.Shared || a.Multiplicity != 1)
					{
						Garvidor.Common.AxTrace.TraceMessage(a.ClassName + " : OLD = " + a.AssociationKey.ToString() + " NEW: " + Parent.OID.ToString());
						// A single composite holds the key of the entity it names (as a shared one does), loaded or set.
						if (a.Multiplicity != 1)
							a.AssociationKey.CopyFrom(Parent.OID);
						EntityList associatedASList = Parent.Associated[a.Name].AsList;
						if (associatedASList != null && associatedASList.Count > 0)
						{
							foreach (DocumentEntity de in associatedASList)
							{
								bool hasBackRole = false;
								foreach (Association back in de.Associated)
									if (back.Name == a.Name && !back.IsSource)
									{
										back.AssociationKey.CopyFrom(Parent.OID);
										hasBackRole = true;
										break;
									}
								// A self reference (AeeBusRole.Company) has no back role: this side holds the key of the one it names.
								if (!hasBackRole || a.Multiplicity == 1)
									a.AssociationKey.CopyFrom(de.OID);
							}
						}
					}

				}
			}
		}

		/// <summary>
		/// assuming IsSource = true.
		/// </summary>
		/// <param name="Name"></param>
		public Association this[string Name]
		{
			get { return this[Name, true]; }
		}

		public Association this[string Name, bool IsSource]
		{
			get
			{
				foreach (Association a in m_Associations)
					if (a.Name == Name && a.IsSource == IsSource)
						return a;

                string errorMessage = "Association '" + Name + "' is uknown from entity '" + m_ParentEntity + "'";

				throw new Garvidor.Common.BaseEntities.BaseEntityException(errorMessage);
			}
		}

        /// <summary>
        /// Returns the association with the given name if it is declared, otherwise null.
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        public Association CheckAssociation(string Name)
        {
            foreach (Association a in m_Associations)
                if (a.Name == Name)
                    return a;
            return null;
        }

        /// <summary>
        /// Adds an association that the parent's type does not declare (rule models hung on an entity).
        /// </summary>
        public Association AddCustom(AssociationAttribute attrib, DocumentEntity Parent)
        {
            Association custom = new Association(attrib, attrib.IsSource ? new OID(Parent.OID) : new OID(Guid.Empty, Parent.OID.BranchID),
                Parent.GetType().Name,
                new Garvidor.Common.BaseEntities.Association.AssociationChanged(Parent.OnAfterAssociationChanged),
                new Garvidor.Common.BaseEntities.Association.AssociatedEntityChanged(Parent.OnAssociatedEntityChanged));
            m_Associations.Add(custom);
            return custom;
        }

        public Association this[string Name, bool IsSource, string otherClass]
        {
            get
            {
                foreach (Association a in m_Associations)
                    if (a.Name == Name && a.IsSource == IsSource && a.ClassName == otherClass)
                        return a;

                return null;
            }
        }

		/// <summary>
		/// Foreach support...
		/// </summary>
		/// <returns></returns>
		public IEnumerator GetEnumerator()
		{
			return m_Associations.GetEnumerator();
		}
	}
}
