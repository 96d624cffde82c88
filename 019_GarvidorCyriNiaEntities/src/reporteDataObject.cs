/*
 * Carries one issue-report record between its persistence entity and serializable form. The copy
 * constructor always takes the identifier. It copies each of the fourteen columns only when the
 * entity's IsNull flag for that column is false, so a null column keeps the field's default: null
 * for text, 0 for integers and DateTime.MinValue for dates. CopyBack works the other way and
 * writes every field onto the target with no null test, so a null column that was read in comes
 * back as that default. The properties are plain wrappers over the private fields and add no
 * checks.
 */
using System;
using Garvidor.CyriNia.Entities;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
    /// <summary>
    /// This is a class definition for the Persistent Entity "reporte".
    /// </summary>
    [System.Serializable]
    public class reporteDataObject
    {
        /// <summary>
        /// Starts as Guid.Empty, which is the value a parameterless instance carries into CopyBack
        /// if OBID is never set.
        /// </summary>
        private System.Guid m_OBID = System.Guid.Empty;
        public System.Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
        private string m_caso_uso;
        private string m_clave;
        private string m_empresa;
        private string m_estado;
        /// <summary>
        /// The three date fields are value types with no null state, so a null date in the source
        /// shows up here as DateTime.MinValue rather than null.
        /// </summary>
        private System.DateTime m_fech_reporte;
        private System.DateTime m_fecha_cierre;
        private System.DateTime m_fecha_inicial;
        /// <summary>
        /// Integer identifiers read 0 when the source column was null, so once copied, a stored 0
        /// cannot be told apart from a missing value.
        /// </summary>
        private int m_id_reporte;
        private int m_id_user;
        private string m_mensaje;
        private string m_nombre;
        private string m_responsable;
        private string m_resultado;
        private string m_solucion;

        /// <summary>
        /// Dereferences copyFrom in its first statement, so a null entity throws
        /// NullReferenceException before any field is set.
        /// </summary>
        public reporteDataObject(reporte copyFrom)
        {

            // The identifier is taken without an IsNull test. The column copies below do not
            // depend on each other, so their order does not matter.
            this.m_OBID = copyFrom.OBID;
            if( ! copyFrom.IsNull.id_reporte ) this.m_id_reporte= copyFrom.id_reporte;
            if( ! copyFrom.IsNull.id_user ) this.m_id_user= copyFrom.id_user;
            if( ! copyFrom.IsNull.empresa ) this.m_empresa= copyFrom.empresa;
            if( ! copyFrom.IsNull.nombre ) this.m_nombre= copyFrom.nombre;
            if( ! copyFrom.IsNull.clave ) this.m_clave= copyFrom.clave;
            if( ! copyFrom.IsNull.mensaje ) this.m_mensaje= copyFrom.mensaje;
            if( ! copyFrom.IsNull.responsable ) this.m_responsable= copyFrom.responsable;
            if( ! copyFrom.IsNull.caso_uso ) this.m_caso_uso= copyFrom.caso_uso;
            if( ! copyFrom.IsNull.fech_reporte ) this.m_fech_reporte= copyFrom.fech_reporte;
            if( ! copyFrom.IsNull.fecha_inicial ) this.m_fecha_inicial= copyFrom.fecha_inicial;
            // Example: an open report whose fecha_cierre column is null skips this line and leaves
            // m_fecha_cierre at DateTime.MinValue; a later CopyBack writes that value into the
            // entity's fecha_cierre.
            if( ! copyFrom.IsNull.fecha_cierre ) this.m_fecha_cierre= copyFrom.fecha_cierre;
            if( ! copyFrom.IsNull.estado ) this.m_estado= copyFrom.estado;
            if( ! copyFrom.IsNull.resultado ) this.m_resultado= copyFrom.resultado;
            if( ! copyFrom.IsNull.solucion ) this.m_solucion= copyFrom.solucion;

        }

        // This constructor that starts the data objet with its default values.
        public reporteDataObject()
        {
        }
        
        /// <summary>
        /// Copy data into this object back into a business object
        /// </summary>
        /// <param name="copyTo">Entity object to copy data to.</param>
        public void CopyBack(Entities.reporte copyTo)
        {
            // Writes the identifier through the target's OID and then overwrites every column.
            // There is no IsNull check on this side, so all target fields are replaced even when
            // this object holds only defaults. A null copyTo throws at this first statement.
            copyTo.OID.OBID = this.m_OBID;
            copyTo.id_reporte = this.m_id_reporte;
            copyTo.id_user = this.m_id_user;
            copyTo.empresa = this.m_empresa;
            copyTo.nombre = this.m_nombre;
            copyTo.clave = this.m_clave;
            copyTo.mensaje = this.m_mensaje;
            copyTo.responsable = this.m_responsable;
            copyTo.caso_uso = this.m_caso_uso;
            copyTo.fech_reporte = this.m_fech_reporte;
            copyTo.fecha_inicial = this.m_fecha_inicial;
            copyTo.fecha_cierre = this.m_fecha_cierre;
            copyTo.estado = this.m_estado;
            copyTo.resultado = this.m_resultado;
            copyTo.solucion = this.m_solucion;
        }
        
        
        ///<summary>
        /// Property for caso_uso
        ///</summary>
        public string caso_uso
        {
             // Setters store the value as given, with no null, range or length check, so whatever
             // is assigned here reaches the entity unchanged on CopyBack.
             get { return this.m_caso_uso; }
             set { this.m_caso_uso = value; }
        }
        
        ///<summary>
        /// Property for clave
        ///</summary>
        public string clave
        {
             get { return this.m_clave; }
             set { this.m_clave = value; }
        }
        
        ///<summary>
        /// Property for empresa
        ///</summary>
        public string empresa
        {
             get { return this.m_empresa; }
             set { this.m_empresa = value; }
        }
        
        ///<summary>
        /// Property for estado
        ///</summary>
        public string estado
        {
             get { return this.m_estado; }
             set { this.m_estado = value; }
        }
        
        ///<summary>
        /// Property for fech_reporte
        ///</summary>
        public System.DateTime fech_reporte
        {
             get { return this.m_fech_reporte; }
             set { this.m_fech_reporte = value; }
        }
        
        ///<summary>
        /// Property for fecha_cierre
        ///</summary>
        public System.DateTime fecha_cierre
        {
             get { return this.m_fecha_cierre; }
             set { this.m_fecha_cierre = value; }
        }
        
        ///<summary>
        /// Property for fecha_inicial
        ///</summary>
        public System.DateTime fecha_inicial
        {
             get { return this.m_fecha_inicial; }
             set { this.m_fecha_inicial = value; }
        }
        
        ///<summary>
        /// Property for id_reporte
        ///</summary>
        public int id_reporte
        {
             get { return this.m_id_reporte; }
             set { this.m_id_reporte = value; }
        }
        
        ///<summary>
        /// Property for id_user
        ///</summary>
        public int id_user
        {
             get { return this.m_id_user; }
             set { this.m_id_user = value; }
        }
        
        ///<summary>
        /// Property for mensaje
        ///</summary>
        public string mensaje
        {
             get { return this.m_mensaje; }
             set { this.m_mensaje = value; }
        }
        
        ///<summary>
        /// Property for nombre
        ///</summary>
        public string nombre
        {
             get { return this.m_nombre; }
             set { this.m_nombre = value; }
        }
        
        ///<summary>
        /// Property for responsable
        ///</summary>
        public string responsable
        {
             get { return this.m_responsable; }
             set { this.m_responsable = value; }
        }
        
        ///<summary>
        /// Property for resultado
        ///</summary>
        public string resultado
        {
             get { return this.m_resultado; }
             set { this.m_resultado = value; }
        }
        
        ///<summary>
        /// Property for solucion
        ///</summary>
        public string solucion
        {
             get { return this.m_solucion; }
             set { this.m_solucion = value; }
        }
        
	}
    
}
