/*
 * Builds immutable project rows from an 84-value positional array, indices 0 to 83. Exposes them
 * through a RecordId-keyed table that also satisfies the generic lookup interface. The constructor
 * maps a fixed common header of eleven columns. It then reads 24 repeating header/status/default
 * triples and finally InterfaceOut. The table adds two interface members: LookUpRows hands out the
 * stored rows as ICachedLookUpRow, and FindByKey routes an int key to the RecordId search. Since
 * every value is located by index, the column order of the source data and the index arithmetic
 * here must stay in step.
 */
using System.Collections.Generic;
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    /// <summary>
    /// Holds only getter-only properties, so a row cannot change after the constructor has filled
    /// it. RecordId comes from the base row, and the constructor sets it like every other value.
    /// </summary>
    public class LookUpProjectsRow : RecordIdRow, ICachedLookUpRow
    {
        /// <summary>
        /// Needs at least 84 values. Conversions follow System.Convert rules. A null value gives 0
        /// for ints, an empty string for strings and DateTime.MinValue for dates. Text that is not
        /// numeric throws FormatException. A number outside the Int32 range throws
        /// OverflowException. A double is rounded to the nearest even integer, so 2.5 becomes 2 and
        /// 3.5 becomes 4. One bad column aborts construction of the whole row.
        /// </summary>
        public LookUpProjectsRow(object[] values)
        {
            // Column 0 is the key that FindByKey and FindByRecordId search on.
            RecordId = Convert.ToInt32(GetValue(values, 0));
            RegionId = Convert.ToInt32(GetValue(values, 1));
            HospitalId = Convert.ToInt32(GetValue(values, 2));
            FilterLink = Convert.ToString(GetValue(values, 3));
            UserCode = Convert.ToString(GetValue(values, 4));
            ValidateCode = Convert.ToString(GetValue(values, 5));
            UserDescription = Convert.ToString(GetValue(values, 6));
            ValidateDescription = Convert.ToString(GetValue(values, 7));
            LookUpNote = Convert.ToString(GetValue(values, 8));
            // When a date arrives as a string, Convert.ToDateTime parses it with the current
            // culture, so the same text can give different dates on differently configured
            // machines.
            ValidFrom = Convert.ToDateTime(GetValue(values, 9));
            ValidTo = Convert.ToDateTime(GetValue(values, 10));
            // From here the columns run in triples: field n has its header at 11 + 3(n−1), its
            // status one column later and its default two later. For n = 5 that gives 23, 24 and
            // 25, matching the lines below.
            DataFieldHeader1 = Convert.ToString(GetValue(values, 11));
            DataFieldStatus1 = Convert.ToInt32(GetValue(values, 12));
            DataFieldDefault1 = Convert.ToInt32(GetValue(values, 13));
            DataFieldHeader2 = Convert.ToString(GetValue(values, 14));
            DataFieldStatus2 = Convert.ToInt32(GetValue(values, 15));
            DataFieldDefault2 = Convert.ToInt32(GetValue(values, 16));
            DataFieldHeader3 = Convert.ToString(GetValue(values, 17));
            DataFieldStatus3 = Convert.ToInt32(GetValue(values, 18));
            DataFieldDefault3 = Convert.ToInt32(GetValue(values, 19));
            DataFieldHeader4 = Convert.ToString(GetValue(values, 20));
            DataFieldStatus4 = Convert.ToInt32(GetValue(values, 21));
            DataFieldDefault4 = Convert.ToInt32(GetValue(values, 22));
            DataFieldHeader5 = Convert.ToString(GetValue(values, 23));
            DataFieldStatus5 = Convert.ToInt32(GetValue(values, 24));
            DataFieldDefault5 = Convert.ToInt32(GetValue(values, 25));
            DataFieldHeader6 = Convert.ToString(GetValue(values, 26));
            DataFieldStatus6 = Convert.ToInt32(GetValue(values, 27));
            DataFieldDefault6 = Convert.ToInt32(GetValue(values, 28));
            DataFieldHeader7 = Convert.ToString(GetValue(values, 29));
            DataFieldStatus7 = Convert.ToInt32(GetValue(values, 30));
            DataFieldDefault7 = Convert.ToInt32(GetValue(values, 31));
            DataFieldHeader8 = Convert.ToString(GetValue(values, 32));
            DataFieldStatus8 = Convert.ToInt32(GetValue(values, 33));
            DataFieldDefault8 = Convert.ToInt32(GetValue(values, 34));
            DataFieldHeader9 = Convert.ToString(GetValue(values, 35));
            DataFieldStatus9 = Convert.ToInt32(GetValue(values, 36));
            DataFieldDefault9 = Convert.ToInt32(GetValue(values, 37));
            DataFieldHeader10 = Convert.ToString(GetValue(values, 38));
            DataFieldStatus10 = Convert.ToInt32(GetValue(values, 39));
            DataFieldDefault10 = Convert.ToInt32(GetValue(values, 40));
            DataFieldHeader11 = Convert.ToString(GetValue(values, 41));
            DataFieldStatus11 = Convert.ToInt32(GetValue(values, 42));
            DataFieldDefault11 = Convert.ToInt32(GetValue(values, 43));
            DataFieldHeader12 = Convert.ToString(GetValue(values, 44));
            DataFieldStatus12 = Convert.ToInt32(GetValue(values, 45));
            DataFieldDefault12 = Convert.ToInt32(GetValue(values, 46));
            DataFieldHeader13 = Convert.ToString(GetValue(values, 47));
            DataFieldStatus13 = Convert.ToInt32(GetValue(values, 48));
            DataFieldDefault13 = Convert.ToInt32(GetValue(values, 49));
            // From field 14 onward the default is read with Convert.ToString instead of
            // Convert.ToInt32. A numeric source value such as 7 therefore arrives as the text "7",
            // while fields 1 to 13 keep int defaults.
            DataFieldHeader14 = Convert.ToString(GetValue(values, 50));
            DataFieldStatus14 = Convert.ToInt32(GetValue(values, 51));
            DataFieldDefault14 = Convert.ToString(GetValue(values, 52));
            DataFieldHeader15 = Convert.ToString(GetValue(values, 53));
            DataFieldStatus15 = Convert.ToInt32(GetValue(values, 54));
            DataFieldDefault15 = Convert.ToString(GetValue(values, 55));
            DataFieldHeader16 = Convert.ToString(GetValue(values, 56));
            DataFieldStatus16 = Convert.ToInt32(GetValue(values, 57));
            DataFieldDefault16 = Convert.ToString(GetValue(values, 58));
            DataFieldHeader17 = Convert.ToString(GetValue(values, 59));
            DataFieldStatus17 = Convert.ToInt32(GetValue(values, 60));
            DataFieldDefault17 = Convert.ToString(GetValue(values, 61));
            DataFieldHeader18 = Convert.ToString(GetValue(values, 62));
            DataFieldStatus18 = Convert.ToInt32(GetValue(values, 63));
            DataFieldDefault18 = Convert.ToString(GetValue(values, 64));
            DataFieldHeader19 = Convert.ToString(GetValue(values, 65));
            DataFieldStatus19 = Convert.ToInt32(GetValue(values, 66));
            DataFieldDefault19 = Convert.ToString(GetValue(values, 67));
            DataFieldHeader20 = Convert.ToString(GetValue(values, 68));
            DataFieldStatus20 = Convert.ToInt32(GetValue(values, 69));
            DataFieldDefault20 = Convert.ToString(GetValue(values, 70));
            DataFieldHeader21 = Convert.ToString(GetValue(values, 71));
            DataFieldStatus21 = Convert.ToInt32(GetValue(values, 72));
            DataFieldDefault21 = Convert.ToString(GetValue(values, 73));
            DataFieldHeader22 = Convert.ToString(GetValue(values, 74));
            DataFieldStatus22 = Convert.ToInt32(GetValue(values, 75));
            DataFieldDefault22 = Convert.ToString(GetValue(values, 76));
            DataFieldHeader23 = Convert.ToString(GetValue(values, 77));
            DataFieldStatus23 = Convert.ToInt32(GetValue(values, 78));
            DataFieldDefault23 = Convert.ToString(GetValue(values, 79));
            // Field 24 is the last triple: 11 + 3·23 = 80, so its columns are 80, 81 and 82.
            DataFieldHeader24 = Convert.ToString(GetValue(values, 80));
            DataFieldStatus24 = Convert.ToInt32(GetValue(values, 81));
            DataFieldDefault24 = Convert.ToString(GetValue(values, 82));
            // InterfaceOut sits directly after the last triple. Any column inserted before it
            // shifts this index as well as the triple arithmetic.
            InterfaceOut = Convert.ToString(GetValue(values, 83));
        }
        
        public int RegionId { get; }

        public int HospitalId { get; }

        public string FilterLink { get; }

        public string UserCode { get; }

        public string ValidateCode { get; }

        public string UserDescription { get; }

        public string ValidateDescription { get; }

        public string LookUpNote { get; }

        /// <summary>
        /// A null source value leaves DateTime.MinValue here, not an empty marker, so range checks
        /// against this property treat it as a very early date.
        /// </summary>
        public DateTime ValidFrom { get; }

        public DateTime ValidTo { get; }

        /// <summary>
        /// Start of the 24 triples. Each header is a string, and each status is an int in all 24
        /// fields.
        /// </summary>
        public string DataFieldHeader1 { get; }

        public int DataFieldStatus1 { get; }

        /// <summary>
        /// Int-typed defaults cover fields 1 to 13 only. Code that loops over all fields by number
        /// has to switch to the string properties at field 14.
        /// </summary>
        public int DataFieldDefault1 { get; }

        public string DataFieldHeader2 { get; }

        public int DataFieldStatus2 { get; }

        public int DataFieldDefault2 { get; }

        public string DataFieldHeader3 { get; }

        public int DataFieldStatus3 { get; }

        public int DataFieldDefault3 { get; }

        public string DataFieldHeader4 { get; }

        public int DataFieldStatus4 { get; }

        public int DataFieldDefault4 { get; }

        public string DataFieldHeader5 { get; }

        public int DataFieldStatus5 { get; }

        public int DataFieldDefault5 { get; }

        public string DataFieldHeader6 { get; }

        public int DataFieldStatus6 { get; }

        public int DataFieldDefault6 { get; }

        public string DataFieldHeader7 { get; }

        public int DataFieldStatus7 { get; }

        public int DataFieldDefault7 { get; }

        public string DataFieldHeader8 { get; }

        public int DataFieldStatus8 { get; }

        public int DataFieldDefault8 { get; }

        public string DataFieldHeader9 { get; }

        public int DataFieldStatus9 { get; }

        public int DataFieldDefault9 { get; }

        public string DataFieldHeader10 { get; }

        public int DataFieldStatus10 { get; }

        public int DataFieldDefault10 { get; }

        public string DataFieldHeader11 { get; }

        public int DataFieldStatus11 { get; }

        public int DataFieldDefault11 { get; }

        public string DataFieldHeader12 { get; }

        public int DataFieldStatus12 { get; }

        public int DataFieldDefault12 { get; }

        public string DataFieldHeader13 { get; }

        public int DataFieldStatus13 { get; }

        public int DataFieldDefault13 { get; }

        public string DataFieldHeader14 { get; }

        public int DataFieldStatus14 { get; }

        /// <summary>
        /// The first string-typed default. Reading fields 13 and 14 the same way needs a conversion
        /// on one side.
        /// </summary>
        public string DataFieldDefault14 { get; }

        public string DataFieldHeader15 { get; }

        public int DataFieldStatus15 { get; }

        public string DataFieldDefault15 { get; }

        public string DataFieldHeader16 { get; }

        public int DataFieldStatus16 { get; }

        public string DataFieldDefault16 { get; }

        public string DataFieldHeader17 { get; }

        public int DataFieldStatus17 { get; }

        public string DataFieldDefault17 { get; }

        public string DataFieldHeader18 { get; }

        public int DataFieldStatus18 { get; }

        public string DataFieldDefault18 { get; }

        public string DataFieldHeader19 { get; }

        public int DataFieldStatus19 { get; }

        public string DataFieldDefault19 { get; }

        public string DataFieldHeader20 { get; }

        public int DataFieldStatus20 { get; }

        public string DataFieldDefault20 { get; }

        public string DataFieldHeader21 { get; }

        public int DataFieldStatus21 { get; }

        public string DataFieldDefault21 { get; }

        public string DataFieldHeader22 { get; }

        public int DataFieldStatus22 { get; }

        public string DataFieldDefault22 { get; }

        public string DataFieldHeader23 { get; }

        public int DataFieldStatus23 { get; }

        public string DataFieldDefault23 { get; }

        public string DataFieldHeader24 { get; }

        public int DataFieldStatus24 { get; }

        /// <summary>
        /// Filled from column 82, the last value of the repeating block.
        /// </summary>
        public string DataFieldDefault24 { get; }

        /// <summary>
        /// Filled from column 83, the final column the constructor reads.
        /// </summary>
        public string InterfaceOut { get; }
    }

    /// <summary>
    /// Table of project rows keyed by RecordId. It also implements the generic lookup table
    /// interface, so callers can use it without knowing the row type.
    /// </summary>
    public class LookUpProjectsTable : RecordIdTable<LookUpProjectsRow>, ICachedLookUpTable
    {
        /// <summary>
        /// Builds one typed row from a raw value array. Any conversion error in the row constructor
        /// propagates out of this call.
        /// </summary>
        public override LookUpProjectsRow NewRow(object[] values)
        {
            return new LookUpProjectsRow(values);
        }

        /// <summary>
        /// Returns the same Rows collection, seen through the ICachedLookUpRow interface, so
        /// generic lookup code can enumerate projects without the concrete row type.
        /// </summary>
        public IEnumerable<ICachedLookUpRow> LookUpRows => Rows;

        /// <summary>
        /// The interface's int key is the RecordId read from column 0, so the search is delegated
        /// directly to the RecordId lookup of the base table.
        /// </summary>
        public ICachedLookUpRow FindByKey(int key)
        {
            return FindByRecordId(key);
        }


    }

}
