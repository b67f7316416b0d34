using System;
using System.ComponentModel;
using System.Security.Permissions;

using Xceed.Grid;
using Microsoft.Win32;

namespace Xceed.Editors
{
  /// <summary>
  /// Information relative to a column of data of a <see cref="WinComboBox" /> object.
  /// </summary>
  [TypeConverter( "Xceed.Editors.Design.ColumnInfoConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
  public class ColumnInfo
  {
    private string m_name = string.Empty;
    private int m_width = 100;
    private int m_sortIndex = -1;
    private ColumnSortDirection m_sortDirection;
    private Type m_dataType = typeof( string );
    private bool m_visible = true;
    private Column m_column = null;

    /// <summary>
    /// Copies the stored fields of the template, not the values of any grid column it is bound to,
    /// and binds the copy to newColumn.
    /// </summary>
    internal ColumnInfo( ColumnInfo template, Column newColumn )
    {
      this.m_name = template.m_name;
      this.m_width = template.m_width;
      this.m_dataType = template.m_dataType;
      this.m_sortIndex = template.m_sortIndex;
      this.m_sortDirection = template.m_sortDirection;
      this.m_visible = template.m_visible;
      this.m_column = newColumn;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ColumnInfo" /> class with
    /// the name, .NET type, width, sort order and sort direction of the column
    /// of data.
    /// </summary>
    /// <param name="columnName">The column name.</param>
    /// <param name="dataType">The .NET type of the column.</param>
    /// <param name="width">The width of the column, in pixels.</param>
    /// <param name="sortIndex">The sort index.</param>
    /// <param name="sortDirection">The sort direction.</param>
    public ColumnInfo( string columnName, Type dataType, int width, int sortIndex, ColumnSortDirection sortDirection )
      : this( columnName, dataType, sortIndex, sortDirection )
    {
      // Set after the chained constructor so it overrides the default of 100. Unlike the Width
      // setter, a negative value is kept as given.
      this.m_width = width;
    }

    /// <summary>
    /// Same as the five-argument constructor, plus the initial visibility.
    /// </summary>
    public ColumnInfo( string columnName, Type dataType, int width, int sortIndex, ColumnSortDirection sortDirection, bool visible )
      : this( columnName, dataType, width, sortIndex, sortDirection )
    {
      this.m_visible = visible;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ColumnInfo" /> class with the
    /// specified name and datatype.
    /// </summary>
    /// <param name="columnName">The column name.</param>
    /// <param name="dataType">The .NET type of the column.</param>
    public ColumnInfo( string columnName, Type dataType )
    {
      this.m_name = columnName;
      this.m_dataType = dataType;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ColumnInfo" /> class with the
    /// specified name, datatype, sort order and sort direction.
    /// </summary>
    /// <param name="columnName">The column name.</param>
    /// <param name="dataType">The .NET type of the column.</param>
    /// <param name="sortIndex">The sort index.</param>
    /// <param name="sortDirection">The sort direction.</param>
    public ColumnInfo( string columnName, Type dataType, int sortIndex, ColumnSortDirection sortDirection )
    {
      this.m_name = columnName;
      this.m_dataType = dataType;
      this.m_sortIndex = sortIndex;
      this.m_sortDirection = sortDirection;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ColumnInfo" /> class with the specified name, datatype and width.
    /// </summary>
    /// <param name="columnName">The column name.</param>
    /// <param name="dataType">The .NET type of the column.</param>
    /// <param name="width">The width of the column in pixels.</param>
    public ColumnInfo( string columnName, Type dataType, int width )
      : this( columnName, dataType, width, -1, ColumnSortDirection.None )
    {
    }

    /// <summary>
    /// Gets and sets the name of the column of data.
    /// </summary>
    public string Name
    {
      // Once bound, the name is the grid column's FieldName, which is what list lookups by name
      // compare against.
      get
      {
        if( m_column == null )
        {
          return m_name;
        }
        else
        {
          return m_column.FieldName;
        }
      }

      set
      {
        if( m_column != null )
        {
          throw new InvalidOperationException( "The column name cannot be changed once the ColumnInfo object has been added to the WinComboBox control's list of columns." );
        }

        m_name = value;
      }
    }

    /// <summary>
    /// Gets and sets the width of the specified column of data.
    /// </summary>
    public int Width
    {
      get
      {
        if( m_column == null )
        {
          return m_width;
        }
        else
        {
          return m_column.Width;
        }
      }

      set
      {
        // The value is written to the grid column and read back, so m_width keeps whatever width
        // the column actually accepted and stays valid if the column is later unbound.
        if( m_column != null )
        {
          m_column.Width = value;
          m_width = m_column.Width;
        }
        else
        {
          // A negative width falls back to the default, so -5 becomes 100; zero is kept.
          m_width = ( value < 0 ) ? 100 : value;
        }
      }
    }

    /// <summary>
    /// Gets and sets the sort index of the specified column of data.
    /// </summary>
    /// <value>The new sort index for the specified column data or -1 to remove the sort index.</value>
    /// <remarks>The sort index of a column of data determines in which multiple column sorting order the sorting algorithm is applied.</remarks>
    public int SortIndex
    {
      get
      {
        if( m_column == null )
        {
          return m_sortIndex;
        }
        else
        {
          return m_column.SortIndex;
        }
      }

      set
      {
        if( m_column != null )
        {
          throw new InvalidOperationException( "The sort index cannot be changed once the ColumnInfo object has been added to the WinComboBox control's list of columns." );
        }

        m_sortIndex = value;
      }
    }

    /// <summary>
    /// Always returns the stored value, even when bound. The list needs this when it creates the
    /// grid column, because at that point SortIndex already reads the new column.
    /// </summary>
    internal int InternalSortIndex
    {
      get
      {
        return m_sortIndex;
      }
    }

    /// <summary>
    /// Gets and sets the sort direction to use when sorting the specified column of data.
    /// </summary>
    /// <value>
    /// One of the <see cref="ColumnSortDirection" /> enumeration which
    /// specifies the direction in which to sort the specified column.
    /// </value>
    public ColumnSortDirection SortDirection
    {
      get
      {
        if( m_column == null )
        {
          return m_sortDirection;
        }
        else
        {
          // The cast maps by numeric value, so ColumnSortDirection and Xceed.Grid.SortDirection
          // must keep matching members on the same values.
          return ( ColumnSortDirection )( m_column.SortDirection );
        }
      }

      set
      {
        if( m_column == null )
        {
          // While unbound, the direction is only stored. It takes effect when the list creates the
          // grid column.
          m_sortDirection = value;
        }
        else
        {
          m_column.SortDirection = ( Xceed.Grid.SortDirection )( value );
        }
      }
    }

    /// <summary>
    /// Like InternalSortIndex, this always returns the stored value rather than the bound column's.
    /// </summary>
    internal ColumnSortDirection InternalSortDirection
    {
      get
      {
        return m_sortDirection;
      }
    }

    /// <summary>
    /// Gets the type of data of the specified column.
    /// </summary>
    [ReadOnly( true )]
    public Type DataType
    {
      get
      {
        if( m_column == null )
        {
          return m_dataType;
        }
        else
        {
          return m_column.DataType;
        }
      }
    }

    /// <summary>
    /// Unlike Name and SortIndex, visibility can still change after binding, and it then goes
    /// straight to the grid column.
    /// </summary>
    public bool Visible
    {
      get
      {
        if( m_column == null )
        {
          return this.m_visible;
        }
        else
        {
          return this.m_column.Visible;
        }
      }

      set
      {
        if( m_column == null )
        {
          this.m_visible = value;
        }
        else
        {
          this.m_column.Visible = value;
        }
      }
    }

    /// <summary>
    /// Always writes the stored field, even when bound, so the grid column's visibility is not
    /// changed.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    public void SetDesignTimeVisibility( bool visible )
    {
      //Used by the Design namespace.
      this.m_visible = visible;
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool GetDesignTimeVisibility()
    {
      //Used by the Design namespace.
      return this.m_visible;
    }

    /// <summary>
    /// The link and inheritance demands restrict callers and subclasses to assemblies signed with
    /// the given public key.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    [StrongNameIdentityPermission( SecurityAction.LinkDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    public Column InternalGetColumn()
    {
      //Used by the Design namespace.
      return this.Column;
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    [StrongNameIdentityPermission( SecurityAction.LinkDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    public void InternalSetColumn( Column value )
    {
      //Used by the Design namespace.
      this.Column = value;
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    internal Column Column
    {
      get
      {
        return m_column;
      }

      // Binding switches every property's source to the column without copying values. Setting
      // null reverts to the stored fields, which may no longer match what the column showed; only
      // m_width is kept in step by the Width setter.
      set
      {
        m_column = value;
      }
    }
  }
}
