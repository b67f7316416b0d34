/*
 * A grid cell that holds its own value in a private field: GetValue returns that field, and
 * SetValue overwrites it and then, if the cell already belongs to a row, finds its index in that
 * row's cell list and passes it to PromoteToStrongRef. Copies made through CreateInstance go
 * through the template constructor and start with the template's Value.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Xceed.Grid
{
  [DefaultEvent("ValidationError")]
  [Designer("Xceed.Grid.Design.ValueCellDesigner,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6")]
  public class ValueCell : Xceed.Grid.Cell
  {
    public ValueCell()
    {
    }

    public ValueCell( string name )
    {
      this.Initialize( name );
    }

    public new void Initialize( string name )
    {
      base.Initialize( name );
    }

    protected ValueCell( ValueCell template )
      : base( template )
    {
      m_value = template.Value;
    }

    protected internal ValueCell( Column parentColumn )
      : base( parentColumn )
    {
    }

    protected internal override Cell CreateInstance()
    {
      return new ValueCell( this );
    }

    protected sealed override void SetValue( object value )
    {
      m_value = value;

      // A cell not yet attached to a row only stores the value.
      if( this.ParentRow != null )
      {
        Xceed.Grid.Collections.CellList cells = this.ParentRow.Cells;
        int cellIndex = cells.IndexOf( this );
        cells.PromoteToStrongRef( cellIndex );
      }
    }

    protected sealed override object GetValue()
    {
      return m_value;
    }

    private object m_value;
    internal static readonly Type ValueCellType = typeof( ValueCell );
  }
}
