using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.CyriNia.Entities
{
[Serializable]
 [PersistenceInfo("OBID","ESTRCS","CYRINIA")]
 [AssociationAttribute("estructura", "wmi", 1, AggregationType.None, false)]
public class estructura : DocumentEntity
{
    #region IsNull
    private estructuraIsNull m_IsNull;
    public estructuraIsNull IsNull { get { return m_IsNull; } }
    #endregion IsNull
    #region InitialiseAttributes
    private void InitialiseAttributes()
    {
         AddAttributeInfo("codsns", 30, typeof(string));
         AddAttributeInfo("combina", 50, typeof(string));
         AddAttributeInfo("stclavewmi", 7, typeof(string));
         AddAttributeInfo("stdescrip", 30, typeof(string));
         AddAttributeInfo("stposicion", 14, typeof(string));
         AddAttributeInfo("sttipo", 4, typeof(string));

    }
    #endregion InitialiseAttributes
    #region estructura()
    public estructura()
    {
         InitialiseAttributes();
         m_IsNull = new estructuraIsNull(Attributes);
    }
    #endregion estructura()

    #region Attribute
    public static class Attribute
    {
        public const string codsns = "codsns";
        public const string combina = "combina";
        public const string stclavewmi = "stclavewmi";
        public const string stdescrip = "stdescrip";
        public const string stposicion = "stposicion";
        public const string sttipo = "sttipo";
    }
    #endregion Attribute

    #region attribute properties
    public string codsns
    {
        get{ return Attributes["codsns"].Value as string; }
        set{ Attributes["codsns"].Value = value; }
    }
    public string combina
    {
        get{ return Attributes["combina"].Value as string; }
        set{ Attributes["combina"].Value = value; }
    }
    public string stclavewmi
    {
        get{ return Attributes["stclavewmi"].Value as string; }
        set{ Attributes["stclavewmi"].Value = value; }
    }
    public string stdescrip
    {
        get{ return Attributes["stdescrip"].Value as string; }
        set{ Attributes["stdescrip"].Value = value; }
    }
    public string stposicion
    {
        get{ return Attributes["stposicion"].Value as string; }
        set{ Attributes["stposicion"].Value = value; }
    }
    public string sttipo
    {
        get{ return Attributes["sttipo"].Value as string; }
        set{ Attributes["sttipo"].Value = value; }
    }
    #endregion attribute properties

}
}
