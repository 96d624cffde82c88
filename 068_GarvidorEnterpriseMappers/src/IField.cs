/*
 * Declares a field that parses from text, optionally through a format attribute, and formats back
 * out.
 */
namespace Garvidor.Enterprise.Mappers
{
    public interface IField
    {
        void Parse(string stringToParse);

        void Parse(FieldFormatAttribute attribute, string stringToParse);

        bool IsNull { get; }

        string ToString(FieldFormatAttribute formatter);
    }
}
