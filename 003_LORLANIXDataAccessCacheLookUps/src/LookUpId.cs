/*
 * Holds one lookup id together with the names of its five related cached tables. Each TableId
 * property builds a new CachedTableId from that table's name and this same id on every read, so
 * two reads return separate objects.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpId
    {
        public LookUpId(int lookUpId, string lookUpTableName, string regionTableName, string hospitalTableName,
            string interfaceTableName, string listFilterTableName)
        {
            Id = lookUpId;
            LookUpTableName = lookUpTableName;
            RegionTableName = regionTableName;
            HospitalTableName = hospitalTableName;
            InterfaceTableName = interfaceTableName;
            ListFilterTableName = listFilterTableName;
        }

        public int Id { get; }
        public string LookUpTableName { get; }
        public string RegionTableName { get; }
        public string HospitalTableName { get; }
        public string InterfaceTableName { get; }
        public string ListFilterTableName { get; }

        /// <summary>
        /// The five table ids differ only by name. All of them share the single Id passed to the
        /// constructor.
        /// </summary>
        public ICachedTableId LookUpTableId => new CachedTableId(LookUpTableName, Id);
        public ICachedTableId RegionTableId => new CachedTableId(RegionTableName, Id);

        public ICachedTableId HospitalTableId => new CachedTableId(HospitalTableName, Id);
        public ICachedTableId InterfaceTableId => new CachedTableId(InterfaceTableName, Id);
        public ICachedTableId ListFilterTableId => new CachedTableId(ListFilterTableName, Id);
    }
}
