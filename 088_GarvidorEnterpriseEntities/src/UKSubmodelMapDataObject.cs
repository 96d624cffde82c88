/*
 * Carries one submodel mapping row of three strings, ModelSheet, SubModel and UKSubModel, together
 * with its record id. The constructor takes only the non-null strings from a UKSubmodelMap and
 * leaves the rest null. CopyBack writes the id into the target's OID and all three strings
 * unconditionally.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [System.SerializableAttribute()]
    public class UKSubmodelMapDataObject
    {
        public Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
        private Guid m_OBID = Guid.Empty;

        public UKSubmodelMapDataObject(UKSubmodelMap copyFrom)
        {
            m_OBID = copyFrom.OBID;
            // Each string is checked separately, so a mapping can carry a SubModel with no
            // UKSubModel.
            if (!copyFrom.IsNull.ModelSheet) m_ModelSheet = copyFrom.ModelSheet;
            if (!copyFrom.IsNull.SubModel) m_SubModel = copyFrom.SubModel;
            if (!copyFrom.IsNull.UKSubModel) m_UKSubModel = copyFrom.UKSubModel;
        }

        public UKSubmodelMapDataObject()
        { }

        public void CopyBack(UKSubmodelMap copyTo)
        {
            // Strings that were null when read are written back as null references, and the
            // target's earlier values are replaced.
            copyTo.OID.OBID = m_OBID;
            copyTo.ModelSheet = m_ModelSheet;
            copyTo.SubModel = m_SubModel;
            copyTo.UKSubModel = m_UKSubModel;
        }

        private string m_ModelSheet;
        public string ModelSheet
        {
            get { return m_ModelSheet; }
            set { m_ModelSheet = value; }
        }

        private string m_SubModel;
        public string SubModel
        {
            get { return m_SubModel; }
            set { m_SubModel = value; }
        }

        private string m_UKSubModel;
        public string UKSubModel
        {
            get { return m_UKSubModel; }
            set { m_UKSubModel = value; }
        }
    }
}
