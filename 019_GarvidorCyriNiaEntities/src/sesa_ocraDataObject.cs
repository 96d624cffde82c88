/*
 * Carries one record that pairs the idOcra and idSesa identifiers with marca, descripcion,
 * segmento and clasificacion text between its persistence entity and serializable form. The copy
 * constructor takes OBID as it is and copies each other column only when the entity's IsNull flag
 * for it is false; otherwise text stays null and the two integers stay 0. CopyBack writes every
 * field back without checks and sets the identifier through the target's OID.
 */
using System;
using Garvidor.CyriNia.Entities;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
    /// <summary>
    /// This is a class definition for the Persistent Entity "sesa_ocra".
    /// </summary>
    [System.Serializable]
    public class sesa_ocraDataObject
    {
        /// <summary>
        /// Stays Guid.Empty until a constructor or the OBID setter replaces it.
        /// </summary>
        private System.Guid m_OBID = System.Guid.Empty;
        public System.Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
        private string m_clasificacion;
        private string m_descripcion;
        /// <summary>
        /// Both integer identifiers read 0 when the source column was null, and this object cannot
        /// tell that apart from a stored 0.
        /// </summary>
        private int m_idOcra;
        private int m_idSesa;
        private string m_marca;
        private string m_segmento;

        /// <summary>
        /// A null copyFrom throws NullReferenceException at the first statement. The IsNull checks
        /// that follow do not depend on each other, so their order does not matter.
        /// </summary>
        public sesa_ocraDataObject(sesa_ocra copyFrom)
        {

            this.m_OBID = copyFrom.OBID;
            if( ! copyFrom.IsNull.idOcra ) this.m_idOcra= copyFrom.idOcra;
            if( ! copyFrom.IsNull.idSesa ) this.m_idSesa= copyFrom.idSesa;
            if( ! copyFrom.IsNull.marca ) this.m_marca= copyFrom.marca;
            if( ! copyFrom.IsNull.descripcion ) this.m_descripcion= copyFrom.descripcion;
            if( ! copyFrom.IsNull.segmento ) this.m_segmento= copyFrom.segmento;
            if( ! copyFrom.IsNull.clasificacion ) this.m_clasificacion= copyFrom.clasificacion;

        }

        // This constructor that starts the data objet with its default values.
        public sesa_ocraDataObject()
        {
        }
        
        /// <summary>
        /// Copy data into this object back into a business object
        /// </summary>
        /// <param name="copyTo">Entity object to copy data to.</param>
        public void CopyBack(Entities.sesa_ocra copyTo)
        {
            // There is no IsNull test here, so each target column is overwritten: a text column
            // that was null when read in is written back as null, and an integer as 0. Example: if
            // idSesa is null in the source, m_idSesa is 0 and this method sets the entity's idSesa
            // to 0.
            copyTo.OID.OBID = this.m_OBID;
            copyTo.idOcra = this.m_idOcra;
            copyTo.idSesa = this.m_idSesa;
            copyTo.marca = this.m_marca;
            copyTo.descripcion = this.m_descripcion;
            copyTo.segmento = this.m_segmento;
            copyTo.clasificacion = this.m_clasificacion;
        }
        
        
        ///<summary>
        /// Property for clasificacion
        ///</summary>
        public string clasificacion
        {
             get { return this.m_clasificacion; }
             set { this.m_clasificacion = value; }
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
        /// Property for idOcra
        ///</summary>
        public int idOcra
        {
             get { return this.m_idOcra; }
             set { this.m_idOcra = value; }
        }
        
        ///<summary>
        /// Property for idSesa
        ///</summary>
        public int idSesa
        {
             get { return this.m_idSesa; }
             set { this.m_idSesa = value; }
        }
        
        ///<summary>
        /// Property for marca
        ///</summary>
        public string marca
        {
             get { return this.m_marca; }
             set { this.m_marca = value; }
        }
        
        ///<summary>
        /// Property for segmento
        ///</summary>
        public string segmento
        {
             get { return this.m_segmento; }
             set { this.m_segmento = value; }
        }
        
	}
    
}
