/*
 * Flags whether the opinion, TTS and panel-size entries of a totals record are null, one key
 * lookup per read.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities {

		
    [Serializable]
    public class TotalsIsNull: IsNullHelper {
        public TotalsIsNull(AttributeHashtable attributes): base(attributes) {
        }
				
        public bool OpinionCorProt
        {
            get { return m_Attributes["OpinionCorProt"].Value == null;}
        }
				
        public bool OpinionPaintMaterials
        {
            get { return m_Attributes["OpinionPaintMaterials"].Value == null;}
        }
				
        public bool PanelSize
        {
            get { return m_Attributes["PanelSize"].Value == null;}
        }
				
        /// <summary>
        /// A percentage of 0 is stored data, so PercentOpinion and PercentTTS return false for it.
        /// </summary>
        public bool PercentOpinion
        {
            get { return m_Attributes["PercentOpinion"].Value == null;}
        }
				
        public bool PercentTTS
        {
            get { return m_Attributes["PercentTTS"].Value == null;}
        }
				
        /// <summary>
        /// Independent of OpinionPaintMaterials; either paint materials entry can be null alone.
        /// </summary>
        public bool TTSPaintMaterials
        {
            get { return m_Attributes["TTSPaintMaterials"].Value == null;}
        }
    }
}
