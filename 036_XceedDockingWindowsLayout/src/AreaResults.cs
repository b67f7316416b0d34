/*
 * Records the outcome of a layoutable's min/max measurement pass and of its layout pass, and
 * passes each outcome on to listeners. PostMinMaxResults and PostLayoutResults store the posted
 * values and use the fit flag to pick an adequate/inadequate or successful/failed branch. They
 * also keep a count of consecutive failures that a fit post resets. Each branch first calls the
 * layoutable itself if it implements the matching nested interface, then raises the matching
 * event. The general posted notification follows the branch-specific one, and PostMinMaxResults
 * returns the Restart flag that any of these listeners may have set.
 */
using System.Drawing;

namespace Xceed.DockingWindows.Layout
{
  public class AreaResults
  {
    /// <summary>
    /// These nested interfaces let a layoutable receive a notification directly, without
    /// subscribing to an event. Each one is found by an "as" cast on the layoutable passed to the
    /// post method.
    /// </summary>
    public interface IAdequateMinMaxResultsPosted
    {
      void OnAdequateMinMaxResultsPosted( AreaResults sender, MinMaxResultsEventArgs eventArgs );
    }

    public interface IFailedLayoutResultsPosted
    {
      void OnFailedLayoutResultsPosted( AreaResults sender, LayoutResultsEventArgs eventArgs );
    }

    public interface IInadequateMinMaxResultsPosted
    {
      void OnInadequateMinMaxResultsPosted( AreaResults sender, MinMaxResultsEventArgs eventArgs );
    }

    public interface ILayoutResultsPosted
    {
      void OnLayoutResultsPosted( AreaResults sender, LayoutResultsEventArgs eventArgs );
    }

    public interface IMinMaxResultsPosted
    {
      void OnMinMaxResultsPosted( AreaResults sender, MinMaxResultsEventArgs eventArgs );
    }

    public interface ISuccessfulLayoutResultsPosted
    {
      void OnSuccessfulLayoutResultsPosted( AreaResults sender, LayoutResultsEventArgs eventArgs );
    }

    /// <summary>
    /// Backing store for the MinMax property. PostMinMaxResults copies into this instance instead
    /// of replacing it, so a reference read from MinMax stays the same object across posts.
    /// </summary>
    protected MinMax m_minmax = null;

    public bool Fit = false;

    public MinMax Constraints = null;

    public SizeF NeededSpace = new SizeF();

    public bool IsUnderAutoLayoutControl = false;

    /// <summary>
    /// Counts consecutive unfit posts: three unfit min/max posts in a row give 3, and the next fit
    /// post sets it back to 0. The min/max and layout counts change independently.
    /// </summary>
    protected int m_minmaxFailureCount = 0;
    protected int m_layoutFailureCount = 0;

    public RectangleF Bounds = RectangleF.Empty;

    public double Adjustment = 0;

    public float NegativeDelta = 0;
    public float PositiveDelta = 0;
    public double RemainingSpace = 0;

    public object GeneratedLayoutables = null;

    public AreaResults()
    {
      Initialize();
    }

    /// <summary>
    /// Constraints gets its own instance here because PostMinMaxResults copies into it. Since the
    /// field is public, it must not be set to null before a post.
    /// </summary>
    private void Initialize()
    {
      m_minmax = new MinMax();
      Constraints = new MinMax();
      m_minmaxFailureCount = 0;
      m_layoutFailureCount = 0;
      Bounds = RectangleF.Empty;
    }

    public virtual bool PostMinMaxResults( ILayoutable layoutable, MinMax minmax, bool fit,
      MinMax constraints, SizeF neededSpace, bool isUnderAutoLayoutControl,
      LayoutableCollection parentList, object context )
    {
      // The caller's objects are copied, not kept, so later changes to minmax or constraints do
      // not alter what is stored here.
      m_minmax.CopyFrom( minmax );
      this.Fit = fit;

      this.Constraints.CopyFrom( constraints );

      this.NeededSpace = neededSpace;
      this.IsUnderAutoLayoutControl = isUnderAutoLayoutControl;

      // The event args carry the caller's minmax, not the stored copy.
      MinMaxResultsEventArgs e = new MinMaxResultsEventArgs( layoutable, minmax, parentList, context );

      if( fit )
      {
        // The counter is updated before any notification, so handlers already see the new
        // MinMaxFailureCount.
        m_minmaxFailureCount = 0;
        this.OnAdequateMinMaxResultsPosted( layoutable, e );
      }
      else
      {
        m_minmaxFailureCount++;
        this.OnInadequateMinMaxResultsPosted( layoutable, e );
      }

      // This runs after either branch, so a listener here sees the adequate or inadequate
      // callbacks as already done.
      this.OnMinMaxResultsPosted( layoutable, e );

      // The result is whatever Restart holds after all six possible callbacks and handlers have
      // run; a later writer overrides an earlier one.
      return e.Restart;
    }

