/*
 * Marks an entity class with one association per attribute instance, holding the link's name,
 * target class, multiplicity, aggregation, direction, data-contract flag and store type. Every
 * constructor ends in the seven-argument string form. The Type overloads take ClassName from the
 * type's FullName and also keep the Type itself. The properties are plain read/write fields with
 * no checks.
 */
using System;

namespace Garvidor.Common.BaseEntities
{
	/// <summary>
	/// AllowMultiple lets a class declare several associations, one attribute for each.
	/// </summary>
	[Serializable,	AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class AssociationAttribute : System.Attribute
	{
		private string m_Name;
		private int    m_Multiplicity;
		private string m_ClassName;
		private AggregationType m_Aggregation;
		private bool   m_IsSource;
		private bool   m_IsDataContract;
		private Type   m_PersistenceStoreType;
		/// <summary>
		/// Set only by the Type-based constructors or its setter; string-based construction leaves
		/// it null.
		/// </summary>
		private Type   m_RemoteClassType;

        /// <summary>
        /// Stores every argument as given, with no validation, so null names or types pass straight
        /// through.
        /// </summary>
        public AssociationAttribute(string AssociationName, string ClassName, int Multiplicity, AggregationType Agg, bool IsSource, bool IsDataContract, Type PersistenceStoreType)
        {
            this.m_Name = AssociationName;
            this.m_ClassName = ClassName;
            this.m_Multiplicity = Multiplicity;
            this.m_Aggregation = Agg;
            this.m_IsSource = IsSource;
            this.m_IsDataContract = IsDataContract;
            this.m_PersistenceStoreType = PersistenceStoreType;
        }

        /// <summary>
        /// Defaults IsDataContract to false and PersistenceStoreType to null.
        /// </summary>
        public AssociationAttribute(string AssociationName, string ClassName, int Multiplicity, AggregationType Agg, bool IsSource)
            : this(AssociationName, ClassName, Multiplicity, Agg, IsSource, false, null)
        {
        }

        /// <summary>
        /// The shorter forms some entities use: IsSource defaults to false, Aggregation to
        /// Composite and Multiplicity to 1.
        /// </summary>
        public AssociationAttribute(string AssociationName, string ClassName, int Multiplicity, AggregationType Agg)
            : this(AssociationName, ClassName, Multiplicity, Agg, false)
        {
        }

        public AssociationAttribute(string AssociationName, string ClassName, int Multiplicity)
            : this(AssociationName, ClassName, Multiplicity, AggregationType.Composite, false)
        {
        }

        public AssociationAttribute(string AssociationName, string ClassName)
            : this(AssociationName, ClassName, 1, AggregationType.Composite, false)
        {
        }

        public AssociationAttribute(string AssociationName, string ClassName, Cardinality Cardinality, AggregationType Agg, bool IsSource)
            : this(AssociationName, ClassName, (int)Cardinality, Agg, IsSource)
        {
        }

        /// <summary>
        /// For the named form: Name, Entity, MinCardinality, MaxCardinality ("1" or "n"),
        /// Aggregation and ForwardNavigation.
        /// </summary>
        public AssociationAttribute()
        {
            this.m_Multiplicity = 1;
        }

        public string Entity
        {
            get { return m_ClassName; }
            set { m_ClassName = value; }
        }

        public int MinCardinality { get; set; }

        public string MaxCardinality
        {
            get { return m_Multiplicity == 1 ? "1" : "n"; }
            set { m_Multiplicity = value == "1" ? 1 : 0; }
        }

        public bool ForwardNavigation
        {
            get { return m_IsSource; }
            set { m_IsSource = value; }
        }

        /// <summary>
        /// Chains to the Type overload below, so passing typeof(Order) sets ClassName to Order's
        /// full name and RemoteClassType to that type.
        /// </summary>
        public AssociationAttribute(string AssociationName, Type RemoteClassType, int Multiplicity, AggregationType Agg, bool IsSource)
            : this(AssociationName, RemoteClassType, Multiplicity, Agg, IsSource, false, null)
        {
        }

        /// <summary>
        /// FullName is read while chaining, so a null RemoteClassType throws before this body runs.
        /// </summary>
        public AssociationAttribute(string AssociationName, Type RemoteClassType, int Multiplicity, AggregationType Agg, bool IsSource, bool IsDataContract, Type PersistenceStoreType)
            : this(AssociationName, RemoteClassType.FullName, Multiplicity, Agg, IsSource, IsDataContract, PersistenceStoreType)
        {
            this.m_RemoteClassType = RemoteClassType;
        }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public string ClassName
        {
            get { return m_ClassName; }
            set { m_ClassName = value; }
        }

        public int Multiplicity
        {
            get { return m_Multiplicity; }
            set { m_Multiplicity = value; }
        }

        public bool IsSource
        {
            get { return m_IsSource; }
            set { m_IsSource = value; }
        }

        public bool IsDataContract
        {
            get { return m_IsDataContract; }
            set { m_IsDataContract = value; }
        }

        public Type PersistenceStoreType
        {
            get { return m_PersistenceStoreType; }
            set { m_PersistenceStoreType = value; }
        }

        public AggregationType Aggregation
        {
            get { return m_Aggregation; }
            set { m_Aggregation = value; }
        }

        public Type RemoteClassType
        {
            get { return m_RemoteClassType; }
            set { m_RemoteClassType = value; }
        }
	}
}
