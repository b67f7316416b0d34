/*
 * Sorts data row indexes by one or more columns. A DataStore is built for each sorted column.
 * Apart from DynamicDataStore, each store reads every row's cell once through
 * DataManager.GetDataCellValue into a typed array, so comparisons during the sort are array
 * lookups. DataRowSort supplies the Compare that its IndexWeakHeapSort base applies to the data
 * index array. It asks each SortedColumnInfo's store in turn and breaks full ties by data index.
 * In the typed stores, null and DBNull cells rank before every non-null value in ascending order,
 * and each SortedColumnInfo needs its DataStore assigned before DataRowSort.Compare runs.
 */
using System;
using System.Collections;

namespace Xceed.Grid 
{
	/// <summary>
	/// Common contract for the per-column comparers: Compare takes two data row indexes and returns
	/// a negative, zero or positive result in ascending order; DataRowSort applies the sort
	/// direction itself.
	/// </summary>
	internal abstract class DataStore
	{ 
		public abstract int Compare( int xDataRowIndex, int yDataRowIndex ); 
	}

	/// <summary>
	/// Encodes each cell as one byte so the three states order as null, false, true; Compare only
	/// compares these codes.
	/// </summary>
	internal class BoolDataStore : DataStore
	{
		private const byte Null = 0;
		private const byte False = 1;
		private const byte True = 2;

		/// <summary>
		/// A cell that is neither null nor DBNull must be a boxed bool; otherwise the unboxing cast
		/// throws InvalidCastException and the constructor fails.
		/// </summary>
		public BoolDataStore( int columnDataIndex, bool boundColumn, DataManager dataManager )
		{
      // The count is read once, so a row added to DataRows later has no slot, and indexing it
      // throws IndexOutOfRangeException.
      int count = dataManager.DataRows.Count;
      m_values = new byte[ count ];

      for( int i = 0; i < count; i++ )
			{
        object value = dataManager.GetDataCellValue( null, i, columnDataIndex, boundColumn );

        if( ( value == null ) || ( value == System.DBNull.Value ) )
        {
          m_values[ i ] = BoolDataStore.Null;
        }
        else
        {
          m_values[ i ] = ( (bool)value ) ? BoolDataStore.True : BoolDataStore.False;
        }
			}
		}

		/// <summary>
		/// Example: a null row (code 0) against a false row (code 1) gives -1, so nulls come first
		/// in ascending order; two nulls give 0.
		/// </summary>
		public override int Compare( int xDataRowIndex, int yDataRowIndex )
		{
      byte x = m_values[ xDataRowIndex ];
      byte y = m_values[ yDataRowIndex ];

      if( x > y )
        return 1;

      if( x < y )
        return -1;

      return 0;
		}

    private byte[] m_values;
  }

	/// <summary>
	/// Keeps values and null flags in parallel arrays indexed by data row; a null row leaves 0 in
	/// m_values and has its flag set to ValueNull.
	/// </summary>
	internal class ByteDataStore : DataStore
	{
		private const byte ValueNull = 1;
		private const byte ValueNotNull = 0;

		/// <summary>
		/// Non-null cells must be boxed bytes for the unboxing cast to succeed; null or DBNull rows
		/// skip the value write, so their slot keeps the array default of 0.
		/// </summary>
		public ByteDataStore( int columnDataIndex, bool boundColumn, DataManager dataManager )
		{
      int count = dataManager.DataRows.Count;
      m_values = new byte[ count ];
      m_valuesIsNull = new byte[ count ];

      for( int i = 0; i < count; i++ )
			{
        object value = dataManager.GetDataCellValue( null, i, columnDataIndex, boundColumn );

        if( ( value == null ) || ( value == System.DBNull.Value ) )
        {
          m_valuesIsNull[ i ] = ByteDataStore.ValueNull;
        }
        else
        {
          m_values[ i ] = (byte)value;
        }
			}
		}

		/// <summary>
		/// Flags are checked only when both values are 0, the one value a null row can hold;
		/// elsewhere the plain comparison already puts a null (0) below any non-null byte above 0.
		/// </summary>
		public override int Compare( int xDataRowIndex, int yDataRowIndex )
		{
      byte x = m_values[ xDataRowIndex ];
      byte y = m_values[ yDataRowIndex ];

      // Example: null against a stored 0 gives -1, a stored 0 against null gives 1, two nulls give
      // 0, and two stored zeros fall through to 0.
      if( ( x == (byte)0 ) && ( y == (byte)0 ) )
      {
        if( m_valuesIsNull[ xDataRowIndex ] == ByteDataStore.ValueNull )
        {
          if( m_valuesIsNull[ yDataRowIndex ] == ByteDataStore.ValueNull )
            return 0;

          return -1;
        }

        if( m_valuesIsNull[ yDataRowIndex ] == ByteDataStore.ValueNull )
          return 1;
      }

      if( x > y )
        return 1;

      if( x < y )
        return -1;

      return 0;
		}

