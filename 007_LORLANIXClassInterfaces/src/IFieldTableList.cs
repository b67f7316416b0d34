namespace LORLANIX.ClassInterfaces
{
    /// <summary>
    /// The names of the tables a module's fields are stored in.
    /// </summary>
    public interface IFieldTableList : System.Collections.Generic.IEnumerable<string>,
                                       System.Collections.IEnumerable
    {
    }
}
