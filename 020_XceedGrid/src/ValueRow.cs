/*
 * A row whose cells are all ValueCell instances: CellType reports ValueCell's type, CreateCell
 * builds one ValueCell for each column it is given, and CreateInstance clones the row through the
 * template constructor.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Xceed.Grid
{
  [ToolboxItem( false )]
  [Description( "A row that contains a cell for each column in the grid but is not bound to a data source." )]
  public class ValueRow : CellRow
  {
    public ValueRow()
    {
    }

    protected ValueRow( ValueRow template )
      : base( template )
    {
    }

    public ValueRow( RowSelector rowSelector )
      : base( rowSelector )
    {
    }

    protected internal sealed override Type CellType
    {
      get
      {
        return ValueCell.ValueCellType;
      }
    }

    protected internal override Cell CreateCell( Column parentColumn )
    {
      return new ValueCell( parentColumn );
    }

    protected internal override Row CreateInstance()
    {
      return new ValueRow( this );
    }
  }
}