    private byte[] m_values;
    /// <summary>
    /// ValueNull (1) marks a null or DBNull row; every other row keeps the array default of 0.
    /// </summary>
    private byte[] m_valuesIsNull;
  }

	/// <summary>
	/// Uses the same parallel-array scheme as ByteDataStore, with '\0' left in the value slot of
	/// null rows.
	/// </summary>
	internal class CharDataStore : DataStore
	{
		private const byte ValueNull = 1;
		private const byte ValueNotNull = 0;

		/// <summary>
		/// Non-null cells must be boxed chars, or the unboxing cast throws InvalidCastException.
		/// </summary>
		public CharDataStore( int columnDataIndex, bool boundColumn, DataManager dataManager )
		{
      int count = dataManager.DataRows.Count;
      m_values = new char[ count ];
      m_valuesIsNull = new byte[ count ];

      for( int i = 0; i < count; i++ )
			{
        object value = dataManager.GetDataCellValue( null, i, columnDataIndex, boundColumn );

        if( ( value == null ) || ( value == System.DBNull.Value ) )
        {
          m_valuesIsNull[ i ] = CharDataStore.ValueNull;
        }
        else
        {
          m_values[ i ] = (char)value;
        }
			}
		}

		public override int Compare( int xDataRowIndex, int yDataRowIndex )
		{
      char x = m_values[ xDataRowIndex ];
      char y = m_values[ yDataRowIndex ];

      // '\0' is the lowest char, so flags only matter when both sides hold it; null against a
      // non-null '\0' gives -1, and any other pair is ordered by code unit.
      if( ( x == '\0' ) && ( y == '\0' ) )
      {
        if( m_valuesIsNull[ xDataRowIndex ] == CharDataStore.ValueNull )
        {
          if( m_valuesIsNull[ yDataRowIndex ] == CharDataStore.ValueNull )
            return 0;

          return -1;
        }

        if( m_valuesIsNull[ yDataRowIndex ] == CharDataStore.ValueNull )
          return 1;
      }

      if( x > y )
        return 1;

      if( x < y )
        return -1;

      return 0;
		}

    private char[] m_values;
    private byte[] m_valuesIsNull;
  }

	/// <summary>
	/// Multi-column comparer for the index sort: m_sortColumns is walked in order, the first column
	/// that differs decides, and descending columns negate their store's result.
	/// </summary>
	internal class DataRowSort : Xceed.Utils.Collections.IndexWeakHeapSort
	{
		/// <summary>
		/// dataIndexArray goes to the base sort, and sortColumns is kept by reference; every
		/// entry's DataStore must be set before sorting, or Compare throws NullReferenceException.
		/// </summary>
		public DataRowSort( int[] dataIndexArray, SortedColumnInfo[] sortColumns ) 
			: base( dataIndexArray )
		{
      m_sortColumns = sortColumns;
		}

		/// <summary>
		/// x and y are data indexes, passed unchanged to the stores, which index their arrays by
		/// row position in DataRows.
		/// </summary>
		public override int	Compare( int xDataIndex, int yDataIndex ) 
		{
      int result = 0;
      int columnCount = m_sortColumns.Length;

      // Holds the direction of the last column visited, which picks the tie-break order below;
      // with an empty column array it stays Ascending and rows sort purely by index.
      SortDirection sortDirection = SortDirection.Ascending;

      for( int i = 0; i < columnCount; i++ )
      {
        SortedColumnInfo sortColumn = m_sortColumns[ i ];

        result = sortColumn.DataStore.Compare( xDataIndex, yDataIndex );

        sortDirection = sortColumn.SortDirection;
        // Negating after the store call reverses the order, so nulls, which the typed stores rank
        // first, end up last in a descending column.
        if( sortDirection == SortDirection.Descending )
          result = -result;

        if( result != 0 )
          return result;
      }

			// Rows equal on every sort column are ordered by data index: ascending, unless the
			// last sort column is descending. Compare therefore returns 0 only for the same index,
			// so equal rows get a fixed order. Example: with one descending column and equal
			// values, index 5 against index 2 returns -1, so 5 sorts first.
			if( sortDirection == SortDirection.Descending )
			{
				if ( xDataIndex > yDataIndex ) 
					return -1; 

				if ( xDataIndex < yDataIndex ) 
					return 1; 
			}
			else
			{
				if ( xDataIndex > yDataIndex ) 
					return 1; 

				if ( xDataIndex < yDataIndex ) 
					return -1; 
			}

			return 0; 
		}

