/*
 * Shared accessible object for groups and detail grids, shown as outline items. It reads name,
 * description and default-action text from the owner, and routes help through the owner's
 * OnQueryAccessibilityHelp. It reports Collapsed or Expanded, plus ReadOnly. Children are the
 * elements of each list the owner yields from GetFirstList/GetNextList, flattened into one index
 * range that GetChildCore and GetChildIndex both follow and that Up/Down navigation moves along.
 * The default action toggles the owner's Collapsed flag.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using Xceed.Grid;
using Xceed.Grid.Collections;

namespace Xceed.Grid
{
  internal class GroupBaseAccessibleObject : GridElementAccessibleObject,
    IAccessibleChildNavigationSupport
  {
    public GroupBaseAccessibleObject( GroupBase groupOwner )
      : base( groupOwner )
    {
    }

    protected override string GetDescriptionCore()
    {
      return ( ( GroupBase )this.Owner ).AccessibleDescription;
    }

    protected override string GetHelpCore()
    {
      string help = base.GetHelpCore();
      // The base help string goes in as HelpString, and the value OnQueryAccessibilityHelp leaves
      // there is returned.
      QueryAccessibilityHelpEventArgs ea = new QueryAccessibilityHelpEventArgs( "", help, "" );

      ( ( GroupBase )this.Owner ).OnQueryAccessibilityHelp( ea );

      return ea.HelpString;
    }

    protected override string GetNameCore()
    {
      return ( ( GroupBase )this.Owner ).AccessibleName;
    }

    protected override void SetNameCore( string name )
    {
      ( ( GroupBase )this.Owner ).AccessibleName = name;
    }

    protected override string GetDefaultActionCore()
    {
      return ( ( GroupBase )this.Owner ).AccessibleDefaultActionDescription;
    }

    protected override void GetHelpTopicCore( GridElementAccessibleObject.StringIntRef fileNameTopicIDRef )
    {
      base.GetHelpTopicCore( fileNameTopicIDRef );

      // The base fills the ref first; its topic id is passed on as an invariant-culture string in
      // HelpKeyword.
      string file_name = fileNameTopicIDRef.StringValue;
      int topic_id = fileNameTopicIDRef.IntValue;


      QueryAccessibilityHelpEventArgs ea = new QueryAccessibilityHelpEventArgs( file_name, "", topic_id.ToString( CultureInfo.InvariantCulture ) );
      ( ( GroupBase )this.Owner ).OnQueryAccessibilityHelp( ea );

      file_name = ea.HelpNamespace;

      // If HelpKeyword is not an invariant-culture integer, the parse exception is swallowed and
      // the earlier topic id stays; HelpNamespace is always taken, and the finally block writes
      // both back.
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
      GroupBase owner = this.Owner as GroupBase;

      // InternalCollapsed chooses between Collapsed and Expanded, so exactly one of the two is
      // set.
      if( owner.InternalCollapsed )
      {
        states |= AccessibleStates.Collapsed;
      }
      else
      {
        states |= AccessibleStates.Expanded;
      }

      // Groups are always reported read-only, whatever their expanded state.
      states |= AccessibleStates.ReadOnly;
      return states;
    }

    protected override AccessibleRole GetRoleCore()
    {
      return AccessibleRole.OutlineItem;
    }

    protected override int GetChildCountCore()
    {
      GroupBase owner = this.Owner as GroupBase;

      IStructuredList currentList = owner.GetFirstList( false, true );

      // Example: lists of 2 and 5 give 7 children; an owner with no lists gives 0.
      int childCount = 0;

      while( currentList != null )
      {
        childCount += currentList.Count;

        currentList = owner.GetNextList( currentList, false, true );
      }

      return childCount;
    }

    protected override AccessibleObject GetChildCore( int index )
    {
      if( index < 0 )
        return null;

      GroupBase owner = this.Owner as GroupBase;

      IStructuredList currentList = owner.GetFirstList( false, true );

      int childCount = 0;
      int oldChildCount = 0;

      while( currentList != null )
      {
        // Running total: index - oldChildCount picks the item inside the current list, so with
        // lists of 2 and 5, index 4 is item 2 of the second list.
        childCount = oldChildCount + currentList.Count;

        if( index < childCount )
          return ( ( GridElement )currentList[ index - oldChildCount ] ).AccessibilityObject;

        currentList = owner.GetNextList( currentList, false, true );
        oldChildCount = childCount;
      }

      return null;
    }

    protected override AccessibleObject GetParentCore()
    {
      GroupBase parentGroup = ( ( GroupBase )this.Owner ).ParentGroup;

      if( parentGroup == null )
        return null;

      // Groups directly under the master grid report the GridControl's object as parent, which is
      // the object that lists them among its children.
      if( parentGroup is MasterGrid )
        return parentGroup.GridControl.AccessibilityObject;

      return parentGroup.AccessibilityObject;
    }

    protected override void DoDefaultActionCore()
    {
      GroupBase owner = this.Owner as GroupBase;
      GridControl grid = owner.GridControl;

      if( grid != null )
      {
        bool hasFocus = grid.ContainsFocus;
        bool canFocus = grid.CanFocus;
        bool canSelect = grid.CanSelect;

        // Focus is requested only when the grid lacks it but could take it.
        if( !hasFocus && canFocus && canSelect )
        {
          hasFocus = grid.Focus();
        }

        // Do not execute this method if the focus was supposed to
        // be possible, but the call to the Focus() method failed because
        // another control than the editor (usually the grid) has the focus.
        if( !canFocus || !canSelect || hasFocus )
        {
          // The toggle flips the public Collapsed property, while GetStateCore reads
          // InternalCollapsed.
          owner.Collapsed = !owner.Collapsed;
        }
      }
    }

    private int GetChildIndex( GridElementAccessibleObject child )
    {
      GridElement childOwner = child.Owner;
      Row childOwnerAsRow = childOwner as Row;

      IStructuredList currentList = null;

      int index = 0;

      // A row reports its own list position, and a group is looked up with IndexOf in its
      // containing list; any other child has no list and yields -1.
      if( childOwnerAsRow != null )
      {
        index = childOwnerAsRow.ContainingListIndex;
        currentList = childOwnerAsRow.ContainingList;
      }
      else
      {
        Group childOwnerAsGroup = childOwner as Group;

        if( childOwnerAsGroup != null )
        {
          currentList = childOwnerAsGroup.ContainingList;
          index = currentList.IndexOf( childOwnerAsGroup );
        }
      }

      if( currentList == null )
        return -1;

      GroupBase owner = this.Owner as GroupBase;

      // Adds the counts of all earlier lists to make the position an index across the flattened
      // children, matching GetChildCore.
      currentList = owner.GetPreviousList( currentList, false, true );

      while( currentList != null )
      {
        index += currentList.Count;

        currentList = owner.GetPreviousList( currentList, false, true );
      }

      return index;
    }

    #region IAccessibleChildNavigationSupport Members

    System.Windows.Forms.AccessibleObject IAccessibleChildNavigationSupport.ChildNavigate(
      System.Windows.Forms.AccessibleObject child, System.Windows.Forms.AccessibleNavigation navdir )
    {
      // Up/Previous and Down/Next step one child; before the first child or past the last,
      // GetChildCore gives null. Left and Right are not handled.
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

    #endregion
  }
}
