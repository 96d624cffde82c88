using System;
using System.Xml.Serialization;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
  [Serializable()]
  [Garvidor.Common.BaseEntities.PersistenceInfo ("OBID", "BMSENG", "Editorial" )]
  
  [Association("BMSEngine", "BMSModel", 1, AggregationType.None, false)]

  [Association("BMSEngine", "BMSVehicle", 1, AggregationType.Composition, false)]
    public class BMSEngine : DocumentEntity
    {
    #region Attribute accessor /is null properties
    /// <summary>
    /// Some null checks for each entity class is performed.
    /// </summary>
    private BMSEngineIsNull m_IsNull;
    public BMSEngineIsNull IsNull
    {
      get
      {
       return m_IsNull;
      }
    }
   #endregion
    
    #region Initialise Attributes
    private void InitialiseAttributes()
    {
      base.AddAttributeInfo("APSCode", 2, typeof (System.String));
      base.AddAttributeInfo("Description", 30, typeof (System.String));

    }
    #endregion
    /// <summary>
    /// Builds the instance entity BMSEngine
    /// </summary>
    public BMSEngine()
      {
			 InitialiseAttributes();
			 m_IsNull = new BMSEngineIsNull(base.Attributes); 

      }
    
    #region Attribute accessor properties
    /// <summary>
    /// To update the database field APSCode
    /// at the database table BMSENG ...
    /// </summary>
			public string APSCode
			{
			  get
			  {return base.Attributes["APSCode"].Value as string;}
			  set
			  {base.Attributes["APSCode"].Value = value;}

			}
    /// <summary>
    /// To update the database field Description
    /// at the database table BMSENG ...
    /// </summary>
			public string Description
			{
			  get
			  {return base.Attributes["Description"].Value as string;}
			  set
			  {base.Attributes["Description"].Value = value;}

			}
      
		#endregion 
		#region Static Attribute Names Class
		/// <summary>
		/// Holds the static names of all the properties of the BMSEngine
		/// </summary>
		public static class Attribute
		{
				 public const string APSCode = "APSCode";
				 public const string Description = "Description";
		}
		#endregion 
	} // End of BMSEngine

}