    private SortedColumnInfo[] m_sortColumns;	
  }

	/// <summary>
	/// Null rows keep the default DateTime, which equals DateTime.MinValue, so the flags need
	/// checking only when both values are MinValue; otherwise DateTime.Compare decides.
	/// </summary>
	internal class DateTimeDataStore : DataStore
	{
		private const byte ValueNull = 1;
		private const byte ValueNotNull = 0;

		/// <summary>
		/// Non-null cells must be boxed DateTime values, or the unboxing cast throws
		/// InvalidCastException.
		/// </summary>
		public DateTimeDataStore( int columnDataIndex, bool boundColumn, DataManager dataManager )
		{
      int count = dataManager.DataRows.Count;
      m_values = new DateTime[ count ];
      m_valuesIsNull = new byte[ count ];

      for( int i = 0; i < count; i++ )
			{
        object value = dataManager.GetDataCellValue( null, i, columnDataIndex, boundColumn );

        if( ( value == null ) || ( value == System.DBNull.Value ) )
        {
          m_valuesIsNull[ i ] = DateTimeDataStore.ValueNull;
        }
        else
        {
          m_values[ i ] = (DateTime)value;
        }
			}
		}

		public override int Compare( int xDataRowIndex, int yDataRowIndex )
		{
      DateTime x = m_values[ xDataRowIndex ];
      DateTime y = m_values[ yDataRowIndex ];

      if( ( x == DateTime.MinValue ) && ( y == DateTime.MinValue ) )
      {
        if( m_valuesIsNull[ xDataRowIndex ] == DateTimeDataStore.ValueNull )
        {
          if( m_valuesIsNull[ yDataRowIndex ] == DateTimeDataStore.ValueNull )
            return 0;

          return -1;
        }

        if( m_valuesIsNull[ yDataRowIndex ] == DateTimeDataStore.ValueNull )
          return 1;
      }

      // DateTime.Compare looks only at ticks, so two values with the same ticks but a different
      // Kind compare equal.
      return DateTime.Compare( x, y );
		}

    private DateTime[] m_values;
    private byte[] m_valuesIsNull;
	}

	/// <summary>
	/// Same null-flag scheme with 0m. A null row ranks before every non-null value.
	/// </summary>
	internal class DecimalDataStore : DataStore
	{
		private const byte ValueNull = 1;
		private const byte ValueNotNull = 0;

		/// <summary>
		/// Non-null cells must be boxed decimals; a boxed int or double throws
		/// InvalidCastException.
		/// </summary>
		public DecimalDataStore( int columnDataIndex, bool boundColumn, DataManager dataManager )
		{
      int count = dataManager.DataRows.Count;
      m_values = new decimal[ count ];
      m_valuesIsNull = new byte[ count ];

      for( int i = 0; i < count; i++ )
			{
        object value = dataManager.GetDataCellValue( null, i, columnDataIndex, boundColumn );

        if( ( value == null ) || ( value == System.DBNull.Value ) )
        {
          m_valuesIsNull[ i ] = DecimalDataStore.ValueNull;
        }
        else
        {
          m_values[ i ] = (decimal)value;
        }
			}
		}

		public override int Compare( int xDataRowIndex, int yDataRowIndex )
		{
      decimal x = m_values[ xDataRowIndex ];
      decimal y = m_values[ yDataRowIndex ];

      // Flags are checked first because 0m is not the lowest decimal; otherwise a null row (0m)
      // would sort after a non-null -1m.
      if( m_valuesIsNull[ xDataRowIndex ] == DecimalDataStore.ValueNull )
      {
        if( m_valuesIsNull[ yDataRowIndex ] == DecimalDataStore.ValueNull )
          return 0;

        return -1;
      }

      if( m_valuesIsNull[ yDataRowIndex ] == DecimalDataStore.ValueNull )
        return 1;

      if( x > y )
        return 1;

      if( x < y )
        return -1;

      return 0;
		}

    private decimal[] m_values;
    private byte[] m_valuesIsNull;
	}

	/// <summary>
	/// Same null-flag scheme. A null row holds 0.0 and ranks before every non-null value.
	/// </summary>
	internal class DoubleDataStore : DataStore
	{
		private const byte ValueNull = 1;
		private const byte ValueNotNull = 0;

