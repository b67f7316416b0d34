/*
 * Models one part of a scroll bar (a button, a shaft segment or the thumb) as an accessible
 * object. Its name, description, role, bounds and default action all come from its ChildType.
 * Horizontal and vertical kinds behave alike in pairs, so one class serves both orientations.
 * Members that touch the control (default action, bounds, parent, state, navigation) check
 * InvokeRequired and, if it is set, run their Core method on the owner's thread through Invoke.
 * Sibling navigation is handed to the parent when that parent implements
 * IAccessibleChildNavigationSupport.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.Grid.Controls
{
  internal class ScrollBarChildAccessibleObject : AccessibleObject
  {
    /// <summary>
    /// Members come in horizontal/vertical pairs: LeftButton/UpButton, LeftShaft/UpShaft,
    /// HorizontalThumb/VerticalThumb, RightShaft/DownShaft and RightButton/DownButton. Every switch
    /// in the class treats each pair alike.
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
      DownButton
    }

    private delegate void VoidDelegate();

    /// <summary>
    /// Null until a client sets Name. While it is null, Name is derived from the child type.
    /// </summary>
    private string m_name;
    private WinScrollBar m_owner;
    private ChildType m_childType;

    public ScrollBarChildAccessibleObject( WinScrollBar owner, ChildType childType )
      : base()
    {
      this.m_owner = owner;
      this.m_childType = childType;
    }

    public override void DoDefaultAction()
    {
      if( this.m_owner != null && this.m_owner.InvokeRequired )
      {
        this.m_owner.Invoke( new VoidDelegate( this.DoDefaultActionCore ) );
      }
      else
      {
        this.DoDefaultActionCore();
      }
    }

    private void DoDefaultActionCore()
    {
      // Buttons scroll one small step and shafts one large step in their direction. Thumb types
      // match no case, so their default action does nothing, which matches DefaultAction being
      // empty for them.
      switch( this.m_childType )
      {
        case ChildType.LeftButton:
        case ChildType.UpButton:
          this.m_owner.SmallScrollPrevious();
          break;

        case ChildType.LeftShaft:
        case ChildType.UpShaft:
          this.m_owner.LargeScrollPrevious();
          break;

        case ChildType.RightShaft:
        case ChildType.DownShaft:
          this.m_owner.LargeScrollNext();
          break;

        case ChildType.RightButton:
        case ChildType.DownButton:
          this.m_owner.SmallScrollNext();
          break;
      }
    }

    private delegate Rectangle DelegateRectangle();

    public override Rectangle Bounds
    {
      get
      {
        if( this.m_owner != null && this.m_owner.InvokeRequired )
        {
          return ( Rectangle )( this.m_owner.Invoke( new DelegateRectangle( this.GetBoundsCore ) ) );
        }
        else
        {
          return this.GetBoundsCore();
        }
      }
    }

    private Rectangle GetBoundsCore()
    {
      // Each part's rectangle is read from the owner in client coordinates and converted to screen
      // coordinates, since accessibility bounds are screen based. Unknown types give
      // Rectangle.Empty, which GetStateCore then reports as Invisible.
      switch( this.m_childType )
      {
        case ChildType.LeftButton:
        case ChildType.UpButton:
          return this.m_owner.RectangleToScreen( this.m_owner.PreviousButton );

        case ChildType.LeftShaft:
        case ChildType.UpShaft:
          return this.m_owner.RectangleToScreen( this.m_owner.PreviousShaft );

        case ChildType.RightShaft:
        case ChildType.DownShaft:
          return this.m_owner.RectangleToScreen( this.m_owner.NextShaft );

        case ChildType.RightButton:
        case ChildType.DownButton:
          return this.m_owner.RectangleToScreen( this.m_owner.NextButton );

        case ChildType.HorizontalThumb:
        case ChildType.VerticalThumb:
          return this.m_owner.RectangleToScreen( this.m_owner.Thumb );

        default:
          return Rectangle.Empty;
      }
    }

    public override string DefaultAction
    {
      get
      {
        // Only the thumbs and unknown values fall to the default, so they advertise no action.
        switch( this.m_childType )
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

          default:
            return String.Empty;
        }
      }
    }

    [SuppressMessage( "Microsoft.Design", "CA1308:NormalizeStringsToUppercase" )]
    public override string Description
    {
      get
      {
        switch( this.m_childType )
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

          default:
            return String.Empty;
        }
      }
    }

    public override string Name
    {
      get
      {
        // A name set by a client takes precedence over the derived one. Setting null brings the
        // derived name back.
        if( m_name != null )
        {
          return m_name;
        }

        switch( this.m_childType )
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

          default:
            return String.Empty;
        }
      }

      set
      {
        m_name = value;
      }
    }

    private delegate AccessibleObject DelegateAccessibleObject();

    public override AccessibleObject Parent
    {
      get
      {
        if( this.m_owner != null && this.m_owner.InvokeRequired )
        {
          return ( AccessibleObject )this.m_owner.Invoke( new DelegateAccessibleObject( this.GetParentCore ) );
        }

        return this.GetParentCore();
      }
    }

    private AccessibleObject GetParentCore()
    {
      // The parent is the owning scroll bar's accessibility object. NavigateCore sends sibling
      // moves to that object's ChildNavigate when it implements the navigation interface.
      return this.m_owner.AccessibilityObject;
    }

    public override AccessibleRole Role
    {
      get
      {
        switch( this.m_childType )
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

          default:
            return AccessibleRole.None;
        }
      }
    }

    private delegate AccessibleStates DelegateAccessibleStates();

    public override AccessibleStates State
    {
      get
      {
        if( this.m_owner != null && this.m_owner.InvokeRequired )
        {
          return ( AccessibleStates )this.m_owner.Invoke( new DelegateAccessibleStates( this.GetStateCore ) );
        }
        else
        {
          return this.GetStateCore();
        }
      }
    }

    private AccessibleStates GetStateCore()
    {
      // Starts from the inherited state and only adds flags, so any flags the base class reports
      // are kept.
      AccessibleStates state = base.State;

      if( !this.m_owner.Visible )
      {
        state |= AccessibleStates.Invisible;
      }

      // This already runs on the owner's thread, so Bounds goes straight to GetBoundsCore without
      // another Invoke. A zero or negative size, such as a thumb collapsed to 0 pixels wide, marks
      // the part Invisible even while the scroll bar itself is visible.
      Rectangle bounds = this.Bounds;
      if( ( bounds.Width <= 0 ) || ( bounds.Height <= 0 ) )
      {
        state |= AccessibleStates.Invisible;
      }

      // A disabled scroll bar makes each of its parts Unavailable, independently of the visibility
      // flags above.
      if( !this.m_owner.Enabled )
      {
        state |= AccessibleStates.Unavailable;
      }
      return state;
    }

    private delegate AccessibleObject AccessibleNavigationDelegateAccessibleObject( AccessibleNavigation param );

    public override AccessibleObject Navigate( AccessibleNavigation navdir )
    {
      if( this.m_owner != null && this.m_owner.InvokeRequired )
      {
        return ( AccessibleObject )m_owner.Invoke( new AccessibleNavigationDelegateAccessibleObject( this.NavigateCore ), new object[] { navdir } );
      }

      return this.NavigateCore( navdir );
    }

    private AccessibleObject NavigateCore( AccessibleNavigation navdir )
    {
      switch( navdir )
      {
        // FirstChild and LastChild use the inherited GetChild and GetChildCount, which this class
        // does not override.
        case AccessibleNavigation.FirstChild:
          return this.GetChild( 0 );

        case AccessibleNavigation.LastChild:
          return this.GetChild( this.GetChildCount() - 1 );

        default:
          // Left, Right, Previous, Next and the other directions are resolved by the parent
          // relative to this part. With no navigation-aware parent the result is null.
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
