/*
 * An abstract SubstitutionParameter with no members of its own; FunctionParameter derives from it.
 */
using System.Windows.Forms;

namespace Garvidor.Common.BaseEntities.Substitution
{
	public abstract class CustomParameter : SubstitutionParameter
    {

    }
}
