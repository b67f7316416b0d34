using System;
using System.Collections;
using Xceed.Utils.Collections;

namespace Xceed.Grid
{
  /// <summary>
  /// Caches one column's values indexed by data row so a sort can compare rows without fetching
  /// cells again. Compare returns -1, 0 or 1, with null before any value.
  /// </summary>
  internal abstract class DataStore
  {
    public abstract int Compare( int xDataRowIndex, int yDataRowIndex );
  }

  /// <summary>
  /// Encodes each value as a byte, with Null=0, False=1 and True=2. This orders null before false
  /// before true without a separate null array.
  /// </summary>
  internal class BoolDataStore : DataStore
  {
    private const byte Null = 0;
    private const byte False = 1;
    private const byte True = 2;

    private byte[] m_values;

    /// <summary>
    /// Values are read once at construction. Later edits to the data are not seen until a new store
    /// is built.
    /// </summary>
    public BoolDataStore( int columnDataIndex, bool boundColumn, DataManager dataManager )
    {
      int count = dataManager.DataRows.Count;

      m_values = new byte[ count ];

      for( int i = 0; i < count; i++ )
      {
        object value = dataManager.GetDataCellValue( null, i, columnDataIndex, boundColumn );

        if( ( value == null ) || ( value == DBNull.Value ) )
        {
          m_values[ i ] = Null;
        }
        else
        {
          // A non-null value that is not a bool makes the cast throw InvalidCastException.
          m_values[ i ] = ( ( bool )value == true ) ? True : False;
        }
      }
    }

    // Source code optimized for Bool comparison.
    public override int Compare( int xDataRowIndex, int yDataRowIndex )
    {
      byte x = m_values[ xDataRowIndex ];
      byte y = m_values[ yDataRowIndex ];

      // Use if instead of return ( x - y ) to ensure that the comparison returns only -1/0/1
      // instead of -2/2 when going from Null to True or True to Null.

      if( x > y )
        return 1;
      if( x < y )
        return -1;

      return 0;
    }
  }

  /// <summary>
  /// Nulls are stored as 0 in the value array, with a parallel flag array. The flag is checked only
  /// when both values are 0, since a null can only tie with a real 0 or another null.
  /// </summary>
  internal class ByteDataStore : DataStore
  {
    private const byte ValueNull = 1;
    private const byte ValueNotNull = 0;

    private byte[] m_values;
    private byte[] m_valuesIsNull;

    public ByteDataStore( int columnDataIndex, bool boundColumn, DataManager dataManager )
    {
      int count = dataManager.DataRows.Count;

      m_values = new byte[ count ];

      m_valuesIsNull = new byte[ count ];

      for( int i = 0; i < count; i++ )
      {
        object value = dataManager.GetDataCellValue( null, i, columnDataIndex, boundColumn );

        if( ( value == null ) || ( value == DBNull.Value ) )
        {
          m_valuesIsNull[ i ] = ValueNull;
        }
        else
        {
          // The unboxing cast requires the exact boxed type. A boxed int in a byte column throws
          // InvalidCastException.
          m_values[ i ] = ( byte )value;
        }
      }
    }

    // Source code optimized for Byte comparison.
    public override int Compare( int xDataRowIndex, int yDataRowIndex )
    {
      byte x = m_values[ xDataRowIndex ];
      byte y = m_values[ yDataRowIndex ];

      // Example: null against 0 gives -1, 0 against null gives 1, and null against 5 falls through
      // to 0 < 5, which gives -1.
      if( x == 0 && y == 0 )
      {
        if( m_valuesIsNull[ xDataRowIndex ] == ValueNull )
        {
          if( m_valuesIsNull[ yDataRowIndex ] == ValueNull )
          {
            // Since both are zero and null then they are the same.
            return 0;
          }

          // Since x is null and y is not, x < y in .Net.
          return -1;
        }
        else if( m_valuesIsNull[ yDataRowIndex ] == ValueNull )
        {
          // Since y is null and x is not, x > y in .Net.
          return 1;
        }
      }

      if( x > y )
      {
        return 1;
      }
      else if( x < y )
      {
        return -1;
      }

      return 0;
    }
  }

