/*
 * Moves one row of id_catalogo, with its venta and compra values, between the persistence entity
 * and serializable form. Columns are copied in only when their IsNull flag is false, and CopyBack
 * writes all of them back without conditions.
 */
using System;
using Garvidor.CyriNia.Entities;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
    /// <summary>
    /// This is a class definition for the Persistent Entity "tmp_precios_au".
    /// </summary>
    [System.Serializable]
    public class tmp_precios_auDataObject
    {
        private System.Guid m_OBID = System.Guid.Empty;
        public System.Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
        /// <summary>
        /// compra and venta are held as text, so neither copy direction does any numeric parsing or
        /// rounding. A null column stays null.
        /// </summary>
        private string m_compra;
        /// <summary>
        /// A null id_catalogo in the source leaves this field at 0.
        /// </summary>
        private int m_id_catalogo;
        private string m_venta;

        public tmp_precios_auDataObject(tmp_precios_au copyFrom)
        {

            this.m_OBID = copyFrom.OBID;
            if( ! copyFrom.IsNull.id_catalogo ) this.m_id_catalogo= copyFrom.id_catalogo;
            if( ! copyFrom.IsNull.venta ) this.m_venta= copyFrom.venta;
            if( ! copyFrom.IsNull.compra ) this.m_compra= copyFrom.compra;

        }

        // This constructor that starts the data objet with its default values.
        public tmp_precios_auDataObject()
        {
        }
        
        /// <summary>
        /// Copy data into this object back into a business object
        /// </summary>
        /// <param name="copyTo">Entity object to copy data to.</param>
        public void CopyBack(Entities.tmp_precios_au copyTo)
        {
            // Every column is overwritten, so a null venta that was read in is written back as
            // null and a null id_catalogo as 0. A null copyTo throws here.
            copyTo.OID.OBID = this.m_OBID;
            copyTo.id_catalogo = this.m_id_catalogo;
            copyTo.venta = this.m_venta;
            copyTo.compra = this.m_compra;
        }
        
        
        ///<summary>
        /// Property for compra
        ///</summary>
        public string compra
        {
             get { return this.m_compra; }
             set { this.m_compra = value; }
        }
        
        ///<summary>
        /// Property for id_catalogo
        ///</summary>
        public int id_catalogo
        {
             get { return this.m_id_catalogo; }
             set { this.m_id_catalogo = value; }
        }
        
        ///<summary>
        /// Property for venta
        ///</summary>
        public string venta
        {
             get { return this.m_venta; }
             set { this.m_venta = value; }
        }
        
	}
    
}