		/// <summary>
		/// Non-null cells must be boxed doubles; a boxed float or int throws InvalidCastException.
		/// </summary>
		public DoubleDataStore( int columnDataIndex, bool boundColumn, DataManager dataManager )
		{
      int count = dataManager.DataRows.Count;
      m_values = new double[ count ];
      m_valuesIsNull = new byte[ count ];

      for( int i = 0; i < count; i++ )
			{
        object value = dataManager.GetDataCellValue( null, i, columnDataIndex, boundColumn );

        if( ( value == null ) || ( value == System.DBNull.Value ) )
        {
          m_valuesIsNull[ i ] = DoubleDataStore.ValueNull;
        }
        else
        {
          m_values[ i ] = (double)value;
        }
			}
		}

		public override int Compare( int xDataRowIndex, int yDataRowIndex )
		{
      double x = m_values[ xDataRowIndex ];
      double y = m_values[ yDataRowIndex ];

      // Checked before the values because 0.0 is not the lowest double; example: null against -2.5
      // gives -1, while comparing the stored 0.0 with -2.5 would give 1.
      if( m_valuesIsNull[ xDataRowIndex ] == DoubleDataStore.ValueNull )
      {
        if( m_valuesIsNull[ yDataRowIndex ] == DoubleDataStore.ValueNull )
          return 0;

        return -1;
      }

      if( m_valuesIsNull[ yDataRowIndex ] == DoubleDataStore.ValueNull )
        return 1;

      if( x > y )
        return 1;

      if( x < y )
        return -1;

      return 0;
		}

    private double[] m_values;
    private byte[] m_valuesIsNull;
  }

	/// <summary>
	/// Caches nothing. Each Compare fetches both cells through DataManager and passes them to
	/// Column.CompareData with the given comparer, so it uses the values as they are at comparison
	/// time.
	/// </summary>
	internal class DynamicDataStore : DataStore
	{
		public DynamicDataStore( int columnDataIndex, bool boundColumn, DataManager dataManager, IComparer dataComparer )
		{
      m_columnDataIndex = columnDataIndex;
      m_boundColumn = boundColumn;
      m_dataManager = dataManager;
			m_dataComparer = dataComparer;
		}

		public override int Compare( int xDataRowIndex, int yDataRowIndex )
		{
      // A column data index of -1 makes every pair compare equal, which leaves the order to later
      // sort columns or to the index tie-break.
      if( m_columnDataIndex != -1 )
      {
        return Column.CompareData( m_dataComparer,
                                   m_dataManager.GetDataCellValue( null, xDataRowIndex, m_columnDataIndex, m_boundColumn ),
                                   m_dataManager.GetDataCellValue( null, yDataRowIndex, m_columnDataIndex, m_boundColumn ) );
      }

      return 0;
		}

    private DataManager m_dataManager;
    private int m_columnDataIndex;
    private bool m_boundColumn;
    private IComparer m_dataComparer;
	}

	/// <summary>
	/// Same null-flag scheme. A null row holds 0f and ranks before every non-null value.
	/// </summary>
	internal class FloatDataStore : DataStore
	{
		private const byte ValueNull = 1;
		private const byte ValueNotNull = 0;

		/// <summary>
		/// Non-null cells must be boxed floats; a boxed double throws InvalidCastException.
		/// </summary>
		public FloatDataStore( int columnDataIndex, bool boundColumn, DataManager dataManager )
		{
      int count = dataManager.DataRows.Count;
      m_values = new float[ count ];
      m_valuesIsNull = new byte[ count ];

      for( int i = 0; i < count; i++ )
			{
        object value = dataManager.GetDataCellValue( null, i, columnDataIndex, boundColumn );

        if( ( value == null ) || ( value == System.DBNull.Value ) )
        {
          m_valuesIsNull[ i ] = FloatDataStore.ValueNull;
        }
        else
        {
          m_values[ i ] = (float)value;
        }
			}
		}

		public override int Compare( int xDataRowIndex, int yDataRowIndex )
		{
      float x = m_values[ xDataRowIndex ];
      float y = m_values[ yDataRowIndex ];

      // Checked before the values because 0f is not the lowest float; example: null against -1f
      // gives -1.
      if( m_valuesIsNull[ xDataRowIndex ] == FloatDataStore.ValueNull )
      {
        if( m_valuesIsNull[ yDataRowIndex ] == FloatDataStore.ValueNull )
          return 0;

        return -1;
      }

      if( m_valuesIsNull[ yDataRowIndex ] == FloatDataStore.ValueNull )
        return 1;

      if( x > y )
        return 1;

      if( x < y )
        return -1;

      return 0;
		}

    private float[] m_values;
    private byte[] m_valuesIsNull;
  }

	/// <summary>
	/// Same null-flag scheme. A null row holds 0 and ranks before every non-null value.
	/// </summary>
	internal class IntDataStore : DataStore
	{
		private const byte ValueNull = 1;
		private const byte ValueNotNull = 0;