  /// <summary>
  /// Same null layout as ByteDataStore. Nulls are stored as '\0' and flagged in m_valuesIsNull.
  /// </summary>
  internal class CharDataStore : DataStore
  {
    private const byte ValueNull = 1;
    private const byte ValueNotNull = 0;

    private char[] m_values;
    private byte[] m_valuesIsNull;

    public CharDataStore( int columnDataIndex, bool boundColumn, DataManager dataManager )
    {
      int count = dataManager.DataRows.Count;
      m_values = new char[ count ];
      m_valuesIsNull = new byte[ count ];

      for( int i = 0; i < count; i++ )
      {
        object value = dataManager.GetDataCellValue( null, i, columnDataIndex, boundColumn );

        if( ( value == null ) || ( value == DBNull.Value ) )
        {
          m_valuesIsNull[ i ] = ValueNull;
        }
        else
        {
          m_values[ i ] = ( char )value;
        }
      }
    }

    // Source code optimized for Char comparison.
    public override int Compare( int xDataRowIndex, int yDataRowIndex )
    {
      char x = m_values[ xDataRowIndex ];
      char y = m_values[ yDataRowIndex ];

      // Do the IF here.
      if( x == 0 && y == 0 )
      {
        if( m_valuesIsNull[ xDataRowIndex ] == ValueNull )
        {
          if( m_valuesIsNull[ yDataRowIndex ] == ValueNull )
          {
            // Since both are zero and null then they are the same.
            return 0;
          }

          // Since x is null and y is not, x < y in .Net.
          return -1;
        }
        else if( m_valuesIsNull[ yDataRowIndex ] == ValueNull )
        {
          // Since y is null and x is not, x > y in .Net.
          return 1;
        }
      }

      if( x > y )
      {
        return 1;
      }
      else if( x < y )
      {
        return -1;
      }

      return 0;
    }
  }


  /// <summary>
  /// Heap-sorts an array of data row indexes by several columns in priority order. Each column's
  /// DataStore must be set before sorting.
  /// </summary>
  internal class DataRowSort : IndexWeakHeapSort
  {
    private SortedColumnInfo[] m_sortColumns;

    public DataRowSort( int[] dataIndexArray, SortedColumnInfo[] sortColumns )
      : base( dataIndexArray )
    {
      m_sortColumns = sortColumns;
    }

    public override int Compare( int xDataIndex, int yDataIndex )
    {
      int nRet = 0;
      int nSortedColumnsCount = m_sortColumns.Length;
      SortDirection sortDirection = SortDirection.Ascending;

      for( int i = 0; i < nSortedColumnsCount; i++ )
      {
        SortedColumnInfo sortedColumnInfo = m_sortColumns[ i ];

        // A descending column negates its result. Because stores return only -1, 0 or 1, the
        // negation cannot overflow.
        nRet = sortedColumnInfo.DataStore.Compare( xDataIndex, yDataIndex );

        sortDirection = sortedColumnInfo.SortDirection;
        if( sortDirection == SortDirection.Descending )
          nRet = -nRet;

        // As soon as field found that is not the same.
        if( nRet != 0 )
          return nRet;
      }

      // Keep the sort stable: items that compare equal are ordered by their data index.
      if( sortDirection == SortDirection.Descending )
      {
        // Need to inverse the index arguments, because of the number of argument inversion.

        if( xDataIndex > yDataIndex )
          return -1;

        if( xDataIndex < yDataIndex )
          return 1;
      }
      else
      {
        if( xDataIndex > yDataIndex )
          return 1;

        if( xDataIndex < yDataIndex )
          return -1;
      }

      // If all the comparaisons are equal, then there must be only one value.
      return 0;
    }
  }

  /// <summary>
  /// Nulls are stored as DateTime.MinValue, so the null flag is checked only when both values equal
  /// MinValue. A real MinValue still sorts after null.
  /// </summary>
  internal class DateTimeDataStore : DataStore
  {
    private const byte ValueNull = 1;
    private const byte ValueNotNull = 0;

    private DateTime[] m_values;
    private byte[] m_valuesIsNull;

