/*
 * An abstract CustomParameter with no members; built-in functions such as ToDecimalHours derive
 * from it.
 */
using System.Windows.Forms;

namespace Garvidor.Common.BaseEntities.Substitution
{
	public abstract class FunctionParameter : CustomParameter
    {

    }
}
