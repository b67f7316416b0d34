/*
 * Record-id row that carries an interface code. ToString labels the code InterfaceIn, so record 5
 * with code AB gives RecordID:5;InterfaceIn:AB.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public abstract class LookUpInterfaceRow : RecordIdRow, ICachedLookUpInterfaceRow
    {
        public string InterfaceCode { get; protected set; }

        public override string ToString()
        {
            return $"RecordID:{RecordId};InterfaceIn:{InterfaceCode}";
        }
    }
}
