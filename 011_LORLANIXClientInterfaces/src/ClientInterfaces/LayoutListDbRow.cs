/*
 * One stored row describing a whole layout. It holds the layout's identity, type, name and module,
 * its institution position and the ids of its check, chart, post-fill, header and footer parts. It
 * also holds the delimiter, the create and validation switches, a batch-out script, and the
 * export-history and update settings. LayoutListDbTable collects these rows.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ClientInterfaces
{
    public class LayoutListDbRow
    {
        public int RecordID { get; set; }
        public int HospitalID { get; set; }
        public LayoutType LayoutType { get; set; }
        public string LayoutName { get; set; }
        public eModuleID ModuleID { get; set; }
        public int InstituitonPosition { get; set; }
        public int LayoutCheckID { get; set; }
        public int ChartLayoutID { get; set; }
        public int PostFillID { get; set; }
        public string DelimitCharacter { get; set; }
        public bool AllowCreate { get; set; }
        public bool ValidationEnabled { get; set; }
        public string BatchOutScript { get; set; }
        public int HeaderID { get; set; }
        public int FooterID { get; set; }
        public string Comments { get; set; }
        public StoreExportHistoryType StoreExportHistory { get; set; }
        public AllowUpdateType AllowUpdate { get; set; }
    }
}