    /// <summary>
    /// Unlike PostMinMaxResults, this leaves Constraints, MinMax and IsUnderAutoLayoutControl
    /// unchanged and returns nothing.
    /// </summary>
    public virtual void PostLayoutResults( ILayoutable layoutable, RectangleF bounds,
      bool fit, SizeF neededSpace, LayoutableCollection parentList, object context )
    {
      this.Bounds = bounds;
      this.Fit = fit;
      this.NeededSpace = neededSpace;

      LayoutResultsEventArgs e = new LayoutResultsEventArgs( layoutable, bounds, parentList, context );

      if( fit )
      {
        m_layoutFailureCount = 0;
        this.OnSuccessfulLayoutResultsPosted( layoutable, e );
      }
      else
      {
        // A failed layout only bumps the count; the unfit bounds are still stored above.
        m_layoutFailureCount++;
        this.OnFailedLayoutResultsPosted( layoutable, e );
      }

      this.OnLayoutResultsPosted( layoutable, e );
    }

    public MinMax MinMax
    {
      get
      {
        return m_minmax;
      }
    }

    public int MinMaxFailureCount
    {
      get
      {
        return m_minmaxFailureCount;
      }
    }

    public int LayoutFailureCount
    {
      get
      {
        return m_layoutFailureCount;
      }
    }

    public event MinMaxResultsEventHandler AdequateMinMaxResultsPosted;

    public event MinMaxResultsEventHandler InadequateMinMaxResultsPosted;

    public event MinMaxResultsEventHandler MinMaxResultsPosted;

    public event LayoutResultsEventHandler SuccessfulLayoutResultsPosted;

    public event LayoutResultsEventHandler FailedLayoutResultsPosted;

    public event LayoutResultsEventHandler LayoutResultsPosted;

    /// <summary>
    /// The layoutable's own interface method runs before event subscribers, and the event is raised
    /// only when it has at least one handler.
    /// </summary>
    protected virtual void OnAdequateMinMaxResultsPosted( ILayoutable layoutable, MinMaxResultsEventArgs eventArgs )
    {
      IAdequateMinMaxResultsPosted sender = layoutable as IAdequateMinMaxResultsPosted;
      if( sender != null )
      {
        sender.OnAdequateMinMaxResultsPosted( this, eventArgs );
      }

      if( this.AdequateMinMaxResultsPosted != null )
        this.AdequateMinMaxResultsPosted( this, eventArgs );
    }

    protected virtual void OnInadequateMinMaxResultsPosted( ILayoutable layoutable, MinMaxResultsEventArgs eventArgs )
    {
      IInadequateMinMaxResultsPosted sender = layoutable as IInadequateMinMaxResultsPosted;
      if( sender != null )
      {
        sender.OnInadequateMinMaxResultsPosted( this, eventArgs );
      }

      if( this.InadequateMinMaxResultsPosted != null )
        this.InadequateMinMaxResultsPosted( this, eventArgs );
    }

    protected virtual void OnMinMaxResultsPosted( ILayoutable layoutable, MinMaxResultsEventArgs eventArgs )
    {
      IMinMaxResultsPosted sender = layoutable as IMinMaxResultsPosted;
      if( sender != null )
      {
        sender.OnMinMaxResultsPosted( this, eventArgs );
      }

      if( this.MinMaxResultsPosted != null )
        this.MinMaxResultsPosted( this, eventArgs );
    }

    protected virtual void OnSuccessfulLayoutResultsPosted( ILayoutable layoutable, LayoutResultsEventArgs eventArgs )
    {
      ISuccessfulLayoutResultsPosted sender = layoutable as ISuccessfulLayoutResultsPosted;
      if( sender != null )
      {
        sender.OnSuccessfulLayoutResultsPosted( this, eventArgs );
      }

      if( this.SuccessfulLayoutResultsPosted != null )
        this.SuccessfulLayoutResultsPosted( this, eventArgs );
    }

    protected virtual void OnFailedLayoutResultsPosted( ILayoutable layoutable, LayoutResultsEventArgs eventArgs )
    {
      IFailedLayoutResultsPosted sender = layoutable as IFailedLayoutResultsPosted;
      if( sender != null )
      {
        sender.OnFailedLayoutResultsPosted( this, eventArgs );
      }

      if( this.FailedLayoutResultsPosted != null )
        this.FailedLayoutResultsPosted( this, eventArgs );
    }

    /// <summary>
    /// As in the other notifiers, a layoutable that does not implement the interface simply gets no
    /// direct call.
    /// </summary>
    protected virtual void OnLayoutResultsPosted( ILayoutable layoutable, LayoutResultsEventArgs eventArgs )
    {
      ILayoutResultsPosted sender = layoutable as ILayoutResultsPosted;
      if( sender != null )
      {
        sender.OnLayoutResultsPosted( this, eventArgs );
      }

      if( this.LayoutResultsPosted != null )
        this.LayoutResultsPosted( this, eventArgs );
    }
  }
}
