/*
 * Defines a persisted record marked Versioned that holds one model-option description of up to 22
 * characters, registered in the base attribute collection before the IsNull wrapper is built over
 * it. Its only association names this class toward FullModel with the flag false. Like the other
 * false-flagged links in these records, it therefore has no property and no Association constant.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    [PersistenceInfo("OBID", "ADDMOD")]
	[Versioned]
	[AssociationAttribute("AddModelOpts","FullModel",1,AggregationType.Undefined, false)]
    public class AddModelOpts
    : DocumentEntity
    {
        private AddModelOptsIsNull m_IsNull;
        public AddModelOptsIsNull IsNull
        {
            get { return m_IsNull; }
        }


        private void InitialiseAttributes()
        {
            AddAttributeInfo("Description", 22, typeof(String));
        }

        public AddModelOpts()
        {
            InitialiseAttributes();
            m_IsNull = new AddModelOptsIsNull(this.Attributes);
        }
		
        public String Description
        {
            get { return  (Attributes["Description"].Value as String); }
            set { Attributes["Description"].Value = value; }
        }
				#region Attribute name constants

		// Attributes
		public static class Attribute
		{
			public const string Description="Description";
		}
		#endregion

    }

}
