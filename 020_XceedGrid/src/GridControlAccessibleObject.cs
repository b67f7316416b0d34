/*
 * Accessible object for the GridControl itself, shown to clients as a table. Its children are the
 * elements of every list the root grid yields, in order, followed by the two scroll bar controls.
 * GetChildCount, GetChildCore and GetChildIndex all walk the same list sequence, so their indexes
 * line up. Each public entry point checks InvokeRequired and, when called from another thread,
 * runs its Core method on the control's thread through Invoke with one of the private delegates.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Xceed.Grid;
using Xceed.Grid.Collections;
using Xceed.Grid.Controls;

namespace Xceed.Grid
{
  internal class GridControlAccessibleObject : Control.ControlAccessibleObject,
    IAccessibleChildNavigationSupport
  {
    public GridControlAccessibleObject( GridControl gridControl )
      : base( gridControl )
    {
    }

    /// <summary>
    /// Hides the base Owner to type it as GridControl; it is null if the base owner is not one.
    /// </summary>
    public new GridControl Owner
    {
      get
      {
        return base.Owner as GridControl;
      }
    }

    public override AccessibleRole Role
    {
      get
      {
        return AccessibleRole.Table;
      }
    }

    public override AccessibleStates State
    {
      get
      {
        GridControl owner = this.Owner;

        // Calls made off the control's thread are run on it through Invoke, so grid state is read
        // on the thread that owns it.
        if( ( owner != null ) && owner.InvokeRequired )
        {
          return ( AccessibleStates )owner.Invoke(
            new DelegateAccessibleStates( this.GetStateCore ) );
        }

        return this.GetStateCore();
      }
    }

    AccessibleStates GetStateCore()
    {
      AccessibleStates states = base.State;

      // The grid reports ReadOnly when it is read-only itself, or when the root data manager
      // allows none of editing, adding or removing; allowing any one of those keeps it writable.
      if( this.Owner.ReadOnly )
      {
        states |= AccessibleStates.ReadOnly;
      }
      else if( !this.Owner.RootGrid.DataManager.AllowEdit && !this.Owner.RootGrid.DataManager.AllowNew && !this.Owner.RootGrid.DataManager.AllowRemove )
      {
        states |= AccessibleStates.ReadOnly;
      }

      return states;
    }

    public override int GetChildCount()
    {
      GridControl owner = this.Owner;

      if( ( owner != null ) && owner.InvokeRequired )
      {
        return ( int )owner.Invoke( new DelegateInt( this.GetChildCountCore ) );
      }

      return this.GetChildCountCore();
    }

    private int GetChildCountCore()
    {
      MasterGrid masterGrid = this.Owner.RootGrid;

      // Sums the counts of every list from GetFirstList through GetNextList until null; an empty
      // grid still reports the two scroll bars.
      IStructuredList currentList = masterGrid.GetFirstList( false, true );
      int childCount = 2; // 2 = one hscroll + one vscroll

      while( currentList != null )
      {
        childCount += currentList.Count;

        currentList = masterGrid.GetNextList( currentList, false, true );
      }

      return childCount;
    }

    public override AccessibleObject GetChild( int index )
    {
      GridControl owner = this.Owner;

      if( ( owner != null ) && owner.InvokeRequired )
      {
        return ( AccessibleObject )owner.Invoke( new IntDelegateAccessibleObject( this.GetChildCore ), new object[] { index } );
      }

      return this.GetChildCore( index );
    }

    protected virtual AccessibleObject GetChildCore( int index )
    {
      if( index < 0 )
        return null;

      MasterGrid masterGrid = this.Owner.RootGrid;

      IStructuredList currentList = masterGrid.GetFirstList( false, true );
      int childCount = 0;
      int oldChildCount = 0;

      while( currentList != null )
      {
        childCount += currentList.Count;

        // childCount is the running total and index - oldChildCount is the position within the
        // current list. Example: lists of 3 and 4 give indexes 0–2 in the first list and 3–6 in
        // the second (6 is item 3); 7 gives Controls[0], 8 gives Controls[1], and 9 or more gives
        // null.
        if( index < childCount )
          return ( ( GridElement )currentList[ index - oldChildCount ] ).AccessibilityObject;

        currentList = masterGrid.GetNextList( currentList, false, true );
        oldChildCount = childCount;
      }

      if( index < childCount + 2 ) // 2 = one hscroll + one vscroll
      {
        if( index == childCount )
        {
          return this.Owner.Controls[ 0 ].AccessibilityObject;
        }

        return this.Owner.Controls[ 1 ].AccessibilityObject;
      }

      return null;
    }

    private int GetChildIndex( AccessibleObject child )
    {
      IStructuredList currentList = null;
      int index = 0;

      MasterGrid masterGrid = this.Owner.RootGrid;

      WinScrollBar childOwnerAsScrollBar = null;

      HorizontalScrollBarAccessibleObject childAsHorizontalScrollBar = child as HorizontalScrollBarAccessibleObject;

      if( childAsHorizontalScrollBar != null )
      {
        childOwnerAsScrollBar = childAsHorizontalScrollBar.Owner;
      }
      else
      {
        VerticalScrollBarAccessibleObject childAsVerticalScrollBar = child as VerticalScrollBarAccessibleObject;

        if( childAsVerticalScrollBar != null )
        {
          childOwnerAsScrollBar = childAsVerticalScrollBar.Owner;
        }
      }

      // For a scroll bar, the index starts as its position in Controls plus the last list's count;
      // the loop below adds every earlier list, giving the element total plus the control
      // position, as GetChildCore expects. Example: lists of 3 and 4 with the control at position
      // 1 give 1 + 4 + 3 = 8.
      if( childOwnerAsScrollBar != null )
      {
        currentList = masterGrid.GetLastList( false, true );

        index = this.Owner.Controls.IndexOf( childOwnerAsScrollBar );

        if( currentList != null )
          index += currentList.Count;
      }
      else
      {
        GridElementAccessibleObject childAsGridElementAccessibleObject = child as GridElementAccessibleObject;

        if( childAsGridElementAccessibleObject == null )
          return -1;

        GridElement childOwner = childAsGridElementAccessibleObject.Owner;
        Row childOwnerAsRow = childOwner as Row;

        // A row knows its own position in its containing list; a group is looked up with IndexOf.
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
      }

      // A child that is not a scroll bar, row or group, or that has no containing list, gives -1.
      if( currentList == null )
        return -1;

      // Adds the counts of all lists before the child's list, turning its list position into a
      // grid-wide index.
      currentList = masterGrid.GetPreviousList( currentList, false, true );

      while( currentList != null )
      {
        index += currentList.Count;

        currentList = masterGrid.GetPreviousList( currentList, false, true );
      }

      return index;
    }

    #region IAccessibleChildNavigationSupport Members

    System.Windows.Forms.AccessibleObject IAccessibleChildNavigationSupport.ChildNavigate(
      System.Windows.Forms.AccessibleObject child, System.Windows.Forms.AccessibleNavigation navdir )
    {
      // Steps to the neighbouring child index; GetChildCore gives null below 0 or past the last
      // scroll bar. Left and Right are not handled and give null.
      switch( navdir )
      {
        case AccessibleNavigation.Up:
        case AccessibleNavigation.Previous:
          {
            return this.GetChild( this.GetChildIndex( child ) - 1 );
          }

        case AccessibleNavigation.Down:
        case AccessibleNavigation.Next:
          {
            return this.GetChild( this.GetChildIndex( child ) + 1 );
          }
      }

      return null;
    }

    #endregion

    #region GetHitTest

    public override AccessibleObject HitTest( int x, int y )
    {
      GridControl owner = this.Owner;

      if( ( owner != null ) && owner.InvokeRequired )
      {
        return ( AccessibleObject )owner.Invoke(
          new IntIntDelegateAccessibleObject( this.GetHitTestCore ),
          new object[] { x, y } );
      }

      return this.GetHitTestCore( x, y );
    }

    private AccessibleObject GetHitTestCore( int x, int y )
    {
      // x and y are screen coordinates: they are converted to client coordinates for the grid's
      // lookups, while Bounds below is compared in screen coordinates.
      Point mSP = this.Owner.PointToClient( new Point( x, y ) );
      Control childAtPoint = this.Owner.GetChildAtPoint( mSP );

      // Child controls, such as the scroll bars, win over grid elements under the same point.
      if( childAtPoint != null )
        return childAtPoint.AccessibilityObject;

      VisualGridElement vge = this.Owner.GetVisualGridElementAtPoint( mSP );

      if( vge != null )
      {
        // An element without its own accessible object falls back to the grid.
        if( vge.AccessibilityObject == null )
          return this;
        else
          return vge.AccessibilityObject;
      }

      // A point inside the grid but over no element or control still hits the grid; a point
      // outside it gives null.
      if( this.Bounds.Contains( x, y ) )
      {
        return this;
      }

      return null;
    }

    #endregion GetHitTest

    #region Invoke Delegates

    /// <summary>
    /// Typed delegates give Invoke the signatures of the Core methods it runs.
    /// </summary>
    private delegate AccessibleStates DelegateAccessibleStates();
    private delegate int DelegateInt();
    private delegate AccessibleObject IntDelegateAccessibleObject( int param );
    private delegate AccessibleObject IntIntDelegateAccessibleObject( int param1, int param2 );

    #endregion Delegates 
  }
}
