using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.CyriNia.Entities
{
[Serializable]
 [PersistenceInfo("OBID","EPWSER","CYRINIA")]
 [AssociationAttribute("catalogo_ep", "catalogo_ep", 0, AggregationType.None, true)]
public class e_p : DocumentEntity
{
    #region IsNull
    private e_pIsNull m_IsNull;
    public e_pIsNull IsNull { get { return m_IsNull; } }
    #endregion IsNull
    #region InitialiseAttributes
    private void InitialiseAttributes()
    {
         AddAttributeInfo("ano", 40, typeof(string));
         AddAttributeInfo("dep", 0, typeof(int));
         AddAttributeInfo("id_ep", 0, typeof(int));
         AddAttributeInfo("marca", 40, typeof(string));
         AddAttributeInfo("modelo", 40, typeof(string));
         AddAttributeInfo("precio", 40, typeof(string));
         AddAttributeInfo("tipo", 60, typeof(string));

    }
    #endregion InitialiseAttributes
    #region e_p()
    public e_p()
    {
         InitialiseAttributes();
         m_IsNull = new e_pIsNull(Attributes);
    }
    #endregion e_p()

    #region Association
    public static class Association
    {
        public const string catalogo_ep = "catalogo_ep";
    }
    #endregion Association

    #region Attribute
    public static class Attribute
    {
        public const string ano = "ano";
        public const string dep = "dep";
        public const string id_ep = "id_ep";
        public const string marca = "marca";
        public const string modelo = "modelo";
        public const string precio = "precio";
        public const string tipo = "tipo";
    }
    #endregion Attribute

    #region attribute properties
    public string ano
    {
        get{ return Attributes["ano"].Value as string; }
        set{ Attributes["ano"].Value = value; }
    }
    public int dep
    {
        get{ return (int)Attributes["dep"].Value; }
        set{ Attributes["dep"].Value = value; }
    }
    public int id_ep
    {
        get{ return (int)Attributes["id_ep"].Value; }
        set{ Attributes["id_ep"].Value = value; }
    }
    public string marca
    {
        get{ return Attributes["marca"].Value as string; }
        set{ Attributes["marca"].Value = value; }
    }
    public string modelo
    {
        get{ return Attributes["modelo"].Value as string; }
        set{ Attributes["modelo"].Value = value; }
    }
    public string precio
    {
        get{ return Attributes["precio"].Value as string; }
        set{ Attributes["precio"].Value = value; }
    }
    public string tipo
    {
        get{ return Attributes["tipo"].Value as string; }
        set{ Attributes["tipo"].Value = value; }
    }
    #endregion attribute properties

    #region association properties
    public EntityList<catalogo_ep> catalogo_ep
    {
        get
        {
            return (EntityList<catalogo_ep>)Associated["catalogo_ep"].AsList;
        }
    }
    #endregion association properties
}
}
