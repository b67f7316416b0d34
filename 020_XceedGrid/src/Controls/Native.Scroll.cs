/*
 * Exposes a vertical scroll bar to accessibility clients as a scroll bar with five fixed children,
 * listed top to bottom: up button, up shaft, thumb, down shaft and down button. Value reports the
 * scroll position as a whole percentage of the range. Parent and Navigate run their work on the
 * control's thread through Invoke when called from another thread. Moving between siblings is
 * handed to a parent that supports child navigation, and this object does the same for its own
 * five children through ChildNavigate.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Xceed.Grid.Controls
{
  internal class VerticalScrollBarAccessibleObject : Control.ControlAccessibleObject, IAccessibleChildNavigationSupport
  {
    public VerticalScrollBarAccessibleObject( WinScrollBar scrollBar )
      : base( scrollBar )
    {
      // The array order is the visual order, so moving up or down among the children is a step of
      // one index.
      m_childs = new AccessibleObject[ 5 ];
      m_childs[ 0 ] = new ScrollBarChildAccessibleObject( scrollBar, ScrollBarChildAccessibleObject.ChildType.UpButton );
      m_childs[ 1 ] = new ScrollBarChildAccessibleObject( scrollBar, ScrollBarChildAccessibleObject.ChildType.UpShaft );
      m_childs[ 2 ] = new ScrollBarChildAccessibleObject( scrollBar, ScrollBarChildAccessibleObject.ChildType.VerticalThumb );
      m_childs[ 3 ] = new ScrollBarChildAccessibleObject( scrollBar, ScrollBarChildAccessibleObject.ChildType.DownShaft );
      m_childs[ 4 ] = new ScrollBarChildAccessibleObject( scrollBar, ScrollBarChildAccessibleObject.ChildType.DownButton );
    }

    public new WinScrollBar Owner
    {
      get
      {
        return base.Owner as WinScrollBar;
      }
    }

    public override AccessibleRole Role
    {
      get
      {
        return AccessibleRole.ScrollBar;
      }
    }

    public override string Value
    {
      get
      {
        WinScrollBar owner = this.Owner;

        if( owner != null )
        {
          int range = owner.Maximum - owner.Minimum;

          if( range > 0 )
          {
            // Integer math truncates, e.g. Minimum 0, Maximum 200, Value 50 gives 50 * 100 / 200 =
            // 25, returned as "25"; a null owner or a zero range yields "0".
            int value = ( owner.Value - owner.Minimum ) * 100 / range;

            return value.ToString( CultureInfo.InvariantCulture );
          }
        }

        return "0";
      }

      set
      {
        throw new NotSupportedException();
      }
    }

    public override AccessibleObject Parent
    {
      get
      {
        WinScrollBar owner = this.Owner;

        // Invoke blocks until GetParentCore has run on the control's thread and returns its
        // result.
        if( ( owner != null ) && owner.InvokeRequired )
          return (AccessibleObject)owner.Invoke( new DelegateAccessibleObject( GetParentCore ), null );

        return GetParentCore();
      }
    }

    private AccessibleObject GetParentCore()
    {
      WinScrollBar owner = this.Owner;

      if( owner == null )
        return null;

      return owner.Parent.AccessibilityObject;
    }

    public override int GetChildCount()
    {
      return m_childs.Length;
    }

    public override AccessibleObject GetChild( int index )
    {
      if( index < 0 || index >= m_childs.Length )
        return null;

      return m_childs[ index ];
    }

    private int GetChildIndex( AccessibleObject child )
    {
      return Array.IndexOf( m_childs, child );
    }

    AccessibleObject IAccessibleChildNavigationSupport.ChildNavigate( AccessibleObject child, AccessibleNavigation navdir )
    {
      switch( navdir )
      {
        // From the up button, index 0 - 1 = -1 and GetChild returns null, so navigation stops at
        // either end instead of wrapping; directions other than these four also return null.
        case AccessibleNavigation.Up:
        case AccessibleNavigation.Previous:
          return GetChild( this.GetChildIndex( child ) - 1 );

        case AccessibleNavigation.Down:
        case AccessibleNavigation.Next:
          return GetChild( this.GetChildIndex( child ) + 1 );
      }

      return null;
    }

    public override AccessibleObject Navigate( AccessibleNavigation navdir )
    {
      WinScrollBar owner = this.Owner;

      if( ( owner != null ) && owner.InvokeRequired )
        return (AccessibleObject)owner.Invoke( new AccessibleNavigationDelegateAccessibleObject( NavigateCore ), new object[] { navdir } );

      return NavigateCore( navdir );
    }

    private AccessibleObject NavigateCore( AccessibleNavigation navdir )
    {
      switch( navdir )
      {
        case AccessibleNavigation.FirstChild:
          return GetChild( 0 );

        case AccessibleNavigation.LastChild:
          return GetChild( this.GetChildCount() - 1 );

        default:
          // Sibling and directional moves are left to the parent, which treats this scroll bar as
          // one of its own children.
          IAccessibleChildNavigationSupport parent = this.Parent as IAccessibleChildNavigationSupport;
          if( parent == null )
            return null;

          return parent.ChildNavigate( this, navdir );
      }
    }

    // Fields
    private AccessibleObject[] m_childs;

    /// <summary>
    /// These delegate types let Parent and Navigate pass their core methods to Control.Invoke.
    /// </summary>
    private delegate AccessibleObject DelegateAccessibleObject();
    private delegate AccessibleObject AccessibleNavigationDelegateAccessibleObject( AccessibleNavigation param );

  }
}
