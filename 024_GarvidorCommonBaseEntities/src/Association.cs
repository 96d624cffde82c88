using System;

namespace Garvidor.Common.BaseEntities
{
	/// <summary>
	/// Represents an Association between Enterprise Entities
	/// </summary>
	[Serializable]
	public class Association
	{
		//
		//  delegate definition for Client notification of changes
		//
	
		/// <summary>
		/// The delegate type for associated entity change notifications
		/// </summary>
		/// <param name="assoc">The Association that changed</param>
		/// <param name="changedEntity">The entity that was changed</param>
		/// <remarks>This is fired whenever EntityLists, the persistence store or Foreign Keys change for any reason.
		/// This is useful as an object event that tells clients (typically the GUI) when to refresh any elements
		/// that display the contents of an EntityList</remarks>
		public delegate void AssociatedEntityChanged(Association assoc, DocumentEntity changedEntity);


		/// <summary>
		/// The delegate type for client notification of persistence store or key changes
		/// </summary>
		/// <param name="assoc">The Association that changed</param>
		/// <remarks>This type of notification is fired when this object's database foreign key (OID) has changed.
		/// This is fired when loaded from the persistence store or when a new object is created in memory.
		/// It is not called for minor changes made by the users (i.e. changes in the contents of an EntityList or the
		/// EntityList object itself.)</remarks>
		public delegate void AssociationChanged(Association assoc);
        
        private AssociatedEntityChanged	    m_AssociatedEntityChangedHandlers;
		private AssociationChanged		    m_AssociationChangedHandlers;

		/// <summary>
		/// Fired whenever the associated entity changes,
		/// sending notification of the change to subscribers
		/// </summary>
		protected event AssociatedEntityChanged OnAssociatedEntityChangedEvent
		{
			add
			{
				AssociatedEntityChanged handler = m_AssociatedEntityChangedHandlers;				
				AssociatedEntityChanged assumed;
				
				do 
				{
					assumed = handler;
					AssociatedEntityChanged newHandler= (AssociatedEntityChanged)System.Delegate.Combine(assumed, value);
					handler = System.Threading.Interlocked.CompareExchange<AssociatedEntityChanged>(ref m_AssociatedEntityChangedHandlers, newHandler, assumed);
				} while(handler != assumed);
			}

			remove
			{
				AssociatedEntityChanged handler = m_AssociatedEntityChangedHandlers;				
				AssociatedEntityChanged assumed;
				
				do 
				{
					assumed = handler;
					AssociatedEntityChanged newHandler= (AssociatedEntityChanged)System.Delegate.Remove(assumed, value);
					handler = System.Threading.Interlocked.CompareExchange<AssociatedEntityChanged>(ref m_AssociatedEntityChangedHandlers, newHandler, assumed);
				} while(handler != assumed);
			}
		}

		/// <summary>
		/// Fired whenever the OID changes externally, sending notification of the
		/// new OID to subscribers
		/// </summary>
		protected event AssociationChanged OnAssociationChangedEvent
		{
			add
			{
				AssociationChanged handler = m_AssociationChangedHandlers;				
				AssociationChanged assumed;
				
				do 
				{
					assumed = handler;
					AssociationChanged newHandler= (AssociationChanged)System.Delegate.Combine(assumed, value);
					handler = System.Threading.Interlocked.CompareExchange<AssociationChanged>(ref m_AssociationChangedHandlers, newHandler, assumed);
				} while(handler != assumed);
			}

			remove
			{
				AssociationChanged handler = m_AssociationChangedHandlers;				
				AssociationChanged assumed;
				
				do 
				{
					assumed = handler;
					AssociationChanged newHandler= (AssociationChanged)System.Delegate.Remove(assumed, value);
					handler = System.Threading.Interlocked.CompareExchange<AssociationChanged>(ref m_AssociationChangedHandlers, newHandler, assumed);
				} while(handler != assumed);
			}
		}
		//
		//  data members
		//
		private AssociationAttribute            m_AssociationData;
		private EntityList						m_EntityAssociated;
		private IAxDTO							m_DTOAssociated;
		private OID								m_AssociationKey;
		private string							m_SourceClassName;