		/// <summary>
		/// Non-null cells must be boxed ints; a boxed long or short throws InvalidCastException.
		/// </summary>
		public IntDataStore( int columnDataIndex, bool boundColumn, DataManager dataManager )
		{
      int count = dataManager.DataRows.Count;
      m_values = new int[ count ];
      m_valuesIsNull = new byte[ count ];

      for( int i = 0; i < count; i++ )
			{
        object value = dataManager.GetDataCellValue( null, i, columnDataIndex, boundColumn );

        if( ( value == null ) || ( value == System.DBNull.Value ) )
        {
          m_valuesIsNull[ i ] = IntDataStore.ValueNull;
        }
        else
        {
          m_values[ i ] = (int)value;
        }
			}
		}

		public override int Compare( int xDataRowIndex, int yDataRowIndex )
		{
      int x = m_values[ xDataRowIndex ];
      int y = m_values[ yDataRowIndex ];

      // Checked first because a null row holds 0; example: null against -5 gives -1, where the
      // stored values alone would give 1.
      if( m_valuesIsNull[ xDataRowIndex ] == IntDataStore.ValueNull )
      {
        if( m_valuesIsNull[ yDataRowIndex ] == IntDataStore.ValueNull )
          return 0;

        return -1;
      }

      if( m_valuesIsNull[ yDataRowIndex ] == IntDataStore.ValueNull )
        return 1;

      if( x > y )
        return 1;

      if( x < y )
        return -1;

      return 0;
		}

    private int[] m_values;
    private byte[] m_valuesIsNull;
  }

	/// <summary>
	/// Same null-flag scheme with 0L. A null row ranks before every non-null value.
	/// </summary>
	internal class LongDataStore : DataStore
	{
		private const byte ValueNull = 1;
		private const byte ValueNotNull = 0;

		/// <summary>
		/// Non-null cells must be boxed longs; a boxed int throws InvalidCastException.
		/// </summary>
		public LongDataStore( int columnDataIndex, bool boundColumn, DataManager dataManager )
		{
      int count = dataManager.DataRows.Count;
      m_values = new long[ count ];
      m_valuesIsNull = new byte[ count ];

      for( int i = 0; i < count; i++ )
			{
        object value = dataManager.GetDataCellValue( null, i, columnDataIndex, boundColumn );

        if( ( value == null ) || ( value == System.DBNull.Value ) )
        {
          m_valuesIsNull[ i ] = LongDataStore.ValueNull;
        }
        else
        {
          m_values[ i ] = (long)value;
        }
			}
		}

		public override int Compare( int xDataRowIndex, int yDataRowIndex )
		{
      long x = m_values[ xDataRowIndex ];
      long y = m_values[ yDataRowIndex ];

      // Checked first because 0L sits above every negative long; null against -1L gives -1.
      if( m_valuesIsNull[ xDataRowIndex ] == LongDataStore.ValueNull )
      {
        if( m_valuesIsNull[ yDataRowIndex ] == LongDataStore.ValueNull )
          return 0;

        return -1;
      }

      if( m_valuesIsNull[ yDataRowIndex ] == LongDataStore.ValueNull )
        return 1;

      if( x > y )
        return 1;

      if( x < y )
        return -1;

      return 0;
		}

    private long[] m_values;
    private byte[] m_valuesIsNull;
  }

	/// <summary>
	/// Caches each row's cell as the object returned, nulls and DBNull included, and leaves all
	/// ordering, null handling included, to Column.CompareData with the given comparer.
	/// </summary>
	internal class ObjectDataStore : DataStore
	{
		public ObjectDataStore( int columnDataIndex, bool boundColumn, DataManager dataManager, IComparer dataComparer )
		{
			m_dataComparer = dataComparer;

			int count = dataManager.DataRows.Count;
			m_values = new object[ count ];

			for ( int i = 0; i < count; i++ )
			{
				m_values[ i ] = dataManager.GetDataCellValue( null, i, columnDataIndex, boundColumn );
			}
		}

		public override int Compare( int xDataRowIndex, int yDataRowIndex )
		{
			return Column.CompareData( m_dataComparer, m_values[ xDataRowIndex ], m_values[ yDataRowIndex ] );
		}

		private IComparer m_dataComparer;
		private object[] m_values;
	}

	/// <summary>
	/// Same null-flag scheme. A null row holds 0 and ranks before every non-null value.
	/// </summary>
	internal class SByteDataStore : DataStore
	{
		private const byte ValueNull = 1;
		private const byte ValueNotNull = 0;

