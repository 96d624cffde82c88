/*
 * Base class for a document whose entities form a tree under one root DocumentEntity, whose type
 * comes from the single [DocumentRoot] attribute on the subclass. The load methods fill a fresh
 * instance of the same concrete type through a persistence layer, then adopt its root and branch
 * ID by reference. AddRecursive flattens the tree depth-first, and that list drives the document
 * state, branch ID propagation and the persistence helper. Two hashtables of upper-cased
 * CLASS_ROLE keys decide which associations ShouldLoadAssociation admits and which ones a deep
 * copy leaves out. A CRC over the root's XML gives a fingerprint of the content.
 */
using System;
using System.Data;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Text;

namespace Garvidor.Common.BaseEntities
{
	[Serializable]
	public abstract class EntityDocument : IDocument
	{
		#region Protected Data Members
		
		protected DocumentEntity m_Root;
		/// <summary>
		/// Copied onto the OID of each entity in the tree by the BranchID setter.
		/// </summary>
		private int m_BranchID;
		#endregion
		#region Public Properties

		public IPersistenceHelper PersistenceHelper
		{
			// A new helper is made on every access, bound to this document.
			get	{ return new DocumentPersistenceHelper(this); }
		}
		
		private DocumentEntity CreateNewRootEntity()
		{
			// Attributes inherited from base classes count too. Exactly one must be found, or
			// BaseEntityException is thrown.
			DocumentRootAttribute[] arrDAttr = (DocumentRootAttribute[])
				GetType().GetCustomAttributes(typeof(DocumentRootAttribute), true);

			if (arrDAttr.Length == 0)
				throw new BaseEntityException("No [DocumentRoot] attribute specified for document type " + 
					this.GetType().FullName);

			if (arrDAttr.Length > 1)
				throw new BaseEntityException("More than one [DocumentRoot] attribute found for document type " + 
					this.GetType().FullName);

			DocumentRootAttribute rAttr = arrDAttr[0];

			// Activator.CreateInstance needs a public parameterless constructor on the root type.
			DocumentEntity newObj = (DocumentEntity)Activator.CreateInstance(rAttr.EntityType);
			newObj.IsRoot = true;
			return newObj;
		}
		#endregion

		#region Conditional Association Load Support Data Members

		/// <summary>
		/// Stays null until the first AddLoadableAssociation. Once set, only the listed
		/// associations pass ShouldLoadAssociation.
		/// </summary>
		private Hashtable m_AssocsToLoad = null;
		private Hashtable m_AssocsToSkip = null;

		#endregion Standard Data Members


		#region Constructors
		
		public EntityDocument()
		{
			m_Root = null;
			m_BranchID = 0;
			// Create a new base data object
			m_Root = this.CreateNewRootEntity();
		}
		
		#endregion

		#region Public Load/Save methods

		// loads document from database
		public void Load(IPersistence Persistence, 
			object key)
		{
			Type thisType = this.GetType();
			// Loads into a temporary instance of the concrete type, so this document changes only
			// after Persistence.Load returns without throwing.
			EntityDocument tmpDoc = (EntityDocument)Activator.CreateInstance(thisType);
			// load entity
			Persistence.Load(key, ref tmpDoc);
			// make a copy
			CopyFrom(tmpDoc);
		}

		// loads from database the part of the document that a configured section names
		public void LoadObjects(Garvidor.Common.Persistence.OraclePersistence Persistence,
			object key, string section, out Garvidor.Common.Configuration.DataSection uiSection)
		{
			EntityDocument tmpDoc = (EntityDocument)Activator.CreateInstance(this.GetType());
			Persistence.LoadObjects(key, tmpDoc, section, out uiSection);
			CopyFrom(tmpDoc);
		}

		public void CopyFrom(EntityDocument copy)
		{
			// Shares the other document's root by reference, unlike DeepCopyFrom, which replaces
			// the root with a copy.
			m_Root = copy.Root;
			m_BranchID = copy.BranchID;
		}

		// saves document to database
		public void Save(IPersistence Persistence)
		{
			Persistence.Save(this);
		}

	
		#endregion

		public void ReconcileSavedState()
		{
			if (m_Root != null)
			{
				// A root in the Deleted state is replaced with a new empty root. Otherwise the
				// root runs its after-save hook and then reconciles its own state.
				if (m_Root.PersistState == Entity.EntityState.Deleted)
				{
					//we must create new entity although we want an object with same type 
					this.m_Root = CreateNewRootEntity();
				}
				else
				{
					this.m_Root.OnAfterSave();
					this.m_Root.ReconcileSavedState();
				}
			}
		}