		//
		//  constructors
		//

		/// <summary>
		/// The standard constructor
		/// </summary>
		/// <param name="attrData">The AssociationAttribute containing the metadata 
		/// defining the kind of association this object represents</param>
		/// <param name="AssociationKey">A reference to the GUID containing the OID of 
		/// the object containing the reference to the target needed in the
		/// OnLoaded method</param>
		/// <param name="SourceClassName">The Source Class of this Association.  Needed 
		/// for Shared Associations when there is no FK in the calling object.
		/// This Class Name is then used to Serve as a FK(in all upper case) in the shared
		/// Multiplicty Table</param>
		/// <param name="fnAssociationChanged">A delegate that is hooked up to the 
		/// OnChange style events showing when this association has changed</param>
		/// <param name="fnAssociatedEntityChanged">A delegate that is hooked up to the
		/// events showing when the associated entity has changed</param>
		public Association(AssociationAttribute attrData, OID AssociationKey, string SourceClassName, AssociationChanged fnAssociationChanged, AssociatedEntityChanged fnAssociatedEntityChanged)
		{
			m_AssociationData = attrData;
			m_EntityAssociated = new EntityList(attrData.Multiplicity, typeof(DocumentEntity), this);
			// a single link holds the key of the one it names; a list keeps its owner's key, which its members take
			if (attrData.IsSource ? attrData.Multiplicity == 1 : attrData.Aggregation == AggregationType.Shared)
				m_AssociationKey = new OID();
			else
				m_AssociationKey = new OID(AssociationKey);

			m_SourceClassName = SourceClassName;

			if(fnAssociationChanged != null)
				this.OnAssociationChangedEvent		+= new AssociationChanged(fnAssociationChanged);

			if(fnAssociatedEntityChanged != null)
				this.OnAssociatedEntityChangedEvent += new AssociatedEntityChanged(fnAssociatedEntityChanged);
		}
		//
		//  public methods and properties
		//
		/// <summary>
		/// The Source Class name.  Used only for Shared Aggregations where the User needs
		/// to get the Source Class Name for serialization purposes.
		/// </summary>
		public string SourceClassName{get{return m_SourceClassName;}}

		/// <summary>
		/// Gets or Sets the GUID identifying the entity on the other end
		/// of the association (By maintaining the ID in the local copy,
		/// only ONE load request is necessary
		/// </summary>
		public OID AssociationKey
		{
			get{return m_AssociationKey;}
			set
			{
				m_AssociationKey.CopyFrom(value);

				// if the OID changed notify subscribers (a single composite holds its key as a shared one does)
				if((m_AssociationChangedHandlers != null) && (this.IsSource && (this.Aggregation == AggregationType.Shared || this.Multiplicity == 1) || !this.IsSource && this.Aggregation == AggregationType.Composite))
				{					
					foreach(AssociationChanged invocation in m_AssociationChangedHandlers.GetInvocationList())
						invocation(this);
				}
			}
		}

		/// <summary>
		/// Called after the source object has loaded the associated entity
		/// notifies subscribers of the event
		/// </summary>
		/// <param name="newEntity">The entity that's just been loaded</param>
		public void OnAfterAssociatedEntityChanged(DocumentEntity newEntity)
		{
			// if the entity changed notify subscribers
			if(m_AssociatedEntityChangedHandlers != null)
			{				
				foreach(AssociatedEntityChanged invocation in m_AssociatedEntityChangedHandlers.GetInvocationList())
					invocation(this, newEntity);
			}
		}
		
		
		/// <summary>
		/// Indicates whether this object is the source or destination of the association.
		/// </summary>
		/// <remarks>this member is used to determine how the object
		/// should be loaded.  for a one-to-many association, it allows the multiplicty
		/// entity to be loaded by finding all linked associations.  For a one-to-one
		/// association, this is not a concern</remarks>
		public bool IsSource
		{
			get{ return m_AssociationData.IsSource; }
		}

