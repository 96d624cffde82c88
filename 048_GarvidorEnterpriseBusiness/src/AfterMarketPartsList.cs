/*
 * Creates one shared holder the first time Instance is read; its parts list stays null until a
 * caller assigns one.
 */
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Business
{
    public class AfterMarketPartsList
    {
        private static AfterMarketPartsList _instance; 
        private EntityList<AfterMarketPart> _afterMarketParts;

        /// <summary>
        /// Private, so Instance is the only way to get an object.
        /// </summary>
        private AfterMarketPartsList() { }

        public static AfterMarketPartsList Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new AfterMarketPartsList();
                }
                return _instance;
            }
        }

        public EntityList<AfterMarketPart> AfterMarketParts
        {
            get { return _afterMarketParts; }
            // Stores the given reference as is, so every reader then sees the last list set.
            set { _afterMarketParts = value; }
        }
    }
}