		/// <summary>
		/// Non-null cells must be boxed sbytes, or the unboxing cast throws InvalidCastException.
		/// </summary>
		public SByteDataStore( int columnDataIndex, bool boundColumn, DataManager dataManager )
		{
      int count = dataManager.DataRows.Count;
      m_values = new sbyte[ count ];
      m_valuesIsNull = new byte[ count ];

      for( int i = 0; i < count; i++ )
			{
        object value = dataManager.GetDataCellValue( null, i, columnDataIndex, boundColumn );

        if( ( value == null ) || ( value == System.DBNull.Value ) )
        {
          m_valuesIsNull[ i ] = SByteDataStore.ValueNull;
        }
        else
        {
          m_values[ i ] = (sbyte)value;
        }
			}
		}

		public override int Compare( int xDataRowIndex, int yDataRowIndex )
		{
      sbyte x = m_values[ xDataRowIndex ];
      sbyte y = m_values[ yDataRowIndex ];

      // Checked first since 0 is not the lowest sbyte; example: null against -128 gives -1.
      if( m_valuesIsNull[ xDataRowIndex ] == SByteDataStore.ValueNull )
      {
        if( m_valuesIsNull[ yDataRowIndex ] == SByteDataStore.ValueNull )
          return 0;

        return -1;
      }

      if( m_valuesIsNull[ yDataRowIndex ] == SByteDataStore.ValueNull )
        return 1;

      if( x > y )
        return 1;

      if( x < y )
        return -1;

      return 0;
		}

    private sbyte[] m_values;
    private byte[] m_valuesIsNull;
  }

	/// <summary>
	/// Same null-flag scheme. A null row holds 0 and ranks before every non-null value.
	/// </summary>
	internal class ShortDataStore : DataStore
	{
		private const byte ValueNull = 1;
		private const byte ValueNotNull = 0;

		/// <summary>
		/// Non-null cells must be boxed shorts; a boxed int throws InvalidCastException.
		/// </summary>
		public ShortDataStore( int columnDataIndex, bool boundColumn, DataManager dataManager )
		{
      int count = dataManager.DataRows.Count;
      m_values = new short[ count ];
      m_valuesIsNull = new byte[ count ];

      for( int i = 0; i < count; i++ )
			{
        object value = dataManager.GetDataCellValue( null, i, columnDataIndex, boundColumn );

        if( ( value == null ) || ( value == System.DBNull.Value ) )
        {
          m_valuesIsNull[ i ] = ShortDataStore.ValueNull;
        }
        else
        {
          m_values[ i ] = (short)value;
        }
			}
		}

		public override int Compare( int xDataRowIndex, int yDataRowIndex )
		{
      short x = m_values[ xDataRowIndex ];
      short y = m_values[ yDataRowIndex ];

      // Checked first since 0 is not the lowest short; example: null against -300 gives -1.
      if( m_valuesIsNull[ xDataRowIndex ] == ShortDataStore.ValueNull )
      {
        if( m_valuesIsNull[ yDataRowIndex ] == ShortDataStore.ValueNull )
          return 0;

        return -1;
      }

      if( m_valuesIsNull[ yDataRowIndex ] == ShortDataStore.ValueNull )
        return 1;

      if( x > y )
        return 1;

      if( x < y )
        return -1;

      return 0;
		}

    private short[] m_values;
    private byte[] m_valuesIsNull;
  }

	/// <summary>
	/// Pairs a column index with a sort direction and carries the DataStore that DataRowSort reads;
	/// equality and hashing use only the index and the direction.
	/// </summary>
	internal class SortedColumnInfo
	{
		public SortedColumnInfo( int columnIndex, SortDirection sortDirection )
		{
      m_columnIndex = columnIndex;
			m_sortDirection = sortDirection;
		}

		/// <summary>
		/// Copies the column index and the direction but not the DataStore, so the copy's store is
		/// null until it is assigned.
		/// </summary>
		public SortedColumnInfo( SortedColumnInfo template )
		{
      m_columnIndex = template.m_columnIndex;
			m_sortDirection = template.m_sortDirection;
		}

		public SortDirection SortDirection
		{
			get
			{
				return m_sortDirection;
			}
		}

    public int ColumnIndex
    {
      get
      {
        return m_columnIndex;
      }
    }

    /// <summary>
    /// Null until set; DataRowSort.Compare reads it for every comparison, so it has to be assigned
    /// first.
    /// </summary>
    public DataStore DataStore
    {
      get
      {
        return m_dataStore;
      }
      set
      {
        m_dataStore = value;
      }
    }

