/*
 * Draws and handles the expand/collapse button for the detail grids of one DataRow. A 9x9 button
 * is centred in a given rectangle and painted in the collapsed or expanded tree state read from
 * the row. A click inside it flips every detail grid of the row to the opposite state. Hit-testing
 * and painting both go through GetButtonRectangle, so the clickable area matches the drawn one.
 * The element draws no borders or background, has no ambient parent, and takes its ParentGrid from
 * the row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Xceed.Grid.Collections;
using Xceed.UI;
using Xceed.Utils.Data;

namespace Xceed.Grid
{

  internal class DetailGridManager : VisualGridElement
  {
    /// <summary>
    /// Rejects a null row, so m_dataRow is never null afterwards; ParentGrid, OnClick and
    /// PaintForeground dereference it without checks.
    /// </summary>
    public DetailGridManager( DataRow parentRow )
    {
      if( parentRow == null )
        throw new ArgumentNullException( "parentRow" );

      m_dataRow = parentRow;
    }

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public DataRow DataRow
    {
      get
      {
        return m_dataRow;
      }
    }

    private static readonly System.Drawing.Size _buttonSize = new Size( 9, 9 );

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public Rectangle GetButtonRectangle( Rectangle bounds )
    {
      // Centres the button with integer division, then shifts it one pixel left. For bounds (0, 0,
      // 20, 18): X = (20 - 9) / 2 - 1 = 4 and Y = (18 - 9) / 2 = 4, giving (4, 4, 9, 9).
      return new Rectangle (
        bounds.X + ( bounds.Width - _buttonSize.Width ) / 2 - 1,
        bounds.Y + ( bounds.Height - _buttonSize.Height ) / 2,
        _buttonSize.Width,
        _buttonSize.Height );
    }

    #region BringIntoView Method

    // Do nothing, since the manager is never displayable.
    public sealed override void BringIntoView()
    {
    }

    #endregion BringIntoView Method

    #region Borders Property

    public override Borders Borders
    {
      get
      {
        // Ignore any Borders defined in a ThemeInfo.
        return Borders.Empty;
      }
    }

    #endregion

    #region AmbientParent Internal Property

    // Does not have an AmbientParent.
    public override GridElement AmbientParent
    {
      get
      {
        return null;
      }
    }

    #endregion AmbientParent Internal Property

    #region ParentGrid Property

    public sealed override DetailGrid ParentGrid
    {
      get
      {
        return ( m_dataRow.ParentGrid );
      }
    }

    #endregion ParentGrid Property

    #region Public Methods

    protected internal override void OnClick(EventArgs e)
    {
      GridControl gridControl = this.GridControl;

      // The finally block runs base.OnClick on every path, including the early returns for a
      // missing grid, a non-mouse click or a click outside the button.
      try
      {
        if( gridControl == null )
          return;

        MouseEventArgs mouseEventArgs = e as MouseEventArgs;

        if( mouseEventArgs == null )
          return;

        Rectangle buttonRect = this.GetButtonRectangle( this.DisplayRectangle );

        if( !buttonRect.Contains( mouseEventArgs.X, mouseEventArgs.Y ) )
          return;

        ReadOnlyDetailGridList detailGridCollection = m_dataRow.GetDetailGridsCore();
        // A null list counts as empty, in which case nothing toggles and no repaint is requested.
        int detailGridCount = ( detailGridCollection == null ) ? 0 : detailGridCollection.Count;

        if( detailGridCount > 0 )
        {
          // This is based on the current state.
          // ie: if Collapsed returns False, that means we want to collapse the nested grids.
          bool collapsed = !m_dataRow.GetDetailGridsAreCollapsed();

          for( int i = 0; i < detailGridCount; i++ )
          {
            // Every detail grid receives the same value, so grids that were in mixed states end up
            // uniform.
            detailGridCollection[ i ].Collapsed = collapsed;
          }

          // Repaints so PaintForeground redraws the button in its new state.
          this.Invalidate();
        }
      }
      finally
      {
        base.OnClick( e );
      }
    }

    protected internal override void PaintBorders( GridPaintEventArgs e )
    {
      // Do nothing
    }

    protected internal override void PaintBackground( GridPaintEventArgs e )
    {
      // Do nothing
    }

    protected internal override void PaintForeground( GridPaintEventArgs e )
    {
      TreeUIState state;

      // This is based on the current state.
      if( m_dataRow.GetDetailGridsAreCollapsed() )
      {
        state = new TreeUIState( 0 );
      }
      else
      {
        state = new TreeUIState( TreeUIState.Expanded );
      }

      // Uses the paint rectangle here, while OnClick uses DisplayRectangle; both must describe the
      // same area for clicks to land on the drawn button.
      Rectangle buttonRect = this.GetButtonRectangle( e.DisplayRectangle );

      Theme.PaintTree( e.Graphics, buttonRect, state, 1 );
    }

    #endregion Public Methods

    #region Private Fields

    private DataRow m_dataRow;

    #endregion
  }
}