    public DateTimeDataStore( int columnDataIndex, bool boundColumn, DataManager dataManager )
    {
      int count = dataManager.DataRows.Count;
      m_values = new DateTime[ count ];
      m_valuesIsNull = new byte[ count ];

      for( int i = 0; i < count; i++ )
      {
        object value = dataManager.GetDataCellValue( null, i, columnDataIndex, boundColumn );

        if( ( value == null ) || ( value == DBNull.Value ) )
        {
          m_valuesIsNull[ i ] = ValueNull;
        }
        else
        {
          m_values[ i ] = ( DateTime )value;
        }
      }
    }

    // Source code optimized for DateTime comparison.
    public override int Compare( int xDataRowIndex, int yDataRowIndex )
    {
      DateTime x = m_values[ xDataRowIndex ];
      DateTime y = m_values[ yDataRowIndex ];

      // Do the IF here.
      if( x == DateTime.MinValue && y == DateTime.MinValue )
      {
        if( m_valuesIsNull[ xDataRowIndex ] == ValueNull )
        {
          if( m_valuesIsNull[ yDataRowIndex ] == ValueNull )
          {
            // Since both are MinValue and null then they are the same.
            return 0;
          }

          // Since x is null and y is not, x < y in .Net.
          return -1;
        }
        else if( m_valuesIsNull[ yDataRowIndex ] == ValueNull )
        {
          // Since y is null and x is not, x > y in .Net.
          return 1;
        }
      }

      return DateTime.Compare( x, y );
    }
  }

  /// <summary>
  /// Nulls are stored as decimal zero and are told apart from a real zero by the flag array.
  /// </summary>
  internal class DecimalDataStore : DataStore
  {
    private const byte ValueNull = 1;
    private const byte ValueNotNull = 0;

    private decimal[] m_values;
    private byte[] m_valuesIsNull;

    public DecimalDataStore( int columnDataIndex, bool boundColumn, DataManager dataManager )
    {
      int count = dataManager.DataRows.Count;

      m_values = new decimal[ count ];

      m_valuesIsNull = new byte[ count ];

      for( int i = 0; i < count; i++ )
      {
        object value = dataManager.GetDataCellValue( null, i, columnDataIndex, boundColumn );

        if( ( value == null ) || ( value == DBNull.Value ) )
        {
          m_valuesIsNull[ i ] = ValueNull;
        }
        else
        {
          m_values[ i ] = ( decimal )value;
        }
      }
    }

    // Source code optimized for Decimal comparison.
    public override int Compare( int xDataRowIndex, int yDataRowIndex )
    {
      decimal x = m_values[ xDataRowIndex ];
      decimal y = m_values[ yDataRowIndex ];

      // Do the IF here.
      if( m_valuesIsNull[ xDataRowIndex ] == ValueNull )
      {
        if( m_valuesIsNull[ yDataRowIndex ] == ValueNull )
        {
          // Since both are zero and null then they are the same.
          return 0;
        }

        // Since x is null and y is not, x < y in .Net.
        return -1;
      }
      else if( m_valuesIsNull[ yDataRowIndex ] == ValueNull )
      {
        // Since y is null and x is not, x > y in .Net.
        return 1;
      }

      if( x > y )
      {
        return 1;
      }
      else if( x < y )
      {
        return -1;
      }

      return 0;
    }
  }

  /// <summary>
  /// Nulls are stored as 0.0. Because NaN is neither greater nor less, a NaN compares equal to
  /// every value here.
  /// </summary>
  internal class DoubleDataStore : DataStore
  {
    private const byte ValueNull = 1;
    private const byte ValueNotNull = 0;

    private double[] m_values;
    private byte[] m_valuesIsNull;

    public DoubleDataStore( int columnDataIndex, bool boundColumn, DataManager dataManager )
    {
      int count = dataManager.DataRows.Count;

      m_values = new double[ count ];

      m_valuesIsNull = new byte[ count ];

      for( int i = 0; i < count; i++ )
      {
        object value = dataManager.GetDataCellValue( null, i, columnDataIndex, boundColumn );

        if( ( value == null ) || ( value == DBNull.Value ) )
        {
          m_valuesIsNull[ i ] = ValueNull;
        }
        else
        {
          m_values[ i ] = ( double )value;
        }
      }
    }

