/*
 * Creates an object from its type name (a plug-in class named in a setting or a feature's CustomData),
 * through ObjectCreator.
 */
namespace Garvidor.Common.Configuration
{
    public static class ClassFactory
    {
        public static object GetInstance(string typeName)
        {
            return new ObjectCreator().Create<object>(typeName);
        }
    }
}
