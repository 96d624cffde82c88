// Stand-in for ODP.NET's Oracle.DataAccess.Types.INullable, which the Oracle values implement and
// callers cast an output parameter's value to, to see whether it came back NULL.
namespace Oracle.DataAccess.Types
{
    public interface INullable
    {
        bool IsNull { get; }
    }
}
