/*
 * Carries the parts that EntityQuery and QueryAssociation share: a where clause, an order-by
 * clause, and parameter names with their values. All of these are stored as given, with no check
 * that the two arrays match in length.
 */
namespace Garvidor.Common.BaseEntities
{
    public class QueryDefinition
    {
        private string orderBy;
        private string where;
        private string[] parameters;
        private object[] paramValues;
        
        public string[] Parameters 
        { 
            get { return parameters; } 
            set {  parameters = value; } 
        }
        public object[] ParameterValues 
        { 
            get { return paramValues; } 
            set { paramValues = value; } 
        }
        public string Where 
        { 
            get { return where; } 
            set { where = value; } 
        }
        public string OrderBy 
        { 
            get { return orderBy; } 
            set { orderBy = value; } 
        }
    }
}
