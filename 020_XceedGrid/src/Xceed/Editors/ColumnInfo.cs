/*
 * Describes one column of a WinComboBox dropdown in two states. Until m_column is set, every
 * property reads and writes the private fields. Once ColumnInfoList binds the info to a grid
 * column, Name, Width, SortIndex, SortDirection, DataType and Visible read from that column
 * instead. Width, SortDirection and Visible then write through to it, and setting Name or
 * SortIndex throws. The Internal* properties always return the stored sort fields, which the list
 * uses when it builds the grid column. Setting the column back to null makes the properties fall
 * back to the fields.
 */
namespace Xceed.Editors
{
  using System;
  using System.Security.Permissions;

  [System.ComponentModel.TypeConverter( "Xceed.Editors.Design.ColumnInfoConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
  public class ColumnInfo
  {
    /// <summary>
    /// Chains to the sort constructor, which leaves the width at 100, and then assigns the field
    /// directly. A negative width passed here is therefore kept as is, unlike through the Width
    /// setter.
    /// </summary>
    public ColumnInfo( string columnName, Type dataType, int width, int sortIndex, ColumnSortDirection sortDirection ) : this( columnName, dataType, sortIndex, sortDirection )
    {
      this.m_width = width;
    }

    public ColumnInfo( string columnName, Type dataType, int width, int sortIndex, ColumnSortDirection sortDirection, bool visible ) : this( columnName, dataType, width, sortIndex, sortDirection )
    {
      this.m_visible = visible;
    }

    /// <summary>
    /// Copies the template's stored fields, not its bound values, and binds the copy to newColumn
    /// at once, so its properties read from that column from the start.
    /// </summary>
    internal ColumnInfo( ColumnInfo template, Xceed.Grid.Column newColumn )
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
    /// Width 100, sort index -1, the enum's default sort direction and visible true all come from
    /// the field initializers.
    /// </summary>
    public ColumnInfo( string columnName, Type dataType )
    {
      this.m_name = columnName;
      this.m_dataType = dataType;
    }

    public ColumnInfo( string columnName, Type dataType, int sortIndex, ColumnSortDirection sortDirection )
    {
      this.m_name = columnName;
      this.m_dataType = dataType;
      this.m_sortIndex = sortIndex;
      this.m_sortDirection = sortDirection;
    }

    /// <summary>
    /// Sort index -1 with direction None marks the column as unsorted.
    /// </summary>
    public ColumnInfo( string columnName, Type dataType, int width ) : this( columnName, dataType, width, -1, ColumnSortDirection.None )
    {
    }

    public string Name
    {
      get
      {
        // Bound: the grid column's field name is returned instead of m_name.
        if( this.m_column != null )
        {
          return this.m_column.FieldName;
        }
        return this.m_name;
      }
      set
      {
        // Once bound, the name is fixed; the grid column was created under the stored name.
        if( this.m_column != null )
        {
          throw new InvalidOperationException( "The column name cannot be changed once the ColumnInfo object has been added to the WinComboBox control's list of columns." );
        }
        this.m_name = value;
      }
    }
    public int Width
    {
      get
      {
        if( this.m_column != null )
        {
          return this.m_column.Width;
        }
        return this.m_width;
      }
      set
      {
        // Unbound: a negative width is replaced by 100, e.g. -5 stores 100, while 0 is kept.
        if( this.m_column == null )
        {
          if( value < 0 )
          {
            this.m_width = 100;
          }
          else
          {
            this.m_width = value;
          }
        }
        else
        {
          // Reading the width back after writing keeps m_width equal to whatever the grid column
          // accepted, so that value survives unbinding.
          this.m_column.Width = value;
          this.m_width = this.m_column.Width;
        }
      }
    }    
    public int SortIndex
    {
      get
      {
        if( this.m_column == null )
        {
          return this.m_sortIndex;
        }
        return this.m_column.SortIndex;
      }
      set
      {
        // The sort position can only be given before binding; afterwards the getter reports the
        // grid column's own sort index.
        if( this.m_column != null )
        {
          throw new InvalidOperationException( "The sort index cannot be changed once the ColumnInfo object has been added to the WinComboBox control's list of columns." ); 
        }
        this.m_sortIndex = value;
      }
    }
    /// <summary>
    /// Returns the stored index even while bound; ColumnInfoList uses it to place the new grid
    /// column among the sorted columns.
    /// </summary>
    internal int InternalSortIndex
    {
      get
      {
        return this.m_sortIndex;
      }
    }
    public ColumnSortDirection SortDirection
    {
      get
      {
        if( this.m_column == null )
        {
          return this.m_sortDirection;
        }
        // The two sort-direction enums are converted by numeric value, so their members must line
        // up.
        return (ColumnSortDirection)this.m_column.SortDirection;
      }
      set
      {
        if( this.m_column == null )
        {
          this.m_sortDirection = value;
        }
        else
        {
          // Bound: only the grid column changes, and m_sortDirection keeps the value given before
          // binding.
          this.m_column.SortDirection = (Xceed.Grid.SortDirection)value; 
        }
      }
    }
    internal ColumnSortDirection InternalSortDirection
    {
      get
      {
        return this.m_sortDirection;
      }
    }
    /// <summary>
    /// The type is fixed by the constructor and, while bound, comes from the grid column.
    /// </summary>
    [System.ComponentModel.ReadOnly( true )]
    public Type DataType
    {
      get
      {
        if( this.m_column != null )
        {
          return this.m_column.DataType;
        }
        return this.m_dataType;
      }
    }
    public bool Visible
    {
      get
      {
        if( this.m_column != null )
        {
          return this.m_column.Visible;
        }
        return this.m_visible;
      }
      set
      {
        if( this.m_column == null )
        {
          this.m_visible = value;
        }
        else
        {
          // Only the grid column changes here; m_visible keeps its earlier value, which Visible
          // returns again after unbinding.
          this.m_column.Visible = value;
        }
      }
    }

    [ System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ) ]
    public void SetDesignTimeVisibility( bool visible )
    {
      // Touches only the stored flag, never the bound column, so Visible may differ from it while
      // bound.
      this.m_visible = visible;
    }

    [ System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ) ]
    public bool GetDesignTimeVisibility()
    {
      return this.m_visible;
    }

    [ System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ), System.ComponentModel.Browsable( false ), System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    [ StrongNameIdentityPermissionAttribute( SecurityAction.LinkDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" ) ]
    [ StrongNameIdentityPermissionAttribute( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" ) ]
    public Xceed.Grid.Column InternalGetColumn()
    {
      // Public wrapper around the internal Column property, hidden from designers and limited by
      // strong-name link and inheritance demands to callers signed with the given key.
      return this.Column;
    }

    [ System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ), System.ComponentModel.Browsable( false ), System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    [ StrongNameIdentityPermissionAttribute( SecurityAction.LinkDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" ) ]
    [ StrongNameIdentityPermissionAttribute( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" ) ]
    public void InternalSetColumn( Xceed.Grid.Column value )
    {
      // Binds or unbinds with none of the copying or grid updates done by ColumnInfoList; null
      // makes the properties fall back to the stored fields.
      this.Column = value;
    }

    [ System.ComponentModel.Browsable( false ), System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden ), System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ) ]
    internal Xceed.Grid.Column Column
    {
      get
      {
        return this.m_column;
      }
      set
      {
        this.m_column = value;
      }
    }

    private String m_name = String.Empty;
    private int m_width = 100;
    /// <summary>
    /// -1 means no sort position was given.
    /// </summary>
    private int m_sortIndex = -1;
    /// <summary>
    /// Starts at the enum's default value.
    /// </summary>
    private ColumnSortDirection m_sortDirection;
    /// <summary>
    /// String unless a constructor gives another type.
    /// </summary>
    private Type m_dataType = typeof( String );
    private bool m_visible = true;
    /// <summary>
    /// Grid column this info is bound to, or null while unbound; it decides where every property
    /// reads and writes.
    /// </summary>
    private Xceed.Grid.Column m_column;
  }
}