    // Source code optimized for Double comparison.
    public override int Compare( int xDataRowIndex, int yDataRowIndex )
    {
      double x = m_values[ xDataRowIndex ];
      double y = m_values[ yDataRowIndex ];

      // Do the IF here.
      if( m_valuesIsNull[ xDataRowIndex ] == ValueNull )
      {
        if( m_valuesIsNull[ yDataRowIndex ] == ValueNull )
        {
          // Since both are zero and null then they are the same.
          return 0;
        }

        // Since x is null and y is not, x < y in .Net.
        return -1;
      }
      else if( m_valuesIsNull[ yDataRowIndex ] == ValueNull )
      {
        // Since y is null and x is not, x > y in .Net.
        return 1;
      }

      if( x > y )
      {
        return 1;
      }
      else if( x < y )
      {
        return -1;
      }

      return 0;
    }
  }

  /// <summary>
  /// Fetches cell values on every comparison instead of caching them. A column data index of -1
  /// makes every pair compare equal.
  /// </summary>
  internal class DynamicDataStore : DataStore
  {
    private DataManager m_dataManager;
    private int m_columnDataIndex;
    private bool m_boundColumn;
    private IComparer m_dataComparer;

    public DynamicDataStore( int columnDataIndex, bool boundColumn, DataManager dataManager,
      IComparer dataComparer )
    {
      m_columnDataIndex = columnDataIndex;
      m_boundColumn = boundColumn;
      m_dataManager = dataManager;
      m_dataComparer = dataComparer;
    }

    public override int Compare( int xDataRowIndex, int yDataRowIndex )
    {
      if( m_columnDataIndex != -1 )
      {
        return Column.CompareData( m_dataComparer,
                                   m_dataManager.GetDataCellValue( null, xDataRowIndex, m_columnDataIndex,
                                                                   m_boundColumn ),
                                   m_dataManager.GetDataCellValue( null, yDataRowIndex, m_columnDataIndex,
                                                                   m_boundColumn ) );
      }

      return 0;
    }
  }

  /// <summary>
  /// Nulls are stored as 0. As with doubles, NaN compares equal to every value.
  /// </summary>
  internal class FloatDataStore : DataStore
  {
    private const byte ValueNull = 1;
    private const byte ValueNotNull = 0;

    private float[] m_values;
    private byte[] m_valuesIsNull;

    public FloatDataStore( int columnDataIndex, bool boundColumn, DataManager dataManager )
    {
      int count = dataManager.DataRows.Count;

      m_values = new float[ count ];

      m_valuesIsNull = new byte[ count ];

      for( int i = 0; i < count; i++ )
      {
        object value = dataManager.GetDataCellValue( null, i, columnDataIndex, boundColumn );

        if( ( value == null ) || ( value == DBNull.Value ) )
        {
          m_valuesIsNull[ i ] = ValueNull;
        }
        else
        {
          m_values[ i ] = ( float )value;
        }
      }
    }

    // Source code optimized for Float comparison.
    public override int Compare( int xDataRowIndex, int yDataRowIndex )
    {
      float x = m_values[ xDataRowIndex ];
      float y = m_values[ yDataRowIndex ];

      if( m_valuesIsNull[ xDataRowIndex ] == ValueNull )
      {
        if( m_valuesIsNull[ yDataRowIndex ] == ValueNull )
        {
          // Since both are zero and null then they are the same.
          return 0;
        }

        // Since x is null and y is not, x < y in .Net.
        return -1;
      }
      else if( m_valuesIsNull[ yDataRowIndex ] == ValueNull )
      {
        // Since y is null and x is not, x > y in .Net.
        return 1;
      }

      if( x > y )
      {
        return 1;
      }
      else if( x < y )
      {
        return -1;
      }

      return 0;
    }
  }

  /// <summary>
  /// Nulls are stored as 0 and told apart by the flag array. Explicit comparisons are used instead
  /// of x - y, which would overflow for values far apart.
  /// </summary>
  internal class IntDataStore : DataStore
  {
    private const byte ValueNull = 1;
    private const byte ValueNotNull = 0;

    private int[] m_values;
    private byte[] m_valuesIsNull;

