/*
 * A disposable database parameter with a fixed name, ADO.NET direction, DbType and size, and a
 * settable value that may be flagged as a value list.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IParameter : System.IDisposable
    {
        string Name { get; }
        System.Data.ParameterDirection Direction { get; }
        System.Data.DbType DbType { get; }
        int Size { get; }
        bool IsValueList { get; set; }
        object Value { get; set; }
    }
}
