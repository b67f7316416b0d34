/*
 * Exposes one part of a scroll bar (an arrow button, the shaft on either side of the thumb, or the
 * thumb) to accessibility clients as its own accessible object. The owning WinScrollBar supplies
 * the geometry, the scroll commands and the parent accessible object, and the ChildType value
 * chooses which part each member reports on. Members that read the control first check
 * InvokeRequired, and from another thread they run a private Core method on the control's thread
 * through Control.Invoke. Navigation other than first or last child is passed to the parent
 * accessible object.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Xceed.Grid.Controls
{
  internal class ScrollBarChildAccessibleObject : AccessibleObject
  {
    public ScrollBarChildAccessibleObject( WinScrollBar owner, ChildType childType )
    {
      m_owner = owner;
      m_childType = childType;
    }

    public override void DoDefaultAction()
    {
      // Accessibility calls can arrive on a thread other than the one that created the scroll bar.
      // Invoke runs the Core method synchronously on the control's thread and blocks until it
      // returns.
      if( m_owner != null && m_owner.InvokeRequired )
      {
        m_owner.Invoke( new VoidDelegate( DoDefaultActionCore ), null );
        return;
      }
      this.DoDefaultActionCore();
    }
    /// <summary>
    /// Arrow buttons scroll one small step and shafts one large step, toward the previous or the
    /// next end. The two thumb values match no case and do nothing.
    /// </summary>
    private void DoDefaultActionCore()
    {
      switch (m_childType)
      {
      case ChildType.LeftButton:
      case ChildType.UpButton:
        m_owner.SmallScrollPrevious();
        return;

      case ChildType.LeftShaft:
      case ChildType.UpShaft:
        m_owner.LargeScrollPrevious();
        return;

      case ChildType.RightShaft:
      case ChildType.DownShaft:
        m_owner.LargeScrollNext();
        return;

      case ChildType.RightButton:
      case ChildType.DownButton:
        m_owner.SmallScrollNext();
        return;
      }
    }

    public override Rectangle Bounds
    {
      get
      {
        if( m_owner != null && m_owner.InvokeRequired )
        {
          // Invoke returns object, so the rectangle comes back boxed and is unboxed here.
          return ( Rectangle )m_owner.Invoke(
            new DelegateRectangle( this.GetBoundsCore ), null );
        }
        return GetBoundsCore();
      }
    }
    /// <summary>
    /// The owner's part rectangles are in client coordinates, while accessibility bounds are in
    /// screen coordinates, hence RectangleToScreen. Any value outside the enum yields
    /// Rectangle.Empty.
    /// </summary>
    private Rectangle GetBoundsCore()
    {
      switch (m_childType)
      {
      case ChildType.LeftButton:
      case ChildType.UpButton:
        return m_owner.RectangleToScreen(m_owner.PreviousButton);

      case ChildType.LeftShaft:
      case ChildType.UpShaft:
        return m_owner.RectangleToScreen(m_owner.PreviousShaft);

      case ChildType.RightShaft:
      case ChildType.DownShaft:
        return m_owner.RectangleToScreen(m_owner.NextShaft);

      case ChildType.RightButton:
      case ChildType.DownButton:
        return m_owner.RectangleToScreen(m_owner.NextButton);

      case ChildType.HorizontalThumb:
      case ChildType.VerticalThumb:
        return m_owner.RectangleToScreen(m_owner.Thumb);
      }
      return Rectangle.Empty;
    }

    public override string DefaultAction
    {
      get
      {
        // Only the eight clickable parts report a default action, the same parts
        // DoDefaultActionCore acts on. The thumbs get an empty string.
        switch (m_childType)
        {
        case ChildType.LeftButton:
        case ChildType.LeftShaft:
        case ChildType.RightShaft:
        case ChildType.RightButton:
        case ChildType.UpButton:
        case ChildType.UpShaft:
        case ChildType.DownShaft:
        case ChildType.DownButton:
          return "Press";
        }
        return string.Empty;
      }
    }

    public override string Description
    {
      get
      {
        switch (m_childType)
        {
        case ChildType.LeftButton:
          return "Moves the horizontal position left one column";

        case ChildType.UpButton:
          return "Moves the vertical position up one line";

        case ChildType.LeftShaft:
          return "Moves the horizontal position left a couple of columns";

        case ChildType.UpShaft:
          return "Moves the vertical position up a couple of lines";

        case ChildType.HorizontalThumb:
          return "Indicates the current horizontal position, and can be dragged to change it directly";

        case ChildType.VerticalThumb:
          return "Indicates the current vertical position, and can be dragged to change it directly";

        case ChildType.RightShaft:
          return "Moves the horizontal position right a couple of columns";

        case ChildType.DownShaft:
          return "Moves the vertical position down a couple of lines";

        case ChildType.RightButton:
          return "Moves the horizontal position right one column";

        case ChildType.DownButton:
          return "Moves the vertical position down one line";
        }
        return string.Empty;
      }
    }

    public override string Name
    {
      get
      {
        // A name set through the setter takes precedence over the built-in one, and setting it
        // back to null restores the part-based name.
        if( m_name != null )
        {
          return m_name;
        }

        switch( m_childType )
        {
        case ChildType.LeftButton:
          return "Column left";

        case ChildType.UpButton:
          return "Line up";

        case ChildType.LeftShaft:
          return "Page left";

        case ChildType.UpShaft:
          return "Page up";

        case ChildType.HorizontalThumb:
        case ChildType.VerticalThumb:
          return "Position";

        case ChildType.RightShaft:
          return "Page right";

        case ChildType.DownShaft:
          return "Page down";

        case ChildType.RightButton:
          return "Column right";

        case ChildType.DownButton:
          return "Line down";
        }

        return string.Empty;
      }
      set
      {
        m_name = value;
      }
    }

    public override AccessibleObject Parent
    {
      get
      {
        if( m_owner != null && m_owner.InvokeRequired )
        {
          return ( AccessibleObject )m_owner.Invoke(
            new DelegateAccessibleObject( this.GetParentCore ), null );
        }
        return GetParentCore();
      }
    }
    /// <summary>
    /// The parent is the owner's own accessible object, read on the owner's thread.
    /// </summary>
    private AccessibleObject GetParentCore()
    {
      return m_owner.AccessibilityObject;
    }

    public override AccessibleRole Role
    {
      get
      {
        // Buttons and shafts are reported as push buttons because they respond to DoDefaultAction,
        // while the thumbs only indicate the position.
        switch( m_childType )
        {
        case ChildType.LeftButton:
        case ChildType.LeftShaft:
        case ChildType.RightShaft:
        case ChildType.RightButton:
        case ChildType.UpButton:
        case ChildType.UpShaft:
        case ChildType.DownShaft:
        case ChildType.DownButton:
          return AccessibleRole.PushButton;

        case ChildType.HorizontalThumb:
        case ChildType.VerticalThumb:
          return AccessibleRole.Indicator;
        }
        return AccessibleRole.None;
      }
    }

    public override AccessibleStates State
    {
      get
      {
        if( m_owner != null && m_owner.InvokeRequired )
        {
          return ( AccessibleStates )m_owner.Invoke(
            new DelegateAccessibleStates( this.GetStateCore ), null );
        }
        return GetStateCore();
      }
    }
    /// <summary>
    /// Starts from the base state and only adds flags, never clearing any. A part is Invisible when
    /// the whole bar is hidden or when its rectangle has no area, for example a shaft of width 0
    /// when the thumb touches the arrow. Unavailable follows the owner's Enabled.
    /// </summary>
    private AccessibleStates GetStateCore()
    {
      AccessibleStates states = base.State;

      if( !m_owner.Visible )
      {
        states |= AccessibleStates.Invisible;
      }

      // This already runs on the control thread, so the InvokeRequired check in Bounds is false
      // and it calls GetBoundsCore directly.
      Rectangle r = this.Bounds;

      if( ( r.Width <= 0 ) || ( r.Height <= 0 ) )
      {
        states |= AccessibleStates.Invisible;
      }

      if( !m_owner.Enabled )
      {
        states |= AccessibleStates.Unavailable;
      }

      return states;
    }

    public override AccessibleObject Navigate( AccessibleNavigation navdir )
    {
      if( m_owner != null && m_owner.InvokeRequired )
      {
        // The navigation direction is passed as the only element of the Invoke argument array.
        return ( AccessibleObject )m_owner.Invoke(
          new AccessibleNavigationDelegateAccessibleObject( this.NavigateCore ), new Object[] { navdir } );
      }
      return NavigateCore( navdir );
    }
    private AccessibleObject NavigateCore( AccessibleNavigation navdir )
    {
      switch( navdir )
      {
      // First and last child are answered from this object's own child methods, and every other
      // direction goes to the parent.
      case AccessibleNavigation.FirstChild:
        return this.GetChild( 0 );

      case AccessibleNavigation.LastChild:
        return this.GetChild( this.GetChildCount() - 1 );
      }

      // GetChild and GetChildCount are the responsability of
      // the owner, it knows how to manage them, so we should
      // let it know the request and get the response from it.

      IAccessibleChildNavigationSupport owner =
        this.Parent as IAccessibleChildNavigationSupport;

      // If the parent accessible object doesn't implement the navigation interface, no sibling can
      // be found and null is returned.
      if( owner == null )
      {
        return null;
      }

      return owner.ChildNavigate( this, navdir );
    }

    /// <summary>
    /// The horizontal parts come first, from left to right, followed by the vertical parts from top
    /// to bottom.
    /// </summary>
    public enum ChildType
    {
      LeftButton,
      LeftShaft,
      HorizontalThumb,
      RightShaft,
      RightButton,
      UpButton,
      UpShaft,
      VerticalThumb,
      DownShaft,
      DownButton,
    }

    /// <summary>
    /// Null until the Name setter is used.
    /// </summary>
    string m_name;
    WinScrollBar m_owner;
    ChildType m_childType;

    #region private delegate definition
    /// <summary>
    /// These delegate types match each Core method's signature so the methods can be passed to
    /// Control.Invoke.
    /// </summary>
    private delegate void VoidDelegate();

    private delegate Rectangle DelegateRectangle();

    private delegate AccessibleObject DelegateAccessibleObject();

    private delegate AccessibleStates DelegateAccessibleStates();

    private delegate AccessibleObject AccessibleNavigationDelegateAccessibleObject(
      AccessibleNavigation param );
    #endregion

  }
}
