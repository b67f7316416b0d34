/*
 * Exposes a single grid cell to Windows accessibility clients by mapping each query onto the
 * owning Cell. Name, description and default-action text come from the cell's Accessible*
 * properties. Help text and help topic are whatever the args hold after the cell's
 * OnQueryAccessibilityHelp returns. State, focus and the default action go through the parent row
 * and the GridControl. In the tree, the parent is the parent row's accessible object, and the only
 * child is the in-place editor's control while one is shown.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using Xceed.Grid.Viewers;
using Xceed.Utils;

namespace Xceed.Grid
{
  internal class CellAccessibleObject : VisualGridElementAccessibleObject
  {
    public CellAccessibleObject( Cell cellOwner )
      : base( cellOwner )
    {
    }

    protected override string GetDescriptionCore()
    {
      return ( ( Cell )this.Owner ).AccessibleDescription;
    }

    protected override string GetHelpCore()
    {
      string help = base.GetHelpCore();
      // The base help string goes in as HelpString, and whatever OnQueryAccessibilityHelp leaves
      // there is returned, so it may be kept or replaced.
      QueryAccessibilityHelpEventArgs ea = new QueryAccessibilityHelpEventArgs( "", help, "" );

      ( ( Cell )this.Owner ).OnQueryAccessibilityHelp( ea );

      return ea.HelpString;
    }

    protected override string GetNameCore()
    {
      return ( ( Cell )this.Owner ).AccessibleName;
    }

    protected override void SetNameCore( string name )
    {
      ( ( Cell )this.Owner ).AccessibleName = name;
    }

    protected override string GetDefaultActionCore()
    {
      return ( ( Cell )this.Owner ).AccessibleDefaultActionDescription;
    }

    protected override void GetHelpTopicCore( GridElementAccessibleObject.StringIntRef fileNameTopicIDRef )
    {
      base.GetHelpTopicCore( fileNameTopicIDRef );

      // Starts from the file name and topic id the base put in the ref; the topic id travels to
      // OnQueryAccessibilityHelp as an invariant-culture string in HelpKeyword.
      string file_name = fileNameTopicIDRef.StringValue;
      int topic_id = fileNameTopicIDRef.IntValue;


      QueryAccessibilityHelpEventArgs ea = new QueryAccessibilityHelpEventArgs( file_name, "", topic_id.ToString( CultureInfo.InvariantCulture ) );
      ( ( Cell )this.Owner ).OnQueryAccessibilityHelp( ea );

      // HelpNamespace is taken back as it is, with no check.
      file_name = ea.HelpNamespace;

      // A keyword that is not an invariant-culture integer, such as null or "intro", throws and is
      // swallowed, so topic_id keeps its earlier value; the finally block writes both values back
      // either way.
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

    protected override AccessibleRole GetRoleCore()
    {
      return AccessibleRole.Cell;
    }

    protected override AccessibleStates GetStateCore()
    {
      AccessibleStates states = base.GetStateCore();

      Cell owner = ( Cell )this.Owner;
      Row ownerRow = owner.ParentRow;

      // A cell with no parent row reports only the base states, neither Focusable nor Focused.
      if( ownerRow != null )
      {
        // Focusable needs both the cell and its row to allow being current, the same check
        // SelectCore makes before moving the current cell.
        if( owner.CanBeCurrent 
          && ownerRow.CanBeCurrent )
        {
          states |= AccessibleStates.Focusable;
        }

        if( owner.IsCurrent )
        {
          states |= AccessibleStates.Focused;
        }

      }

      return states;
    }

    protected override AccessibleObject GetParentCore()
    {
      Row row = ( ( Cell )this.Owner ).ParentRow;

      if( row == null )
        return null;

      return row.AccessibilityObject;
    }

    protected override string GetValueCore()
    {
      Cell owner = ( Cell )this.Owner;

      object cell_value = owner.Value;
      CellViewerManager cell_viewer_manager = owner.CellViewerManager;

      // When a cell viewer exists it decides the text, even for null or DBNull values; otherwise
      // null and DBNull read as empty, and anything else is converted to a string with the cell's
      // FormatProvider.
      if( cell_viewer_manager != null )
      {
        return cell_viewer_manager.GetAccessibleText( cell_value, CellTextFormatInfo.CreateFromCell( owner ), owner );
      }

      if( ( cell_value == null ) || ( cell_value is DBNull ) )
        return string.Empty;

      return XceedConvert.ChangeType( cell_value, SystemTypes.StringType, owner.FormatProvider )
        as string;
    }

    protected override void SetValueCore( string value )
    {
      // The value is read-only through accessibility.
      throw new NotSupportedException();
    }

    protected override void SelectCore( AccessibleSelection flags )
    {
      // Only TakeFocus is handled; selection flags do nothing for a cell, and the current cell
      // moves only when grid and row exist and both may be current.
      if( ( flags & AccessibleSelection.TakeFocus ) != 0 )
      {
        Cell owner = ( Cell )this.Owner;
        Row ownerRow = owner.ParentRow;
        GridControl gridControl = owner.GridControl;

        if( ( gridControl != null )
          && ( ownerRow != null )
          && owner.CanBeCurrent
          && ownerRow.CanBeCurrent )
        {
          gridControl.CurrentCell = owner;
        }
      }
    }

    protected override int GetChildCountCore()
    {
      // The shown editor, if any, is the only child and is reached at index 0 through its control.
      if( ( ( Cell )this.Owner ).EditorShown != null )
        return 1;

      return 0;
    }

    protected override AccessibleObject GetChildCore( int index )
    {
      Cell owner = ( Cell )this.Owner;

      if( ( owner.EditorShown != null )
        && ( index == 0 ) )
      {
        Control editorControl = owner.EditorShown.Control;

        if( editorControl != null )
          return editorControl.AccessibilityObject;
      }

      return null;
    }

    protected override void DoDefaultActionCore()
    {
      Cell owner = this.Owner as Cell;

      if( owner != null )
      {
        GridControl grid = owner.GridControl;

        if( grid != null )
        {
          bool hasFocus = grid.ContainsFocus;
          bool canFocus = grid.CanFocus;
          bool canSelect = grid.CanSelect;

          // Focus is requested only when the grid lacks it but could take it; hasFocus then
          // reflects whether Focus() succeeded.
          if( !hasFocus && canFocus && canSelect )
          {
            hasFocus = grid.Focus();
          }

          // Unlike the row and group objects, the cell enters edit only when the grid can focus
          // and select and actually holds focus; any exception from EnterEdit is swallowed.
          if( canFocus && canSelect )
          {
            if( hasFocus )
            {
              try
              {
                owner.EnterEdit();
              }
              catch
              {
              }
            }
          }
        }
      }
    }
  }
}
