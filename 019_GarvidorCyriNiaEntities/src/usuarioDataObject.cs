/*
 * Carries one user account record between its persistence entity and serializable form: contact
 * details, credentials text, three dates, a status and a consultas count. The copy constructor
 * always takes OBID and takes each other column only when its IsNull flag is false. A null column
 * therefore leaves null text, 0 for integers and DateTime.MinValue for dates. CopyBack writes
 * every field back with no null test, and the properties only wrap the fields.
 */
using System;
using Garvidor.CyriNia.Entities;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
    /// <summary>
    /// This is a class definition for the Persistent Entity "usuario".
    /// </summary>
    [System.Serializable]
    public class usuarioDataObject
    {
        /// <summary>
        /// Guid.Empty for an instance made with the parameterless constructor; if it is never set,
        /// CopyBack writes that value into the target's OID.
        /// </summary>
        private System.Guid m_OBID = System.Guid.Empty;
        public System.Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
        /// <summary>
        /// Reads 0 both when the source stored 0 and when the column was null.
        /// </summary>
        private int m_consultas;
        private string m_descripcion;
        private string m_email;
        private string m_empresa;
        /// <summary>
        /// Dates have no null state here, so each null date column in the source leaves its field
        /// at DateTime.MinValue.
        /// </summary>
        private System.DateTime m_fefinal;
        private System.DateTime m_feinicial;
        private System.DateTime m_ferenovar;
        private int m_id_user;
        private string m_nombre;
        /// <summary>
        /// Stored and copied as given: neither direction changes or checks its contents. Like every
        /// other private field, it is part of the state covered by the Serializable attribute.
        /// </summary>
        private string m_pass;
        private string m_status;
        private string m_telefono;
        private string m_usuario;

        /// <summary>
        /// A null copyFrom throws NullReferenceException at the first statement. The column copies
        /// that follow do not depend on one another.
        /// </summary>
        public usuarioDataObject(usuario copyFrom)
        {

            this.m_OBID = copyFrom.OBID;
            if( ! copyFrom.IsNull.id_user ) this.m_id_user= copyFrom.id_user;
            // The entity exposes this column as _usuario because a C# member cannot have the same
            // name as its enclosing type; the IsNull flag keeps the plain name usuario.
            if( ! copyFrom.IsNull.usuario ) this.m_usuario= copyFrom._usuario;
            if( ! copyFrom.IsNull.email ) this.m_email= copyFrom.email;
            if( ! copyFrom.IsNull.pass ) this.m_pass= copyFrom.pass;
            if( ! copyFrom.IsNull.empresa ) this.m_empresa= copyFrom.empresa;
            if( ! copyFrom.IsNull.nombre ) this.m_nombre= copyFrom.nombre;
            if( ! copyFrom.IsNull.telefono ) this.m_telefono= copyFrom.telefono;
            if( ! copyFrom.IsNull.feinicial ) this.m_feinicial= copyFrom.feinicial;
            if( ! copyFrom.IsNull.fefinal ) this.m_fefinal= copyFrom.fefinal;
            // Example: for an account with feinicial set but ferenovar null, feinicial is copied
            // and this line is skipped. m_ferenovar stays DateTime.MinValue, and CopyBack later
            // writes DateTime.MinValue into ferenovar.
            if( ! copyFrom.IsNull.ferenovar ) this.m_ferenovar= copyFrom.ferenovar;
            if( ! copyFrom.IsNull.status ) this.m_status= copyFrom.status;
            if( ! copyFrom.IsNull.descripcion ) this.m_descripcion= copyFrom.descripcion;
            if( ! copyFrom.IsNull.consultas ) this.m_consultas= copyFrom.consultas;

        }

        // This constructor that starts the data objet with its default values.
        public usuarioDataObject()
        {
        }
        
        /// <summary>
        /// Copy data into this object back into a business object
        /// </summary>
        /// <param name="copyTo">Entity object to copy data to.</param>
        public void CopyBack(Entities.usuario copyTo)
        {
            // Overwrites every target column, including those whose source was null. The values
            // written are the ones held after any property changes made since construction. A null
            // copyTo throws here.
            copyTo.OID.OBID = this.m_OBID;
            copyTo.id_user = this.m_id_user;
            copyTo._usuario = this.m_usuario;
            copyTo.email = this.m_email;
            copyTo.pass = this.m_pass;
            copyTo.empresa = this.m_empresa;
            copyTo.nombre = this.m_nombre;
            copyTo.telefono = this.m_telefono;
            copyTo.feinicial = this.m_feinicial;
            copyTo.fefinal = this.m_fefinal;
            copyTo.ferenovar = this.m_ferenovar;
            copyTo.status = this.m_status;
            copyTo.descripcion = this.m_descripcion;
            copyTo.consultas = this.m_consultas;
        }
        
        
        ///<summary>
        /// Property for consultas
        ///</summary>
        public int consultas
        {
             get { return this.m_consultas; }
             set { this.m_consultas = value; }
        }
        
        ///<summary>
        /// Property for descripcion
        ///</summary>
        public string descripcion
        {
             get { return this.m_descripcion; }
             set { this.m_descripcion = value; }
        }
        
        ///<summary>
        /// Property for email
        ///</summary>
        public string email
        {
             get { return this.m_email; }
             set { this.m_email = value; }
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
        /// Property for fefinal
        ///</summary>
        public System.DateTime fefinal
        {
             get { return this.m_fefinal; }
             set { this.m_fefinal = value; }
        }
        
        ///<summary>
        /// Property for feinicial
        ///</summary>
        public System.DateTime feinicial
        {
             get { return this.m_feinicial; }
             set { this.m_feinicial = value; }
        }
        
        ///<summary>
        /// Property for ferenovar
        ///</summary>
        public System.DateTime ferenovar
        {
             get { return this.m_ferenovar; }
             set { this.m_ferenovar = value; }
        }
        
        ///<summary>
        /// Property for id_user
        ///</summary>
        public int id_user
        {
             // The setter accepts any value, including 0 and negative numbers, with no check.
             get { return this.m_id_user; }
             set { this.m_id_user = value; }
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
        /// Property for pass
        ///</summary>
        public string pass
        {
             get { return this.m_pass; }
             set { this.m_pass = value; }
        }
        
        ///<summary>
        /// Property for status
        ///</summary>
        public string status
        {
             get { return this.m_status; }
             set { this.m_status = value; }
        }
        
        ///<summary>
        /// Property for telefono
        ///</summary>
        public string telefono
        {
             get { return this.m_telefono; }
             set { this.m_telefono = value; }
        }
        
        ///<summary>
        /// Property for usuario
        ///</summary>
        public string usuario
        {
             get { return this.m_usuario; }
             set { this.m_usuario = value; }
        }
        
	}
    
}