    public IntDataStore( int columnDataIndex, bool boundColumn, DataManager dataManager )
    {
      int count = dataManager.DataRows.Count;

      m_values = new int[ count ];

      m_valuesIsNull = new byte[ count ];

      for( int i = 0; i < count; i++ )
      {
        object value = dataManager.GetDataCellValue( null, i, columnDataIndex, boundColumn );

        if( ( value == null ) || ( value == DBNull.Value ) )
        {
          m_valuesIsNull[ i ] = ValueNull;
        }
        else
        {
          m_values[ i ] = ( int )value;
        }
      }
    }

    // Source code optimized for Int32 comparison.
    public override int Compare( int xDataRowIndex, int yDataRowIndex )
    {
      int x = m_values[ xDataRowIndex ];
      int y = m_values[ yDataRowIndex ];

      // Do the IF here.
      if( m_valuesIsNull[ xDataRowIndex ] == ValueNull )
      {
        if( m_valuesIsNull[ yDataRowIndex ] == ValueNull )
        {
          // Since both are zero and null then they are the same.
          return 0;
        }

        // Since x is null and y is not, x < y in .Net.
        return -1;
      }
      else if( m_valuesIsNull[ yDataRowIndex ] == ValueNull )
      {
        // Since y is null and x is not, x > y in .Net.
        return 1;
      }

      if( x > y )
      {
        return 1;
      }
      else if( x < y )
      {
        return -1;
      }

      return 0;
    }
  }

  /// <summary>
  /// Nulls are stored as 0 with a flag. Explicit comparisons avoid a long subtraction that could
  /// not be returned as an int.
  /// </summary>
  internal class LongDataStore : DataStore
  {
    private const byte ValueNull = 1;
    private const byte ValueNotNull = 0;

    private long[] m_values;
    private byte[] m_valuesIsNull;

    public LongDataStore( int columnDataIndex, bool boundColumn, DataManager dataManager )
    {
      int count = dataManager.DataRows.Count;

      m_values = new long[ count ];

      m_valuesIsNull = new byte[ count ];

      for( int i = 0; i < count; i++ )
      {
        object value = dataManager.GetDataCellValue( null, i, columnDataIndex, boundColumn );

        if( ( value == null ) || ( value == DBNull.Value ) )
        {
          m_valuesIsNull[ i ] = ValueNull;
        }
        else
        {
          m_values[ i ] = ( long )value;
        }
      }
    }

    // Source code optimized for Long comparison.
    public override int Compare( int xDataRowIndex, int yDataRowIndex )
    {
      long x = m_values[ xDataRowIndex ];
      long y = m_values[ yDataRowIndex ];

      // Do the IF here.
      if( m_valuesIsNull[ xDataRowIndex ] == ValueNull )
      {
        if( m_valuesIsNull[ yDataRowIndex ] == ValueNull )
        {
          // Since both are zero and null then they are the same.
          return 0;
        }

        // Since x is null and y is not, x < y in .Net.
        return -1;
      }
      else if( m_valuesIsNull[ yDataRowIndex ] == ValueNull )
      {
        // Since y is null and x is not, x > y in .Net.
        return 1;
      }

      if( x > y )
      {
        return 1;
      }
      else if( x < y )
      {
        return -1;
      }

      return 0;
    }
  }
  
  /// <summary>
  /// Caches boxed values and leaves null and DBNull ordering to Column.CompareData with the given
  /// comparer.
  /// </summary>
  internal class ObjectDataStore : DataStore
  {
    private IComparer m_dataComparer;
    private object[] m_values;

    public ObjectDataStore( int columnDataIndex, bool boundColumn, DataManager dataManager, IComparer dataComparer )
    {
      m_dataComparer = dataComparer;

      int count = dataManager.DataRows.Count;

      m_values = new object[ count ];

      for( int i = 0; i < count; i++ )
      {
        m_values[ i ] = dataManager.GetDataCellValue( null, i, columnDataIndex, boundColumn );
      }
    }

    public override int Compare( int xDataRowIndex, int yDataRowIndex )
    {
      return Column.CompareData( m_dataComparer, m_values[ xDataRowIndex ], m_values[ yDataRowIndex ] );
    }
  }

