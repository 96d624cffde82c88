 /*
  * Wraps a vehicle panel record and a caller-supplied description as a document entity, and turns
  * the panel's method-operation flags into readable advice text. Related records hang off nine
  * settable lists that start out null and are filled in from outside, since the constructor sets
  * only the panel and the description. MethodOperation reads Panel.MethodOps on each call, so it
  * needs a non-null panel.
  */
 using System;
using System.Text;
using Garvidor.Persistence.BaseDBPersistence;

namespace Garvidor.Enterprise.Business.TTSEngine
{
    public class PanelEntity : Garvidor.Common.BaseEntities.DocumentEntity
    {
        /// <summary>
        /// Each of these nine lists stays null until its setter is called, so readers must allow
        /// for a null list as well as an empty one.
        /// </summary>
        private Garvidor.Common.BaseEntities.EntityList subPanelList;
        private Garvidor.Common.BaseEntities.EntityList methodsAdviceList;
        private Garvidor.Common.BaseEntities.EntityList panelWorkList;
        private Garvidor.Common.BaseEntities.EntityList subPartsList;
        private Garvidor.Common.BaseEntities.EntityList partWorkList;
        private Garvidor.Common.BaseEntities.EntityList observedOccurrencesList;
        private Garvidor.Common.BaseEntities.EntityList partList;
        private Garvidor.Common.BaseEntities.EntityList combinationPanelList;
        private Garvidor.Common.BaseEntities.EntityList blendPanelList;
        private string description;
        private Garvidor.Enterprise.Entities.VehiclePanel panel;

        /// <summary>
        /// Being internal, only code in the same assembly can create a panel entity; the panel and
        /// description are fixed from here on.
        /// </summary>
        internal PanelEntity(Garvidor.Enterprise.Entities.VehiclePanel panel, string description) : base()
        {
            this.panel = panel;
            this.description = description;
        }

        public string Description
        {
            get { return this.description; }
        }

        public string MethodOperation
        {
            get 
            {
                // Enum.ToObject turns the stored MethodOps value into flag form, so several
                // operations can be set at once; any bits that match none of the five flags tested
                // below are kept but produce no text.
                Garvidor.Enterprise.Entities.MethodOpEnum ops = (Garvidor.Enterprise.Entities.MethodOpEnum)Enum.ToObject(typeof(Garvidor.Enterprise.Entities.MethodOpEnum), Panel.MethodOps);

                // Sentences are appended in a fixed order, one for each set flag, each starting
                // with two spaces and ending in CRLF.
                StringBuilder sb = new StringBuilder();
                
                // Each test masks out one flag and compares it to itself, so other set bits do not
                // affect it.
                if ((ops & Garvidor.Enterprise.Entities.MethodOpEnum.ApplyAdhesive) == Garvidor.Enterprise.Entities.MethodOpEnum.ApplyAdhesive)
                    sb.Append("  Adhesive is to be used in the panel replacement procedure.\r\n");
                
                if ((ops & Garvidor.Enterprise.Entities.MethodOpEnum.GrindLaser) == Garvidor.Enterprise.Entities.MethodOpEnum.GrindLaser)
                    sb.Append("  Joints on the panel are joined from manufacture using laser weld technology and will have to be repalced using an alternative method.\r\n");
                
                if ((ops & Garvidor.Enterprise.Entities.MethodOpEnum.CutSlotMigBraze) == Garvidor.Enterprise.Entities.MethodOpEnum.CutSlotMigBraze)
                    sb.Append("  Slots have to be cut to apply mig braze in the panel replacement method.\r\n");
                
                if ((ops & Garvidor.Enterprise.Entities.MethodOpEnum.DrillOutUHSS) == Garvidor.Enterprise.Entities.MethodOpEnum.DrillOutUHSS)
                    sb.Append("  Ultra high strength steels are fitted in manufacture, special tooling is required to remove the spot welds.\r\n");
                
                if ((ops & Garvidor.Enterprise.Entities.MethodOpEnum.SeperateAfterGrind) == Garvidor.Enterprise.Entities.MethodOpEnum.SeperateAfterGrind)
                    sb.Append("  Flanges on the panel are joined from manufacture using laser stitch technology.  Special tooling is required for removal and will have to be replaced using an alternative method.\r\n");
                
                // With no tested flag set this is an empty string. For example, ApplyAdhesive and
                // DrillOutUHSS both set give two lines, adhesive first.
                return sb.ToString(); 
            }
        }

        public Garvidor.Enterprise.Entities.VehiclePanel Panel
        {
            get { return this.panel; }
        }

        /// <summary>
        /// Each list property is a plain get and set with no copying or checks, so callers share
        /// and can replace the stored list.
        /// </summary>
        public Garvidor.Common.BaseEntities.EntityList SubPanelList
        {
            get { return subPanelList; }
            set { subPanelList = value; }
        }

        public Garvidor.Common.BaseEntities.EntityList MethodsAdviceList
        {
            get { return methodsAdviceList; }
            set { methodsAdviceList = value; }
        }

        public Garvidor.Common.BaseEntities.EntityList PanelWorkList
        {
            get { return panelWorkList; }
            set { panelWorkList = value; }
        }

        public Garvidor.Common.BaseEntities.EntityList SubPartsList
        {
            get { return subPartsList; }
            set { subPartsList = value; }
        }

        public Garvidor.Common.BaseEntities.EntityList PartWorkList
        {
            get { return partWorkList; }
            set { partWorkList = value; }
        }

        public Garvidor.Common.BaseEntities.EntityList CombinationPanelList
        {
            get { return combinationPanelList; }
            set { combinationPanelList = value; }
        }

        public Garvidor.Common.BaseEntities.EntityList ObservedOccurrencesList
        {
            get { return observedOccurrencesList; }
            set { observedOccurrencesList = value; }
        }

        public Garvidor.Common.BaseEntities.EntityList PartList
        {
            get { return partList; }
            set { partList = value; }
        }

        public Garvidor.Common.BaseEntities.EntityList BlendPanelList
        {
            get { return blendPanelList; }
            set { blendPanelList = value; }
        }
    }
        
}