		#region Public & Protected Document Methods
		
		#region Entity Document CRC & State
		
		public long Crc
		{
			get
			{
				// The XML includes OIDs, foreign keys and states, so a change of state alone
				// alters the CRC.
				string xmlString = m_Root.ToXml(XmlOutputFlags.IncludeOIDs | XmlOutputFlags.IncludeFKs | XmlOutputFlags.IncludeState);

                MemoryStream sink = new MemoryStream();
                Garvidor.Common.CrcStream s = new Garvidor.Common.CrcStream(sink);
				// The string length serves as the byte count because ASCII encodes one byte per
				// character.
				s.Write(ASCIIEncoding.ASCII.GetBytes(xmlString), 0, xmlString.Length);
				long crc = s.WriteCrcLong;
                s.Close();
                sink.Close();
				return crc;
			}
		}

		public DocumentState State
		{
			get
			{
				// Starts at New, so a tree with no listed entities reports New, and the result
				// never becomes Null. Dirty is never left once reached. The outcome depends on
				// order: entities New then Browse give Unchanged, while Browse then New give
				// Dirty.
				DocumentState result = DocumentState.New;

				EntityList lst = this.GetEntityList();
				foreach(Entity ent in lst)
				{
					switch (ent.PersistState)
					{
						case Entity.EntityState.Null:
						case Entity.EntityState.New:
						case Entity.EntityState.Deleted:
							if (result == DocumentState.Null)
							{
								result = DocumentState.New;
							}
							else if (result == DocumentState.Unchanged)
							{
								result = DocumentState.Dirty;
							}
							break;
						case Entity.EntityState.Browse:
							if (result == DocumentState.Null 
								|| result == DocumentState.New)
							{
								result = DocumentState.Unchanged;
							}
							break;
						case Entity.EntityState.Dirty:
							if 
								((result == DocumentState.Null)
								|| (result == DocumentState.New)
								|| (result == DocumentState.Unchanged))
							{
								result = DocumentState.Dirty;
							}
							break;
					}
				}

				return result;			
			}
		}
		#endregion
		
		#region Entity Document Enums and Properties

		public enum DocumentState
		{
			Null,
			New,
			Unchanged,
			Dirty
		}
		
		public DocumentEntity Root
		{
			get {return m_Root;}
		}

		public void SetRoot(DocumentEntity Root)
		{
			m_Root = Root;
		}

		public int BranchID
		{
			get 
			{ 
				return m_BranchID;
			} 
			set 
			{ 
				// Stamps the value onto the OID of every entity in the tree now, deleted ones
				// included. Entities added later are not updated.
				m_BranchID = value;
				EntityList lst = GetEntityList();
				foreach (DocumentEntity ent in lst)
					ent.OID.BranchID = m_BranchID;
			}
		}
		#endregion
			
		#region Document Methods

		public EntityList GetEntityList()
		{
			// Deleted handling is switched off on this list, which also receives the deleted
			// entities AddRecursive finds.
			EntityList result = new EntityList(0, typeof(DocumentEntity), null);
			result.DisableDeletedHandling = true;
			
			AddRecursive(result, m_Root, null);

			return result;
		}

		public EntityList GetEntityList(Type EntityType)
		{
			EntityList result = new EntityList(0, typeof(DocumentEntity), null);
			result.DisableDeletedHandling = true;

			AddRecursive(result, m_Root, EntityType);

			return result;
		}

		#region AddRecursive Method

		/// <summary>
		/// A live entity is added before its children and a deleted one after them. Only shared
		/// associations where the entity is the source are followed, with deleted children visited
		/// before live ones. When EntityType is given, only entities of exactly that type are
		/// added, but every entity is still walked. A null entity, such as a null root, throws.
		/// </summary>
		private void AddRecursive(EntityList entList, DocumentEntity ent, Type EntityType)
		{
			// Any entities marked as deleted will be added after all other child associations
			if (ent.PersistState != Entity.EntityState.Deleted)
				if (EntityType == null || ent.GetType() == EntityType)
                    entList.Add(ent);

			// Look at the source associations first
			foreach(Association assoc in ent.Associated)
			{
				if (assoc.IsSource && assoc.Aggregation == AggregationType.Shared
					&& (assoc.AsList.Count > 0 || assoc.AsList.DeletedEntities.Count > 0))
				{
					foreach(DocumentEntity child in assoc.AsList.DeletedEntities)
					{
						AddRecursive(entList, child, EntityType);
					}

					foreach(DocumentEntity child in assoc.AsList)
					{
						AddRecursive(entList, child, EntityType);
					}
				}
			}


			if (ent.PersistState == Entity.EntityState.Deleted)
				if (EntityType == null || ent.GetType() == EntityType)
					entList.Add(ent);
		}
		#endregion

		
		
