/*
 * Represents one row of a WinComboBox dropdown, either as a detached array of values or as a
 * wrapper around a row of the dropdown grid. ValueCount and the position indexer check the row
 * first, the name indexer works only through the row, and Values prefers a non-empty array. Two
 * items are equal when they wrap the same row, share the same array, or hold element-wise equal
 * values. The hash follows the row or the array contents. ComboBoxItemList keeps detached items
 * while batch-initializing and binds an item to its grid row when it adds it.
 */
namespace Xceed.Editors
{
  using System;
  using Xceed.Grid;

  [System.ComponentModel.TypeConverter( "Xceed.Editors.Design.ComboBoxItemConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
  public sealed class ComboBoxItem
  {
    private object[] m_values;
    private DataRow m_dataRow;

    public ComboBoxItem( object[] values )
    {
      // A null array leaves both fields null, so ValueCount is then -1 and Values is null.
      if( values == null )
      {
        // means that a row from the dropdown data source will be used
        return;
      }

      m_values = values;
    }

    internal ComboBoxItem( DataRow dataRow )
    {
      this.DataRow = dataRow;
    }

    public int ValueCount
    {
      get
      {
        if( this.DataRow != null )
          return this.DataRow.Cells.Count;
        if( m_values != null )
          return m_values.Length;
        // -1 means the item holds neither a row nor values.
        return -1;
      }
    }

    [System.ComponentModel.Browsable( false )]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    public object this[ int index ]
    {
      get
      {
        if( this.DataRow != null )
        {
          return this.DataRow.Cells[ index ].Value;
        }
        if( m_values != null )
        {
          return m_values[ index ];
        }
        // Reached only when the item holds neither a row nor values.
        throw new IndexOutOfRangeException( "Index must be greater than 0 and less than or equal to Columns.Count." );
      }
    }

    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    [System.ComponentModel.Browsable( false )]
    public object this[ string columnName ]
    {
      get
      {
        // Lookup by column name works only for a row-backed item; a values-only item always yields
        // null.
        if( this.DataRow != null )
        {
          Cell cell = this.DataRow.Cells[ columnName ];
          if( cell != null )
          {
            return cell.Value;
          }
          return null;
        }
        return null;
      }
    }

    [System.ComponentModel.Browsable( false )]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    public object[] Values
    {
      get
      {
        // Returns a copy, so changing the result does not change the item; an empty array is
        // treated like no array.
        if( m_values != null && m_values.Length > 0 )
        {
          object[] values = new object[ m_values.Length ];
          for( int i = 0; i < m_values.Length; i++ )
          {
            values[ i ] = m_values[ i ];
          }
          return values;
        }
        else if( this.DataRow != null )
        {
          object[] values = new object[ this.DataRow.Cells.Count ];
          for( int i = 0; i < this.DataRow.Cells.Count; i++ )
          {
            values[ i ] = this.DataRow.Cells[ i ].Value;
          }
          return values;
        }
        return null;
      }
    }

    public override bool Equals( object obj )
    {
      ComboBoxItem item = obj as ComboBoxItem;
      if( item == null )
      {
        return false;
      }
      // The same grid row counts as equal without comparing any values.
      if( item.DataRow != null && item.DataRow == this.DataRow )
      {
        return true;
      }
      // The same array reference, including both null, counts as equal when at least one side has
      // no row.
      if( item.m_values == m_values && ( item.DataRow == null || this.DataRow == null ) ) //e.g. both are null
      {
        return true;
      }
      // Otherwise the Values copies are compared element by element with Object.Equals, so a
      // values-only item can equal a row-backed one holding the same cell values.
      object[] values1 = this.Values;
      object[] values2 = item.Values;
      if( values1 == null || values2 == null )
      {
        return values1 == values2;
      }
      int count = values1.Length;
      if( count != values2.Length )
      {
        return false;
      }
      for( int i = 0; i < count; i++ )
      {
        if( !Object.Equals( values1[ i ], values2[ i ] ) )
        {
          return false;
        }
      }
      return true;
    }

    public override int GetHashCode()
    {
      if( this.DataRow != null )
      {
        return DataRow.GetHashCode();
      }
      // XOR of the non-null value hashes, e.g. integer values {3, 5} give 3 ^ 5 = 6; the order
      // does not matter and nulls are skipped.
      int length = m_values.Length;
      int hashCode = 0;
      for( int i = 0; i < length; i++ )
      {
        if( m_values[ i ] != null )
          hashCode ^= m_values[ i ].GetHashCode();
      }
      return hashCode;

    }

    internal void RemoveColumn( int index )
    {
      // Builds an array one shorter and shifts later values down: {a, b, c} with index 1 gives {a,
      // c}. Only the value array is touched, never the row.
      object[] newValues = new object[ m_values.Length - 1 ];

      for( int i = 0; i < m_values.Length; i++ )
      {
        if( i != index )
        {
          if( i > index )
          {
            newValues[ i - 1 ] = m_values[ i ];

          }
          else
          {
            newValues[ i ] = m_values[ i ];
          }
        }

      }

      m_values = newValues;
    }

    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    [System.ComponentModel.Browsable( false )]
    internal Xceed.Grid.DataRow DataRow
    {
      get
      {
        return m_dataRow;
      }
      set
      {
        m_dataRow = value;
      }
    }

    internal static int IndexOf( object element, object[] values )
    {
      // Returns the first position where element.Equals matches, or -1 when values is null or
      // nothing matches.
      if( values == null )
        return -1;

      int length = values.Length;
      for( int i = 0; i < length; i++ )
      {
        if( element.Equals( values[ i ] ) )
          return i;
      }
      return -1;

    }

  }
}
