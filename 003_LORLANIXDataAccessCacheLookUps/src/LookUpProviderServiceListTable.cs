/*
 * Holds provider service list rows, which carry no RecordId, and groups them by ProviderID through
 * a one-to-many index that the table creates when it is constructed. Each row reports
 * ProviderServiceID as its FilterId, and ValidFrom and ValidTo override the base row's validity
 * dates. The table therefore links one provider to many service rows, each identified by its
 * service id.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpProviderServiceListRow : LookUpListFilterRow, ICachedLookUpListFilterRow
    {
        public LookUpProviderServiceListRow(object[] values)
        {
            // Column 0 is HospitalId, not a record id, so this row is never looked up by RecordId.
            HospitalId = Convert.ToInt32(GetValue(values, 0));
            Occurrence = Convert.ToInt32(GetValue(values, 1));
            ProviderServiceID = Convert.ToInt32(GetValue(values, 2));
            ProviderID = Convert.ToInt32(GetValue(values, 3));
            ValidFrom = Convert.ToDateTime(GetValue(values, 4));
            ValidTo = Convert.ToDateTime(GetValue(values, 5));
            W2CodeI = Convert.ToInt32(GetValue(values, 6));
            W2CodeA = Convert.ToInt32(GetValue(values, 7));
            Type = Convert.ToInt32(GetValue(values, 8));
            ModuleType = Convert.ToInt32(GetValue(values, 9));
        }

        /// <summary>
        /// Generic list filter code sees ProviderServiceID, column 2, as the identifier of this
        /// row.
        /// </summary>
        public override int FilterId => ProviderServiceID;

        public int HospitalId { get; }

        public int Occurrence { get; }

        public int ProviderServiceID { get; }

        public int ProviderID { get; }

        /// <summary>
        /// These overrides carry the dates read from columns 4 and 5. A null value in either column
        /// gives DateTime.MinValue.
        /// </summary>
        public override DateTime ValidFrom { get; }

        public override DateTime ValidTo { get; }

        public int W2CodeI { get; }

        public int W2CodeA { get; }

        public int Type { get; }

        public int ModuleType { get; }
    }

    public class LookUpProviderServiceListTable : LookUpListFilterTable<LookUpProviderServiceListRow>, ICachedLookUpListFilterTable 
    {
        public LookUpProviderServiceListTable()
        {
            // The index is set in the constructor so it exists before any row is added. It keys on
            // ProviderID, so two rows with ProviderID 5 both land under key 5.
            listFilterIndex = IndexFactory.OneToMany<int, LookUpProviderServiceListRow>(this, r => r.ProviderID);
        }
        public override LookUpProviderServiceListRow NewRow(object[] values)
        {
            return new LookUpProviderServiceListRow(values);
        }
    }

}
