/*
 * Keeps the report-side settings of one grid column: an explicit print width and a default
 * visibility that follows the column. An explicit width lives in the inherited Properties bag
 * under a private key, and the key's presence is what marks the width as defined. Without it,
 * Width is computed from the parent column's own width. Setting a new width or resetting it raises
 * WidthChanged, and subscribers are added and removed with a lock-free compare-and-swap loop.
 * Clones share the same parent column, so their defaults keep tracking it.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using Xceed.Utils;
using Xceed.Grid.Reporting.Design;

namespace Xceed.Grid.Reporting
{
  public class ColumnReportStyle : GridElementReportStyle
  {
    /// <summary>
    /// Its identity, not its value, is the lookup key; a missing entry means Width falls back to
    /// the parent column.
    /// </summary>
    private static readonly object WidthPropertyKey = new object();
    /// <summary>
    /// Backing delegate for WidthChanged, changed only through the compare-exchange loops in the
    /// event accessors.
    /// </summary>
    private System.EventHandler m_widthChanged;
    /// <summary>
    /// Set once by a constructor; the public constructor rejects null, so Width and DefaultVisible
    /// can dereference it.
    /// </summary>
    private Column m_parentColumn;

    public ColumnReportStyle( Column parentColumn )
    {
			if( parentColumn == null )
				throw new ArgumentNullException( "parentColumn" );

      m_parentColumn = parentColumn;
    }

    /// <summary>
    /// The copy keeps the same parent column, so a clone without an explicit width derives it from
    /// that column.
    /// </summary>
    protected ColumnReportStyle( ColumnReportStyle columnReportStyle )
      : base( ( GridElementReportStyle )columnReportStyle )
    {
      m_parentColumn = columnReportStyle.m_parentColumn;
    }


    #region Clone

    public override object Clone()
    {
      return new ColumnReportStyle( this );
    }

    #endregion Clone

    #region Width Property

    [ Editor( "Xceed.Grid.Reporting.Design.UnitValueEditor, Xceed.Grid.v4.2,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6", typeof( UITypeEditor ) )]
    [ Description( "The width, in hundredths of an inch, of the column when it is printed in a report." )]
    [ Category( "Appearance" )]
    public int Width
    {
      get
      {
        // The fallback truncates instead of rounding: a column width of 200 reports (int)(200 *
        // 1.0416666) = 208.
        if( this.Properties.Contains( ColumnReportStyle.WidthPropertyKey ) )
          return ( int )this.Properties[ ColumnReportStyle.WidthPropertyKey ];
        else
          return ( int )( m_parentColumn.Width * s_pixelToInchFactor );
      }
      set
      {
        // Zero is accepted; only negative widths are rejected.
        if( value < 0 )
          throw new ArgumentOutOfRangeException( "Width", value, "Width must by greater than or equal to 0." );

        // Only a stored equal value is skipped. Setting a value equal to the derived fallback
        // still stores it, so IsWidthDefined becomes true and the event fires.
        if( this.Properties.Contains( ColumnReportStyle.WidthPropertyKey ) && ( int )this.Properties[ ColumnReportStyle.WidthPropertyKey ] == value )
          return;

        this.Properties[ ColumnReportStyle.WidthPropertyKey ] = value;
        this.OnWidthChanged( System.EventArgs.Empty );
      }
    }

    [ Browsable( false )]
    public bool IsWidthDefined
    {
      get
      {
        return this.Properties.Contains( ColumnReportStyle.WidthPropertyKey );
      }
    }

    /// <summary>
    /// Removing the key makes Width follow the parent column again; the event fires only if a value
    /// was actually stored.
    /// </summary>
    public void ResetWidth()
    {
      if( this.Properties.Contains( ColumnReportStyle.WidthPropertyKey ) )
      {
        this.Properties.Remove( ColumnReportStyle.WidthPropertyKey );
        this.OnWidthChanged( System.EventArgs.Empty );
      }
    }

    /// <summary>
    /// Found by name by the designer serializer, so Width is written out only when explicitly set.
    /// </summary>
    [ EditorBrowsable( EditorBrowsableState.Never )]
    [ Browsable( false )]
    public bool ShouldSerializeWidth()
    {
      return this.IsWidthDefined;
    }  

    [ Description( "Raised when the value of the Width property is changed" )]
    [ Category( "Property Changed" )]
    public event System.EventHandler WidthChanged
    {
      add
      {
        System.EventHandler eh;
        System.EventHandler eh_prev = this.m_widthChanged;

        // If another thread replaced the delegate between the read and the swap, CompareExchange
        // returns that newer value and the combine is retried on it.
        do
        {
          eh = eh_prev;
          eh_prev = System.Threading.Interlocked.CompareExchange<System.EventHandler>
          ( ref this.m_widthChanged,
            ( System.EventHandler )System.Delegate.Combine( eh, value ),
            eh );
        }
        while( eh_prev != eh );
      }
      remove
      {
        System.EventHandler eh;
        System.EventHandler eh_prev = this.m_widthChanged;

        // Same retry loop as add, with Delegate.Remove; removing a handler that was never added
        // leaves the list unchanged.
        do
        {
          eh = eh_prev;
          eh_prev = System.Threading.Interlocked.CompareExchange<System.EventHandler>
          ( ref this.m_widthChanged,
            ( System.EventHandler )System.Delegate.Remove( eh, value ),
            eh );
        }
        while( eh_prev != eh );
      }
    }

    protected virtual void OnWidthChanged( System.EventArgs e )
    {
      if( this.m_widthChanged != null )
        m_widthChanged( this, e );
    }
    
    #endregion Width Property

    /// <summary>
    /// Report visibility defaults to the parent column's current Visible value.
    /// </summary>
    protected override bool DefaultVisible
    {
      get
      {
        return m_parentColumn.Visible;
      }
    }


    /// <summary>
    /// Multiplies the column width to get the fallback Width in the getter.
    /// </summary>
    private static float s_pixelToInchFactor = 1.0416666f;
  }
}
