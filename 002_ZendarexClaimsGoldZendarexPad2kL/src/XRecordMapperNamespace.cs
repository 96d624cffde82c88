// Program.cs names this namespace in a using directive; no type of it is used here.
namespace Garvidor.Enterprise.Mappers.XRecordMapper
{
}
