/*
 * Exposes a RowSelector to accessibility clients. Name, description and default action are read
 * from or written to the selector's own accessible properties. Help text and help topic pass
 * through the selector's OnQueryAccessibilityHelp, so handlers can replace them. The object
 * reports the RowHeader role with the row's accessible object as parent, and its default action
 * focuses the grid and then simulates a double-click on the selector.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace Xceed.Grid
{
  internal class RowSelectorAccessibleObject : VisualGridElementAccessibleObject
  {
    public RowSelectorAccessibleObject ( RowSelector rowSelectorOwner )
      : base ( rowSelectorOwner )
    {
    }

    protected override string GetDescriptionCore()
    {
      RowSelector rowSelector = this.Owner as RowSelector;
      return rowSelector.AccessibleDescription;
    }

    protected override string GetHelpCore()
    {
      RowSelector rowSelector = this.Owner as RowSelector;
      string helpInfo = base.GetHelpCore();

      // The base help goes in as HelpString with empty namespace and keyword, and whatever
      // HelpString a handler leaves is returned.
      QueryAccessibilityHelpEventArgs eventArgs = new QueryAccessibilityHelpEventArgs( "",
        helpInfo, "" );

      rowSelector.OnQueryAccessibilityHelp( eventArgs );
      return eventArgs.HelpString;
    }

    protected override string GetNameCore()
    {
      RowSelector rowSelector = this.Owner as RowSelector;
      return rowSelector.AccessibleName;
    }

    protected override void SetNameCore( string name )
    {
      RowSelector rowSelector = this.Owner as RowSelector;
      rowSelector.AccessibleName = name;
    }

    protected override string GetDefaultActionCore()
    {
      RowSelector rowSelector = this.Owner as RowSelector;
      return rowSelector.AccessibleDefaultActionDescription;
    }

    protected override void GetHelpTopicCore( GridElementAccessibleObject.StringIntRef fileNameTopicIDRef )
    {
      base.GetHelpTopicCore( fileNameTopicIDRef );

      RowSelector rowSelector = this.Owner as RowSelector;
      string fileName = fileNameTopicIDRef.StringValue;
      int topicId = fileNameTopicIDRef.IntValue;

      // The file name travels as HelpNamespace and the topic id as an invariant-culture keyword
      // string, so handlers see and can change both.
      QueryAccessibilityHelpEventArgs eventArgs = new QueryAccessibilityHelpEventArgs( fileName,
        "", topicId.ToString( CultureInfo.InvariantCulture ) );

      rowSelector.OnQueryAccessibilityHelp( eventArgs );

      fileName = eventArgs.HelpNamespace;
      // A keyword that does not parse keeps the earlier topic id; example: 42 goes out as "42", a
      // handler's "17" yields 17, while "intro" leaves 42.
      try
      {
        topicId = System.Int32.Parse( eventArgs.HelpKeyword, CultureInfo.InvariantCulture );
      }
      catch
      {
      }

      fileNameTopicIDRef.StringValue = fileName;
      fileNameTopicIDRef.IntValue = topicId;
    }

    protected override AccessibleRole GetRoleCore()
    {
      return AccessibleRole.RowHeader;
    }

    protected override AccessibleObject GetParentCore()
    {
      RowSelector rowSelector = this.Owner as RowSelector;
      return rowSelector.Row.AccessibilityObject;
    }

    protected override void DoDefaultActionCore()
    {
      RowSelector rowSelector = this.Owner as RowSelector;
      GridControl gridControl = rowSelector.GridControl;

      if ( gridControl != null )
      {
        bool containsFocus = gridControl.ContainsFocus;
        bool canFocusAndSelect = gridControl.CanFocus && gridControl.CanSelect;

        if ( !containsFocus )
        {
          if( canFocusAndSelect )
            containsFocus = gridControl.Focus();
        }

        // The double-click is simulated only if the grid has focus or cannot take focus at all; if
        // a Focus attempt fails, nothing happens.
        if( !canFocusAndSelect || containsFocus )
        {
          rowSelector.OnDoubleClick( new MouseEventArgs( MouseButtons.Left, 2, 0, 0, 0 ) );
        }
      }


    }
  }
}
