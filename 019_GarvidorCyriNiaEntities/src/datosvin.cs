using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.CyriNia.Entities
{
[Serializable]
 [PersistenceInfo("OBID","DAVINX","CYRINIA")]
 [AssociationAttribute("datosvin", "wmi", 1, AggregationType.None, false)]
public class datosvin : DocumentEntity
{
    #region IsNull
    private datosvinIsNull m_IsNull;
    public datosvinIsNull IsNull { get { return m_IsNull; } }
    #endregion IsNull
    #region InitialiseAttributes
    private void InitialiseAttributes()
    {
         AddAttributeInfo("cilindrada", 50, typeof(string));
         AddAttributeInfo("clase", 60, typeof(string));
         AddAttributeInfo("codgarvidor", 200, typeof(string));
         AddAttributeInfo("criterioano", 0, typeof(int));
         AddAttributeInfo("cvevehicular", 200, typeof(string));
         AddAttributeInfo("daano", 30, typeof(string));
         AddAttributeInfo("daclavewmi", 7, typeof(string));
         AddAttributeInfo("dadescrip", 35, typeof(string));
         AddAttributeInfo("daposicion", 14, typeof(string));
         AddAttributeInfo("datos", 100, typeof(string));
         AddAttributeInfo("davalor", 7, typeof(string));
         AddAttributeInfo("imagen", 80, typeof(string));
         AddAttributeInfo("marca", 90, typeof(string));
         AddAttributeInfo("modelo", 50, typeof(string));
         AddAttributeInfo("nocilindros", 30, typeof(string));
         AddAttributeInfo("noejes", 30, typeof(string));
         AddAttributeInfo("nopuertas", 50, typeof(string));
         AddAttributeInfo("pensamble", 100, typeof(string));
         AddAttributeInfo("tipo", 50, typeof(string));
         AddAttributeInfo("version", 50, typeof(string));

    }
    #endregion InitialiseAttributes
    #region datosvin()
    public datosvin()
    {
         InitialiseAttributes();
         m_IsNull = new datosvinIsNull(Attributes);
    }
    #endregion datosvin()

    #region Attribute
    public static class Attribute
    {
        public const string cilindrada = "cilindrada";
        public const string clase = "clase";
        public const string codgarvidor = "codgarvidor";
        public const string criterioano = "criterioano";
        public const string cvevehicular = "cvevehicular";
        public const string daano = "daano";
        public const string daclavewmi = "daclavewmi";
        public const string dadescrip = "dadescrip";
        public const string daposicion = "daposicion";
        public const string datos = "datos";
        public const string davalor = "davalor";
        public const string imagen = "imagen";
        public const string marca = "marca";
        public const string modelo = "modelo";
        public const string nocilindros = "nocilindros";
        public const string noejes = "noejes";
        public const string nopuertas = "nopuertas";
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
    public int criterioano
    {
        get{ return (int)Attributes["criterioano"].Value; }
        set{ Attributes["criterioano"].Value = value; }
    }
    public string cvevehicular
    {
        get{ return Attributes["cvevehicular"].Value as string; }
        set{ Attributes["cvevehicular"].Value = value; }
    }
    public string daano
    {
        get{ return Attributes["daano"].Value as string; }
        set{ Attributes["daano"].Value = value; }
    }
    public string daclavewmi
    {
        get{ return Attributes["daclavewmi"].Value as string; }
        set{ Attributes["daclavewmi"].Value = value; }
    }
    public string dadescrip
    {
        get{ return Attributes["dadescrip"].Value as string; }
        set{ Attributes["dadescrip"].Value = value; }
    }
    public string daposicion
    {
        get{ return Attributes["daposicion"].Value as string; }
        set{ Attributes["daposicion"].Value = value; }
    }
    public string datos
    {
        get{ return Attributes["datos"].Value as string; }
        set{ Attributes["datos"].Value = value; }
    }
    public string davalor
    {
        get{ return Attributes["davalor"].Value as string; }
        set{ Attributes["davalor"].Value = value; }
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
