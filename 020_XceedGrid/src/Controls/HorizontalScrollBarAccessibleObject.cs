/*
 * Exposes a horizontal scroll bar to accessibility clients as a scroll bar with five fixed parts,
 * ordered left button, left shaft, thumb, right shaft, right button. Parent lookup and navigation
 * run on the owner's UI thread, through Invoke when called from another thread. Sibling moves
 * between the parts are answered by this object in its role as IAccessibleChildNavigationSupport
 * for its children.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace Xceed.Grid.Controls
{
  internal class HorizontalScrollBarAccessibleObject : Control.ControlAccessibleObject, IAccessibleChildNavigationSupport
  {
    /// <summary>
    /// Filled once in the constructor. The array order is the left-to-right visual order, and child
    /// navigation steps through it by index.
    /// </summary>
    private AccessibleObject[] m_childs;

    public HorizontalScrollBarAccessibleObject( WinScrollBar scrollBar )
      : base( scrollBar )
    {
      m_childs = new AccessibleObject[ 5 ];
      m_childs[ 0 ] = new ScrollBarChildAccessibleObject( scrollBar, ScrollBarChildAccessibleObject.ChildType.LeftButton );
      m_childs[ 1 ] = new ScrollBarChildAccessibleObject( scrollBar, ScrollBarChildAccessibleObject.ChildType.LeftShaft );
      m_childs[ 2 ] = new ScrollBarChildAccessibleObject( scrollBar, ScrollBarChildAccessibleObject.ChildType.HorizontalThumb );
      m_childs[ 3 ] = new ScrollBarChildAccessibleObject( scrollBar, ScrollBarChildAccessibleObject.ChildType.RightShaft );
      m_childs[ 4 ] = new ScrollBarChildAccessibleObject( scrollBar, ScrollBarChildAccessibleObject.ChildType.RightButton );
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
          // Reports the position as a whole percentage of the range, using integer division. For
          // example, Minimum 0, Maximum 200 and Value 50 give 50*100/200 = 25, so the result is
          // "25". An empty or inverted range returns "0" instead of dividing.
          int range = owner.Maximum - owner.Minimum;
          if( range > 0 )
          {
            return ( ( ( owner.Value - owner.Minimum ) * 100 ) / range ).ToString( System.Globalization.CultureInfo.InvariantCulture );
          }
        }

        return "0";
      }

      set
      {
        throw new NotSupportedException();
      }
    }

    private delegate AccessibleObject DelegateAccessibleObject();

    public override AccessibleObject Parent
    {
      get
      {
        WinScrollBar owner = this.Owner;
        if( owner != null && owner.InvokeRequired )
        {
          // Invoke runs GetParentCore on the thread that created the scroll bar and blocks until
          // it returns.
          return ( AccessibleObject )owner.Invoke( new DelegateAccessibleObject( this.GetParentCore ) );
        }

        return this.GetParentCore();
      }
    }

    private AccessibleObject GetParentCore()
    {
      WinScrollBar owner = this.Owner;
      if( owner == null )
      {
        return null;
      }

      // The parent is the accessibility object of the control that hosts the scroll bar.
      return owner.Parent.AccessibilityObject;
    }

    public override int GetChildCount()
    {
      return m_childs.Length;
    }

    public override AccessibleObject GetChild( int index )
    {
      // Out-of-range indexes return null rather than throwing. ChildNavigate relies on this to
      // stop at either edge.
      if( ( index < 0 ) || ( index >= m_childs.Length ) )
      {
        return null;
      }

      return m_childs[ index ];
    }

    private int GetChildIndex( AccessibleObject child )
    {
      return Array.IndexOf<AccessibleObject>( m_childs, child );
    }

    AccessibleObject IAccessibleChildNavigationSupport.ChildNavigate( AccessibleObject child, AccessibleNavigation navdir )
    {
      switch( navdir )
      {
        case AccessibleNavigation.Left:
        case AccessibleNavigation.Previous:
          // Previous from index 0 asks for -1 and gets null. An object not among the children
          // makes IndexOf return -1, so Previous yields null and Next yields the first child.
          return this.GetChild( this.GetChildIndex( child ) - 1 );

        case AccessibleNavigation.Right:
        case AccessibleNavigation.Next:
          // Next from the right button asks for index 5, which GetChild turns into null.
          return this.GetChild( this.GetChildIndex( child ) + 1 );

        default:
          return null;
      }
    }

    private delegate AccessibleObject AccessibleNavigationDelegateAccessibleObject( AccessibleNavigation param );

    public override AccessibleObject Navigate( AccessibleNavigation navdir )
    {
      WinScrollBar owner = this.Owner;
      if( owner != null && owner.InvokeRequired )
      {
        return ( AccessibleObject )owner.Invoke( new AccessibleNavigationDelegateAccessibleObject( this.NavigateCore ), new object[] { navdir } );
      }

      return this.NavigateCore( navdir );
    }

    private AccessibleObject NavigateCore( AccessibleNavigation navdir )
    {
      switch( navdir )
      {
        case AccessibleNavigation.FirstChild:
          return this.GetChild( 0 );

        case AccessibleNavigation.LastChild:
          return this.GetChild( this.GetChildCount() - 1 );

        default:
          // Other directions are sibling moves, answered by the parent relative to this object
          // when the parent implements the navigation interface. Otherwise there is no target.
          IAccessibleChildNavigationSupport navigationProvider = this.Parent as IAccessibleChildNavigationSupport;
          if( navigationProvider == null )
          {
            return null;
          }

          return navigationProvider.ChildNavigate( this, navdir );
      }
    }
  }
}