    /// <summary>
    /// True only for the same column index in the opposite direction; any other direction on the
    /// argument gives false, and a null argument throws NullReferenceException.
    /// </summary>
    public bool IsReverseOf( SortedColumnInfo sortedColumn )
		{
			if( sortedColumn.m_columnIndex == m_columnIndex )
			{
				switch( sortedColumn.m_sortDirection )
				{
					case SortDirection.Ascending:
					return ( m_sortDirection == SortDirection.Descending );

					case SortDirection.Descending:
					return ( m_sortDirection == SortDirection.Ascending );
				}
			}

			return false;
		}

		/// <summary>
		/// Equal when the column index and direction match, whatever DataStore each holds; null or
		/// another type gives false.
		/// </summary>
		public override bool Equals( object obj )
		{
			if( !( obj is SortedColumnInfo ) )
				return false;

			SortedColumnInfo sortedColumn = (SortedColumnInfo)obj;

			if( ( sortedColumn.m_sortDirection == m_sortDirection ) && ( sortedColumn.m_columnIndex == m_columnIndex ) )
				return true;

			return false;
		}

		public override int GetHashCode()
		{
      // Uses only the fields that Equals compares, so equal infos hash alike; example: column 3
      // gives 3 << 16 = 196608, XORed with the direction's numeric value shifted left by 14.
      return ( m_columnIndex << 16 ) ^ ( (int)m_sortDirection << 14 );
		}

    private SortDirection m_sortDirection;
    private int m_columnIndex;
    private DataStore m_dataStore;
  }

	/// <summary>
	/// Unlike the other stores, null rows are written as TimeSpan.MinValue. Since that is the
	/// lowest TimeSpan, flags matter only when both values are MinValue, and TimeSpan.Compare
	/// handles every other pair.
	/// </summary>
	internal class TimeSpanDataStore : DataStore
	{
		private const byte ValueNull = 1;
		private const byte ValueNotNull = 0;

		/// <summary>
		/// Non-null cells must be boxed TimeSpan values, or the unboxing cast throws
		/// InvalidCastException.
		/// </summary>
		public TimeSpanDataStore( int columnDataIndex, bool boundColumn, DataManager dataManager )
		{
      int count = dataManager.DataRows.Count;
      m_values = new TimeSpan[ count ];
      m_valuesIsNull = new byte[ count ];

      for( int i = 0; i < count; i++ )
			{
        object value = dataManager.GetDataCellValue( null, i, columnDataIndex, boundColumn );

        if( ( value == null ) || ( value == System.DBNull.Value ) )
        {
          m_values[ i ] = TimeSpan.MinValue;
          m_valuesIsNull[ i ] = TimeSpanDataStore.ValueNull;
        }
        else
        {
          m_values[ i ] = (TimeSpan)value;
        }
			}
		}

		public override int Compare( int xDataRowIndex, int yDataRowIndex )
		{
      TimeSpan x = m_values[ xDataRowIndex ];
      TimeSpan y = m_values[ yDataRowIndex ];

      // Example: null against a stored MinValue gives -1, the reverse gives 1, and two nulls give
      // 0.
      if( ( x == TimeSpan.MinValue ) && ( y == TimeSpan.MinValue ) )
      {
        if( m_valuesIsNull[ xDataRowIndex ] == TimeSpanDataStore.ValueNull )
        {
          if( m_valuesIsNull[ yDataRowIndex ] == TimeSpanDataStore.ValueNull )
            return 0;

          return -1;
        }

        if( m_valuesIsNull[ yDataRowIndex ] == TimeSpanDataStore.ValueNull )
          return 1;
      }

      return TimeSpan.Compare( x, y );
		}

    private TimeSpan[] m_values;
    private byte[] m_valuesIsNull;
  }

	/// <summary>
	/// Uses the same zero-default scheme as ByteDataStore: 0 is the lowest uint, so null flags
	/// matter only when both values are 0.
	/// </summary>
	internal class UIntDataStore : DataStore
	{
		private const byte ValueNull = 1;
		private const byte ValueNotNull = 0;

		/// <summary>
		/// Non-null cells must be boxed uints; a boxed int throws InvalidCastException.
		/// </summary>
		public UIntDataStore( int columnDataIndex, bool boundColumn, DataManager dataManager )
		{
      int count = dataManager.DataRows.Count;
      m_values = new uint[ count ];
      m_valuesIsNull = new byte[ count ];

      for( int i = 0; i < count; i++ )
			{
        object value = dataManager.GetDataCellValue( null, i, columnDataIndex, boundColumn );

        if( ( value == null ) || ( value == System.DBNull.Value ) )
        {
          m_valuesIsNull[ i ] = UIntDataStore.ValueNull;
        }
        else
        {
          m_values[ i ] = (uint)value;
        }
			}
		}