  /// <summary>
  /// Nulls are stored as 0 with a flag, the same as in the other numeric stores.
  /// </summary>
  internal class SByteDataStore : DataStore
  {
    private const byte ValueNull = 1;
    private const byte ValueNotNull = 0;

    private sbyte[] m_values;
    private byte[] m_valuesIsNull;

    public SByteDataStore( int columnDataIndex, bool boundColumn, DataManager dataManager )
    {
      int count = dataManager.DataRows.Count;

      m_values = new sbyte[ count ];

      m_valuesIsNull = new byte[ count ];

      for( int i = 0; i < count; i++ )
      {
        object value = dataManager.GetDataCellValue( null, i, columnDataIndex, boundColumn );

        if( ( value == null ) || ( value == DBNull.Value ) )
        {
          m_valuesIsNull[ i ] = ValueNull;
        }
        else
        {
          m_values[ i ] = ( sbyte )value;
        }
      }
    }

    // Source code optimized for SByte comparison.
    public override int Compare( int xDataRowIndex, int yDataRowIndex )
    {
      sbyte x = m_values[ xDataRowIndex ];
      sbyte y = m_values[ yDataRowIndex ];

      // Do the IF here.
      if( m_valuesIsNull[ xDataRowIndex ] == ValueNull )
      {
        if( m_valuesIsNull[ yDataRowIndex ] == ValueNull )
        {
          // Since both are zero and null then they are the same.
          return 0;
        }

        // Since x is null and y is not, x < y in .Net.
        return -1;
      }
      else if( m_valuesIsNull[ yDataRowIndex ] == ValueNull )
      {
        // Since y is null and x is not, x > y in .Net.
        return 1;
      }

      if( x > y )
      {
        return 1;
      }
      else if( x < y )
      {
        return -1;
      }

      return 0;
    }
  }

  /// <summary>
  /// Nulls are stored as 0 with a flag, the same as in the other numeric stores.
  /// </summary>
  internal class ShortDataStore : DataStore
  {
    private const byte ValueNull = 1;
    private const byte ValueNotNull = 0;

    private short[] m_values;
    private byte[] m_valuesIsNull;

    public ShortDataStore( int columnDataIndex, bool boundColumn, DataManager dataManager )
    {
      int count = dataManager.DataRows.Count;

      m_values = new short[ count ];

      m_valuesIsNull = new byte[ count ];

      for( int i = 0; i < count; i++ )
      {
        object value = dataManager.GetDataCellValue( null, i, columnDataIndex, boundColumn );

        if( ( value == null ) || ( value == DBNull.Value ) )
        {
          m_valuesIsNull[ i ] = ValueNull;
        }
        else
        {
          m_values[ i ] = ( short )value;
        }
      }
    }

    // Source code optimized for Short comparison.
    public override int Compare( int xDataRowIndex, int yDataRowIndex )
    {
      short x = m_values[ xDataRowIndex ];
      short y = m_values[ yDataRowIndex ];

      // Do the IF here.
      if( m_valuesIsNull[ xDataRowIndex ] == ValueNull )
      {
        if( m_valuesIsNull[ yDataRowIndex ] == ValueNull )
        {
          // Since both are zero and null then they are the same.
          return 0;
        }

        // Since x is null and y is not, x < y in .Net.
        return -1;
      }
      else if( m_valuesIsNull[ yDataRowIndex ] == ValueNull )
      {
        // Since y is null and x is not, x > y in .Net.
        return 1;
      }

      if( x > y )
      {
        return 1;
      }
      else if( x < y )
      {
        return -1;
      }

      return 0;
    }
  }

  /// <summary>
  /// Holds one sort key as a column index and direction, plus the DataStore built for that sort.
  /// </summary>
  internal class SortedColumnInfo
  {
    private SortDirection m_sortDirection = 0;
    private int m_columnIndex = -1;
    private DataStore m_dataStore;

    public SortedColumnInfo( int columnIndex, SortDirection sortDirection )
    {
      m_columnIndex = columnIndex;
      m_sortDirection = sortDirection;
    }

