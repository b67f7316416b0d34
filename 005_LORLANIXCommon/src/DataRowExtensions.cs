/*
 * Turns one column of a DataRow or IDataRecord into a typed value through its text. Each method
 * reads the column, calls ToString or GetString, and passes the result to a parse helper on
 * cCommonMethods or to a framework TryParse. The nullable variants test for DBNull or null first
 * and return null. The others let DBNull reach the parser as the empty string that DBNull.ToString
 * gives. The enum and TimeSpan readers fall back to a default when the text does not parse.
 */
using System;
using System.Data;

namespace LORLANIX.Common
{
    public static class DataRowExtensions
    {
        /// <summary>
        /// ToInt and ToInt32 take the same path, ParseInteger over the column text; ToInt64 does
        /// the same through ParseLong.
        /// </summary>
        public static int ToInt(this DataRow row, string name)
        {
            return cCommonMethods.ParseInteger(row[name].ToString());
        }
        public static int ToInt32(this DataRow row, string name)
        {
            return cCommonMethods.ParseInteger(row[name].ToString());
        }
        public static int? ToInt32Nullable(this DataRow row, string name)
        {
            object value = row[name];
            // Checked before ToString, because DBNull would otherwise become an empty string and
            // be parsed like any other text.
            if (value == DBNull.Value || value == null) return null;
            return cCommonMethods.ParseInteger(value.ToString());
        }
        public static long ToInt64(this DataRow row, string name)
        {
            return cCommonMethods.ParseLong(row[name].ToString());
        }

        public static string ToString(this DataRow row, string name)
        {
            // A DBNull column comes back as an empty string here, whereas ToStringNullable returns
            // null for it.
            return row[name].ToString();
        }

        public static string ToStringNullable(this DataRow row, string name)
        {
            object value = row[name];
            if (value == DBNull.Value || value == null) return null;
            return value.ToString();
        }

        /// <summary>
        /// The value can be 1 , 0, T, F , Y, N
        /// </summary>
        /// <param name="row"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ToBoolean(this DataRow row, string name)
        {
            return cCommonMethods.ParseBoolean(row[name].ToString());
        }

        public static TEnum ToEnum<TEnum>(this DataRow row, string name) where TEnum : struct, IConvertible
        {
            // The struct, IConvertible constraint still admits types such as int, so the enum
            // requirement is enforced at run time.
            if (!typeof(TEnum).IsEnum)
            {
                throw new ArgumentException("T must be an enumerated type");
            }

            TEnum status;
            // When the text does not parse, TryParse leaves status as default(TEnum), numeric
            // zero, and that is returned; a numeric string such as "2" parses to the value 2.
            Enum.TryParse(row[name].ToString(), out status);
            return status;
        }

        public static TEnum ToEnum<TEnum>(this DataRow row, string name, TEnum defaultValue) where TEnum : struct, IConvertible
        {
            if (!typeof(TEnum).IsEnum)
            {
                throw new ArgumentException("T must be an enumerated type");
            }

            TEnum status;
            // Example: text that names no member of TEnum yields defaultValue instead of zero.
            if (!Enum.TryParse(row[name].ToString(), out status))
            {
                status = defaultValue;
            }

            return status;
        }

        public static DateTime ToDateTime(this DataRow row, string name)
        {
            return cCommonMethods.ParseDateTime(row[name].ToString());
        }

        public static DateTime? ToNullableDateTime(this DataRow row, string name)
        {
            DateTime date;
            // Calls DateTime.TryParse directly rather than ParseDateTime, so the empty text of a
            // DBNull column, or any unparsable text, gives null.
            if (!DateTime.TryParse(row[name].ToString(), out date))
            {
                return null;
            }
            return date;
        }

        public static TimeSpan ToTimeSpan(this DataRow row, string hh_mm)
        {
            TimeSpan hh_mm_syn;
            // The parameter is the column name; text "07:30" gives 7 hours 30 minutes, and
            // unparsable or DBNull text gives a zero TimeSpan.
            if (!TimeSpan.TryParse(row[hh_mm].ToString(), out hh_mm_syn) )
            {
                hh_mm_syn = new TimeSpan();
            }
            return hh_mm_syn;

        }

        // These are for when working with IDataReader

        public static TEnum GetEnum<TEnum>(this IDataRecord row, int index) where TEnum : struct, IConvertible
        {
            if (!typeof(TEnum).IsEnum)
            {
                throw new ArgumentException("T must be an enumerated type");
            }

            TEnum status;
            // Reads the column with GetString, so the reader must supply it as text; the
            // name-based overloads below use the indexer and ToString instead.
            Enum.TryParse(row.GetString(index), out status);
            return status;
        }

        public static TEnum GetEnum<TEnum>(this IDataRecord row, int index, TEnum defaultValue) where TEnum : struct, IConvertible
        {
            if (!typeof(TEnum).IsEnum)
            {
                throw new ArgumentException("T must be an enumerated type");
            }

            TEnum status;
            if (!Enum.TryParse(row.GetString(index), out status))
            {
                status = defaultValue;
            }

            return status;
        }

        public static TEnum GetEnum<TEnum>(this IDataRecord row, string name) where TEnum : struct, IConvertible
        {
            if (!typeof(TEnum).IsEnum)
            {
                throw new ArgumentException("T must be an enumerated type");
            }

            TEnum status;
            Enum.TryParse(row[name].ToString(), out status);
            return status;
        }

        public static TEnum GetEnum<TEnum>(this IDataRecord row, string name, TEnum defaultValue) where TEnum : struct, IConvertible
        {
            if (!typeof(TEnum).IsEnum)
            {
                throw new ArgumentException("T must be an enumerated type");
            }

            TEnum status;
            if (!Enum.TryParse(row[name].ToString(), out status))
            {
                status = defaultValue;
            }

            return status;
        }
    }


}
