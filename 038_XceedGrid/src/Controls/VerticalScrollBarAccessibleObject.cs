/*
 * Exposes a vertical scroll bar to accessibility clients with the scroll bar role and five child
 * parts, created once and listed top to bottom: up button, up shaft, thumb, down shaft, down
 * button. Value reports the position as a whole percentage of the range. Parent and Navigate are
 * marshalled through Invoke to the control's thread when called from another thread, then do their
 * work in the Core helpers. Navigate resolves first and last child itself and hands every other
 * direction to the parent, while ChildNavigate answers sibling moves between the five parts by
 * array index.
 */
using System;
using System.Windows.Forms;

namespace Xceed.Grid.Controls
{
  internal class VerticalScrollBarAccessibleObject : Control.ControlAccessibleObject, IAccessibleChildNavigationSupport
  {
    AccessibleObject[] m_childs;

    public VerticalScrollBarAccessibleObject( WinScrollBar scrollBar )
      : base( scrollBar )
    {
      // Array order is the on-screen order, which ChildNavigate relies on: Up or Previous is the
      // index minus one, Down or Next the index plus one.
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

          // Integer division truncates: Minimum 0, Maximum 200, Value 50 gives 50 * 100 / 200 =
          // "25"; a range of zero or less falls through to "0".
          if( range > 0 )
            return ( ( owner.Value - owner.Minimum ) * 100 / range ).ToString( System.Globalization.CultureInfo.InvariantCulture );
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

        // Invoke blocks until GetParentCore has run on the thread that owns the control's handle.
        if( ( owner != null ) && ( owner.InvokeRequired ) )
          return (AccessibleObject) owner.Invoke( new DelegateAccessibleObject( GetParentCore ), null );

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
      // An out-of-range index gives null instead of throwing, so stepping past the first or last
      // part yields null.
      if( ( index < 0 ) || ( index >= m_childs.Length ) ) 
        return null;

      return m_childs[ index ];
    }

    private int GetChildIndex( AccessibleObject child )
    {
      return Array.IndexOf<AccessibleObject>( m_childs, child );
    }


    private delegate AccessibleObject AccessibleNavigationDelegateAccessibleObject( AccessibleNavigation param );

    AccessibleObject IAccessibleChildNavigationSupport.ChildNavigate( AccessibleObject child, AccessibleNavigation navdir )
    {
      switch( navdir )
      {
        case AccessibleNavigation.Up:
        case AccessibleNavigation.Previous:
          // A child not in the array gets index -1, so Previous gives null and Next gives the up
          // button.
          return GetChild( GetChildIndex( child ) - 1 );
        case AccessibleNavigation.Down:
        case AccessibleNavigation.Next:
          return GetChild( GetChildIndex( child ) + 1 );
      }

      // Any other direction, such as Left, Right or FirstChild, returns null here.
      return null;
    }

    public override AccessibleObject Navigate( AccessibleNavigation navdir )
    {
      WinScrollBar owner = this.Owner;

      if( ( owner != null ) && ( owner.InvokeRequired ) )
        return (AccessibleObject) owner.Invoke( new AccessibleNavigationDelegateAccessibleObject( NavigateCore ), new object[] {navdir} );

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
      }

      // Sibling moves of the scroll bar itself are answered by the parent with this object as the
      // child; a parent without the interface gives null.
      IAccessibleChildNavigationSupport nav = this.Parent as IAccessibleChildNavigationSupport;

      if( nav == null )
        return null;

      return nav.ChildNavigate( this, navdir );
    }
  }
}