    /// <summary>
    /// The copy constructor copies only the column index and direction. The DataStore stays null
    /// until it is assigned again.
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
    /// True only for the same column with the opposite direction. A direction other than Ascending
    /// or Descending is never a reverse.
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
    /// Equality ignores DataStore, so two keys are equal when their column and direction match.
    /// </summary>
    public override bool Equals( object obj )
    {
      if( !( obj is SortedColumnInfo ) )
        return false;

      SortedColumnInfo comp = ( SortedColumnInfo )obj;

      if( ( comp.m_sortDirection == m_sortDirection ) && ( comp.m_columnIndex == m_columnIndex ) )
        return true;
      else
        return false;
    }

    public override int GetHashCode()
    {
      // Shifts happen before XOR, so this is (index << 16) ^ (direction << 14). Example: column 3,
      // direction 1 gives 196608 ^ 16384 = 212992.
      return ( ( int )m_columnIndex ) << 16 ^ ( ( int )m_sortDirection ) << 14;
    }
  }

  /// <summary>
  /// Nulls are stored as TimeSpan.MinValue, so the flag is checked only when both values equal
  /// MinValue.
  /// </summary>
  internal class TimeSpanDataStore : DataStore
  {
    private const byte ValueNull = 1;
    private const byte ValueNotNull = 0;

    private TimeSpan[] m_values;
    private byte[] m_valuesIsNull;

    public TimeSpanDataStore( int columnDataIndex, bool boundColumn, DataManager dataManager )
    {
      int count = dataManager.DataRows.Count;
      m_values = new TimeSpan[ count ];
      m_valuesIsNull = new byte[ count ];

      for( int i = 0; i < count; i++ )
      {
        object value = dataManager.GetDataCellValue( null, i, columnDataIndex, boundColumn );

        if( ( value == null ) || ( value == DBNull.Value ) )
        {
          m_values[ i ] = TimeSpan.MinValue;
          m_valuesIsNull[ i ] = ValueNull;
        }
        else
        {
          m_values[ i ] = ( TimeSpan )value;
        }
      }
    }

    // Source code optimized for TimeSpan comparison.
    public override int Compare( int xDataRowIndex, int yDataRowIndex )
    {
      TimeSpan x = m_values[ xDataRowIndex ];
      TimeSpan y = m_values[ yDataRowIndex ];

      // Do the IF here.
      if( x == TimeSpan.MinValue && y == TimeSpan.MinValue )
      {
        if( m_valuesIsNull[ xDataRowIndex ] == ValueNull )
        {
          if( m_valuesIsNull[ yDataRowIndex ] == ValueNull )
          {
            // Since both are MinValue and null then they are the same.
            return 0;
          }

          // Since x is null and y is not, x < y in .Net.
          return -1;
        }
        else if( m_valuesIsNull[ yDataRowIndex ] == ValueNull )
        {
          // Since y is null and x is not, x > y in .Net.
          return 1;
        }
      }

      return TimeSpan.Compare( x, y );
    }
  }

  /// <summary>
  /// Nulls are stored as 0 with a flag. Unsigned values cannot be subtracted to get a sign, so
  /// explicit comparisons are used.
  /// </summary>
  internal class UIntDataStore : DataStore
  {
    private const byte ValueNull = 1;
    private const byte ValueNotNull = 0;

    private uint[] m_values;
    private byte[] m_valuesIsNull;

    public UIntDataStore( int columnDataIndex, bool boundColumn, DataManager dataManager )
    {
      int count = dataManager.DataRows.Count;

      m_values = new uint[ count ];

      m_valuesIsNull = new byte[ count ];

      for( int i = 0; i < count; i++ )
      {
        object value = dataManager.GetDataCellValue( null, i, columnDataIndex, boundColumn );

        if( ( value == null ) || ( value == DBNull.Value ) )
        {
          m_valuesIsNull[ i ] = ValueNull;
        }
        else
        {
          m_values[ i ] = ( uint )value;
        }
      }
    }

