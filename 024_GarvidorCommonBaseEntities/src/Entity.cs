using System;
using System.Text;
using System.Reflection;

namespace Garvidor.Common.BaseEntities
{
	/// <summary>
	/// base class for all business classes
	/// </summary>
	[Serializable]
	public abstract class Entity
	{
		public enum EntityState
		{
			Null,
			New,
			Browse,
			Dirty,
			Deleted,
			// The names the persistence parts give the same states.
			PERSISTSTATE_NEW = New,
			PERSISTSTATE_EXISTING = Dirty,
			PERSISTSTATE_DELETED = Deleted,
			PERSISTSTATE_UNCHANGED = Browse,
			Loaded = Browse,
			NotPersisted = New,
			Add = New,
			// members the savers (036, 039, 041) use
			Saved = Browse
		}

		/// <summary>
		/// Delegate to notify listeners that modification took place
		/// </summary>
		/// <param name="entity">the entity that generated the event</param>
		/// <param name="oldState">the old data state</param>
		/// <param name="internalChange">an indicator if the state was restored internally
		/// rather than changed by a modification</param>
		public delegate void EntityStateChanged(Entity entity, EntityState oldState, bool internalChange);

		public event EntityStateChanged StateChanged;
		

		/// <summary>
		/// Convert the DTO State to an Entity State
		/// </summary>
		/// <param name="dtoState"></param>
		/// <returns></returns>
		public static EntityState DTOStateToEntityState( DTOState dtoState )
		{
			switch( dtoState )
			{
				case DTOState.Null:
					return EntityState.Null;
				case DTOState.New:
					return EntityState.New;
				case DTOState.Browse:
					return EntityState.Browse;
				case DTOState.Dirty:
					return EntityState.Dirty;
				case DTOState.Deleted:
					return EntityState.Deleted;
				default:
					return EntityState.Null;
			}
		}

		/// <summary>
		/// Convert an EntityState to a DTOState
		/// </summary>
		/// <param name="entityState"></param>
		/// <returns></returns>
		public static DTOState EntityStateToDTOState( EntityState entityState )
		{
			switch( entityState )
			{
				case EntityState.Null:
					return DTOState.Null;
				case EntityState.New:
					return DTOState.New;
				case EntityState.Browse:
					return DTOState.Browse;
				case EntityState.Dirty:
					return DTOState.Dirty;
				case EntityState.Deleted:
					return DTOState.Deleted;
				default:
					return DTOState.Null;
			}
		}


		private object m_isVersioned = null;

		//
		//  data members
		//
		private AttributeHashtable							AttributeTable = null;
		protected OID										m_OID = null;
		protected EntityState								m_State = EntityState.Null;
		
		//
		//  public methods and properties
		//

