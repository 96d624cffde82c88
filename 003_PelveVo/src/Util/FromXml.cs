/*
 * Declares FromXml, a class with only a parameterless constructor and no other members.
 */
namespace PelveVo.Util
{
    public class FromXml
    {
        public FromXml()
        {
        }
    }
}
