/*
 * Defines an empty class with only a parameterless constructor and no state.
 */
namespace OraclePersistence
{
    public class CustomSearchBuilder
    {
        public CustomSearchBuilder() { }
    }
}
