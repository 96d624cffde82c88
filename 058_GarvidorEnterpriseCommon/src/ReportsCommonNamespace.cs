// 051 names this namespace in a using directive and uses no type of it; declared once, empty.
namespace Garvidor.Enterprise.Common.ReportsCommon
{
}
