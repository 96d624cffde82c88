/*
 * Turns a text setting into a typed value. Types with a primitive type code, string included, go
 * through Convert.ChangeType. All other types treat the text as a type name to instantiate.
 */
using System;

namespace Garvidor.Common.Configuration
{
    public class ObjectCreator
    {
        /// <summary>
        /// Generic method to create an object from a string value
        /// </summary>
        /// <typeparam name="T">object to create</typeparam>
        /// <param name="value">string representation of object</param>
        /// <returns>Object created from string value</returns>
        public T Create<T>(String value)
        {
            // Create<int>("42") returns 42 by this test; Create<IFoo>("Ns.Foo, Asm") loads and
            // instantiates Ns.Foo.
            if (Type.GetTypeCode(typeof(T)) == TypeCode.Object)
            {
                return CreateObject<T>(value);
            }
            else
            {
                return CreatePrimitive<T>(value);
            }
        }

        private T CreatePrimitive<T>(String value)
        {
            // Conversion uses the current culture, so whether "1.5" parses as a double depends on
            // the decimal separator in effect.
            return (T)Convert.ChangeType(value, typeof(T));
        }

        private T CreateObject<T>(String value)
        {
            // Type.GetType searches only the calling assembly and mscorlib unless the name is
            // assembly-qualified; otherwise it returns null.
            Type type = System.Type.GetType(value);
            if (type == null)
            {
                RaiseException<T>(value, "No such type exists", null);
            }
            if (!typeof(T).IsAssignableFrom(type))
            {
                RaiseException<T>(value, "Specified type is not assignable to desired type", null);
            }

            try
            {
                // The type needs a public parameterless constructor; if it lacks one or the
                // constructor throws, that is reported as a configuration error.
                return (T)Activator.CreateInstance(type);
            }
            catch (Exception ex)
            {
                RaiseException<T>(value, "Could not create instance", ex);
            }

            // shouldn't ever happen, but compiler needs it to satisfy definite assignment rules
            throw new InvalidConfigurationException("Shouldn't ever get here");
        }

        /// <summary>
        /// Always throws, with a message combining the target type, the text and the reason.
        /// </summary>
        private void RaiseException<T>(string typeName, string message, Exception ex)
        {
            string strongType = typeof(T).FullName;

            string exceptionMessage = "Error creating instance of type " + strongType +
                                      " from string value " + typeName + ".  " + message;
            throw new InvalidConfigurationException(exceptionMessage, ex);
        }
    }
}
