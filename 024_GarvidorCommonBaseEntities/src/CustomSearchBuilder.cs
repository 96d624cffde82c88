using System;
using System.Collections;

namespace Garvidor.Common.BaseEntities
{
	/// <summary>
	/// CustomSearchBuilder allows a caller to specify a Base Entity Type and
	/// associate it with other Entities determined by the possible
	/// assocations from the base Entity Type.  No cycling is allowed
	/// </summary>
	public class CustomSearchBuilder
	{
		public Type BaseEntity = null;				// Base Entity Type
		public string BaseWhereClause = null;		// Where Clause on base entity (if any)

		public ArrayList SearchAssociations = new ArrayList();	// arraylist used to keep track of the added Associations
		public ArrayList AssocationWhereClauses = new ArrayList();	// arraylist used to keep track of optional whereclauses added.

		/// <summary>
		/// Initial contructor.  Creates a custom search type object based on the Base Entity
		/// Type and an (optional) where clause on that base type.  Associations may
		/// be added with further associations.  The Structure of the Associations MUST
		/// be in the correct order.
		/// </summary>
		/// <param name="BaseEntityType"></param>
		public CustomSearchBuilder(Type BaseEntityType, string WhereClause)
		{
			BaseEntity = BaseEntityType;
			BaseWhereClause = WhereClause;
		}

		/// <summary>
		/// Adds an Association using a previously added Entity and the name of the association.
		/// </summary>
		/// <param name="SourceEntity">The Entity that contains the association object</param>
		/// <param name="AssociationName">The Name of the Association used to reference
		/// to the Next Entity Type</param>
		/// <param name="WhereClause">An Optional Where Clause for the Association</param>
		public void AddAssociation(Type SourceEntity, string AssociationName, string WhereClause)
		{
			// First, Find the type in the Assembly containing the Base Entity
			bool bFound = false;

			foreach(Type t in BaseEntity.Assembly.GetTypes())
			{
				if(t.FullName == SourceEntity.FullName)
				{
					bFound = true;
					break;
				}
			}

			// If we did not find it, then the user passed in a Type that could not have been from here
			if(!bFound)
				throw new CustomSearchException(String.Format("Source Entity {0} is not known in Assembly Containing Type {1}",
					SourceEntity.Name, BaseEntity.Name));

			// Now, Find the corresponding Association in the Source Type that we are given

			DocumentEntity dESource = (DocumentEntity)BaseEntity.Assembly.CreateInstance(SourceEntity.FullName);

			bFound = false;
			Association FoundAssoc = null;

			foreach(Association a in dESource.Associated)
			{
				if(a.IsSource && a.Name.ToUpper() == AssociationName.ToUpper())
				{
					bFound = true;
					FoundAssoc = a;
					break;
				}
			}

			// If it wasn't found, throw an exception
			if(!bFound)
				throw new CustomSearchException(String.Format("Unknown Association {0} from Entity {1}",
					AssociationName, SourceEntity.Name));

			// Now, Find the source Entity in the currently collected list

			bFound = false;

			// Special case - this IS the first entity, anything else will fail
			bFound = (BaseEntity == SourceEntity);
			
			if(!bFound)
			{
				foreach(Association a in this.SearchAssociations)
				{
					if(a.ClassName == SourceEntity.Name)
					{
						bFound = true;
						break;
					}
				}
			}

			// If The Source Entity was not found as a currently known object, throw an exception
			if(!bFound)
				throw new CustomSearchException(String.Format("Entity {0} is not known in the given associations.  Associations MUST be added in order",
					SourceEntity.Name));

			// We're now successful - so add this association in.

			SearchAssociations.Add(FoundAssoc);
			AssocationWhereClauses.Add(WhereClause);
		}
	}
}