		/// <summary>
		/// OID is composed of OBID & OCID.  This property makes it easier to get the OBID from a reference
		/// </summary>
		public Guid OBID
		{
			get {return this.OID.OBID;}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public Entity()
		{
			AttributeTable = new AttributeHashtable(this);

			m_OID = new OID();

			m_OID.OnChanged += new OID.IDChanged(OnOIDChanged);
		}

		/// <summary>
		/// Proxy access to the attributes contained in this object
		/// </summary>
		public object this[string attributeName]
		{
			get
			{ return AttributeTable[attributeName].Value; }
		}

		/// <summary>
		/// Is this entity versioned.
		/// </summary>
		internal bool IsVersioned
		{ 
			get
			{ 
				if (m_isVersioned == null)
				{
					Versioned[] attrs = (Versioned[])GetType().GetCustomAttributes(typeof(Versioned), true);
					if (attrs.Length > 0)
						m_isVersioned = true;
					else
						m_isVersioned = false;
				}
				return (m_isVersioned != null && (bool)m_isVersioned);      // Never should happen, but just in case.
			} 
		}

		/// <summary>
		///  indicate when we're no longer in NEW becuause we'll be browsing.
		/// </summary>
		public virtual void OnOIDChanged()
		{
			DirtyStateChange();
		}

		/// <summary>
		/// Perform a deep copy of this entity - copies all data attributes and OID, does NOT copy
		/// event subscribers or the persistence state
		/// </summary>
		/// <returns></returns>
		public Entity CreateCopy()
		{
			Entity resultEntity = (Entity) System.Activator.CreateInstance(this.GetType()); 
			EntityAttribute attr;

			foreach (EntityAttribute attrSource in Attributes)
			{
				if (!resultEntity.Attributes.Contains(attrSource.Name))
				{
					attr = new EntityAttribute(attrSource.Name, attrSource.MaxLength, attrSource.AttributeType);
					resultEntity.Attributes.Add(attrSource.Name, attr);
				}
				resultEntity.Attributes[attrSource.Name].Value = attrSource.Value;
			}			
			
			resultEntity.OID.CopyFrom(this.OID);

			return resultEntity;
		}

		/// <summary>
		/// Gets the element of the AttributeHashTable collection
		/// </summary>
		public AttributeHashtable Attributes
		{ get { return AttributeTable; } }

		/// <summary>
		/// gets or sets the object identifier
		/// </summary>
		public OID OID
		{
			get
			{
				return m_OID;
			}
			set
			{
				m_OID.CopyFrom(value);
			}
		}

		/// <summary>
		/// Gets the persistence state of this object.
		/// </summary>
		public EntityState PersistState
		{
			get{ return m_State;}
		}

		/// <summary>
		/// Called by a recordset loading fields from a persistent store
		/// to temporarily set the state without the persistence state
		/// machine causing it to become modified
		/// </summary>
		/// <param name="newState">the state we're restoring this to</param>
		internal void RestoreState(EntityState newState, bool includeNonVersioned)
		{
			if (includeNonVersioned || this.IsVersioned)        // If we shouldn't include it, AND this entity is noversioned [Non Persistent] then do nothing.
			{
				EntityState oldState = m_State;
				m_State = newState;

				if(oldState != m_State)
				{
					if(this.StateChanged != null)
						StateChanged(this, oldState, true);
				}
			}
		}

		/// <summary>
		/// Called by a recordset loading fields from a persistent store
		/// to temporarily set the state without the persistence state
		/// machine causing it to become modified
		/// </summary>
		/// <param name="newState">the state we're restoring this to</param>
		internal void RestoreState(EntityState newState)
		{
			RestoreState(newState, false);
		}

		/// <summary>
		/// Gets the IPersistenceHelper for this object
		/// </summary>
		public IPersistenceHelper PersistenceHelper
		{
			get
			{
				//
				//  Note: This Returns a new helper each time.
				//
				return new PersistenceHelper(this);
			}
		}

		/// <summary>
		/// Event handler for the attribute change event
		/// </summary>
		/// <param name="attr">the attribute change generated by a set to value</param>
		public void attr_StateChanged(EntityAttribute attr, EntityAttribute.AttributeState oldState)
		{
			DirtyStateChange();
		}

		/// <summary>
		/// Determine whether this object's state should become Dirty
		/// </summary>
		protected void DirtyStateChange()
		{
			EntityState oldState = m_State;

			switch(m_State)
			{
				case EntityState.Null:
					// if somebody comes in and sets us to an empty object, he's kind of silly - but whatever....
					m_State = EntityState.New;

					if(m_OID.OBID == Guid.Empty)
					{
						m_OID.NewOID();

						this.OnOIDChanged();
					}
					if(StateChanged != null)
						StateChanged(this, oldState, false);
		
					break;
				case EntityState.New:
					break;
				case EntityState.Deleted:
					break;
				case EntityState.Browse:
					m_State = EntityState.Dirty;

					if(StateChanged != null)
						StateChanged(this, oldState, false);
					break;
			}
		}
			
		//
		//  protected members
		//
		/// <summary>
		/// Adds an information object to the attributes collection
		/// </summary>
		/// <param name="Name">The index name of the information object</param>
		/// <param name="MaxLength">(semi deprecated) The maximum size of a string this object can accept</param>
		/// <param name="AttributeType">The Attribute Type of this object</param>
		public void AddAttributeInfo(string Name, int MaxLength, Type AttributeType)
		{
			EntityAttribute attr = new EntityAttribute(Name, MaxLength, AttributeType);
			attr.StateChanged += new Garvidor.Common.BaseEntities.EntityAttribute.AttributeStateChanged(attr_StateChanged);
			
			AttributeTable.Add(Name, attr);

			OnAttributeAdded(attr);
		}
		
		/// <summary>
		/// The form some entities use, giving persistence flags in place of a maximum length.
		/// </summary>
		public void AddAttributeInfo(string Name, PersistenceAttributes Flags, Type AttributeType)
		{
			AddAttributeInfo(Name, 0, AttributeType);
		}

		/// <summary>
		/// A protected OnAttributeAdded method that can be used by inheriting classes for post add operations
		/// after a call to AddAttributeInfo
		/// </summary>
		/// <param name="attribute">The Attribute that was just added</param>
		/// <remarks>
		/// This can be used when there are other objects (delegates) in the class that are not added here 
		/// and collection classes - this saves the user from overriding AddAttributeInfo and always calling the base...
		/// </remarks>
		protected virtual void OnAttributeAdded(EntityAttribute attribute)
		{
			// noop - in case no implementor is there...
		}
		/// <summary>
		/// Gets the a string containing the XML version of the data
		/// in this object
		/// </summary>
		/// <returns></returns>
		public virtual string ToXml()
		{
			if( m_State != EntityState.Deleted)
				return String.Format("<{0}>\n{1}\n</{0}>",
					this.GetType().Name,
					AttributesToXml());
			else
				return "";
		}

		/// <summary>
		/// Causes the entity to comply with the business rules for object deletion
		/// This should be defined by the entity
		/// </summary>
		public virtual void Delete()
		{
			EntityState oldState = m_State;
			m_State = EntityState.Deleted;
			if(StateChanged != null)
				StateChanged(this, oldState, false);
		}
			
		//
		//  private members
		//
		/// <summary>
		/// Calls "ToXml" for each attribute and returns it in a long
		/// string
		/// </summary>
		/// <returns>A string containing XML version of all the new/modified attributes
		/// but NOT the containing XML block (e.g. the block surrounding all the attributes
		/// contained in this object</returns>
		protected string AttributesToXml()
		{
			return AttributesToXml(AttributeToXmlFlags.Default);
		}


		/// <summary>
		/// Calls "ToXml" for each attribute and returns it in a long
		/// string using the specified flags to control the rendering
		/// </summary>
		/// <param name="outputFlags"><see cref="AttributeToXmlFlags"/></param>
		/// <returns>A string containing XML version of all the new/modified attributes
		/// but NOT the containing XML block (e.g. the block surrounding all the attributes
		/// contained in this object</returns>
		protected string AttributesToXml(AttributeToXmlFlags outputFlags)
		{
			StringBuilder result = new StringBuilder();
			string strValue = String.Empty;
			string strTag = String.Empty;

			foreach(EntityAttribute attr in AttributeTable)
			{
				strValue = String.Empty;
				strTag   = String.Empty;

				if(attr.State != EntityAttribute.AttributeState.Original && attr.Value != null)
				{
					if( (outputFlags & AttributeToXmlFlags.EnumerationsAsInteger) != 0 &&
						attr.AttributeType.IsEnum )
					{
						strValue = ((int)attr.Value).ToString();
					}
					else
					{
						switch(attr.AttributeType.ToString())
						{
							case "System.DateTime" :
								strValue = ((DateTime)attr.Value).ToString("s");
								break;
							case "System.Boolean" :
								if( (Boolean)attr.Value == true )
									strValue = "true";
								else 
									strValue = "false";
								break;
							case "System.Byte[]" :
								strValue = System.Convert.ToBase64String( (Byte[]) attr.Value);
								break;
							case "Garvidor.Common.BaseEntities.Currency":
								strValue = ((Currency)attr.Value).ToString("F2");	
								if( (outputFlags & AttributeToXmlFlags.IncludeCurrencyAttribute) != 0 )
								{
									strTag = " currency=\"GB\"";
								}
								break;
							default :
								strValue = DataConversions.EncodeStringForXML(attr.Value.ToString());
								break;
						}
					}
					result.AppendFormat("<{0}{2}>{1}</{0}>\n", attr.Name, strValue, strTag);
				}
				else
				{
					if( (outputFlags & AttributeToXmlFlags.IncludeNullElements) == AttributeToXmlFlags.IncludeNullElements )
					{
						result.AppendFormat( "<{0} />\n", attr.Name );
					}
				}

			}
			return result.ToString();
		}

		/// <summary>
		/// checks all of the attributes and determines whether the object is browsing or dirty
		/// </summary>
		/// <param name="previousInstance">the object that was previously there
		/// </param>
		public EntityState CalculateEntityStateFrom(Entity previousInstance)
		{
			bool bRtn = true; 
			Entity compareTo = previousInstance ?? this;
			

			if (previousInstance == null) return EntityState.New;

			if (this.GetType() != previousInstance.GetType())
				throw new BaseEntityException(String.Format("CaculateEntityStateFrom: type mismatch, trying to compare {0} with {1}", this.GetType().ToString(), previousInstance.GetType().ToString() ));

			for(int i = 0; (i < compareTo.Attributes.Count) && (bRtn); i++)
			{
				bRtn = previousInstance.Attributes[i].Value == null && Attributes[i].Value == null ||
							(previousInstance.Attributes[i].Value != null &&
							 Attributes[i].Value != null && 
								(
									(previousInstance.Attributes[i].Value is Currency) && 
									Math.Round((double)(previousInstance.Attributes[i].Value as Currency),10) == Math.Round((double)(Attributes[i].Value as Currency),10) ||
									!(previousInstance.Attributes[i].Value is Currency) && 
									(previousInstance.Attributes[i].Value.Equals(Attributes[i].Value))
								)
							);
			}

			if(bRtn) 
				return EntityState.Browse;
			else
				return EntityState.Dirty;
		}
	}
}