		/// <summary>
		/// Gets the HashTable of Associations that should be skippable at deep copy
		/// </summary>
		private Hashtable GetSkippableAssociations()
		{
			// An association counts as skippable only if it is not also marked loadable. When
			// nothing remains, the method returns null rather than an empty table.
			if  (m_AssocsToSkip != null)
			{
				Hashtable skippable = new Hashtable(m_AssocsToSkip.Count);
				foreach (DictionaryEntry skip in m_AssocsToSkip)
				{
					if (m_AssocsToLoad == null || !m_AssocsToLoad.ContainsKey(skip.Key) )
						skippable.Add(skip.Key,skip.Value);
				}

				if (skippable.Count > 0 )
					return skippable;
				else
					return null;
			}
			else
				return null;
			
		}

		/// <summary>
		/// Gets the number of Associations that should be conditionaly loaded
		/// </summary>
		public int GetLoadableAssocationCount()
		{
			if (m_AssocsToLoad != null)
				return  m_AssocsToLoad.Count;
			else
				return 0;
		}


		/// <summary>
		/// Creates a deep copy of the Original DocumentEntity
		/// </summary>
		public void DeepCopyFrom(EntityDocument Original)
		{
			// Replaces this root with a copy of the original's root, leaving out the associations
			// that are skippable and not loadable.
			m_Root = Original.Root.CreateDeepCopy(
				DeepCopyFlags.RetainKeys | DeepCopyFlags.SetStateToNew,
				GetSkippableAssociations() ) ;
		}

		/// <summary>
		/// Creates a deep copy of the Original DocumentEntity
		/// </summary>
		public void DeepCopyFrom(EntityDocument Original,DeepCopyFlags deepCopyFlags)
		{
			m_Root = Original.Root.CreateDeepCopy(
				deepCopyFlags ,GetSkippableAssociations() );
		}



		/// <summary>
		/// Tests whether an association has been conditionally loaded using a string ID
		/// </summary>
		public bool ShouldLoadAssociation(Association AssocToTest)
		{
			// Loadable by default. The key is the upper-cased source class name and role name
			// joined by an underscore; for example, class Order with role Lines gives ORDER_LINES.
			// A load list requires the key to be in it, and then a skip list entry vetoes it, so
			// an association in both lists is not loaded here even though a deep copy keeps it.
			bool loadable = true;

			if (m_AssocsToLoad != null || m_AssocsToSkip != null)
			{
                string key = AssocToTest.SourceClassName.ToString().ToUpper() + "_" + 
                    AssocToTest.FKRoleName.ToUpper();

				if (m_AssocsToLoad != null)
					loadable = (m_AssocsToLoad[key] != null);

				if ( m_AssocsToSkip != null && loadable)
					loadable = (m_AssocsToSkip[key] == null);
			}
			return loadable;
		}


		#endregion

		#region "Conditional Association Load Methods"

		protected void AddLoadableAssociation(Type SourceClass, string RoleName)
		{
			if (m_AssocsToLoad == null)
				m_AssocsToLoad = new Hashtable();
		
            string sID = SourceClass.Name.ToString().ToUpper() + "_" + RoleName.ToUpper();
			// Hashtable.Add throws ArgumentException if the same class and role are registered
			// twice, even when they differ only in case.
			m_AssocsToLoad.Add(sID, sID);
		}
		
		public void AddSkippableAssociation(Type SourceClass, string RoleName)
		{
			if (m_AssocsToSkip == null)
				m_AssocsToSkip = new Hashtable();

            string sID = SourceClass.Name.ToString().ToUpper() + "_" + RoleName.ToUpper();
			// Registering the same class and role twice throws here as well.
			m_AssocsToSkip.Add(sID, sID);
		}

		#endregion


		public string ToXml(XmlOutputFlags flags)
		{
			return this.Root.ToXml(flags);
		}

		public string ToXml()
		{
			return ToXml(XmlOutputFlags.Default);
		}
		#endregion

	}
}
