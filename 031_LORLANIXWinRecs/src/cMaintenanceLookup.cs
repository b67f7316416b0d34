/*
 * Holds the fixed description of one maintenance field: where its value lives (table and column),
 * its data types and size, the look up settings used to fill it, its header text, and its enabled
 * and visible states. All setters are private, so values set by the constructor stay fixed.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    public class cMaintenanceLookup
    {
        public cMaintenanceLookup(int fieldID, string tableName, string columnName, eMainDataType mainDataType, eFieldDataType fieldDataType, int fieldSize,
            int lookUpLayout, int lookUpID, int lookUpFilter, int lookUpListFilter, string userHeader, eFieldEnabled fieldEnabled, eFieldVisible fieldVisible)
        {
            FieldID = fieldID;
            // FieldKey is derived from the ID, so field 42 gets the key FK42, and two lookups with
            // the same ID share a key.
            FieldKey = "FK" + fieldID.ToString();
            TableName = tableName;
            ColumnName = columnName;
            MainDataType = mainDataType;
            FieldDataType = fieldDataType;
            FieldSize = fieldSize;
            LookUpLayout = lookUpLayout;
            LookUpID = lookUpID;
            LookUpFilter = lookUpFilter;
            LookUpListFilter = lookUpListFilter;
            UserHeader = userHeader;
            // The enabled state passed in here is stored as OriginalFieldEnabled and cannot change
            // afterwards.
            OriginalFieldEnabled = fieldEnabled;
            FieldVisible = fieldVisible;
        }

        public IFieldLookUp FieldLookUp { get; private set; }

        public int FieldID { get; private set; }

        public string FieldKey { get; private set; }

        public string TableName { get; private set; }

        public string ColumnName { get; private set; }

        public eMainDataType MainDataType { get; private set; }

        public eFieldDataType FieldDataType { get; private set; }

        public int FieldSize { get; private set; }

        public int LookUpLayout { get; private set; }

        public int LookUpID { get; private set; }

        public int LookUpFilter { get; private set; }

        public int LookUpListFilter { get; private set; }

        public string UserHeader { get; private set; }

        public eFieldEnabled OriginalFieldEnabled { get; private set; }

        public eFieldVisible FieldVisible { get; private set; }
    }
}