		public override int Compare( int xDataRowIndex, int yDataRowIndex )
		{
      uint x = m_values[ xDataRowIndex ];
      uint y = m_values[ yDataRowIndex ];

      if( ( x == 0 ) && ( y == 0 ) )
      {
        if( m_valuesIsNull[ xDataRowIndex ] == UIntDataStore.ValueNull )
        {
          if( m_valuesIsNull[ yDataRowIndex ] == UIntDataStore.ValueNull )
            return 0;

          return -1;
        }

        if( m_valuesIsNull[ yDataRowIndex ] == UIntDataStore.ValueNull )
          return 1;
      }

      if( x > y )
        return 1;

      if( x < y )
        return -1;

      return 0;
		}

    private uint[] m_values;
    private byte[] m_valuesIsNull;
  }

	/// <summary>
	/// Uses the same zero-default scheme: 0 is the lowest ulong, so a null row's stored 0 already
	/// sorts below every non-null value above 0.
	/// </summary>
	internal class ULongDataStore : DataStore
	{
		private const byte ValueNull = 1;
		private const byte ValueNotNull = 0;

		/// <summary>
		/// Non-null cells must be boxed ulongs; a boxed long throws InvalidCastException.
		/// </summary>
		public ULongDataStore( int columnDataIndex, bool boundColumn, DataManager dataManager )
		{
      int count = dataManager.DataRows.Count;
      m_values = new ulong[ count ];
      m_valuesIsNull = new byte[ count ];

      for( int i = 0; i < count; i++ )
			{
        object value = dataManager.GetDataCellValue( null, i, columnDataIndex, boundColumn );

        if( ( value == null ) || ( value == System.DBNull.Value ) )
        {
          m_valuesIsNull[ i ] = ULongDataStore.ValueNull;
        }
        else
        {
          m_values[ i ] = (ulong)value;
        }
			}
		}

		public override int Compare( int xDataRowIndex, int yDataRowIndex )
		{
      ulong x = m_values[ xDataRowIndex ];
      ulong y = m_values[ yDataRowIndex ];

      // Example: null against a stored 0 gives -1, and null against 7 gives -1 through the plain
      // comparison.
      if( ( x == 0 ) && ( y == 0 ) )
      {
        if( m_valuesIsNull[ xDataRowIndex ] == ULongDataStore.ValueNull )
        {
          if( m_valuesIsNull[ yDataRowIndex ] == ULongDataStore.ValueNull )
            return 0;

          return -1;
        }

        if( m_valuesIsNull[ yDataRowIndex ] == ULongDataStore.ValueNull )
          return 1;
      }

      if( x > y )
        return 1;

      if( x < y )
        return -1;

      return 0;
		}

    private ulong[] m_values;
    private byte[] m_valuesIsNull;
  }

	/// <summary>
	/// Uses the same zero-default scheme as ByteDataStore, with 0 as the lowest ushort.
	/// </summary>
	internal class UShortDataStore : DataStore
	{
		private const byte ValueNull = 1;
		private const byte ValueNotNull = 0;

		/// <summary>
		/// Non-null cells must be boxed ushorts, or the unboxing cast throws InvalidCastException.
		/// </summary>
		public UShortDataStore( int columnDataIndex, bool boundColumn, DataManager dataManager )
		{
      int count = dataManager.DataRows.Count;
      m_values = new ushort[ count ];
      m_valuesIsNull = new byte[ count ];

      for( int i = 0; i < count; i++ )
			{
        object value = dataManager.GetDataCellValue( null, i, columnDataIndex, boundColumn );

        if( ( value == null ) || ( value == System.DBNull.Value ) )
        {
          m_valuesIsNull[ i ] = UShortDataStore.ValueNull;
        }
        else
        {
          m_values[ i ] = (ushort)value;
        }
			}
		}

		public override int Compare( int xDataRowIndex, int yDataRowIndex )
		{
      ushort x = m_values[ xDataRowIndex ];
      ushort y = m_values[ yDataRowIndex ];

      if( ( x == (ushort)0 ) && ( y == (ushort)0 ) )
      {
        if( m_valuesIsNull[ xDataRowIndex ] == UShortDataStore.ValueNull )
        {
          if( m_valuesIsNull[ yDataRowIndex ] == UShortDataStore.ValueNull )
            return 0;

          return -1;
        }

        if( m_valuesIsNull[ yDataRowIndex ] == UShortDataStore.ValueNull )
          return 1;
      }

      if( x > y )
        return 1;

      if( x < y )
        return -1;

      return 0;
		}

    private ushort[] m_values;
    private byte[] m_valuesIsNull;
  }
}
