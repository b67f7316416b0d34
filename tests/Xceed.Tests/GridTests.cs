using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;
using Xunit;

namespace Xceed.Tests
{
  /// <summary>The grid as the client forms use it: bound to a DataTable, then sorted by a column.</summary>
  public class GridTests
  {
    private static DataTable CreatePatients()
    {
      DataTable table = new DataTable( "Patients" );
      table.Columns.Add( "Chart", typeof( int ) );
      table.Columns.Add( "Name", typeof( string ) );
      table.Rows.Add( 30, "Carter" );
      table.Rows.Add( 10, "Adams" );
      table.Rows.Add( 20, "Baker" );
      return table;
    }

    [Fact]
    public void BoundGridShowsTheTableRows()
    {
      using( Form form = new Form() )
      {
        GridControl grid = new GridControl();
        form.Controls.Add( grid );
        grid.DataSource = CreatePatients();
        form.Show();

        Assert.Equal( 3, grid.DataRows.Count );
        Assert.NotNull( grid.Columns[ "Name" ] );
        Assert.Equal( "Carter", grid.DataRows[ 0 ].Cells[ "Name" ].Value );
        Assert.Equal( 30, grid.DataRows[ 0 ].Cells[ "Chart" ].Value );
      }
    }

    [Fact]
    public void BindingAnEmptyJaggedArrayGivesNoRows()
    {
      using( Form form = new Form() )
      {
        GridControl grid = new GridControl();
        form.Controls.Add( grid );
        grid.DataSource = new int[ 0 ][];
        form.Show();

        Assert.Equal( 0, grid.DataRows.Count );
      }
    }

    [Fact]
    public void SortingAColumnOrdersTheRows()
    {
      using( Form form = new Form() )
      {
        GridControl grid = new GridControl();
        form.Controls.Add( grid );
        grid.DataSource = CreatePatients();
        form.Show();

        grid.Columns[ "Chart" ].SortDirection = SortDirection.Ascending;
        Assert.Equal( new object[] { "Adams", "Baker", "Carter" }, Names( grid ) );

        grid.Columns[ "Chart" ].SortDirection = SortDirection.Descending;
        Assert.Equal( new object[] { "Carter", "Baker", "Adams" }, Names( grid ) );
      }
    }

    /// <summary>An empty cell sorts first, also before a negative number.</summary>
    [Fact]
    public void SortingPutsAnEmptyCellBeforeANegativeNumber()
    {
      using( Form form = new Form() )
      {
        GridControl grid = new GridControl();
        form.Controls.Add( grid );
        DataTable table = CreatePatients();
        table.Rows.Add( -5, "Evans" );
        table.Rows.Add( DBNull.Value, "Dunn" );
        grid.DataSource = table;
        form.Show();

        grid.Columns[ "Chart" ].SortDirection = SortDirection.Ascending;
        Assert.Equal( new object[] { "Dunn", "Evans", "Adams", "Baker", "Carter" }, Names( grid ) );
      }
    }

    /// <summary>A click on another cell while a cell is edited in place: the application's message filter forwards it from the
    /// editor's window to the grid (the point mapped from the editor to the screen), which moves to the clicked cell.</summary>
    [Fact]
    public void AClickOnACellGoesFromTheEditorThroughTheMessageFilterToTheGrid()
    {
      using( Form form = new Form() )
      {
        GridControl grid = new GridControl();
        form.Controls.Add( grid );
        grid.DataSource = CreatePatients();
        form.Show();
        grid.DataRows[ 0 ].Cells[ "Name" ].EnterEdit();
        Control editor = grid.DataRows[ 0 ].Cells[ "Name" ].CellEditorControl;
        Cell clicked = grid.DataRows[ 2 ].Cells[ "Name" ];
        Point at = editor.PointToClient( grid.PointToScreen( clicked.ClientPointToGrid( new Point( 3, 3 ) ) ) );
        IMessageFilter filter = ( IMessageFilter )Activator.CreateInstance( typeof( GridControl ).Assembly.GetType( "Xceed.Grid.EditorMessageFilter" ) );
        foreach( int msg in new[] { 0x0200, 0x0201, 0x0202 } ) // WM_MOUSEMOVE, WM_LBUTTONDOWN, WM_LBUTTONUP
        {
          Message message = Message.Create( editor.Handle, msg, IntPtr.Zero, ( IntPtr )( ( at.Y << 16 ) | at.X ) );
          filter.PreFilterMessage( ref message );
        }
        Assert.Same( clicked, grid.CurrentCell );
      }
    }

    /// <summary>End on the last cell of a grid whose columns are all fixed keeps that cell (there is no scrolling column to go to).</summary>
    [Fact]
    public void EndOnTheLastFixedCellOfAGridWithOnlyFixedColumnsKeepsTheCell()
    {
      using( Form form = new Form() )
      {
        GridControl grid = new GridControl();
        form.Controls.Add( grid );
        grid.DataSource = CreatePatients();
        grid.Columns[ "Chart" ].Fixed = true;
        grid.Columns[ "Name" ].Fixed = true;
        form.Show();
        Cell last = grid.DataRows[ 0 ].Cells[ "Name" ];
        grid.CurrentCell = last;

        grid.MoveCurrentCell( HorizontalDirection.Rightmost );

        Assert.Same( last, grid.CurrentCell );
      }
    }

    /// <summary>The names in display order (the grid keeps DataRows in data order and sorts its display list).</summary>
    private static object[] Names( GridControl grid )
    {
      Xceed.Grid.Collections.ReadOnlyDataRowList rows = grid.GetSortedDataRows( true );
      object[] names = new object[ rows.Count ];
      for( int i = 0; i < names.Length; i++ )
        names[ i ] = rows[ i ].Cells[ "Name" ].Value;
      return names;
    }
  }
}
