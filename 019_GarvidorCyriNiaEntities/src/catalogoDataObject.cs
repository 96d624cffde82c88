/*
 * Holds a detached, serializable snapshot of a catalogo record as plain fields, and moves values
 * between that snapshot and a catalogo instance in both directions. The copy constructor reads
 * from a catalogo and takes each column only when its IsNull flag is clear. CopyBack pushes every
 * field onto a catalogo without looking at any flag. Between the two calls, callers can read or
 * change the values through the public properties, which store and return them with no checks.
 * Only the column values and the OBID identifier are held here.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
  /// <summary>
  /// Marked serializable so the runtime serializer can write out the private fields; every field in
  /// the class is a string, an int or a Guid.
  /// </summary>
  [Serializable]
  public class catalogoDataObject
  {
    /// <summary>
    /// Backing fields, one per column. All are strings except m_id_catalogo and m_noact, so values
    /// such as ANO, PUERTAS, NO_CILINDRO and P_LISTA are kept as text and never parsed here. A
    /// string field that is not copied stays null, and an int stays 0.
    /// </summary>
    private string m_AIRE_ACONDICIONADO;
    private string m_ANO;
    private string m_BOLSA_DE_AIRE;
    private string m_CAMBIO_DE_LINEA;
    private string m_CLASE;
    private string m_CLAVE;
    private string m_CLAVE_AMIS;
    private string m_CODIGO_EQUIPO;
    private string m_CODIGO_MODELO;
    private string m_COMBUSTIBLE;
    private string m_COMPLEMENTO;
    private string m_EBC_VENTA;
    private string m_ELEVADORES_ELECTRICOS;
    private string m_ESPEJOS_LAT_ELECTRIC;
    private string m_ESTEREO;
    private string m_FAMILIA;
    private string m_FRENOS_DEL;
    private string m_FRENOS_TRA;
    private string m_id_ano;
    /// <summary>
    /// This is one of the two int fields. Its default of 0 cannot be told apart from a copied 0,
    /// because no null flag is kept in this class.
    /// </summary>
    private int m_id_catalogo;
    private string m_id_clase;
    private string m_id_marca;
    private string m_id_modelo;
    private string m_id_version;
    private string m_INTERIORES;
    private string m_MARCA;
    private string m_MODELO;
    private string m_MOTOR;
    private string m_NEUMATICO;
    private string m_NO_CILINDRO;
    private int m_noact;
    private string m_P_LISTA;
    private string m_PASAJEROS;
    private string m_POTENCIA;
    private string m_PUERTAS;
    private string m_QUEMACOCOS;
    private string m_RIN;
    private string m_SEGMENTO;
    private string m_SUSPENSION_DELANTERA;
    private string m_SUSPENSION_TRASERA;
    private string m_TECHO;
    private string m_TIPO;
    private string m_TIPO_DE_CABINA;
    private string m_TIPO_DE_DIRECCION;
    private string m_TIPO_DE_RIN;
    private string m_TRACCION;
    private string m_TRANSMISION;
    private string m_VALVULAS;
    private string m_VERSION;
    private string m_VERSION_C;

    /// <summary>
    /// Copies a catalogo into this snapshot. Each column is guarded by its IsNull flag, so a column
    /// flagged null is skipped and its field keeps the default: null for strings, 0 for id_catalogo
    /// and noact. If copyFrom is a null reference, the first member access throws before any field
    /// is set.
    /// </summary>
    public catalogoDataObject(catalogo copyFrom)
    {
      // OBID is taken without an IsNull check. The field initializer for m_OBID runs before this
      // constructor body, so the copied value replaces Guid.Empty.
      m_OBID = copyFrom.OBID;
        // Example: a row whose noact is flagged null and whose MARCA holds text leaves m_noact at
        // 0 and copies MARCA. The order of these guarded copies does not matter, because each one
        // touches only its own field.
        if (!copyFrom.IsNull.id_catalogo) m_id_catalogo = copyFrom.id_catalogo;
        if (!copyFrom.IsNull.id_clase) m_id_clase = copyFrom.id_clase;
        if (!copyFrom.IsNull.id_marca) m_id_marca = copyFrom.id_marca;
        if (!copyFrom.IsNull.id_modelo) m_id_modelo = copyFrom.id_modelo;
        if (!copyFrom.IsNull.id_version) m_id_version = copyFrom.id_version;
        if (!copyFrom.IsNull.id_ano) m_id_ano = copyFrom.id_ano;
        if (!copyFrom.IsNull.noact) m_noact = copyFrom.noact;
        if (!copyFrom.IsNull.SEGMENTO) m_SEGMENTO = copyFrom.SEGMENTO;
        if (!copyFrom.IsNull.FAMILIA) m_FAMILIA = copyFrom.FAMILIA;
        if (!copyFrom.IsNull.CLAVE) m_CLAVE = copyFrom.CLAVE;
        if (!copyFrom.IsNull.MARCA) m_MARCA = copyFrom.MARCA;
        if (!copyFrom.IsNull.MODELO) m_MODELO = copyFrom.MODELO;
        if (!copyFrom.IsNull.VERSION) m_VERSION = copyFrom.VERSION;
        if (!copyFrom.IsNull.VERSION_C) m_VERSION_C = copyFrom.VERSION_C;
        if (!copyFrom.IsNull.ANO) m_ANO = copyFrom.ANO;
        if (!copyFrom.IsNull.P_LISTA) m_P_LISTA = copyFrom.P_LISTA;
        if (!copyFrom.IsNull.EBC_VENTA) m_EBC_VENTA = copyFrom.EBC_VENTA;
        if (!copyFrom.IsNull.CLASE) m_CLASE = copyFrom.CLASE;
        if (!copyFrom.IsNull.TIPO) m_TIPO = copyFrom.TIPO;
        if (!copyFrom.IsNull.PUERTAS) m_PUERTAS = copyFrom.PUERTAS;
        if (!copyFrom.IsNull.MOTOR) m_MOTOR = copyFrom.MOTOR;
        if (!copyFrom.IsNull.NO_CILINDRO) m_NO_CILINDRO = copyFrom.NO_CILINDRO;
        if (!copyFrom.IsNull.POTENCIA) m_POTENCIA = copyFrom.POTENCIA;
        if (!copyFrom.IsNull.COMBUSTIBLE) m_COMBUSTIBLE = copyFrom.COMBUSTIBLE;
        if (!copyFrom.IsNull.TRANSMISION) m_TRANSMISION = copyFrom.TRANSMISION;
        if (!copyFrom.IsNull.TRACCION) m_TRACCION = copyFrom.TRACCION;
        if (!copyFrom.IsNull.TIPO_DE_DIRECCION) m_TIPO_DE_DIRECCION = copyFrom.TIPO_DE_DIRECCION;
        if (!copyFrom.IsNull.INTERIORES) m_INTERIORES = copyFrom.INTERIORES;
        if (!copyFrom.IsNull.BOLSA_DE_AIRE) m_BOLSA_DE_AIRE = copyFrom.BOLSA_DE_AIRE;
        if (!copyFrom.IsNull.AIRE_ACONDICIONADO) m_AIRE_ACONDICIONADO = copyFrom.AIRE_ACONDICIONADO;
        if (!copyFrom.IsNull.ELEVADORES_ELECTRICOS) m_ELEVADORES_ELECTRICOS = copyFrom.ELEVADORES_ELECTRICOS;
        if (!copyFrom.IsNull.QUEMACOCOS) m_QUEMACOCOS = copyFrom.QUEMACOCOS;
        if (!copyFrom.IsNull.ESTEREO) m_ESTEREO = copyFrom.ESTEREO;
        if (!copyFrom.IsNull.TIPO_DE_RIN) m_TIPO_DE_RIN = copyFrom.TIPO_DE_RIN;
        if (!copyFrom.IsNull.RIN) m_RIN = copyFrom.RIN;
        if (!copyFrom.IsNull.NEUMATICO) m_NEUMATICO = copyFrom.NEUMATICO;
        if (!copyFrom.IsNull.FRENOS_DEL) m_FRENOS_DEL = copyFrom.FRENOS_DEL;
        if (!copyFrom.IsNull.FRENOS_TRA) m_FRENOS_TRA = copyFrom.FRENOS_TRA;
        if (!copyFrom.IsNull.SUSPENSION_DELANTERA) m_SUSPENSION_DELANTERA = copyFrom.SUSPENSION_DELANTERA;
        if (!copyFrom.IsNull.SUSPENSION_TRASERA) m_SUSPENSION_TRASERA = copyFrom.SUSPENSION_TRASERA;
        if (!copyFrom.IsNull.TIPO_DE_CABINA) m_TIPO_DE_CABINA = copyFrom.TIPO_DE_CABINA;
        if (!copyFrom.IsNull.TECHO) m_TECHO = copyFrom.TECHO;
        if (!copyFrom.IsNull.PASAJEROS) m_PASAJEROS = copyFrom.PASAJEROS;
        if (!copyFrom.IsNull.COMPLEMENTO) m_COMPLEMENTO = copyFrom.COMPLEMENTO;
        if (!copyFrom.IsNull.CAMBIO_DE_LINEA) m_CAMBIO_DE_LINEA = copyFrom.CAMBIO_DE_LINEA;
        if (!copyFrom.IsNull.VALVULAS) m_VALVULAS = copyFrom.VALVULAS;
        if (!copyFrom.IsNull.ESPEJOS_LAT_ELECTRIC) m_ESPEJOS_LAT_ELECTRIC = copyFrom.ESPEJOS_LAT_ELECTRIC;
        if (!copyFrom.IsNull.CODIGO_MODELO) m_CODIGO_MODELO = copyFrom.CODIGO_MODELO;
        if (!copyFrom.IsNull.CODIGO_EQUIPO) m_CODIGO_EQUIPO = copyFrom.CODIGO_EQUIPO;
        if (!copyFrom.IsNull.CLAVE_AMIS) m_CLAVE_AMIS = copyFrom.CLAVE_AMIS;
    }

    /// <summary>
    /// Writes the snapshot back onto an existing catalogo. Unlike the constructor, it assigns every
    /// column unconditionally. A column that was skipped on the way in is therefore written as null
    /// or 0 rather than left alone on copyTo. What the catalogo setters do with a null string is
    /// decided by that type.
    /// </summary>
    public void CopyBack(catalogo copyTo)
    {
      // The constructor reads the identifier from copyFrom.OBID, while here it is written through
      // copyTo.OID.OBID.
      copyTo.OID.OBID = m_OBID;
            // Example round trip: a catalogo with id_catalogo flagged null gives m_id_catalogo 0,
            // and this line then sets copyTo.id_catalogo to 0.
            copyTo.id_catalogo = m_id_catalogo;
            copyTo.id_clase = m_id_clase;
            copyTo.id_marca = m_id_marca;
            copyTo.id_modelo = m_id_modelo;
            copyTo.id_version = m_id_version;
            copyTo.id_ano = m_id_ano;
            copyTo.noact = m_noact;
            copyTo.SEGMENTO = m_SEGMENTO;
            copyTo.FAMILIA = m_FAMILIA;
            copyTo.CLAVE = m_CLAVE;
            copyTo.MARCA = m_MARCA;
            copyTo.MODELO = m_MODELO;
            copyTo.VERSION = m_VERSION;
            copyTo.VERSION_C = m_VERSION_C;
            copyTo.ANO = m_ANO;
            copyTo.P_LISTA = m_P_LISTA;
            copyTo.EBC_VENTA = m_EBC_VENTA;
            copyTo.CLASE = m_CLASE;
            copyTo.TIPO = m_TIPO;
            copyTo.PUERTAS = m_PUERTAS;
            copyTo.MOTOR = m_MOTOR;
            copyTo.NO_CILINDRO = m_NO_CILINDRO;
            copyTo.POTENCIA = m_POTENCIA;
            copyTo.COMBUSTIBLE = m_COMBUSTIBLE;
            copyTo.TRANSMISION = m_TRANSMISION;
            copyTo.TRACCION = m_TRACCION;
            copyTo.TIPO_DE_DIRECCION = m_TIPO_DE_DIRECCION;
            copyTo.INTERIORES = m_INTERIORES;
            copyTo.BOLSA_DE_AIRE = m_BOLSA_DE_AIRE;
            copyTo.AIRE_ACONDICIONADO = m_AIRE_ACONDICIONADO;
            copyTo.ELEVADORES_ELECTRICOS = m_ELEVADORES_ELECTRICOS;
            copyTo.QUEMACOCOS = m_QUEMACOCOS;
            copyTo.ESTEREO = m_ESTEREO;
            copyTo.TIPO_DE_RIN = m_TIPO_DE_RIN;
            copyTo.RIN = m_RIN;
            copyTo.NEUMATICO = m_NEUMATICO;
            copyTo.FRENOS_DEL = m_FRENOS_DEL;
            copyTo.FRENOS_TRA = m_FRENOS_TRA;
            copyTo.SUSPENSION_DELANTERA = m_SUSPENSION_DELANTERA;
            copyTo.SUSPENSION_TRASERA = m_SUSPENSION_TRASERA;
            copyTo.TIPO_DE_CABINA = m_TIPO_DE_CABINA;
            copyTo.TECHO = m_TECHO;
            copyTo.PASAJEROS = m_PASAJEROS;
            copyTo.COMPLEMENTO = m_COMPLEMENTO;
            copyTo.CAMBIO_DE_LINEA = m_CAMBIO_DE_LINEA;
            copyTo.VALVULAS = m_VALVULAS;
            copyTo.ESPEJOS_LAT_ELECTRIC = m_ESPEJOS_LAT_ELECTRIC;
            copyTo.CODIGO_MODELO = m_CODIGO_MODELO;
            copyTo.CODIGO_EQUIPO = m_CODIGO_EQUIPO;
            copyTo.CLAVE_AMIS = m_CLAVE_AMIS;
    }

    /// <summary>
    /// Identifier carried alongside the columns. It is settable so that a snapshot built with the
    /// parameterless constructor can be given one before CopyBack.
    /// </summary>
    public Guid OBID
    {
      set { m_OBID = value; }
      get { return m_OBID; }
    }

    /// <summary>
    /// Starts as Guid.Empty. A snapshot from the parameterless constructor keeps that value until
    /// OBID is set, and CopyBack then writes it.
    /// </summary>
    private Guid m_OBID = Guid.Empty;

    #region Attributes

    /// <summary>
    /// Builds an empty snapshot, with every string null, both ints 0 and OBID Guid.Empty, for
    /// callers that fill the properties one by one.
    /// </summary>
    public catalogoDataObject()
    {
    }

    /// <summary>
    /// The column properties below pass straight through to their backing fields, with no trimming,
    /// validation or null handling. Whatever is set here is exactly what CopyBack writes.
    /// </summary>
    public string AIRE_ACONDICIONADO
    {
      set { m_AIRE_ACONDICIONADO = value; }
      get { return m_AIRE_ACONDICIONADO; }
    }

    /// <summary>
    /// ANO is text, and id_ano also exists as a separate string. The two are copied independently,
    /// and nothing in this class keeps them in step.
    /// </summary>
    public string ANO
    {
      set { m_ANO = value; }
      get { return m_ANO; }
    }

    public string BOLSA_DE_AIRE
    {
      set { m_BOLSA_DE_AIRE = value; }
      get { return m_BOLSA_DE_AIRE; }
    }

    public string CAMBIO_DE_LINEA
    {
      set { m_CAMBIO_DE_LINEA = value; }
      get { return m_CAMBIO_DE_LINEA; }
    }

    public string CLASE
    {
      set { m_CLASE = value; }
      get { return m_CLASE; }
    }

    public string CLAVE
    {
      set { m_CLAVE = value; }
      get { return m_CLAVE; }
    }

    public string CLAVE_AMIS
    {
      set { m_CLAVE_AMIS = value; }
      get { return m_CLAVE_AMIS; }
    }

    public string CODIGO_EQUIPO
    {
      set { m_CODIGO_EQUIPO = value; }
      get { return m_CODIGO_EQUIPO; }
    }

    public string CODIGO_MODELO
    {
      set { m_CODIGO_MODELO = value; }
      get { return m_CODIGO_MODELO; }
    }

    public string COMBUSTIBLE
    {
      set { m_COMBUSTIBLE = value; }
      get { return m_COMBUSTIBLE; }
    }

    public string COMPLEMENTO
    {
      set { m_COMPLEMENTO = value; }
      get { return m_COMPLEMENTO; }
    }

    public string EBC_VENTA
    {
      set { m_EBC_VENTA = value; }
      get { return m_EBC_VENTA; }
    }

    public string ELEVADORES_ELECTRICOS
    {
      set { m_ELEVADORES_ELECTRICOS = value; }
      get { return m_ELEVADORES_ELECTRICOS; }
    }

    public string ESPEJOS_LAT_ELECTRIC
    {
      set { m_ESPEJOS_LAT_ELECTRIC = value; }
      get { return m_ESPEJOS_LAT_ELECTRIC; }
    }

    public string ESTEREO
    {
      set { m_ESTEREO = value; }
      get { return m_ESTEREO; }
    }

    public string FAMILIA
    {
      set { m_FAMILIA = value; }
      get { return m_FAMILIA; }
    }

    public string FRENOS_DEL
    {
      set { m_FRENOS_DEL = value; }
      get { return m_FRENOS_DEL; }
    }

    public string FRENOS_TRA
    {
      set { m_FRENOS_TRA = value; }
      get { return m_FRENOS_TRA; }
    }

    public string id_ano
    {
      set { m_id_ano = value; }
      get { return m_id_ano; }
    }

    /// <summary>
    /// This is one of the two int properties. A value of 0 may mean either a copied 0 or a column
    /// that was null on the source.
    /// </summary>
    public int id_catalogo
    {
      set { m_id_catalogo = value; }
      get { return m_id_catalogo; }
    }

    public string id_clase
    {
      set { m_id_clase = value; }
      get { return m_id_clase; }
    }

    public string id_marca
    {
      set { m_id_marca = value; }
      get { return m_id_marca; }
    }

    public string id_modelo
    {
      set { m_id_modelo = value; }
      get { return m_id_modelo; }
    }

    public string id_version
    {
      set { m_id_version = value; }
      get { return m_id_version; }
    }

    public string INTERIORES
    {
      set { m_INTERIORES = value; }
      get { return m_INTERIORES; }
    }

    public string MARCA
    {
      set { m_MARCA = value; }
      get { return m_MARCA; }
    }

    public string MODELO
    {
      set { m_MODELO = value; }
      get { return m_MODELO; }
    }

    public string MOTOR
    {
      set { m_MOTOR = value; }
      get { return m_MOTOR; }
    }

    public string NEUMATICO
    {
      set { m_NEUMATICO = value; }
      get { return m_NEUMATICO; }
    }

    public string NO_CILINDRO
    {
      set { m_NO_CILINDRO = value; }
      get { return m_NO_CILINDRO; }
    }

    /// <summary>
    /// As with id_catalogo, 0 here is ambiguous between a stored 0 and a skipped null column.
    /// </summary>
    public int noact
    {
      set { m_noact = value; }
      get { return m_noact; }
    }

    /// <summary>
    /// P_LISTA is held as a string, so any numeric meaning is left to whoever reads it.
    /// </summary>
    public string P_LISTA
    {
      set { m_P_LISTA = value; }
      get { return m_P_LISTA; }
    }

    public string PASAJEROS
    {
      set { m_PASAJEROS = value; }
      get { return m_PASAJEROS; }
    }

    public string POTENCIA
    {
      set { m_POTENCIA = value; }
      get { return m_POTENCIA; }
    }

    public string PUERTAS
    {
      set { m_PUERTAS = value; }
      get { return m_PUERTAS; }
    }

    public string QUEMACOCOS
    {
      set { m_QUEMACOCOS = value; }
      get { return m_QUEMACOCOS; }
    }

    public string RIN
    {
      set { m_RIN = value; }
      get { return m_RIN; }
    }

    public string SEGMENTO
    {
      set { m_SEGMENTO = value; }
      get { return m_SEGMENTO; }
    }

    public string SUSPENSION_DELANTERA
    {
      set { m_SUSPENSION_DELANTERA = value; }
      get { return m_SUSPENSION_DELANTERA; }
    }

    public string SUSPENSION_TRASERA
    {
      set { m_SUSPENSION_TRASERA = value; }
      get { return m_SUSPENSION_TRASERA; }
    }

    public string TECHO
    {
      set { m_TECHO = value; }
      get { return m_TECHO; }
    }

    public string TIPO
    {
      set { m_TIPO = value; }
      get { return m_TIPO; }
    }

    public string TIPO_DE_CABINA
    {
      set { m_TIPO_DE_CABINA = value; }
      get { return m_TIPO_DE_CABINA; }
    }

    public string TIPO_DE_DIRECCION
    {
      set { m_TIPO_DE_DIRECCION = value; }
      get { return m_TIPO_DE_DIRECCION; }
    }

    public string TIPO_DE_RIN
    {
      set { m_TIPO_DE_RIN = value; }
      get { return m_TIPO_DE_RIN; }
    }

    public string TRACCION
    {
      set { m_TRACCION = value; }
      get { return m_TRACCION; }
    }

    public string TRANSMISION
    {
      set { m_TRANSMISION = value; }
      get { return m_TRANSMISION; }
    }

    public string VALVULAS
    {
      set { m_VALVULAS = value; }
      get { return m_VALVULAS; }
    }

    public string VERSION
    {
      set { m_VERSION = value; }
      get { return m_VERSION; }
    }

    /// <summary>
    /// This is the last column property. VERSION and VERSION_C are separate fields, copied
    /// independently in both directions.
    /// </summary>
    public string VERSION_C
    {
      set { m_VERSION_C = value; }
      get { return m_VERSION_C; }
    }

    #endregion
  }
}
