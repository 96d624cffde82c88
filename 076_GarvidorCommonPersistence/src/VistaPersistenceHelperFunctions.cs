/*
 * Converts an attribute value into a form VistaDB stores directly. Currency becomes a double
 * through its explicit conversion, other values pass through unchanged, and a null attribute or a
 * null Currency value yields null.
 */
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Persistence
{
    public class VistaPersistenceHelperFunctions
    {
        public static object MapAttributeValueToVistaType(EntityAttribute attribute)
        {
            object retVal = null;

            if (attribute != null)
            {
                if (attribute.AttributeType == typeof(Currency))
                {
                    if (attribute.Value != null)
                    {
                        Currency currency = (Currency)attribute.Value;
                        retVal = (double)currency;
                    }
                }
                else
                    retVal = attribute.Value;
            }

            return retVal;
        }
    }
}
