/*
 * Records one company's progress through a setup wizard: whether it is closed, when it was last
 * updated and which step it is on, linked to its AeeBusRole. The constructor registers the three
 * attributes, then builds the IsNull flags from the collection. The properties read and write
 * slots by name, and the single association is read through AsObject and written through
 * AsList.Replace.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities; 
	

	/// <summary>
	/// Entity Class that represents the underlying database object "CompanyCFGWizard".
	/// </summary>
	[PersistenceInfo("OBID","CWIZRD","CONFIGURATION_PACKAGE")]	
	[Serializable]
    [Association("AeeBusRole", "AeeBusRole", 1, AggregationType.Aggregation, true)]
	public class CompanyCFGWizard : DocumentEntity
    {
		/// <summary>
		/// IsNull flags class.
		/// </summary>
		CompanyCFGWizardIsNull m_IsNull;
		
		/// <summary>
		/// Access for the IsNull Flags Class.
		/// </summary>

		public new CompanyCFGWizardIsNull IsNull
		{
			get 
			{ 
				return m_IsNull; 
			}
		}

		/// <summary>
		/// Initialises the Attributes in the base class.
		/// </summary>
		void InitialiseAttributes()
		{ 
			// Closed is registered as Int32, not Boolean. All three attributes pass size 0 because
			// none of them is a string.
			base.AddAttributeInfo(Attribute.Closed, 0, typeof (System.Int32));
			base.AddAttributeInfo(Attribute.LastUpdate, 0, typeof (System.DateTime));
			base.AddAttributeInfo(Attribute.WzdStep, 0, typeof (WzdTypeEnum));
		}
		/// <summary>
		/// Constructor for the class.
		/// </summary>
		public CompanyCFGWizard()
		{
			InitialiseAttributes();
			m_IsNull = new CompanyCFGWizardIsNull(base.Attributes);
        }
        /// <summary>
		/// Constant class that holds the association names.
		/// </summary>
		public new static class Association
        {
            public const string AeeBusRole = "AeeBusRole";
        } 
		/// <summary>
		/// Constant class that holds the attribute names.
		/// </summary>
		public new static class Attribute
		{
			/// <summary>
			/// Enterprise.Entities.Attribute
			/// </summary>
			public const string Closed = "Closed";
			/// <summary>
			/// Enterprise.Entities.Attribute
			/// </summary>
			public const string LastUpdate = "LastUpdate";
			/// <summary>
			/// Enterprise.Entities.Attribute
			/// </summary>
			public const string WzdStep = "WzdStep";
		}
		/// <summary>
		/// The Closed attribute.
		/// </summary>
		public int Closed
		{
			get
			{
				// This is an unboxing cast, so the slot must hold a boxed Int32; a null or any
				// other type makes the read throw.
				return ((int)(base.Attributes["Closed"].Value));
			}
			set
			{
				base.Attributes["Closed"].Value = value;
			}
		}
		/// <summary>
		/// The LastUpdate attribute.
		/// </summary>
		public System.DateTime LastUpdate
		{
			get
			{
				return ((System.DateTime)(base.Attributes["LastUpdate"].Value));
			}
			set
			{
				base.Attributes["LastUpdate"].Value = value;
			}
		}
		/// <summary>
		/// The WzdStep attribute.
		/// </summary>
		public WzdTypeEnum WzdStep
		{
			get
			{
				// WzdStep is cast back to WzdTypeEnum without any check that the value is a
				// defined member.
				return ((WzdTypeEnum)(base.Attributes["WzdStep"].Value));
			}
			set
			{
				base.Attributes["WzdStep"].Value = value;
			}
		}

		/// <summary>
		/// Many-to-One Association AeeBusRole.
		/// </summary>        
		public AeeBusRole AeeBusRole
		{
			get
			{
				// The association key AeeBusRole is also the property name and the type name, and
				// it must stay the same string as in the class-level Association attribute.
				return (AeeBusRole)base.Associated["AeeBusRole"].AsObject;
			}
			set
			{
				base.Associated["AeeBusRole"].AsList.Replace(value);
			}
		}
	}
}