    // Source code optimized for UInt32 comparison.
    public override int Compare( int xDataRowIndex, int yDataRowIndex )
    {
      uint x = m_values[ xDataRowIndex ];
      uint y = m_values[ yDataRowIndex ];

      // Do the IF here.
      if( x == 0 && y == 0 )
      {
        if( m_valuesIsNull[ xDataRowIndex ] == ValueNull )
        {
          if( m_valuesIsNull[ yDataRowIndex ] == ValueNull )
          {
            // Since both are zero and null then they are the same.
            return 0;
          }

          // Since x is null and y is not, x < y in .Net.
          return -1;
        }
        else if( m_valuesIsNull[ yDataRowIndex ] == ValueNull )
        {
          // Since y is null and x is not, x > y in .Net.
          return 1;
        }
      }

      if( x > y )
      {
        return 1;
      }
      else if( x < y )
      {
        return -1;
      }

      return 0;
    }
  }

  /// <summary>
  /// Nulls are stored as 0 with a flag, and comparisons are explicit for unsigned 64-bit values.
  /// </summary>
  internal class ULongDataStore : DataStore
  {
    private const byte ValueNull = 1;
    private const byte ValueNotNull = 0;

    private ulong[] m_values;
    private byte[] m_valuesIsNull;

    public ULongDataStore( int columnDataIndex, bool boundColumn, DataManager dataManager )
    {
      int count = dataManager.DataRows.Count;

      m_values = new ulong[ count ];

      m_valuesIsNull = new byte[ count ];

      for( int i = 0; i < count; i++ )
      {
        object value = dataManager.GetDataCellValue( null, i, columnDataIndex, boundColumn );

        if( ( value == null ) || ( value == DBNull.Value ) )
        {
          m_valuesIsNull[ i ] = ValueNull;
        }
        else
        {
          m_values[ i ] = ( ulong )value;
        }
      }
    }

    // Source code optimized for ULong comparison.
    public override int Compare( int xDataRowIndex, int yDataRowIndex )
    {
      ulong x = m_values[ xDataRowIndex ];
      ulong y = m_values[ yDataRowIndex ];

      // Do the IF here.
      if( x == 0 && y == 0 )
      {
        if( m_valuesIsNull[ xDataRowIndex ] == ValueNull )
        {
          if( m_valuesIsNull[ yDataRowIndex ] == ValueNull )
          {
            // Since both are zero and null then they are the same.
            return 0;
          }

          // Since x is null and y is not, x < y in .Net.
          return -1;
        }
        else if( m_valuesIsNull[ yDataRowIndex ] == ValueNull )
        {
          // Since y is null and x is not, x > y in .Net.
          return 1;
        }
      }

      if( x > y )
        return 1;

      if( x < y )
        return -1;

      return 0;
    }
  }

  /// <summary>
  /// Nulls are stored as 0 with a flag, the same as in the other numeric stores.
  /// </summary>
  internal class UShortDataStore : DataStore
  {
    private const byte ValueNull = 1;
    private const byte ValueNotNull = 0;

    private ushort[] m_values;
    private byte[] m_valuesIsNull;

    public UShortDataStore( int columnDataIndex, bool boundColumn, DataManager dataManager )
    {
      int count = dataManager.DataRows.Count;

      m_values = new ushort[ count ];

      m_valuesIsNull = new byte[ count ];

      for( int i = 0; i < count; i++ )
      {
        object value = dataManager.GetDataCellValue( null, i, columnDataIndex, boundColumn );

        if( ( value == null ) || ( value == DBNull.Value ) )
        {
          m_valuesIsNull[ i ] = ValueNull;
        }
        else
        {
          m_values[ i ] = ( ushort )value;
        }
      }
    }

    // Source code optimized for UShort comparison.
    public override int Compare( int xDataRowIndex, int yDataRowIndex )
    {
      ushort x = m_values[ xDataRowIndex ];
      ushort y = m_values[ yDataRowIndex ];

      // Do the IF here.
      if( x == 0 && y == 0 )
      {
        if( m_valuesIsNull[ xDataRowIndex ] == ValueNull )
        {
          if( m_valuesIsNull[ yDataRowIndex ] == ValueNull )
          {
            // Since both are zero and null then they are the same.
            return 0;
          }

          // Since x is null and y is not, x < y in .Net.
          return -1;
        }
        else if( m_valuesIsNull[ yDataRowIndex ] == ValueNull )
        {
          // Since y is null and x is not, x > y in .Net.
          return 1;
        }
      }

      if( x > y )
      {
        return 1;
      }
      else if( x < y )
      {
        return -1;
      }

      return 0;
    }
  }
}
