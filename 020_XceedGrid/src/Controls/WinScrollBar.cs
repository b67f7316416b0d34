/*
 * Implements a custom-drawn scroll bar base that keeps a Minimum..Maximum range with a current
 * Value and SmallChange/LargeChange steps, and turns mouse input on five hit-test rectangles
 * (previous and next buttons, previous and next shaft, thumb) into value changes. Derived classes
 * place those rectangles from the value through UpdateRectanglesWithValue, turn a dragged thumb
 * position back into a value, and page the shaft toward the mouse. Pressing a button or the shaft
 * steps once at once and starts a repeat Timer, which mouse-up, mouse-leave or disposal tears
 * down. The scroll helpers raise Scroll before assigning Value, and Value then clamps and raises
 * ValueChanged. The shared m_scrollingState field chooses which regions get invalidated and holds
 * rectangles still while the thumb is being dragged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Xceed.UI;

namespace Xceed.Grid.Controls
{
  internal abstract class WinScrollBar: ThemedControl, IDisposable
  {
    /// <summary>
    /// Identity-only keys: BackColorKey indexes the inherited Properties bag, and the other four
    /// index the Events handler list, so no per-instance field is needed for them.
    /// </summary>
    private static readonly object BackColorKey          = new object();
    private static readonly object LargeChangeChangedEventKey = new object();
    private static readonly object SmallChangeChangedEventKey = new object();
    private static readonly object MinimumChangedEventKey = new object();
    private static readonly object MaximumChangedEventKey = new object();

    /// <summary>
    /// Interaction state of the bar, covering hover, press-and-hold and thumb-drag states plus
    /// Disabled; the property setters, Value and the repeat-timer handlers read it to decide what
    /// to repaint and whether to keep scrolling.
    /// </summary>
    internal enum ScrollingState
    {
      None,
      MouseMovingThumb,
      MouseMovingThumbTooFar,
      MouseMovingThumbReallyTooFar,
      MouseHoldingPreviousButton,
      MouseHoldingNextButton,
      MouseHoldingPreviousShaft,
      MouseHoldingNextShaft,
      MouseOverThumb,
      MouseOverPreviousButton,
      MouseOverNextButton,
      Disabled,
      MouseOverPreviousShaft, 
      MouseOverNextShaft
    }

    /// <summary>
    /// Default range is 0..100 with LargeChange 10 and SmallChange 1; m_minimum and m_value are
    /// left at their default of 0.
    /// </summary>
    protected WinScrollBar(): base()
    {
      m_largeChange = 10;
      m_smallChange = 1;
      m_maximum = 100;

      this.Initialize();
    }

    /// <summary>
    /// Copies the range, value, all five element rectangles and the saved value from the template;
    /// the timer, state, hover rectangle and drag points are not copied, so the new bar starts
    /// idle.
    /// </summary>
    protected WinScrollBar( WinScrollBar template ): base( (ThemedControl)template )
    {
      this.m_largeChange = template.m_largeChange;
      this.m_maximum = template.m_maximum;
      this.m_minimum = template.m_minimum;
      this.m_smallChange = template.m_smallChange;
      this.m_value = template.m_value;

      this.m_nextButton = template.m_nextButton;
      this.m_nextShaft = template.m_nextShaft;
      this.m_previousButton = template.m_previousButton;
      this.m_previousShaft = template.m_previousShaft;
      this.m_thumb = template.m_thumb;

      this.m_savedValue = template.m_savedValue;
    }

    /// <summary>
    /// Double buffering plus UserPaint means the bar draws itself flicker-free; not being
    /// Selectable keeps clicks from taking focus, and ResizeRedraw repaints on every size change.
    /// </summary>
    private void Initialize()
    {
      this.SetStyle( ControlStyles.DoubleBuffer, true );
      this.SetStyle( ControlStyles.Selectable, false );
      this.SetStyle( ControlStyles.ResizeRedraw, true );
      this.SetStyle( ControlStyles.UserPaint, true );

      this.AdjustToSystemColors();
    }

    #region BackgroundImage Property

    /// <summary>
    /// The bar draws its own surface, so the getter always returns null and any attempt to set an
    /// image throws NotSupportedException.
    /// </summary>
    [Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public override Image BackgroundImage
    {
      get
      {
        return null;
      }

      set
      {
        throw new System.NotSupportedException( "Cannot set the background image on a "
          + this.GetType() + "." );
      }
    }

    #endregion BackgroundImage Property

    #region BackColor Property

    /// <summary>
    /// Tells the designer to persist BackColor only when it differs from DefaultBackColor.
    /// </summary>
    private bool ShouldSerializeBackColor()
    {
      return this.BackColor != this.DefaultBackColor;
    }

    // This property cannot be set at design-time.
    protected virtual Color DefaultBackColor
    {
      get
      {
        return SystemColors.Control;
      }
    }

    /// <summary>
    /// The colour lives in the Properties bag; when no entry is defined the getter falls back to
    /// DefaultBackColor, so a derived class can change the default by overriding that property.
    /// </summary>
    public override Color BackColor
    {
      get
      {
        if( this.IsPropertyDefined( WinScrollBar.BackColorKey ) )
        {
          return (Color)this.GetPropertyValue( WinScrollBar.BackColorKey );
        }

        return this.DefaultBackColor;
      }

      set
      {
        // Storing the value makes IsPropertyDefined true from now on, until ResetBackColor removes
        // the entry; Invalidate(true) also repaints child controls.
        this.Properties[ WinScrollBar.BackColorKey ] = value;
        this.OnBackColorChanged( EventArgs.Empty );
        this.Invalidate( true );
      }
    }

    /// <summary>
    /// Removing the entry makes the getter return DefaultBackColor again; no BackColorChanged event
    /// is raised here, unlike the setter.
    /// </summary>
    public override void ResetBackColor()
    {
      this.RemovePropertyValue( WinScrollBar.BackColorKey );
      this.Invalidate( true );
    }

    #endregion BackColor Property

    #region RightToLeft Property

    /// <summary>
    /// Only adds a repaint, since right-to-left swaps which way the horizontal bar's buttons
    /// scroll.
    /// </summary>
    public override RightToLeft RightToLeft
    {
      get
      {
        return base.RightToLeft;
      }
      set
      {
        base.RightToLeft = value;
        this.Invalidate( true );
      }
    }

    #endregion RightToLeft Property

    #region LargeChange Property

    public void ResetLargeChange()
    {
      this.LargeChange = this.DefaultLargeChange;
    }

    protected virtual int DefaultLargeChange
    {
      get
      {
        return 10;
      }
    }

    private bool ShouldSerializeLargeChange()
    {
      return !( this.LargeChange == this.DefaultLargeChange );
    }

    /// <summary>
    /// Clamped to at most Maximum - Minimum + 1, the size of the range; with 0..100, setting 200
    /// stores 101. CalculateSteps then makes sure SmallChange does not exceed the new value.
    /// </summary>
    [ Description( "Value to be added to or subtracted from the Value property when the scroll thumb is moved a large distance." ) ]
    [ RefreshProperties( RefreshProperties.Repaint ) ]
    [ Category( "Behavior" ) ]
    public int LargeChange
    {
      get
      {
        return m_largeChange;
      }
      set
      {
        if( m_largeChange.Equals( value ) )
          return;

        // The check and clamp use the current Minimum and Maximum, so setting the range before
        // LargeChange avoids an early clamp.
        if( value > m_maximum - m_minimum + 1 )
        {
          m_largeChange = m_maximum - m_minimum + 1;
        }
        else
        {
          // When the new large step is below the small step, SmallChange takes the old
          // m_largeChange here; CalculateSteps then pulls it down to the new large step if it is
          // still larger.
          if( value < m_smallChange )
            m_smallChange = m_largeChange;

          m_largeChange = value;
        }

        this.CalculateSteps();

        // While the thumb is being dragged its rectangle is left alone; otherwise the old thumb
        // area is invalidated, rectangles are recomputed, and the new thumb area is invalidated so
        // both are repainted.
        switch (m_scrollingState)
        {
          case ScrollingState.MouseMovingThumb:
            break;
          default:
            this.Invalidate( m_thumb );
            this.UpdateRectanglesWithValue();
            this.Invalidate( m_thumb );
            break;
        }

        this.OnLargeChangeChanged( EventArgs.Empty );
      }
    }

    protected virtual void OnLargeChangeChanged( EventArgs e )
    {
      this.RaiseEvent( WinScrollBar.LargeChangeChangedEventKey, e );
    }

    [ Description( "Raised when the value of the LargeChange property is changed." ) ]
    [ Category( "Property Changed" ) ]
    public event System.EventHandler LargeChangeChanged 
    {
      add
      {
        this.Events.AddHandler( WinScrollBar.LargeChangeChangedEventKey, value );
      }
      
      remove
      {
        this.Events.RemoveHandler( WinScrollBar.LargeChangeChangedEventKey, value );
      }
    }

    #endregion LargeChange Property

    #region SmallChange Property

    public void ResetSmallChange()
    {
      this.SmallChange = this.DefaultSmallChange;
    }

    protected virtual int DefaultSmallChange
    {
      get
      {
        return 1;
      }
    }

    private bool ShouldSerializeSmallChange()
    {
      return !( this.SmallChange == this.DefaultSmallChange );
    }

    /// <summary>
    /// Clamped to at most LargeChange; with LargeChange 10, setting 15 stores 10.
    /// </summary>
    [ Description( "Value to be added to or subtracted from the Value property when the scroll thumb is moved a small distance." ) ]
    [ RefreshProperties( RefreshProperties.Repaint ) ]
    [ Category( "Behavior" ) ]
    public int SmallChange
    {
      get
      {
        return m_smallChange;
      }
      set
      {
        if( m_smallChange.Equals( value ) )
          return;

        if( value > m_largeChange )
        {
          m_smallChange = m_largeChange;
        }
        else
        {
          m_smallChange = value;
        }

        this.CalculateSteps();

        // Same repaint pattern as LargeChange: invalidate the old thumb, reposition, invalidate
        // the new one, except while the thumb is being dragged.
        switch( m_scrollingState )
        {
          case ScrollingState.MouseMovingThumb:
            break;
          default:
            this.Invalidate( m_thumb );
            this.UpdateRectanglesWithValue();
            this.Invalidate( m_thumb );
            break;
        }

        this.OnSmallChangeChanged( EventArgs.Empty );
      }
    }

    protected virtual void OnSmallChangeChanged( EventArgs e )
    {
      this.RaiseEvent( WinScrollBar.SmallChangeChangedEventKey, e );
    }

    [ Description( "Raised when the value of the SmallChange property is changed." ) ]
    [ Category( "Property Changed" ) ]
    public event System.EventHandler SmallChangeChanged 
    {
      add
      {
        this.Events.AddHandler( WinScrollBar.SmallChangeChangedEventKey, value );
      }
      
      remove
      {
        this.Events.RemoveHandler( WinScrollBar.SmallChangeChangedEventKey, value );
      }
    }

    #endregion SmallChange Property

    #region Minimum Property

    public void ResetMinimum()
    {
      this.Minimum = this.DefaultMinimum;
    }

    protected virtual int DefaultMinimum
    {
      get
      {
        return 0;
      }
    }

    private bool ShouldSerializeMinimum()
    {
      return !( this.Minimum == this.DefaultMinimum );
    }
    
    /// <summary>
    /// Raising the minimum above Value first moves Value up. If the new minimum passes Maximum,
    /// Minimum collapses onto Maximum and Value follows. Example: 0..100 with Value 5; setting 20
    /// makes Value 20 and Minimum 20.
    /// </summary>
    [ Description( "The lower limit of values of the scrollable range." ) ]
    [ RefreshProperties( RefreshProperties.Repaint ) ]
    [ Category( "Behavior" ) ]
    public int Minimum
    {
      get
      {
        return m_minimum;
      }
      set
      {
        if( value.Equals( m_minimum ) )
          return;

        // Value is assigned while the old bounds still apply, so a new minimum above Maximum
        // leaves Value at Maximum until the collapse branch below.
        if (value > this.Value)
          this.Value = value;

        if( value > m_maximum )
        {
          m_minimum = m_maximum;
          this.Value = m_minimum;
        }
        else
        {
          m_minimum = value;
        }

        // The range may have shrunk, so the steps are re-clamped before the rectangles are rebuilt
        // for the whole bar.
        this.CalculateSteps();
        this.UpdateRectanglesWithValue();
        this.Invalidate();
        this.OnMinimumChanged( EventArgs.Empty );
      }
    }

    protected virtual void OnMinimumChanged( EventArgs e )
    {
      this.RaiseEvent( WinScrollBar.MinimumChangedEventKey, e );
    }

    [ Description( "Raised when the value of the Minimum property is changed." ) ]
    [ Category( "Property Changed" ) ]
    public event System.EventHandler MinimumChanged 
    {
      add
      {
        this.Events.AddHandler( WinScrollBar.MinimumChangedEventKey, value );
      }
      
      remove
      {
        this.Events.RemoveHandler( WinScrollBar.MinimumChangedEventKey, value );
      }
    }

    #endregion Minimum Property

    #region Maximum Property

    public void ResetMaximum()
    {
      this.Maximum = this.DefaultMaximum;
    }

    protected virtual int DefaultMaximum
    {
      get
      {
        return 100;
      }
    }

    private bool ShouldSerializeMaximum()
    {
      return !( this.Maximum == this.DefaultMaximum );
    }

    /// <summary>
    /// Mirror of Minimum: lowering the maximum below Value pulls Value down first; a new maximum
    /// below Minimum makes Maximum equal Minimum and puts Value there. Example: 0..100 with Value
    /// 90; setting 50 makes Value 50 and Maximum 50.
    /// </summary>
    [ Description( "The upper limit of values of the scrollable range." ) ]
    [ RefreshProperties( RefreshProperties.Repaint ) ]
    [ Category( "Behavior" ) ]
    public int Maximum
    {
      get
      {
        return m_maximum;
      }
      set
      {
        if( value.Equals( m_maximum ) )
          return;

        if( value < this.Value )
          this.Value = value;

        if( value < m_minimum )
        {
          m_maximum = m_minimum;
          this.Value = m_minimum;
        }
        else
        {
          m_maximum = value;
        }

        this.CalculateSteps();
        this.UpdateRectanglesWithValue();
        this.Invalidate();
        this.OnMaximumChanged( EventArgs.Empty );
      }
    }

    protected virtual void OnMaximumChanged( EventArgs e )
    {
      this.RaiseEvent( WinScrollBar.MaximumChangedEventKey, e );
    }

    [ Description( "Raised when the value of the Maximum property is changed." ) ]
    [ Category( "Property Changed" ) ]
    public event System.EventHandler MaximumChanged 
    {
      add
      {
        this.Events.AddHandler( WinScrollBar.MaximumChangedEventKey, value );
      }
      
      remove
      {
        this.Events.RemoveHandler( WinScrollBar.MaximumChangedEventKey, value );
      }
    }

    #endregion Maximum Property

    #region Value Property

    /// <summary>
    /// Out-of-range assignments are clamped to Minimum or Maximum. When Value already sits at that
    /// bound, the setter returns without repainting or raising ValueChanged, so 150 on a 0..100 bar
    /// at 100 is a no-op.
    /// </summary>
    [ DefaultValue( 0 ), Description( "Value that represents the current position of the scroll thumb on the scrollbar." ) ]
    [ Category( "Behavior" ) ]
    public int Value
    {
      get
      {
        return m_value;
      }
      set
      {
        if( value == m_value )
          return;

        if( value > m_maximum )
        {
          if( m_value == m_maximum )
            return;

          m_value = m_maximum;
        }
        else if( value < m_minimum )
        {
          if( m_value == m_minimum )
            return;

          m_value = m_minimum;
        }
        else
        {
          m_value = value;
        }

        // Which regions get repainted depends on the interaction: while a shaft is held, the shaft
        // half being pressed is repainted with the thumb. During a thumb drag nothing is
        // recomputed, because UpdateRectangleAndValueFromPosition has already placed the thumb
        // from the mouse.
        switch( m_scrollingState )
        {
          case ScrollingState.MouseHoldingPreviousShaft:
            this.Invalidate( m_thumb );
            this.Invalidate( m_previousShaft );
            this.UpdateRectanglesWithValue();
            this.Invalidate( m_thumb );
            break;
          case ScrollingState.MouseHoldingNextShaft:
            this.Invalidate( m_thumb );
            this.Invalidate( m_nextShaft );
            this.UpdateRectanglesWithValue();
            this.Invalidate( m_thumb );
            break;
          case ScrollingState.MouseMovingThumb:
            break;
          default:
            this.Invalidate( m_thumb );
            this.UpdateRectanglesWithValue();
            this.Invalidate( m_thumb );
            break;
        }

        // ValueChanged fires for every accepted change, whether it comes from code, a scroll
        // helper or a thumb drag.
        this.OnValueChanged( new EventArgs() );
      }
    }

    /// <summary>
    /// Raised through OnValueChanged with a fresh EventArgs on every Value change.
    /// </summary>
    [ Description( "Raised when the value of the Value property is changed." ) ]
    [ Category( "Property Changed" ) ]
    public event System.EventHandler ValueChanged;

    #endregion Value Property

    #region Scroll Event

    /// <summary>
    /// Raised by the scroll helpers before Value is assigned, and by thumb drags after it.
    /// </summary>
    [ Description( "Raised when the scroll thumb has been moved by either a mouse or keyboard action." ) ]
    [ Category( "Action" ) ]
    public event System.Windows.Forms.ScrollEventHandler Scroll;

    #endregion Scroll Event

    #region Miscellaneous Methods

    /// <summary>
    /// First and Last assign Value directly and raise no Scroll event; the four step kinds go
    /// through the helpers, which do raise Scroll. ScrollType values not listed do nothing.
    /// </summary>
    public void PerformScroll( ScrollType scrollType )
    {
      switch( scrollType )
      {
        case ScrollType.First:
          this.Value = this.Minimum;
          break;

        case ScrollType.Last:
          this.Value = this.Maximum;
          break;

        case ScrollType.LargeIncrement:
          this.LargeScrollNext();
          break;

        case ScrollType.LargeDecrement:
          this.LargeScrollPrevious();
          break;

        case ScrollType.SmallIncrement:
          this.SmallScrollNext();
          break;

        case ScrollType.SmallDecrement:
          this.SmallScrollPrevious();
          break;
      }
    }

    /// <summary>
    /// The derived class computes the thumb rectangle for a mouse position along the bar and
    /// returns the value that position stands for.
    /// </summary>
    internal abstract void UpdateFromThumbPosition( int position, out int newValue );

    /// <summary>
    /// The derived class pages the value toward the mouse; this runs on a shaft press and on each
    /// repeat tick while the shaft is held.
    /// </summary>
    internal abstract void LargeScrollNextUpToMouse();
    
    internal abstract void LargeScrollPreviousUpToMouse();

    #endregion Miscellaneous Methods

    #region Properties

    /// <summary>
    /// Value captured by SaveValues when a thumb drag begins.
    /// </summary>
    internal int SavedValue
    {
      get
      {
        return m_savedValue;
      }
      set 
      {
        m_savedValue = value;
      }
    }

    /// <summary>
    /// The element rectangles below are hit-tested against mouse points in client coordinates;
    /// UpdateRectanglesWithValue in the derived class is expected to set them.
    /// </summary>
    internal Rectangle PreviousButton
    {
      get
      {
        return m_previousButton;
      }

      set 
      { 
        m_previousButton = value; 
      }
    }

    internal Rectangle NextButton
    {
      get
      {
        return m_nextButton;
      }
      set 
      {
        m_nextButton = value; 
      }
    }
    
    internal Rectangle PreviousShaft
    {
      get 
      {
        return m_previousShaft;
      }
      set 
      { 
        m_previousShaft = value; 
      }
    }
    
    internal Rectangle NextShaft
    {
      get 
      {
        return m_nextShaft;
      }
      set 
      { 
        m_nextShaft = value; 
      }
    }
    
    internal Rectangle Thumb
    {
      get 
      {
        return m_thumb;
      }
      set 
      { 
        m_thumb = value; 
      }
    }

    /// <summary>
    /// Recomputes all element rectangles from the current range and Value; callers invalidate
    /// before and after so that both the old and new thumb areas are repainted.
    /// </summary>
    internal abstract void UpdateRectanglesWithValue();

    /// <summary>
    /// Client point where the current thumb drag began.
    /// </summary>
    internal Point ThumbStartPosition
    {
      get
      {
        return m_thumbStartPosition;
      }
    }

    /// <summary>
    /// Offset of the mouse from the thumb's top-left corner when the drag began.
    /// </summary>
    internal Point ThumbHoldingPoint
    {
      get
      {
        return m_thumbHoldingPoint;
      }
    }

    /// <summary>
    /// Hidden from the property grid and from designer serialization; it is pure runtime
    /// interaction state.
    /// </summary>
    [Browsable(false), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    internal WinScrollBar.ScrollingState State
    {
      get
      {
        return m_scrollingState;
      }
      set
      {
        m_scrollingState = value;
      }
    }
    #endregion Properties

    /// <summary>
    /// Disabling forces the Disabled state. Re-enabling does not reset it here; the next mouse move
    /// with no button pressed re-evaluates the state.
    /// </summary>
    protected override void OnEnabledChanged( EventArgs e )
    {
      if( !this.Enabled )
        this.State = ScrollingState.Disabled;

      base.OnEnabledChanged( e );
      this.UpdateRectanglesWithValue();
      this.Invalidate();
    }

    /// <summary>
    /// Releasing the button ends any auto-repeat by disposing the timer, then repaints the whole
    /// bar so pressed visuals are redrawn.
    /// </summary>
    protected override void OnMouseUp( MouseEventArgs e )
    {
      if( m_timer != null )
      {
        m_timer.Dispose();
        m_timer = null;
      }

      this.Invalidate();

      base.OnMouseUp( e );
    }

    /// <summary>
    /// Also stops auto-repeat when the mouse leaves. (-1, -1) is passed as a point no element
    /// rectangle is expected to contain, so the hover logic clears the hovered element.
    /// </summary>
    protected override void OnMouseLeave( EventArgs e )
    {
      if( m_timer != null )
      {
        m_timer.Dispose();
        m_timer = null;
      }

      this.UpdateUIWhenMouseOver( new Point( -1, -1 ));
      base.OnMouseLeave(e);
    }

    protected override void OnMouseMove( MouseEventArgs e )
    {
      Point ptCursor = new Point( e.X, e.Y ) ; 
      this.UpdateUIWhenMouseOver( ptCursor );
      base.OnMouseMove( e );
    }

    /// <summary>
    /// Only a left press is handled, read from the static MouseButtons. Buttons are hit-tested
    /// first; shaft and thumb are tested only when the thumb rectangle is non-empty. Each button or
    /// shaft press sets the holding state, replaces any existing repeat timer with one that first
    /// fires after 500 ms, and performs one step at once.
    /// </summary>
    protected override void OnMouseDown( MouseEventArgs e )
    {
      Point ptCursor = new Point( e.X, e.Y );
      int smallDelta = 0;

      if( MouseButtons == MouseButtons.Left)
      {
        if( m_previousButton.Contains( ptCursor ) )
        {
          smallDelta -= this.SmallChange;

          this.State = ScrollingState.MouseHoldingPreviousButton;
          this.Invalidate( m_previousButton );

          if( m_timer != null )
          {
            m_timer.Dispose();
          }

          m_timer = new Timer();
          m_timer.Interval = 500;
          m_timer.Tick += new EventHandler( this.HoldingPreviousButton ); 
          m_timer.Start();

          // On a right-to-left horizontal bar the previous button scrolls toward larger values, so
          // the step direction is swapped.
          if( ( this is WinHorizontalScrollBar ) && ( this.RightToLeft == RightToLeft.Yes ) )
          {
            this.SmallScrollNext();
          }
          else
          {
            this.SmallScrollPrevious();
          }
        }
        else if( m_nextButton.Contains( ptCursor ) )
        {
          smallDelta += this.SmallChange;
          
          this.State = ScrollingState.MouseHoldingNextButton;
          this.Invalidate( m_nextButton );

          if( m_timer != null )
          {
            m_timer.Dispose();
          }

          m_timer = new Timer();
          m_timer.Interval = 500;
          m_timer.Tick += new EventHandler( this.HoldingNextButton ); 
          m_timer.Start();

          // Same right-to-left swap as for the previous button, in the other direction.
          if( ( this is WinHorizontalScrollBar ) && ( this.RightToLeft == RightToLeft.Yes ) )
          {
            this.SmallScrollPrevious();
          }
          else
          {
            this.SmallScrollNext();
          }
        }
        else if( !m_thumb.IsEmpty )
        {
          if( m_previousShaft.Contains( ptCursor ) )
          {
            smallDelta -= this.LargeChange;

            this.State = ScrollingState.MouseHoldingPreviousShaft;
            this.Invalidate( m_previousShaft );

            if( m_timer != null )
            {
              m_timer.Dispose();
            }

            m_timer = new Timer();
            m_timer.Interval = 500;
            m_timer.Tick += new EventHandler( this.HoldingPreviousShaft ); 
            m_timer.Start();

            // The first page toward the mouse happens right away; the timer repeats it while the
            // shaft stays held.
            this.LargeScrollPreviousUpToMouse();
          }
          else if( m_nextShaft.Contains( ptCursor ) )
          {
            smallDelta += this.LargeChange;

            this.State = ScrollingState.MouseHoldingNextShaft;            
            this.Invalidate( m_nextShaft );

            if( m_timer != null )
            {
              m_timer.Dispose();
            }

            m_timer = new Timer();
            m_timer.Interval = 500;
            m_timer.Tick += new EventHandler( this.HoldingNextShaft ); 
            m_timer.Start();

            this.LargeScrollNextUpToMouse();
          }
          else if( m_thumb.Contains( ptCursor ) && this.Maximum != this.Minimum )
          {
            this.SaveValues( ptCursor ) ;
            this.Invalidate( m_thumb );
          }
        }

        // Forces a synchronous repaint so the pressed element is drawn before the handler returns.
        this.Update();
      }

      base.OnMouseDown( e );
    }

    /// <summary>
    /// Handlers may change e.NewValue; the scroll helpers assign Value from NewValue afterwards, so
    /// such a change decides where the bar ends up.
    /// </summary>
    protected virtual void OnScroll( ScrollEventArgs e )
    {
      if (Scroll != null)
        this.Scroll(this, e);
    }

    /// <summary>
    /// Rectangles depend on the control's size, so they are rebuilt before the base raises
    /// SizeChanged.
    /// </summary>
    protected override void OnSizeChanged( EventArgs e )
    {
      this.UpdateRectanglesWithValue();
      base.OnSizeChanged (e);
    }

    /// <summary>
    /// Handlers receive a new EventArgs instance rather than e.
    /// </summary>
    protected virtual void OnValueChanged( EventArgs e )
    {
      if( this.ValueChanged != null )
        this.ValueChanged(this, new EventArgs() );
    }

    /// <summary>
    /// The repeat timer is owned by this control and is disposed only on an explicit dispose.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      base.Dispose( disposing );
      if( disposing && m_timer != null )
      {
        m_timer.Dispose();
        m_timer = null;
      }
    }

    /// <summary>
    /// Repaints the old hover area and both buttons, then, only when no mouse button is down,
    /// hit-tests buttons, thumb and shafts in that order and records the hovered element and
    /// matching state. While a button is held the state is left unchanged, so the holding and
    /// dragging states survive mouse moves.
    /// </summary>
    internal void UpdateUIWhenMouseOver( Point ptCursor )
    {
      // make sure we re-draw the scrollbar if we're changing it's appearance. A good cause for refreshing
      // is when we return to simple state ( not anymore selectd / highlighted etc...)
      // Always refresh the dirty zones.
      {
        this.Invalidate( m_previousButton );
        this.Invalidate( m_nextButton );
        // Always HotTrack, to deal with cases where the Mouse moves outside the Scrollbar (thus the scrollbar does not get an OnMouseMove.
        if( !m_overElementRectangle.IsEmpty )
          this.Invalidate( m_overElementRectangle );
      }

      // A point outside every rectangle clears the hover rectangle and returns the state to None.
      if( MouseButtons == MouseButtons.None )
      {
        if( m_previousButton.Contains( ptCursor ) )
        {
          m_overElementRectangle = m_previousButton;
          this.State = ScrollingState.MouseOverPreviousButton;
          this.Invalidate( m_overElementRectangle );
        }
        else if( m_nextButton.Contains( ptCursor ) )
        {
          m_overElementRectangle = m_nextButton;
          this.State = ScrollingState.MouseOverNextButton;
          this.Invalidate( m_overElementRectangle );
        }
        else if( m_thumb.Contains( ptCursor ) )
        {
          m_overElementRectangle = m_thumb;
          this.State = ScrollingState.MouseOverThumb;
          this.Invalidate( m_overElementRectangle );
        }
        else if( m_previousShaft.Contains( ptCursor ) )
        {
          m_overElementRectangle = m_previousShaft;
          this.State = ScrollingState.MouseOverPreviousShaft;
          this.Invalidate( m_previousShaft );
        }
        else if( m_nextShaft.Contains( ptCursor ) )
        {
          m_overElementRectangle = m_nextShaft;
          this.State = ScrollingState.MouseOverNextShaft;
          this.Invalidate( m_nextShaft );
        }
        else
        {
          m_overElementRectangle = Rectangle.Empty;
          this.State = ScrollingState.None;
        }
      }

      base.Update();
    }

    /// <summary>
    /// Drag step: the old thumb area is invalidated, the derived class moves the thumb and computes
    /// newValue, and the new area is invalidated. Value and a ThumbTrack Scroll event, raised after
    /// the assignment, follow only when the value actually changed.
    /// </summary>
    internal void UpdateRectangleAndValueFromPosition( int position )
    {
      this.Invalidate( m_thumb );
      int newValue;
      this.UpdateFromThumbPosition( position, out newValue );
      this.Invalidate( m_thumb );
      
      if(newValue != this.Value )
      {
        // Set the Value
        this.Value = newValue;
        // Call the scroll event
        this.OnScroll( new ScrollEventArgs(ScrollEventType.ThumbTrack, this.Value) );
        this.Update();
      }
    }

    /// <summary>
    /// The first tick arrives after 500 ms; dropping the interval to 15 ms makes later ticks repeat
    /// quickly. Scrolling continues only while the state is unchanged, the left button is still
    /// down and Value has not reached Minimum.
    /// </summary>
    internal void HoldingPreviousButton( object sender, EventArgs e )
    {
      // I put _timer.Interval = 15 at the begining because the timer needs to
      // change his interval after the first 500 ms.
      if( m_timer != null )
      {
        m_timer.Interval = 15;
        if( m_scrollingState == ScrollingState.MouseHoldingPreviousButton 
          && MouseButtons == MouseButtons.Left 
          && this.Value != this.Minimum )
        {

          if( (this is WinHorizontalScrollBar)  && (this.RightToLeft == RightToLeft.Yes ) )
          {
            this.SmallScrollNext();
          }
          else
          {
            this.SmallScrollPrevious();
          }

          this.Update();
      
        }
      }
    }

    /// <summary>
    /// Next scrolling stops at Maximum - LargeChange + 1, not Maximum; with 0..100 and LargeChange
    /// 10 the repeat halts once Value is 91.
    /// </summary>
    internal void HoldingNextButton( object sender, EventArgs e )
    {
      // I put _timer.Interval = 15 at the begining because the timer needs to
      // change his interval after the first 500 ms.
      if( m_timer != null )
      {
        m_timer.Interval = 15;
        if( m_scrollingState == ScrollingState.MouseHoldingNextButton 
          && MouseButtons == MouseButtons.Left 
          && this.Value != m_maximum - m_largeChange + 1 )
        {
          
          if ( (this is WinHorizontalScrollBar) && (this.RightToLeft == RightToLeft.Yes))
          {
            this.SmallScrollPrevious();
          }
          else
          {
            this.SmallScrollNext();
          }
          this.Update();
        }
      }
    }
    
    /// <summary>
    /// Same 500 ms then 15 ms cadence; each tick pages toward the mouse until Value reaches
    /// Minimum, the button is released or the state changes.
    /// </summary>
    internal void HoldingPreviousShaft( object sender, EventArgs e )
    {
      // I put _timer.Interval = 15 at the begining because the timer needs to
      // change his interval after the first 500 ms.
      if( m_timer != null )
      {
        m_timer.Interval = 15;
        if( m_scrollingState == ScrollingState.MouseHoldingPreviousShaft 
          && MouseButtons == MouseButtons.Left 
          && this.Value != this.Minimum )
        {
          this.LargeScrollPreviousUpToMouse();
          this.Update();
        }
      }
    }
    
    /// <summary>
    /// Stops at the same Maximum - LargeChange + 1 limit as the next button.
    /// </summary>
    internal void HoldingNextShaft( object sender, EventArgs e )
    {      
      // I put _timer.Interval = 15 at the begining because the timer needs to
      // change his interval after the first 500 ms.
      if( m_timer != null )
      {
        m_timer.Interval = 15;
        if( m_scrollingState == ScrollingState.MouseHoldingNextShaft 
          && MouseButtons == MouseButtons.Left 
          && this.Value != m_maximum - m_largeChange + 1 )
        {
          this.LargeScrollNextUpToMouse();
          this.Update();
        }
      }
    }

    /// <summary>
    /// Pages forward without passing Maximum - LargeChange + 1. With 0..100, LargeChange 10: 50
    /// goes to 60, and 85 goes to 91 because 95 would pass 91. At 91 NewValue stays 91, Scroll is
    /// still raised, and the Value assignment is a no-op.
    /// </summary>
    internal void LargeScrollNext()
    {
      ScrollEventArgs scrollEvents = new ScrollEventArgs(System.Windows.Forms.ScrollEventType.LargeIncrement, this.Value);

      if (this.LargeChange + this.Value <= m_maximum - m_largeChange + 1)
      {
        scrollEvents.NewValue += this.LargeChange;
      }
      else if( this.Value != m_maximum - m_largeChange + 1 )
      {
        scrollEvents.NewValue = m_maximum - m_largeChange + 1;
      }

      this.OnScroll( scrollEvents );
      this.Value = scrollEvents.NewValue;
    }
    
    /// <summary>
    /// Pages back, stopping at Minimum: with Minimum 0 and LargeChange 10, 25 goes to 15 and 5 goes
    /// to 0.
    /// </summary>
    internal void LargeScrollPrevious()
    {
      ScrollEventArgs scrollEvents = new ScrollEventArgs(System.Windows.Forms.ScrollEventType.LargeDecrement, this.Value);

      if( this.Value - this.LargeChange >= this.Minimum )
      {
        scrollEvents.NewValue -= this.LargeChange;
      }
      else if( this.Value != this.Minimum )
      {
        scrollEvents.NewValue = this.Minimum;
      }

      this.OnScroll( scrollEvents );
      this.Value = scrollEvents.NewValue;
    }

    /// <summary>
    /// Steps forward by SmallChange, capped at Maximum - LargeChange + 1; with 0..100, LargeChange
    /// 10 and SmallChange 1, 90 goes to 91 and then stays there.
    /// </summary>
    internal void SmallScrollNext()
    {
      ScrollEventArgs scrollEvents = new ScrollEventArgs(ScrollEventType.SmallIncrement, this.Value);

      if (this.SmallChange + this.Value <= m_maximum - m_largeChange + 1)
      {
        scrollEvents.NewValue += this.SmallChange;
      }
      else if( this.Value != m_maximum - m_largeChange + 1 )
      {
        scrollEvents.NewValue = m_maximum - m_largeChange + 1;
      }

      this.OnScroll( scrollEvents );
      this.Value = scrollEvents.NewValue;
    }

    /// <summary>
    /// Steps back by SmallChange, capped at Minimum; Scroll is raised even when the value cannot
    /// move.
    /// </summary>
    internal void SmallScrollPrevious()
    {
      ScrollEventArgs scrollEvents = new ScrollEventArgs(ScrollEventType.SmallDecrement, this.Value);

      if( this.Value - this.SmallChange >= this.Minimum )
      {
        scrollEvents.NewValue -= this.SmallChange;
      }
      else if( this.Value != this.Minimum )
      {
        scrollEvents.NewValue = this.Minimum;
      }
      
      this.OnScroll( scrollEvents );
      this.Value = scrollEvents.NewValue;
    }
    #region Private Methods

    /// <summary>
    /// Restores SmallChange &lt;= LargeChange &lt;= Maximum - Minimum + 1. Example: range 0..4 with
    /// LargeChange 10 and SmallChange 8 becomes LargeChange 5 and SmallChange 5.
    /// </summary>
    private void CalculateSteps()
    {
      if( m_largeChange > m_maximum - m_minimum + 1 )
        m_largeChange = m_maximum - m_minimum + 1;

      if( m_smallChange > m_largeChange )
        m_smallChange = m_largeChange;
    }

    /// <summary>
    /// Records where the drag began, and the cursor's offset within the thumb: a thumb at (0, 40)
    /// clicked at (5, 52) gives a holding point of (5, 12).
    /// </summary>
    private void SaveValues( Point ptCursor )
    {
      m_thumbStartPosition = ptCursor;
      ptCursor.Offset( -m_thumb.X, -m_thumb.Y );
      m_thumbHoldingPoint = ptCursor;

      this.State = ScrollingState.MouseMovingThumb;

      m_savedValue = this.Value;
    }

    #endregion Private Methods

    #region Private Fields

    /// <summary>
    /// Repeat timer for held buttons and shaft; at most one exists at a time, and it is null when
    /// no repeat is running.
    /// </summary>
    private Timer m_timer;
    private Point m_thumbHoldingPoint;
    private Point m_thumbStartPosition;
    private int m_savedValue;

    /// <summary>
    /// Invariants kept by CalculateSteps and the setters: Minimum &lt;= Value &lt;= Maximum and
    /// SmallChange &lt;= LargeChange &lt;= Maximum - Minimum + 1.
    /// </summary>
    private int m_largeChange;
    private int m_smallChange;
    private int m_minimum;
    private int m_maximum ;
    private int m_value;

    //Apparence
    private Rectangle m_previousButton;
    private Rectangle m_nextButton;
    private Rectangle m_previousShaft;
    private Rectangle m_nextShaft;
    private Rectangle m_thumb;
    
    //Internal details
    private Rectangle m_overElementRectangle;
    /// <summary>
    /// Current interaction state; read through State and checked directly by the setters and timer
    /// handlers.
    /// </summary>
    private ScrollingState m_scrollingState;

    #endregion
  };
}
