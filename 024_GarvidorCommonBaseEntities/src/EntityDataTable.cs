/*
 * Flattens an EntityList into a System.Data.DataTable of strings, with one row per entity. The
 * columns are laid out once, from the first entity: an optional OBID column, its attributes,
 * optional foreign-key columns for shared-source or composite-target associations, and then the
 * attributes of the class behind each named additional association. Rows are then filled in the
 * same order using a running cell index, so every entity has to present the same attributes and
 * association shape as the first. An empty list gives a table with no columns and no rows.
 */
using System;
using System.Data;

namespace Garvidor.Common.BaseEntities
{
	public class EntityDataTable
	{
		/// <summary>
		/// Created with the object and filled only by CreateDataSet, so it stays empty when the
		/// list is empty.
		/// </summary>
		private DataTable m_DataTable = new DataTable();
	

		public EntityDataTable(EntityList lst)
		{
			CreateDataSet(lst, EntityDataTableFlags.Default, null); 
		}

		public System.Data.DataTable DataTable
		{	
			get {return m_DataTable;}
		}

		public EntityDataTable(EntityList lst, EntityDataTableFlags flags)
		{
			CreateDataSet(lst, flags, null); 
		}
		public EntityDataTable(EntityList lst, EntityDataTableFlags flags, string[] AdditionalAssociations)
		{
			CreateDataSet(lst, flags, AdditionalAssociations);
		}

		private void CreateDataSet(EntityList lst, EntityDataTableFlags flags, string[] AdditionalAssociations)
		{
			if (lst.Count > 0)
			{
				// Records how many columns each additional association added, so that rows whose
				// associated object is null can skip that many cells.
				int[] assocColCounts = null;

				// The flags are tested by masking, so IncludeOBIDs and IncludeFKs can be combined.
				if ((flags & EntityDataTableFlags.IncludeOBIDs) == EntityDataTableFlags.IncludeOBIDs)
					m_DataTable.Columns.Add(new DataColumn("OBID"));

				foreach (EntityAttribute attr in lst[0].Attributes)
					m_DataTable.Columns.Add(new DataColumn(attr.Name));

				if ((flags & EntityDataTableFlags.IncludeFKs) == EntityDataTableFlags.IncludeFKs)
				{
					// Casts the first entity to DocumentEntity, which throws InvalidCastException
					// if it is any other Entity type.
					foreach (Association assoc in ((DocumentEntity)lst[0]).Associated)
					{
						if ( 
							(assoc.IsSource && assoc.Aggregation == AggregationType.Shared) ||
							(!assoc.IsSource && assoc.Aggregation == AggregationType.Composite) 
							)
						{
							// A column is made only when the first entity has a linked object or a
							// non-empty stored key, so an association that is empty on the first
							// entity gets no column at all.
							if (assoc.AsList.Count > 0)
								m_DataTable.Columns.Add(assoc.ForeignKeyName);
							else if (assoc.AssociationKey != null && assoc.AssociationKey.OBID != Guid.Empty)
								m_DataTable.Columns.Add(assoc.ForeignKeyName);
					
						}
					}
				}

				if (AdditionalAssociations != null && AdditionalAssociations.Length > 0)
				{
					assocColCounts = new int[AdditionalAssociations.Length];
					int nAssoc = 0;
					foreach(string strAssoc in AdditionalAssociations)
					{
						int nColsBefore = m_DataTable.Columns.Count;
						Association assoc = ((DocumentEntity)lst[0]).Associated[strAssoc];
						string strClassName = assoc.ClassName;
						Type objType = ((DocumentEntity) lst[0]).GetType();
						// The class is looked up in the first entity's assembly and namespace,
						// ignoring case, and a missing class throws. The instance is built only so
						// its attribute names can be read.
						Type objAssembledType = objType.Assembly.GetType(
							string.Format("{0}.{1}", objType.Namespace, strClassName), true, true);

						DocumentEntity objDocEnt = (DocumentEntity) Activator.CreateInstance(objAssembledType);
						if (objDocEnt != null)
						{
							foreach (EntityAttribute attr in objDocEnt.Attributes)
								m_DataTable.Columns.Add(new DataColumn(attr.Name));
						}
						// Example: an associated class with 4 attributes adds 4 columns, so 4 is
						// stored for that association.
						assocColCounts[nAssoc++] = m_DataTable.Columns.Count - nColsBefore;
					}
				}


				foreach (Entity ent in lst)
				{
					DataRow row = m_DataTable.NewRow();
					// i must advance exactly as the columns were added above, or values land under
					// the wrong headings.
					int i = 0;
					int nAssocIdx = 0;

					if ((flags & EntityDataTableFlags.IncludeOBIDs) == EntityDataTableFlags.IncludeOBIDs)
						row[i++] = ent.OID.OBID.ToString();
					
					foreach (EntityAttribute attr in ent.Attributes)
						if (attr.Value != null)
							row[i++] = attr.Value.ToString();
						else
							row[i++] = null;

					if ((flags & EntityDataTableFlags.IncludeFKs) == EntityDataTableFlags.IncludeFKs)
					{
						foreach (Association assoc in ((DocumentEntity)ent).Associated)
						{
							if ( 
								(assoc.IsSource && assoc.Aggregation == AggregationType.Shared) ||
								(!assoc.IsSource && assoc.Aggregation == AggregationType.Composite) 
								)
							{
								// This uses the same test as the column pass. A linked object
								// writes its OID, and otherwise the stored key is written.
								if (assoc.AsList.Count > 0)
									row[i++] = assoc.AsObject.OID.ToString();
								else if (assoc.AssociationKey != null && assoc.AssociationKey.OBID != Guid.Empty)
									row[i++] = assoc.AssociationKey.ToString();
					
							}
						}
					}

					if (AdditionalAssociations != null && AdditionalAssociations.Length > 0)
						foreach(string strAssoc in AdditionalAssociations)
						{
							Association assoc = ((DocumentEntity)ent).Associated[strAssoc];
							DocumentEntity objDocEnt = (DocumentEntity) assoc.AsObject;

							// With no associated object, the else branch advances i by the
							// recorded count so later cells stay aligned. For a class with 4
							// attributes, those 4 cells are left unset.
							if (objDocEnt != null)
							{
								foreach (EntityAttribute attr in objDocEnt.Attributes)
									if (attr.Value != null)
										row[i++] = attr.Value.ToString();
									else
										row[i++] = null;
							}
							else
								i += assocColCounts[nAssocIdx];
							nAssocIdx++;
						}

					m_DataTable.Rows.Add(row);
				}
			}
		}
	}
}
