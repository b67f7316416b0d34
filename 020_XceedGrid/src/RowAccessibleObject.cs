/*
 * Base accessible object for grid rows, shown with the Row role. It mirrors the row's accessible
 * name, description and default-action text, and routes help through the row's
 * OnQueryAccessibilityHelp. State comes from the GridControl's selection mode and its current row
 * and cell. Selection requests become changes to the grid's SelectedRows and current row, and the
 * default action replays a double-click on the row. A plain row has only its row selector as a
 * child; the cell-row and data-row subclasses add cells and detail grids.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Globalization;
using Xceed.Grid;
using Xceed.Grid.Collections;
using Xceed.Grid.Viewers;
using Xceed.Utils;

namespace Xceed.Grid
{
  internal class RowAccessibleObject : VisualGridElementAccessibleObject,
    IAccessibleChildNavigationSupport
  {
    public RowAccessibleObject( Row ownerRow )
      : base( ownerRow )
    {
    }

    protected override string GetDescriptionCore()
    {
      return ( ( Row )this.Owner ).AccessibleDescription;
    }

    protected override string GetHelpCore()
    {
      string help = base.GetHelpCore();
      // OnQueryAccessibilityHelp receives the base help string and may change it; the value left
      // in HelpString is returned.
      QueryAccessibilityHelpEventArgs ea = new QueryAccessibilityHelpEventArgs( "", help, "" );

      ( ( Row )this.Owner ).OnQueryAccessibilityHelp( ea );

      return ea.HelpString;
    }

    protected override string GetNameCore()
    {
      return ( ( Row )this.Owner ).AccessibleName;
    }

    protected override void SetNameCore( string name )
    {
      ( ( Row )this.Owner ).AccessibleName = name;
    }

    protected override string GetDefaultActionCore()
    {
      return ( ( Row )this.Owner ).AccessibleDefaultActionDescription;
    }

    protected override void GetHelpTopicCore( GridElementAccessibleObject.StringIntRef fileNameTopicIDRef )
    {
      base.GetHelpTopicCore( fileNameTopicIDRef );

      // The base result seeds the ref, and the topic id goes out as an invariant-culture string.
      string file_name = fileNameTopicIDRef.StringValue;
      int topic_id = fileNameTopicIDRef.IntValue;


      QueryAccessibilityHelpEventArgs ea = new QueryAccessibilityHelpEventArgs( file_name, "", topic_id.ToString( CultureInfo.InvariantCulture ) );
      ( ( Row )this.Owner ).OnQueryAccessibilityHelp( ea );

      file_name = ea.HelpNamespace;

      // A non-integer keyword is swallowed and the earlier topic id kept; the namespace is always
      // taken, and both are written back in the finally block.
      try
      {
        topic_id = int.Parse( ea.HelpKeyword, CultureInfo.InvariantCulture );
      }
      catch
      {
      }
      finally
      {
        fileNameTopicIDRef.StringValue = file_name;
        fileNameTopicIDRef.IntValue = topic_id;
      }
    }

    protected override AccessibleStates GetStateCore()
    {
      AccessibleStates states = base.GetStateCore();

      Row owner = this.Owner as Row;
      GridControl ownerGrid = owner.GridControl;


      bool isMultiSimpleSelection = false;
      bool isMultiExtendedSelection = false;
      bool isNonZeroSelection = false;
      // Without a grid, a current row counts as focused; with a grid, only when no cell is
      // current, so focus is reported on the cell rather than its row.
      bool isCurrent = true;

      if( ownerGrid != null )
      {
        isMultiSimpleSelection = ownerGrid.SelectionMode == SelectionMode.MultiSimple;
        isMultiExtendedSelection = ownerGrid.SelectionMode == SelectionMode.MultiExtended;
        // Any mode other than None makes selectable rows Selectable; MultiSimple adds
        // MultiSelectable, and MultiExtended adds MultiSelectable and ExtSelectable.
        isNonZeroSelection = !( ownerGrid.SelectionMode == SelectionMode.None );
        isCurrent = ownerGrid.CurrentCell == null;
      }


      if( owner.CanBeCurrent )
      {
        states |= AccessibleStates.Focusable;
      }

      if( owner.IsCurrent )
      {
        if( isCurrent )
        {
          states |= AccessibleStates.Focused;
        }
      }
      if( owner.CanBeSelected )
      {
        if( isNonZeroSelection )
        {
          states |= AccessibleStates.Selectable;

          if( isMultiSimpleSelection )
            states |= AccessibleStates.MultiSelectable;
          else if( isMultiExtendedSelection )
          {
            states |= AccessibleStates.MultiSelectable;
            states |= AccessibleStates.ExtSelectable;
          }
        }
      }
      // Selected follows IsSelected alone, whatever the mode or CanBeSelected.
      if( owner.IsSelected )
      {
        states |= AccessibleStates.Selected;
      }

      return states;
    }

    protected override AccessibleRole GetRoleCore()
    {
      return AccessibleRole.Row;
    }

    protected override int GetChildCountCore()
    {
      return 1;
    }

    protected override AccessibleObject GetChildCore( int index )
    {
      if( ( index < 0 ) || ( index >= 1 ) )
        return null;

      return ( ( Row )this.Owner ).RowSelector.AccessibilityObject;
    }

    protected override AccessibleObject GetParentCore()
    {
      GroupBase parentGroup = ( ( Row )this.Owner ).ParentGroup;

      if( parentGroup == null )
        return null;

      // Rows directly in the master grid report the GridControl's object as parent, which is the
      // object that lists them among its children.
      if( parentGroup is MasterGrid )
        return parentGroup.GridControl.AccessibilityObject;

      return parentGroup.AccessibilityObject;
    }

    protected override void SelectCore( AccessibleSelection flags )
    {
      Row owner = this.Owner as Row;
      GridControl grid = owner.GridControl;

      if( grid == null )
        return;

      // The root grid's mode gates every selection change; in mode None, or for a row that cannot
      // be selected, only TakeFocus below can act.
      SelectionMode selectionMode = grid.RootGrid.SelectionMode;

      if( ( selectionMode != SelectionMode.None )
        && owner.CanBeSelected )
      {
        // TakeSelection replaces the selection with this row and skips the Extend, Add and Remove
        // flags.
        if( ( flags & AccessibleSelection.TakeSelection ) != 0 )
        {
          grid.SelectedRows.ResetTo( owner );
        }
        else
        {
          // The remaining flags apply in the order Extend, Add, Remove, so ExtendSelection with
          // RemoveSelection adds the range and then drops this row from it.
          if( ( flags & AccessibleSelection.ExtendSelection ) != 0 )
          {
            if( selectionMode == SelectionMode.One )
            {
              grid.SelectedRows.ResetTo( owner );
            }
            else
            {
              // Extends from the current row to this one; with no current row nothing is added.
              Row current = grid.CurrentRow;

              if( current != null )
                grid.SelectedRows.InternalAddRange( current, owner, false );
            }
          }

          if( ( flags & AccessibleSelection.AddSelection ) != 0 )
          {
            // Multi-selection must be enabled for a row to be added
            // in the selection of a grid.
            if( selectionMode == SelectionMode.One )
            {
              grid.SelectedRows.ResetTo( owner );
            }
            else
            {
              grid.SelectedRows.Add( owner );
            }
          }

          if( ( flags & AccessibleSelection.RemoveSelection ) != 0 )
          {
            grid.SelectedRows.Remove( owner );
          }
        }
      }

      // Focus is independent of selection: the current cell is cleared first so the row itself
      // becomes current, placed by its paint index.
      if( ( flags & AccessibleSelection.TakeFocus ) != 0 )
      {
        if( owner.CanBeCurrent )
        {
          grid.RootGrid.SetCurrentCell( null, true );
          grid.RootGrid.SetCurrentRow( owner, grid.PaintManager.GetRowPaintIndex( owner, true ), false );
        }
      }
    }

    protected override void DoDefaultActionCore()
    {
      Row owner = this.Owner as Row;
      GridControl grid = owner.GridControl;

      if( grid != null )
      {
        bool hasFocus = grid.ContainsFocus;
        bool canFocus = grid.CanFocus;
        bool canSelect = grid.CanSelect;

        if( !hasFocus && canFocus && canSelect )
        {
          hasFocus = grid.Focus();
        }

        // Do not execute this method if the focus was supposed to
        // be possible, but the call to the Focus() method failed because
        // another control than the editor (usually the grid) has the focus.
        if( !canFocus || !canSelect || hasFocus )
        {
          // Replays a left double-click (click count 2 at 0,0) so the row's double-click handling
          // runs.
          owner.OnDoubleClick( new MouseEventArgs( MouseButtons.Left, 2, 0, 0, 0 ) );
        }
      }
    }

    private int GetChildIndex( GridElementAccessibleObject child )
    {
      // The selector, at index 0, is the only child of a plain row.
      return 0;
    }

    System.Windows.Forms.AccessibleObject IAccessibleChildNavigationSupport.ChildNavigate(
      System.Windows.Forms.AccessibleObject child, System.Windows.Forms.AccessibleNavigation navdir )
    {
      // Previous asks for index -1 and Next for index 1, both outside the range GetChildCore
      // accepts, so navigation from the selector leads nowhere; Left and Right give null too.
      switch( navdir )
      {
        case AccessibleNavigation.Up:
        case AccessibleNavigation.Previous:
          {
            return this.GetChild( this.GetChildIndex( child as GridElementAccessibleObject ) - 1 );
          }

        case AccessibleNavigation.Down:
        case AccessibleNavigation.Next:
          {
            return this.GetChild( this.GetChildIndex( child as GridElementAccessibleObject ) + 1 );
          }
      }

      return null;
    }
  }
}
