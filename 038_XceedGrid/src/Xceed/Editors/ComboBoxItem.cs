using System;
using System.ComponentModel;

using Xceed.Grid;

namespace Xceed.Editors
{
  /// <summary>
  /// Represents an item displayed in a <see cref="WinComboBox"/> control.
  /// </summary>
  /// <remarks>
  /// Each comboBoxItem here represents one row containing values that would be displayed
  /// in columns in the dropdown associated to the WinComboBox.
  /// </remarks>
  [TypeConverter( "Xceed.Editors.Design.ComboBoxItemConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
  public sealed class ComboBoxItem
  {
    private object[] m_values;
    private DataRow m_dataRow;

    /// <summary>
    /// Initializes a new instance of the ComboBoxItem class that contains only the specified
    /// values.
    /// </summary>
    /// <param name="values">Array containing the values the ComboBoxItem should contain.</param>
    public ComboBoxItem( object[] values )
    {
      // A null array leaves the item without values, so ValueCount is -1 and Values returns null.
      if( values == null )
        return;

      m_values = values;
    }

    internal ComboBoxItem( DataRow dataRow )
    {
      m_dataRow = dataRow;
    }

    public int ValueCount
    {
      get
      {
        if( this.DataRow != null )
          return this.DataRow.Cells.Count;

        if( m_values != null )
          return m_values.Length;

        // -1 means the item has neither a row nor a values array.
        return -1;
      }
    }

    /// <summary>
    /// Gets the value of the current ComboBoxItem for the column specified by its index.
    /// </summary>
    /// <param name="index">Index of the column.</param>
    /// <returns>The value of the ComboBoxItem in the specified column index.</returns>
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    public object this[ int index ]
    {
      get
      {
        if( this.DataRow != null )
          return this.DataRow.Cells[ index ].Value;

        if( m_values != null )
          return m_values[ index ];

        throw new System.IndexOutOfRangeException( "Index must be greater than 0 and less than or equal to Columns.Count." );
      }
    }

    /// <summary>
    /// Gets the value of the current ComboBoxItem for the specified column name, if it
    /// exists, otherwise null.
    /// </summary>
    /// <param name="columnName">The specified column name.</param>
    /// <returns>The value of the ComboBoxItem for the specified column name or null if
    /// the column doesn't exists in the dropdown.</returns>    
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    public object this[ string columnName ]
    {
      get
      {
        // Lookup by name works only for row-backed items; array-backed items always return null
        // because they keep no names.
        if( this.DataRow != null )
        {
          Cell dataRowCell = this.DataRow.Cells[ columnName ];

          if( dataRowCell != null )
            return dataRowCell.Value;
        }
        else
        {
          return null;
        }

        //Names are not stored for non DataRow related items, so values
        //cannot be returned based on the name.
        return null;
      }
    }

    /// <summary>
    /// Gets a value indicating whether an <see cref="Object" /> is equal to the current <see cref="ComboBoxItem" />.
    /// </summary>
    /// <param name="obj">The object to compare with the current <see cref="ComboBoxItem" />.</param>
    /// <returns>true if obj and the current <see cref="ComboBoxItem" /> are the same instance, or if the two ComboBoxItem
    /// have the same values, otherwise false.</returns>
    public override Boolean Equals( Object obj )
    {
      ComboBoxItem comboBoxItem = obj as ComboBoxItem;

      if( comboBoxItem == null )
        return false;

      // Two items are equal when they share a row, share the same array, or hold the same values
      // in the same order. object.Equals is used so that null values compare safely.
      if( ( comboBoxItem.DataRow != null ) && ( comboBoxItem.DataRow == this.DataRow ) )
        return true;

      if( ( comboBoxItem.m_values == this.m_values ) && ( ( comboBoxItem.DataRow == null ) || ( this.DataRow == null ) ) )
        return true;

      object[] comparedValues = this.Values;
      object[] objectComparedValues = comboBoxItem.Values;

      if( ( comparedValues == null ) || ( objectComparedValues == null ) )
        return ( comparedValues == objectComparedValues );

      int count = comparedValues.Length;

      if( count != objectComparedValues.Length )
        return false;

      for( int i = 0; i < count; i++ )
      {
        if( !object.Equals( comparedValues[ i ], objectComparedValues[ i ] ) )
          return false;
      }

      return true;
    }

    public override int GetHashCode()
    {
      if( this.DataRow != null )
        return this.DataRow.GetHashCode();

      // Combines values with XOR, which ignores order: {1, 2} and {2, 1} hash alike. That is
      // allowed, because Equals still tells them apart.
      int count = m_values.Length;
      int multiplier = 0;

      for( int i = 0; i < count; i++ )
      {
        if( m_values[ i ] != null )
          multiplier ^= m_values[ i ].GetHashCode();
      }

      return multiplier;
    }

    internal void RemoveColumn( int index )
    {
      // Shrinks the array by one and shifts later values down; removing index 1 from {a, b, c}
      // gives {a, c}.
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

    /// <summary>
    /// Gets all the values of the ComboBoxItem.
    /// </summary>
    /// <returns>An array containing all the values in the ComboBoxItem.</returns>
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    public object[] Values
    {
      get
      {
        // Returns a copy, so changing the returned array never changes the item.
        if( m_values != null && m_values.Length > 0 )
        {
          object[] values = new object[ m_values.Length ];

          for( int i = 0; i < m_values.Length; i++ )
            values[ i ] = m_values[ i ];

          return values;
        }
        else if( this.DataRow != null )
        {
          object[] values = new object[ this.DataRow.Cells.Count ];

          for( int i = 0; i < this.DataRow.Cells.Count; i++ )
            values[ i ] = this.DataRow.Cells[ i ].Value;

          return values;
        }
       
        return null;
      }
    }

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    internal DataRow DataRow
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

    /// <summary>
    /// Compares with element.Equals, so a null element throws; a null array gives -1.
    /// </summary>
    internal static int IndexOf( object element, object[] values )
    {
      if( values == null )
        return -1;

      int count = values.Length;

      for( int i = 0; i < count; i++ )
      {
        if( element.Equals( values[ i ] ) )
          return i;
      }

      return -1;
    }
  }
}
