/*
 * A checkable menu item for the menu bar that keeps Checked and Grouped in the inherited property
 * store, raises a change event for each, and paints a check mark when it has no image. Grouped
 * items behave like radio buttons: checking one unchecks the neighbouring grouped CheckMenuItems
 * in its containing collection. The scan runs outward from the item's index and stops at the first
 * item that is not a grouped CheckMenuItem. The same unchecking runs when a checked grouped item
 * is added to a collection. On click the Checked state is updated before the base click handling
 * runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Xceed.SmartUI;
using Xceed.SmartUI.UIStyle;

namespace Xceed.SmartUI.Controls.MenuBar
{
  [Description( "Represents a SmartItem designed to be used as a checkable menu item for the SmartMenuBar SmartControl.")]
  public class CheckMenuItem : MenuItem
  {
    /// <summary>
    /// Backing delegate for CheckedChanged, updated without locks by the event's add and remove
    /// accessors.
    /// </summary>
    private EventHandler m_checkedChangedEvent;
    private EventHandler m_groupedChangedEvent;

    // Constructors
    public CheckMenuItem()
      : base()
    {
    }

    public CheckMenuItem( string text )
      : base( text )
    {
    }

    public CheckMenuItem( int imageIndex )
      : base( imageIndex )
    {
    }

    public CheckMenuItem( string text, int imageIndex )
      : base( text, imageIndex )
    {
    }

    #region Checked property

    #region CheckedChanged event

    [Category( "Property Changed" )]
    [Browsable( true )]
    [Description( "Raised when the value of the Checked property is changed." )]
    public event EventHandler CheckedChanged
    {
      // Compare-and-swap loop: it combines the handler with the value last read, and retries if
      // another thread replaced the field in the meantime, so no concurrent subscription is lost.
      add
      {
        EventHandler old;
        EventHandler current = m_checkedChangedEvent;
        do
        {
          old = current;
          EventHandler combined = ( EventHandler )Delegate.Combine( old, value );
          // CompareExchange returns what the field held; if that differs from old, another thread
          // won the race and the loop retries with that newer value.
          current = Interlocked.CompareExchange( ref m_checkedChangedEvent, combined, old );

        } while( ( object )old != ( object )current );
      }

      remove
      {
        EventHandler old;
        EventHandler current = m_checkedChangedEvent;
        do
        {
          old = current;
          EventHandler removed = ( EventHandler )Delegate.Remove( old, value );
          current = Interlocked.CompareExchange( ref m_checkedChangedEvent, removed, old );

        } while( ( object )old != ( object )current );
      }
    }

    protected virtual void OnCheckedChanged( EventArgs e )
    {
      if( m_checkedChangedEvent != null )
      {
        m_checkedChangedEvent.Invoke( this, e );
      }
    }

    #endregion CheckedChanged event

    /// <summary>
    /// Only the identity of this object matters; it keys Checked in the inherited property store,
    /// and reads fall back to false when nothing is stored.
    /// </summary>
    private static readonly object CheckedPropertyKey = new object();

    [MergableProperty( true )]
    [Localizable( false )]
    [Description( "Indicates whether the SmartItem is in a checked state." )]
    [Category( "Appearance" )]
    [DefaultValue( false )]
    [Browsable( true )]
    public bool Checked
    {
      get
      {
        return ( bool )this.GetPropertyValue( CheckedPropertyKey, false );
      }
      set
      {
        // Acts only on a real change, so assigning the current value raises no event, unchecks
        // nothing and does not repaint.
        if( this.Checked != value )
        {
          this.SetPropertyValue( CheckedPropertyKey, value );

          if( this.Grouped )
          {
            // Only checking a grouped item clears its neighbours; unchecking one leaves the rest
            // of the group as it is. The neighbours are set to false, which never re-enters this
            // branch.
            if( value )
            {
              this.UncheckGroup( this );
            }
          }

          this.OnCheckedChanged( System.EventArgs.Empty );
          this.Invalidate();
        }
      }
    }

    #endregion Checked property

    #region Grouped property

    #region GroupedChanged event

    [Browsable( true )]
    [Category( "Property Changed" )]
    [Description( "Raised when the value of the Grouped property is changed." )]
    public event EventHandler GroupedChanged
    {
      add
      {
        EventHandler old;
        EventHandler current = m_groupedChangedEvent;
        do
        {
          old = current;
          EventHandler combined = (EventHandler)Delegate.Combine( old, value );
          current = Interlocked.CompareExchange( ref m_groupedChangedEvent, combined, old );

        }while( (object)old != (object)current );
      }

      remove
      {
        EventHandler old;
        EventHandler current = m_groupedChangedEvent;
        do
        {
          old = current;
          EventHandler removed = (EventHandler)Delegate.Remove( old, value );
          current = Interlocked.CompareExchange( ref m_groupedChangedEvent, removed, old );

        }while( (object)old != (object)current );
      }
    }

    protected virtual void OnGroupedChanged( EventArgs e )
    {
      if( m_groupedChangedEvent != null )
      {
        m_groupedChangedEvent.Invoke( this, e );
      }
    }

    #endregion GroupedChanged event

    /// <summary>
    /// Keys Grouped in the property store, with false as the default.
    /// </summary>
    private static readonly object GroupedPropertyKey = new object();

    [Category( "Behavior" )]
    [DefaultValue( false )]
    [Description( "Indicates if the menu item is part of a group." )]
    [Browsable( true )]
    [MergableProperty( true )]
    [Localizable( false )]
    public bool Grouped
    {
      get
      {
        return ( bool )this.GetPropertyValue( GroupedPropertyKey, false );
      }
      set
      {
        // Changing Grouped does not uncheck anything by itself; group exclusivity is enforced only
        // when an item becomes checked or is added to a collection.
        if( value != this.Grouped )
        {
          this.SetPropertyValue( GroupedPropertyKey, value );

          this.OnGroupedChanged( System.EventArgs.Empty );
        }
      }
    }
    #endregion Grouped property
    
    [EditorBrowsable( EditorBrowsableState.Never )]
    protected override SmartItemAccessibleObject CreateAccessibilityInstance()
    {
      return new CheckMenuItemAccessibleObject( this );
    }

    protected override void OnClick( SmartItemClickEventArgs e )
    {
        // Clicks change nothing in design mode or when the item is not hosted by a control.
        if( this.ParentSmartControl != null && !this.SmartDesignMode )
        {
          if( this.Grouped )
          {
            // A grouped CheckMenuitem can only be checked.
            // Only the other items can be unchecked.
            this.Checked = true;
          }
          else
          {
            this.Checked = !this.Checked;
          }
        }

      // The base call must be made after updating the Checked property.
      base.OnClick( e );
    }

    /// <summary>
    /// A checked grouped item joining a collection clears its grouped neighbours, so a group never
    /// ends up with two checked items this way.
    /// </summary>
    protected override void OnAddedToCollection( EventArgs e )
    {
      // If an item is added to a group and this item is checked we need to uncheck the group.
      if( this.Checked && this.Grouped )
      {
        this.UncheckGroup( this );
      }

      base.OnAddedToCollection( e );
    }

    protected override void PaintForeground( SmartItemPaintEventArgs e )
    {
      base.PaintForeground( e );

      // Items with an image get no check mark; the mark is drawn in the image strip at the left
      // edge.
      if( this.Checked && !this.HasImage )
      {
        // For example, a 16-pixel image with a 2-pixel margin gives 20, unless the minimum strip
        // width is larger; the clip is then inset 2 left and 1 top, and is 4 narrower and 2
        // shorter than that.
        int iconWidth = Math.Max( this.ImageSize.Width + (2 * this.ImageMargin), MenuItem.GetMinStripWidth() );
        Rectangle clip = new Rectangle( e.Bounds.Left + 2, e.Bounds.Top + 1,
          iconWidth - 4, e.Bounds.Height - 2 );

        string iconName = "CheckMarkThin.ico";
        if( e.SmartPaint.UIStyle == UIStyle.UIStyle.VisualStudio2003 )
        {
          iconName = "CheckMark.ico";
        }

        using( Bitmap resetImage = new Bitmap( typeof( SmartItem ), iconName ) )
        {
          if( resetImage != null )
          {
            // Only these two styles draw a frame behind the mark, using border and checked colours
            // when hovered and enabled, or shadow and light colours otherwise. Inflate(-1, -1)
            // keeps the fill inside the drawn border.
            if( ( e.SmartPaint.UIStyle == UIStyle.UIStyle.VisualStudio2003Altern ) ||
               ( e.SmartPaint.UIStyle == UIStyle.UIStyle.Default ) )
            {
              if( this.HasMouseOver && this.Enabled )
              {
                e.SmartPaint.DrawRectangle( e.SmartPaint.GetColorFromTheme( ThemeColor.Border ), clip );
                clip.Inflate( -1, -1 );
                e.SmartPaint.FillRectangle( e.SmartPaint.GetColorFromTheme( ThemeColor.MenuButtonChecked ), clip );
              }
              else
              {
                e.SmartPaint.DrawRectangle( e.SmartPaint.GetColorFromTheme( ThemeColor.Shadow ), clip );
                clip.Inflate( -1, -1 );
                e.SmartPaint.FillRectangle( e.SmartPaint.GetColorFromTheme( ThemeColor.Light ), clip );
              }
            }

            // The mark uses the fore colour, except that a highlighted item in the other styles
            // uses the highlight text colour.
            if( ( !this.Highlighted ) || ( e.SmartPaint.UIStyle == UIStyle.UIStyle.VisualStudio2003Altern ) ||
              ( e.SmartPaint.UIStyle == UIStyle.UIStyle.Default ) )
            {
              using( Bitmap bm = new Bitmap( e.SmartPaint.CreateBitmapMask( e.SmartPaint.ForeColor, resetImage ) ) )
              {
                // Centres an 8 by 6 glyph; for a 16 by 20 clip the offsets are (16-8)/2 = 4 and
                // (20-6)/2 = 7.
                e.SmartPaint.DrawBitmap( bm, clip.Left + ( ( clip.Width - 8 ) / 2 ), clip.Top + ( ( clip.Height - 6 ) / 2 ) );
              }
            }
            else
            {
              using( Bitmap bm = new Bitmap( e.SmartPaint.CreateBitmapMask( SystemColors.HighlightText, resetImage ) ) )
              {
                e.SmartPaint.DrawBitmap( bm, clip.Left + ( ( clip.Width - 8 ) / 2 ), clip.Top + ( ( clip.Height - 6 ) / 2 ) );
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Both scans start beside the given item's index, so the item itself is never unchecked.
    /// Nothing happens if the item is in no collection.
    /// </summary>
    private void UncheckGroup( SmartItem itemChecked )
    {
      // We must uncheck all the other controls in the new group.
      SmartItemCollection items = this.ContainingCollection;

      if( items == null )
        return;

      CheckMenuItem item = null;

      // The backward scan ends at the first item that is not a grouped CheckMenuItem. For example,
      // with items A (grouped), B (grouped), C (plain) and D (grouped), checking B unchecks only
      // A.
      for( int i = itemChecked.Index - 1; i >= 0; --i )
      {
        item = items[ i ] as CheckMenuItem;
        if( ( item == null ) || ( !item.Grouped ) )
          // We did not found a CheckMenuItem or the item is not grouped.
          break;

        item.Checked = false;
      }

      for( int i = itemChecked.Index + 1; i < items.Count; ++i )
      {
        item = items[ i ] as CheckMenuItem;
        if( ( item == null ) )
          // We did not found a CheckMenuItem.
          break;

        // Either exit ends the forward scan, so grouped items past a plain item belong to another
        // group and keep their state.
        if( !item.Grouped )
          return;

        item.Checked = false;
      }
    }
  }
}
