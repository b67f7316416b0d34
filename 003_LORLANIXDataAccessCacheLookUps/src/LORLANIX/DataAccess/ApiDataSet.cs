/*
 * Carries tabular results as plain, JSON-serializable objects and reads them back through the
 * standard IDataRecord interface. An ApiDataSet holds ApiDataTables. Each table keeps its column
 * metadata and its rows as object arrays. Enumerating a table wraps each row in an ApiDataRecord,
 * which reads values straight from that row array and looks up column names, types and ordinals
 * through its parent table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Newtonsoft.Json;

namespace LORLANIX.DataAccess
{
    public class ApiDataSet
    {
        public IList<ApiDataTable> Tables { get; set; } = new List<ApiDataTable>();
    }

    [JsonObject]
    public class ApiDataTable : IEnumerable<IDataRecord>
    {
        private readonly ApiDataColumn[] _columns;
        /// <summary>
        /// Maps column name to position, ignoring case, so "ID" and "id" resolve to the same
        /// ordinal.
        /// </summary>
        private readonly Dictionary<string, int> _columnIndex;

        public IList<Object[]> Records { get; set; } = new List<Object[]>();

        [JsonConstructor]
        public ApiDataTable(string name, IEnumerable<ApiDataColumn> columns)
        {
            this.Name = name;
            this._columns = columns.ToArray();
            // ToDictionary throws ArgumentException if two columns share a name differing only in
            // case, so such a table cannot be constructed or deserialized.
            this._columnIndex = this._columns
                .Select((c, i) => new { i, Name = c.Name })
                .ToDictionary(k => k.Name, v => v.i, StringComparer.OrdinalIgnoreCase);
        }

        public string Name { get; set; }

        public ApiDataColumn[] Columns => this._columns;

        public override string ToString() => $"{Name} [{Records.Count} records]";

        /// <summary>
        /// Each yielded record keeps a reference to its row array, so changes to the record's
        /// values show in Records and the reverse.
        /// </summary>
        public IEnumerator<IDataRecord> GetEnumerator()
        {
            foreach (var record in Records)
                yield return new ApiDataRecord(this, record);
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            => this.GetEnumerator();

        public class ApiDataRecord : IDataRecord
        {
            private readonly ApiDataTable _table;

            public ApiDataRecord(ApiDataTable table, Object[] values)
            {
                this._table = table;
                this.Values = values;
            }

            public Object[] Values { get; }

            public override string ToString() => string.Join(",", Values);

            /// <summary>
            /// Counts the row's own values rather than the table's columns, so a short row reports
            /// fewer fields.
            /// </summary>
            public int FieldCount => this.Values.Length;

            /// <summary>
            /// An unknown name makes GetOrdinal return -1, so this indexer then throws
            /// IndexOutOfRangeException.
            /// </summary>
            public object this[string name] => this.GetValue(this.GetOrdinal(name));

            public object this[int i] => this.Values[i];

            /// <summary>
            /// Only DBNull.Value counts as null here; a plain null in the row returns false.
            /// </summary>
            public bool IsDBNull(int i) => DBNull.Value.Equals(this.Values[i]);

            /// <summary>
            /// The typed getters unbox with a direct cast, so the stored type must match exactly; a
            /// boxed int read through GetInt64 throws InvalidCastException.
            /// </summary>
            public string GetString(int i) => (string)this.Values[i];

            public bool GetBoolean(int i) => (bool)this.Values[i];

            public byte GetByte(int i) => (byte)this.Values[i];

            public long GetBytes(int i, long fieldoffset, byte[] buffer, int bufferoffset, int length)
            {
                var data = (byte[])this.Values[i];

                // Clamps the copy to the data left after the offset. For example, with 10 bytes,
                // offset 8 and length 5, length becomes 2 and 2 is returned.
                if (fieldoffset + length > data.Length)
                    length = data.Length - (int)fieldoffset;

                Array.Copy(data, fieldoffset, buffer, bufferoffset, length);
                return length;
            }

            public char GetChar(int i) => (char)this.Values[i];

            public long GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length)
            {
                var data = (char[])this.Values[i];

                if (fieldoffset + length > data.Length)
                    length = data.Length - (int)fieldoffset;

                Array.Copy(data, fieldoffset, buffer, bufferoffset, length);
                return length;
            }

            public IDataReader GetData(int i) => (IDataReader)this.Values[i];

            /// <summary>
            /// Returns the short CLR type name of the column, such as "Int32", not a database type
            /// name.
            /// </summary>
            public string GetDataTypeName(int i) => this._table._columns[i].Type.Name;

            public DateTime GetDateTime(int i) => (DateTime)this.Values[i];

            public decimal GetDecimal(int i) => (decimal)this.Values[i];

            public double GetDouble(int i) => (double)this.Values[i];

            public Type GetFieldType(int i) => this._table._columns[i].Type;

            public float GetFloat(int i) => (float)this.Values[i];

            public Guid GetGuid(int i) => (Guid)this.Values[i];

            public short GetInt16(int i) => (short)this.Values[i];

            public int GetInt32(int i) => (int)this.Values[i];

            public long GetInt64(int i) => (long)this.Values[i];

            public object GetValue(int i) => this.Values[i];

            public string GetName(int i) => this._table._columns[i].Name;

            public int GetOrdinal(string name)
                => this._table._columnIndex.TryGetValue(name, out var i) ? i : -1;

            public int GetValues(Object[] values)
            {
                // Copies only as many values as both arrays can hold. A 3-slot buffer over a
                // 5-value row receives the first 3, and the method returns 3.
                var count = Math.Min(values.Length, this.Values.Length);

                Array.Copy(this.Values, values, count);

                return count;
            }
        }

        /// <summary>
        /// Immutable column description set once through the constructor, which JSON
        /// deserialization also uses.
        /// </summary>
        public class ApiDataColumn
        {
            [JsonConstructor]
            public ApiDataColumn(string name, Type type, int size, Boolean isNullable)
            {
                this.Name = name;
                this.Type = type;
                this.Size = size;
                this.IsNullable = isNullable;
            }

            public string Name { get; }

            public Type Type { get; }

            public int Size { get; }

            public bool IsNullable { get; }

            public override string ToString() => $"{this.Name} {this.Type}({this.Size}){(this.IsNullable ? " null" : "")}";
        }
    }
}
