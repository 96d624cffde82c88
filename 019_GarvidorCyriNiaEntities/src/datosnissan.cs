using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.CyriNia.Entities
{
[Serializable]
 [PersistenceInfo("OBID","DATSAN","CYRINIA")]
 [AssociationAttribute("datosnissan", "cod_ax_prueba", 1, AggregationType.None, false)]
 [AssociationAttribute("datosnissan", "wmi", 1, AggregationType.None, false)]
public class datosnissan : DocumentEntity
{
    #region IsNull
    private datosnissanIsNull m_IsNull;
    public datosnissanIsNull IsNull { get { return m_IsNull; } }
    #endregion IsNull
    #region InitialiseAttributes
    private void InitialiseAttributes()
    {
         AddAttributeInfo("cilindrada", 50, typeof(string));
         AddAttributeInfo("clase", 50, typeof(string));
         AddAttributeInfo("codgarvidor", 200, typeof(string));
         AddAttributeInfo("cvevehicular", 200, typeof(string));
         AddAttributeInfo("imagen", 50, typeof(string));
         AddAttributeInfo("marca", 90, typeof(string));
         AddAttributeInfo("modelo", 50, typeof(string));
         AddAttributeInfo("nano", 10, typeof(string));
         AddAttributeInfo("nclavewmi", 7, typeof(string));
         AddAttributeInfo("ndescrip", 50, typeof(string));
         AddAttributeInfo("nocilindros", 30, typeof(string));
         AddAttributeInfo("noejes", 30, typeof(string));
         AddAttributeInfo("nopuertas", 50, typeof(string));
         AddAttributeInfo("nposicion", 6, typeof(string));
         AddAttributeInfo("nvalor", 6, typeof(string));
         AddAttributeInfo("pensamble", 100, typeof(string));
         AddAttributeInfo("tipo", 50, typeof(string));
         AddAttributeInfo("version", 50, typeof(string));

    }
    #endregion InitialiseAttributes
    #region datosnissan()
    public datosnissan()
    {
         InitialiseAttributes();
         m_IsNull = new datosnissanIsNull(Attributes);
    }
    #endregion datosnissan()

    #region Attribute
    public static class Attribute
    {
        public const string cilindrada = "cilindrada";
        public const string clase = "clase";
        public const string codgarvidor = "codgarvidor";
        public const string cvevehicular = "cvevehicular";
        public const string imagen = "imagen";
        public const string marca = "marca";
        public const string modelo = "modelo";
        public const string nano = "nano";
        public const string nclavewmi = "nclavewmi";
        public const string ndescrip = "ndescrip";
        public const string nocilindros = "nocilindros";
        public const string noejes = "noejes";
        public const string nopuertas = "nopuertas";
        public const string nposicion = "nposicion";
        public const string nvalor = "nvalor";
        public const string pensamble = "pensamble";
        public const string tipo = "tipo";
        public const string version = "version";
    }
    #endregion Attribute

    #region attribute properties
    public string cilindrada
    {
        get{ return Attributes["cilindrada"].Value as string; }
        set{ Attributes["cilindrada"].Value = value; }
    }
    public string clase
    {
        get{ return Attributes["clase"].Value as string; }
        set{ Attributes["clase"].Value = value; }
    }
    public string codgarvidor
    {
        get{ return Attributes["codgarvidor"].Value as string; }
        set{ Attributes["codgarvidor"].Value = value; }
    }
    public string cvevehicular
    {
        get{ return Attributes["cvevehicular"].Value as string; }
        set{ Attributes["cvevehicular"].Value = value; }
    }
    public string imagen
    {
        get{ return Attributes["imagen"].Value as string; }
        set{ Attributes["imagen"].Value = value; }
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
    public string nano
    {
        get{ return Attributes["nano"].Value as string; }
        set{ Attributes["nano"].Value = value; }
    }
    public string nclavewmi
    {
        get{ return Attributes["nclavewmi"].Value as string; }
        set{ Attributes["nclavewmi"].Value = value; }
    }
    public string ndescrip
    {
        get{ return Attributes["ndescrip"].Value as string; }
        set{ Attributes["ndescrip"].Value = value; }
    }
    public string nocilindros
    {
        get{ return Attributes["nocilindros"].Value as string; }
        set{ Attributes["nocilindros"].Value = value; }
    }
    public string noejes
    {
        get{ return Attributes["noejes"].Value as string; }
        set{ Attributes["noejes"].Value = value; }
    }
    public string nopuertas
    {
        get{ return Attributes["nopuertas"].Value as string; }
        set{ Attributes["nopuertas"].Value = value; }
    }
    public string nposicion
    {
        get{ return Attributes["nposicion"].Value as string; }
        set{ Attributes["nposicion"].Value = value; }
    }
    public string nvalor
    {
        get{ return Attributes["nvalor"].Value as string; }
        set{ Attributes["nvalor"].Value = value; }
    }
    public string pensamble
    {
        get{ return Attributes["pensamble"].Value as string; }
        set{ Attributes["pensamble"].Value = value; }
    }
    public string tipo
    {
        get{ return Attributes["tipo"].Value as string; }
        set{ Attributes["tipo"].Value = value; }
    }
    public string version
    {
        get{ return Attributes["version"].Value as string; }
        set{ Attributes["version"].Value = value; }
    }
    #endregion attribute properties

}
}
