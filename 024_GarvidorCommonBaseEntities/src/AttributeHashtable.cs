using System;
using System.Collections;


namespace Garvidor.Common.BaseEntities
{
	/// <summary>
	/// A specialized ArrayList implementation that controls inserting
	/// EntityAttributes by simply adding values by its alltime favorite
	/// enumeration, e.g. DocumentEntityAttrs.Id.  This collection only allows
	/// EntityAttributes
	/// </summary>
	[Serializable]
	public class AttributeHashtable : IAttributeCollection
	{
		//
		//  data members
		//
		private	ArrayList								m_Table;
		static private IComparer						NameComparer = CaseInsensitiveComparer.DefaultInvariant;
		private	Entity									m_Owner;
		//
		//  constructors
		//
		/// <summary>
		/// Initializes an AttributeHashTable
		/// </summary>
		public AttributeHashtable(Entity Owner)
		{
			m_Table = new ArrayList();
			m_Owner = Owner;
		}

		//
		//  public methods and properties
		//
		/// <summary>
		/// Implements the IEnumerable GetEnumerator() method
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return m_Table.GetEnumerator();
		}

		/// <summary>
		/// Returns the count of attributes
		/// </summary>
		public int Count
		{
			get{ return m_Table.Count;}
		}

		/// <summary>
		/// Determines whether this Collection Contains the specified Attribute
		/// </summary>
		/// <param name="Name">the specified attribute by name</param>
		/// <returns>true if the attribute is contained in this collection, false if not</returns>
		public bool Contains(string Name)
		{
			foreach(EntityAttribute attr in m_Table)
				if(NameComparer.Compare(attr.Name, Name) == 0)
					return true;

			return false;
		}

		/// <summary>
		/// Returns the element at the specified index
		/// </summary>
		/// <param name="Index">The position of the element</param>
		/// <returns>The element</returns>
		public EntityAttribute this[int Index]
		{
			get
			{
				if( Index >= 0 && Index < m_Table.Count )
					return (EntityAttribute) m_Table[Index];
				else
					throw new BaseEntityException( "Invalid Attribute Index: " + Index.ToString());
			}
		}

		/// <summary>
		/// Gets an element by its name
		/// </summary>
		/// <param name="Name">The Name of an attribute previously stored</param>
		/// <returns>The element</returns>
		public EntityAttribute this[string Name]
		{
			get
			{
				foreach(EntityAttribute attr in m_Table)
					if(NameComparer.Compare(attr.Name, Name) == 0)
						return attr;

				throw new BaseEntityException( "Unknown attribute " + Name );
			}
		}
		
		/// <summary>
		/// Adds an item by its key value and attribute
		/// </summary>
		/// <param name="Name">The key</param>
		/// <param name="attr">The EntityAttribute</param>
		public void Add(string Name, EntityAttribute attr)
		{
			bool bAdded = false;
			// insert them in alpha order
			for(int i=0; i < m_Table.Count; i++)
			{
				if( Name.CompareTo(((EntityAttribute)m_Table[i]).Name) < 0)
				{
					m_Table.Insert(i, attr);
					bAdded = true;
					break;
				}
			}
			if(!bAdded)
				m_Table.Add(attr);
		}
	}
}