		/// <summary>
		/// The aggregation type of this association.
		/// </summary>
		/// <remarks>this gives callers access to whether the associations should be
		/// deleted when the source object is deleted (composite aggregation),
		/// or just notify the associated object that it no longer references it
		/// (shared aggregation)</remarks>
		public AggregationType Aggregation
		{
			get{ return m_AssociationData.Aggregation; }
		}

		/// <summary>
		/// Gets the unique name of the association within the source class
		/// </summary>
		public string Name
		{
			get{ return m_AssociationData.Name; }
		}

		/// <summary>
		/// Gets the target class name
		/// </summary>
		public string ClassName
		{
			get{ return m_AssociationData.ClassName; }
		}

		/// <summary>
		/// Gets the Type of the class on the remote end of the association
		/// </summary>
		public Type RemoteClassType
		{
			get{ return m_AssociationData.RemoteClassType; }
		}

		/// <summary>
		/// The maximum multiplicity of this association. This should
		/// be 1 for owned objects and -1 for a collection or lookup type
		/// </summary>
		public int Multiplicity
		{
			get{ return m_AssociationData.Multiplicity; }
		}

		/// <summary>
		/// indicates whether this association represents a one-to-many
		/// relationship - while we're trying to eliminate the need to
		/// even ask this question, it still shows up on occasion..
		/// </summary>
		/// <remarks>Though this is a somewhat needless method as we move towards uniform use
		/// of the EntityList (even for single), some places like the BOC still need to know this information</remarks>
		public bool IsList
		{
			get{ return (m_AssociationData.Multiplicity != 1); }
		}

		/// <summary>
		/// On a target role: its source declares the link as a list, so this side (a member) holds the owner's key
		/// </summary>
		public bool IsListMember { get; internal set; }

		/// <summary>
		/// indicates whether this object should be loaded automatically
		/// as part of a web service call - by default it is
		/// </summary>
		public bool IsDataContract
		{
			get{ return m_AssociationData.IsDataContract; }
		}

		/// <summary>
		/// Gets the persistence store type
		/// </summary>
		/// <remarks>this gives callers acces to whether the associations should be
		/// stored in another table (persisted), or whether they're to be just
		/// serialized as XML</remarks>
		public Type PersistenceStoreType
		{
			get{ return m_AssociationData.PersistenceStoreType; }
		}


		/// <summary>
		/// Gets a reference to the EntityList containing the associated object(s)
		/// if it/they exists
		/// </summary>
		/// <remarks>Even if the object only references one item,
		/// it still uses an EntityList (possible of zero elements)
		/// </remarks>
		public EntityList AsList
		{
			get{ return m_EntityAssociated; }
		}

		/// <summary>
		/// Gets the entity in the EntityList when the multiplicity is 1
		/// Equivalent to AsList[0] on the associated object
		/// In order to refresh the source object's data after a change has been made
		/// to the associated object, you'll need to use OnAfterAssociatedEntityChanged!!!
		/// </summary>
		public Entity AsObject
		{
			get{ if (m_EntityAssociated.Count > 0) 
					 return m_EntityAssociated[0];
				 else
					 return null; }
		}

		/// <summary>
		/// Gets or Sets the associated object reference for a Data Contract Association
		/// </summary>
		public IAxDTO AsDCObject
		{
			get{ return m_DTOAssociated; }
			set
			{
				m_DTOAssociated = value;
				if( m_DTOAssociated != null)
					this.AssociationKey = m_DTOAssociated.OID;
				else
					this.AssociationKey = new OID( System.Guid.Empty );
			}
		}

		/// <summary>
		/// The Foreign key name to this role.
		/// </summary>
		/// <remarks>
		/// This is necessary for Shared Aggregations where this is the calling
		/// object (not the Remote Object.)  If SourceClassName is DocumentEntity
		/// this will return the Name (in all upper case) for the Foreign Key
		/// </remarks>
		public string ForeignKeyName
		{
			get
			{ 
				return (FKRoleName + "_FK");
			}
		}

		/// <summary>
		/// Returns a the name of the Role in the relationship
		/// that has the FK name in its environment
		/// </summary>
		public string FKRoleName
		{
			get
			{
				if(!IsSource)
					return ClassName.ToUpper();
				else
					return Name.ToUpper();
			}
		}
	}
}
