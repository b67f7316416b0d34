/*
 * Supplies accessibility data for a row selector by reading its accessible name, description and
 * default-action text. Its OnQueryAccessibilityHelp hook lets the selector adjust the help string
 * and the help topic. The parent is the owning row's accessible object, and the role is always a
 * row header. The default action is emulated by focusing the grid when it can take focus, then
 * raising a left-button double-click with a click count of 2.
 */
using System.Globalization;

namespace Xceed.Grid
{
  internal class RowSelectorAccessibleObject : VisualGridElementAccessibleObject
  {
    public RowSelectorAccessibleObject( RowSelector rowSelectorOwner ) : base( rowSelectorOwner )
    {
    }

    protected override string GetDescriptionCore()
    {
      return ( ( RowSelector )this.Owner ).AccessibleDescription;
    }

    protected override string GetHelpCore()
    {
      string ret = base.GetHelpCore();
      // The base help string goes in the middle slot, so whatever HelpString a handler leaves is
      // returned.
      System.Windows.Forms.QueryAccessibilityHelpEventArgs args
        = new System.Windows.Forms.QueryAccessibilityHelpEventArgs( "", ret, "" );
      ( ( RowSelector )this.Owner ).OnQueryAccessibilityHelp( args );

      return args.HelpString;
    }

    protected override string GetNameCore()
    {
      return ( ( RowSelector )this.Owner ).AccessibleName;
    }

    protected override void SetNameCore( string name )
    {
      ( ( RowSelector )this.Owner ).AccessibleName = name;
    }

    protected override string GetDefaultActionCore()
    {
      return ( ( RowSelector )this.Owner ).AccessibleDefaultActionDescription;
    }

    protected override void GetHelpTopicCore( GridElementAccessibleObject.StringIntRef fileNameTopicIDRef )
    {
      base.GetHelpTopicCore( fileNameTopicIDRef );

      string fileName = fileNameTopicIDRef.StringValue;
      int topicID = fileNameTopicIDRef.IntValue;

      // The topic ID travels as invariant-culture text in the keyword slot, so it can round-trip
      // through int.Parse below.
      System.Windows.Forms.QueryAccessibilityHelpEventArgs eventArgs
        = new System.Windows.Forms.QueryAccessibilityHelpEventArgs( fileName, "",
                                                                    topicID.ToString( CultureInfo.InvariantCulture ) );
      ( ( RowSelector )this.Owner ).OnQueryAccessibilityHelp( eventArgs );

      fileName = eventArgs.HelpNamespace;

      // If a handler leaves a keyword that is not an integer, the parse throws and the topic ID
      // from the base call is kept. The namespace is still taken from the event.
      try
      {
        topicID = int.Parse( eventArgs.HelpKeyword, CultureInfo.InvariantCulture );
      }
      catch
      {
      }

      fileNameTopicIDRef.StringValue = fileName;
      fileNameTopicIDRef.IntValue = topicID;
    }

    protected override System.Windows.Forms.AccessibleRole GetRoleCore()
    {
      return System.Windows.Forms.AccessibleRole.RowHeader;
    }

    protected override System.Windows.Forms.AccessibleObject GetParentCore()
    {
      return ( ( RowSelector )this.Owner ).Row.AccessibilityObject;
    }

    protected override void DoDefaultActionCore()
    {
      // Cannot programmatically double-click the row-selector, so emulate it manually.

      RowSelector ownerRowSelector = this.Owner as RowSelector;

      GridControl gridControl = ownerRowSelector.GridControl;

      if( gridControl != null )
      {
        bool gridControlContainsFocus = gridControl.ContainsFocus;
        bool grideControlCanFocusAndSelect = ( gridControl.CanFocus && gridControl.CanSelect );

        // Focus is tried only when the grid lacks it but can take it. The double-click is then
        // skipped only if focus was possible but Focus() failed to get it.
        if( ( gridControlContainsFocus == false ) && ( grideControlCanFocusAndSelect == true ) )
          gridControlContainsFocus = gridControl.Focus();

        // If the control does not contain the focus, double-clicking on the row will fail
        // since it does not bypass this check, so do not even try if the 2 first conditions are false.
        if( ( grideControlCanFocusAndSelect == false ) || ( gridControlContainsFocus == true ) )
          ownerRowSelector.OnDoubleClick( new System.Windows.Forms.MouseEventArgs( System.Windows.Forms.MouseButtons.Left, 2, 0, 0, 0 ) );
      }
    }
  }
}
