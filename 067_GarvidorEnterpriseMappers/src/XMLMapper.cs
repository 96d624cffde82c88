/*
 * Provides protected string helpers for subclasses: lenient integer parsing, case-insensitive
 * comparison where two nulls match, and first-character extraction that defaults to a space.
 */
namespace Garvidor.Enterprise.Mappers
{
    using System;

    public class XMLMapper
    {
        protected int SafeStrToInt(string Input)
        {
            int functionReturnValue = 0;
            try
            {
                // A null Input throws here and is rethrown wrapped in XMLMapperException; empty or
                // single-space input leaves the result 0.
                if (Input.Length > 0 & (Input != " "))
                {
                    try
                    {
                        // Any conversion failure, such as "12.5" or an overflowing "99999999999",
                        // is swallowed, so 0 is returned.
                        functionReturnValue = Convert.ToInt32(Input);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception e)
            {
                throw new XMLMapperException(e);
            }

            return functionReturnValue;
        }

        protected bool SameText(string String1, string String2)
        {
            bool functionReturnValue = false;
            // Two nulls count as equal, while exactly one null counts as unequal.
            if (String1 == null & String2 == null)
                functionReturnValue = true;
            else if (String1 != null & String2 != null)
                functionReturnValue = String1.ToUpper() == String2.ToUpper();
            else
                functionReturnValue = false;

            return functionReturnValue;
        }

        protected char SafeStrToChr(string sString)
        {
            char functionReturnValue = ' ';
            // Empty input yields a space, and null input throws.
            if (sString.Length > 0)
                functionReturnValue = sString[0];

            return functionReturnValue;
        }
    }
}
