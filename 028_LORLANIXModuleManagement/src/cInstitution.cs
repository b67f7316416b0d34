/*
 * Wraps one institution row as a read-only IInstitution, copying its columns into properties when
 * it is constructed.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System.Data;

namespace LORLANIX.ModuleManagement
{
    internal class cInstitution : IInstitution
    {
        /// <summary>
        /// The row must contain every column named below, or the indexer throws.
        /// </summary>
        internal cInstitution(DataRow row, DataRow[] interfaces, DataRow[] elements, DataRow[] settings)
        {
            // UserID is set to zero here, and nothing else in this class assigns it.
            UserID = 0;
            // Numeric columns are read through ParseLong on their string form. Dates go through
            // FormatDateDataType, so those properties hold that helper's string output rather than
            // a DateTime.
            RegionalLink = cCommonMethods.ParseLong(row["RegionID"].ToString());
            HospitalLink = cCommonMethods.ParseLong(row["HospitalID"].ToString());
            RecordID = cCommonMethods.ParseLong(row["RecordID"].ToString());
            // Text columns keep the row value's ToString output, so a DBNull column becomes an
            // empty string.
            FilterLink = row["FilterLink"].ToString();
            UserCode = row["UserCode"].ToString();
            ValidateCode = row["ValidateCode"].ToString();
            UserDescription = row["UserDescription"].ToString();
            ValidateDescription = row["ValidateDescription"].ToString();
            LookUpNote = row["LookUpNote"].ToString();
            ValidFrom = cCommonMethods.FormatDateDataType(row["ValidFrom"]);
            ValidTo = cCommonMethods.FormatDateDataType(row["ValidTo"]);
            InterfaceOut = row["InterfaceOut"].ToString();
            // The element rows are handed to cInstitutionElements, which builds the profile
            // element set exposed below.
            InstitutionElements = new cInstitutionElements(elements);
        }
        public long UserID { get; private set; }
        public long RegionalLink { get; private set; }
        public long HospitalLink { get; private set; }
        public long RecordID { get; private set; }

        public string FilterLink { get; private set; }
        public string UserCode { get; private set; }
        public string ValidateCode { get; private set; }
        public string UserDescription { get; private set; }
        public string ValidateDescription { get; private set; }
        public string LookUpNote { get; private set; }
        public string ValidFrom { get; private set; }
        public string ValidTo { get; private set; }
        public string InterfaceOut { get; private set; }
        public IProfileElements InstitutionElements { get; private set; }
    }
}
