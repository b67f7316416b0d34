/*
 * Holds the report appearance settings of a row: two border lines, height and how it expands,
 * margins, indentation, page breaking, repetition across pages and visibility inside a collapsed
 * group. Every setting lives in the inherited Properties store under its own private static key
 * object, so a setting that was never assigned has no entry and its getter falls back to a
 * default. Each scalar setting follows one pattern: the getter reads the entry or the default, the
 * setter skips equal values and otherwise stores the value and raises a matching changed event,
 * IsXxxDefined reports whether an entry exists, ResetXxx removes it, and ShouldSerializeXxx
 * reports whether it should be persisted. The two border lines instead are created on first read,
 * edited in place by callers, and exchanged with XML serialization through hidden Xml-prefixed
 * twin properties.
 */
using System;
using Xceed.Grid.Reporting.Design;

namespace Xceed.Grid.Reporting
{
  /// <summary>
  /// Subclasses change the page-related defaults by overriding DefaultPageBreak and
  /// DefaultRepeatOnEachPage. A derived style must override Clone to keep its own type, because
  /// Clone here always builds a RowReportStyle.
  /// </summary>
  public class RowReportStyle : VisualGridElementReportStyle
  {
    public RowReportStyle()
    {
    }

    /// <summary>
    /// All state of this class sits in the Properties store, so copying it is left to the base copy
    /// constructor. Event subscribers are instance fields of this class and are not copied here, so
    /// a copy starts with no handlers for these changed events.
    /// </summary>
    protected RowReportStyle( RowReportStyle rowReportStyle )
      : base( rowReportStyle )
    {
    }

    #region Clone

    /// <summary>
    /// Goes through the copy constructor so the result has this exact type; a subclass that did not
    /// override Clone would get a plain RowReportStyle back.
    /// </summary>
    public override Object Clone()
    {
      return new RowReportStyle( this );
    }

    #endregion Clone

    #region TopBorder Property

    /// <summary>
    /// Identity-only key: a fresh object compared by reference, so it cannot collide with the key
    /// of any other setting in the shared Properties store.
    /// </summary>
    private static readonly Object TopBorderPropertyKey = new Object();

    /// <summary>
    /// XmlSerializer ignores this property and uses XmlTopBorder instead, while the designer
    /// serializes the line's content rather than replacing the instance, which fits a property that
    /// has no setter.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.TypeConverter( typeof( ReportLineConverter ) )]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Content )]
    [System.ComponentModel.Category( "Appearance" )]
    [System.ComponentModel.Description( "The report style of the row's top border." )]
    [EndUserDisplayNameAttribute( "Line Above" )]
    public ReportLine TopBorder
    {
      // Reading has a side effect: the first read creates an empty ReportLine and stores it, so
      // IsTopBorderDefined turns true even if nothing on the line is changed. Callers edit the
      // returned instance in place, which is why it is kept rather than rebuilt on each read.
      get
      {
        if( this.Properties.Contains( TopBorderPropertyKey ) )
          return ( ReportLine )this.Properties[ TopBorderPropertyKey ];

        ReportLine border;
        border = new ReportLine();
        this.Properties[ TopBorderPropertyKey ] = border;
        return border;
      }
    }

    /// <summary>
    /// True as soon as the line exists, including after a bare read of TopBorder;
    /// ShouldSerializeTopBorder is what tells whether the line carries any actual setting.
    /// </summary>
    [System.ComponentModel.Browsable( false )]
    public bool IsTopBorderDefined
    {
      get
      {
        return this.Properties.Contains( TopBorderPropertyKey );
      }
    }

    /// <summary>
    /// Drops the stored line so the next read creates a fresh empty one, and any ReportLine a
    /// caller still holds is no longer part of this style. Unlike the scalar settings below, no
    /// changed event is raised.
    /// </summary>
    public void ResetTopBorder()
    {
      if( this.Properties.Contains( TopBorderPropertyKey ) )
        this.Properties.Remove( TopBorderPropertyKey );
    }

    /// <summary>
    /// An existing line counts only if at least one of its dash style, fore color or thickness is
    /// defined, so a line created by a mere read of TopBorder is not written.
    /// </summary>
    private bool ShouldSerializeTopBorder()
    {
      if( !this.IsTopBorderDefined )
        return false;

      ReportLine border = this.TopBorder;
      return border.IsDashStyleDefined || border.IsForeColorDefined || border.IsThicknessDefined;
    }

    /// <summary>
    /// Serialization-only twin of TopBorder, hidden from property grids, code completion and
    /// designer code; it gives XmlSerializer a readable and settable property written under the
    /// element name TopBorder.
    /// </summary>
    [System.Xml.Serialization.XmlElement( "TopBorder" )]
    [System.ComponentModel.Browsable( false )]
    [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    public ReportLine XmlTopBorder
    {
      get
      {
        // Returning null when the line defines nothing makes XmlSerializer leave the element out.
        if( !this.ShouldSerializeTopBorder() )
          return null;

        return this.TopBorder;
      }
      // A null input removes the line; any other instance is stored as is, replacing an earlier
      // line without copying it and without raising an event.
      set
      {
        if( value == null )
        {
          this.ResetTopBorder();
        }
        else
        {
          this.Properties[ TopBorderPropertyKey ] = value;
        }
      }
    }

    #endregion TopBorder Property

    #region BottomBorder Property

    private static readonly Object BottomBorderPropertyKey = new Object();

    [System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.TypeConverter( typeof( ReportLineConverter ) )]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Content )]
    [System.ComponentModel.Category( "Appearance" )]
    [System.ComponentModel.Description( "The report style of the row's bottom border." )]
    [EndUserDisplayNameAttribute( "Line Below" )]
    public ReportLine BottomBorder
    {
      // Same lazy rule as TopBorder: the first read stores a new empty ReportLine under this
      // property's own key, making IsBottomBorderDefined true.
      get
      {
        if( this.Properties.Contains( BottomBorderPropertyKey ) )
          return ( ReportLine )this.Properties[ BottomBorderPropertyKey ];

        ReportLine border = new ReportLine();
        this.Properties[ BottomBorderPropertyKey ] = border;
        return border;
      }
    }

    [System.ComponentModel.Browsable( false )]
    public bool IsBottomBorderDefined
    {
      get
      {
        return this.Properties.Contains( BottomBorderPropertyKey );
      }
    }

    /// <summary>
    /// Removes the line without raising an event; a reference obtained earlier from BottomBorder is
    /// detached from this style.
    /// </summary>
    public void ResetBottomBorder()
    {
      if( this.Properties.Contains( BottomBorderPropertyKey ) )
        this.Properties.Remove( BottomBorderPropertyKey );
    }

    /// <summary>
    /// Same test as for the top border: the line must exist and have its dash style, fore color or
    /// thickness defined.
    /// </summary>
    private bool ShouldSerializeBottomBorder()
    {
      if( !this.IsBottomBorderDefined )
        return false;

      ReportLine border = this.BottomBorder;
      return border.IsDashStyleDefined || border.IsForeColorDefined || border.IsThicknessDefined;
    }

    [System.Xml.Serialization.XmlElement( "BottomBorder" )]
    [System.ComponentModel.Browsable( false )]
    [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    public ReportLine XmlBottomBorder
    {
      // Null tells XmlSerializer to omit the BottomBorder element when the line carries no
      // setting.
      get
      {
        if( !this.ShouldSerializeBottomBorder() )
          return null;

        return this.BottomBorder;
      }
      // Null clears the line; a non-null value replaces the stored instance directly.
      set
      {
        if( value == null )
        {
          this.ResetBottomBorder();
        }
        else
        {
          this.Properties[ BottomBorderPropertyKey ] = value;
        }
      }
    }

    #endregion BottomBorder Property

    #region RowHeight Property

    private static readonly Object RowHeightPropertyKey = new Object();

    [System.ComponentModel.Editor( "Xceed.Grid.Reporting.Design.UnitValueEditor, Xceed.Grid.v4.3,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6", typeof( System.Drawing.Design.UITypeEditor ) )]
    [System.ComponentModel.Category( "Appearance" )]
    [System.ComponentModel.Description( "The height of the row, in hundredths of an inch. A value of 0 indicates that the height will automatically be expanded to its content." )]
    [EndUserDisplayNameAttribute( "Row Height" )]
    public int RowHeight
    {
      // An undefined height reads as 0, the same value the setter accepts, so the getter cannot
      // tell an unset height from an explicit 0; IsRowHeightDefined can.
      get
      {
        if( this.Properties.Contains( RowHeightPropertyKey ) )
          return ( int )this.Properties[ RowHeightPropertyKey ];

        return 0;
      }
      // The range check runs before the equality check. Worked example: with nothing stored,
      // setting 0 stores 0, makes IsRowHeightDefined true and raises RowHeightChanged; setting 0
      // again returns early and raises nothing; setting -1 throws and leaves the stored value
      // unchanged.
      set
      {
        if( value < 0 )
          throw new ArgumentOutOfRangeException( "RowHeight", ( Object )value, "RowHeight must be greater than or equal to zero." );

        // We do not want to change the value if it is the same as the one already defined.
        if( this.Properties.Contains( RowHeightPropertyKey ) && ( int )this.Properties[ RowHeightPropertyKey ] == value )
          return;

        this.Properties[ RowHeightPropertyKey ] = value;

        OnRowHeightChanged( System.EventArgs.Empty );
      }
    }

    [System.ComponentModel.Browsable( false )]
    public bool IsRowHeightDefined
    {
      get
      {
        return this.Properties.Contains( RowHeightPropertyKey );
      }
    }

    /// <summary>
    /// The event fires only when an entry was actually removed, so resetting an undefined height is
    /// silent.
    /// </summary>
    public void ResetRowHeight()
    {
      if( this.Properties.Contains( RowHeightPropertyKey ) )
      {
        this.Properties.Remove( RowHeightPropertyKey );
        this.OnRowHeightChanged( System.EventArgs.Empty );
      }
    }

    /// <summary>
    /// Follows the component-model naming pattern that designers look up by reflection to decide
    /// whether RowHeight is persisted; only a stored entry is persisted, even if it equals the
    /// default 0.
    /// </summary>
    [System.ComponentModel.Browsable( false )]
    [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
    public bool ShouldSerializeRowHeight()
    {
      return this.IsRowHeightDefined;
    }

    [System.ComponentModel.Category( "Property Changed" )]
    [System.ComponentModel.Description( "Raised when the value of the RowHeight property is changed" )]
    public event EventHandler RowHeightChanged;

    /// <summary>
    /// Virtual so a subclass can act around the notification; an override that skips the base call
    /// suppresses the event for every setter and reset that calls it.
    /// </summary>
    protected virtual void OnRowHeightChanged( System.EventArgs e )
    {
      if( this.RowHeightChanged != null )
        this.RowHeightChanged( this, e );
    }

    #endregion RowHeight Property

    #region RowHeightExpansion Property

    private static readonly Object RowHeightExpansionPropertyKey = new Object();

    [System.ComponentModel.Editor( "Xceed.Grid.Reporting.Design.UnitValueEditor, Xceed.Grid.v4.3,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6", typeof( System.Drawing.Design.UITypeEditor ) )]
    [System.ComponentModel.Category( "Appearance" )]
    [System.ComponentModel.Description( "Indicates how the height of the row expands to its content." )]
    [EndUserDisplayNameAttribute( "Row Height Expansion" )]
    public RowHeightExpansion RowHeightExpansion
    {
      // With no entry this reads as NeverExpand.
      get
      {
        if( this.Properties.Contains( RowHeightExpansionPropertyKey ) )
          return ( RowHeightExpansion )this.Properties[ RowHeightExpansionPropertyKey ];

        return RowHeightExpansion.NeverExpand;
      }
      // No range check here, so any value of the enum type, including one outside its declared
      // members, is stored and reported as a change.
      set
      {
        // We do not want to change the value if it is the same as the one already defined.
        if( this.Properties.Contains( RowHeightExpansionPropertyKey ) && ( RowHeightExpansion )this.Properties[ RowHeightExpansionPropertyKey ] == value )
          return;

        this.Properties[ RowHeightExpansionPropertyKey ] = value;

        OnRowHeightExpansionChanged( System.EventArgs.Empty );
      }
    }

    [System.ComponentModel.Browsable( false )]
    public bool IsRowHeightExpansionDefined
    {
      get
      {
        return this.Properties.Contains( RowHeightExpansionPropertyKey );
      }
    }

    /// <summary>
    /// Removing the entry returns the getter to NeverExpand and raises RowHeightExpansionChanged
    /// once; nothing happens when no entry exists.
    /// </summary>
    public void ResetRowHeightExpansion()
    {
      if( this.Properties.Contains( RowHeightExpansionPropertyKey ) )
      {
        this.Properties.Remove( RowHeightExpansionPropertyKey );
        this.OnRowHeightExpansionChanged( System.EventArgs.Empty );
      }
    }

    [System.ComponentModel.Browsable( false )]
    [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
    public bool ShouldSerializeRowHeightExpansion()
    {
      return this.IsRowHeightExpansionDefined;
    }

    [System.ComponentModel.Category( "Property Changed" )]
    [System.ComponentModel.Description( "Raised when the value of the RowHeightExpansion property is changed" )]
    public event EventHandler RowHeightExpansionChanged;

    protected virtual void OnRowHeightExpansionChanged( System.EventArgs e )
    {
      if( this.RowHeightExpansionChanged != null )
        this.RowHeightExpansionChanged( this, e );
    }

    #endregion RowHeightExpansion Property

    #region RowHeightExpansionLimit Property

    private static readonly Object RowHeightExpansionLimitPropertyKey = new Object();

    [System.ComponentModel.Editor( "Xceed.Grid.Reporting.Design.UnitValueEditor, Xceed.Grid.v4.3,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6", typeof( System.Drawing.Design.UITypeEditor ) )]
    [System.ComponentModel.Category( "Appearance" )]
    [System.ComponentModel.Description( "The height limit of the row, in hundredths of an inch. A value of 0 indicates there is no height limit." )]
    [EndUserDisplayNameAttribute( "Row Height Expansion Limit" )]
    public int RowHeightExpansionLimit
    {
      // An undefined limit reads as 0.
      get
      {
        if( this.Properties.Contains( RowHeightExpansionLimitPropertyKey ) )
          return ( int )this.Properties[ RowHeightExpansionLimitPropertyKey ];

        return 0;
      }
      // Same order as RowHeight: reject negatives, then skip an equal stored value, then store and
      // notify.
      set
      {
        if( value < 0 )
          throw new ArgumentOutOfRangeException( "RowHeightExpansionLimit", ( Object )value, "RowHeightExpansionLimit must by greater than or equal to 0." );

        // We do not want to change the value if it is the same as the one already defined.
        if( this.Properties.Contains( RowHeightExpansionLimitPropertyKey ) && ( int )this.Properties[ RowHeightExpansionLimitPropertyKey ] == value )
          return;

        this.Properties[ RowHeightExpansionLimitPropertyKey ] = value;

        OnRowHeightExpansionLimitChanged( System.EventArgs.Empty );
      }
    }

    [System.ComponentModel.Browsable( false )]
    public bool IsRowHeightExpansionLimitDefined
    {
      get
      {
        return this.Properties.Contains( RowHeightExpansionLimitPropertyKey );
      }
    }

    /// <summary>
    /// Raises RowHeightExpansionLimitChanged only when an entry existed and was removed.
    /// </summary>
    public void ResetRowHeightExpansionLimit()
    {
      if( this.Properties.Contains( RowHeightExpansionLimitPropertyKey ) )
      {
        this.Properties.Remove( RowHeightExpansionLimitPropertyKey );
        this.OnRowHeightExpansionLimitChanged( System.EventArgs.Empty );
      }
    }

    [System.ComponentModel.Browsable( false )]
    [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
    public bool ShouldSerializeRowHeightExpansionLimit()
    {
      return this.IsRowHeightExpansionLimitDefined;
    }

    [System.ComponentModel.Category( "Property Changed" )]
    [System.ComponentModel.Description( "Raised when the value of the RowHeightExpansionLimit property is changed" )]
    public event EventHandler RowHeightExpansionLimitChanged;

    protected virtual void OnRowHeightExpansionLimitChanged( System.EventArgs e )
    {
      if( this.RowHeightExpansionLimitChanged != null )
        this.RowHeightExpansionLimitChanged( this, e );
    }

    #endregion RowHeightExpansionLimit Property

    #region Indented Property

    private static readonly Object IndentedPropertyKey = new Object();

    [System.ComponentModel.Category( "Appearance" )]
    [System.ComponentModel.Description( "Indicates if the row is indented." )]
    [EndUserBrowsableAttribute( false )]
    public bool Indented
    {
      // Defaults to true: with no entry the left operand is already true and the cast is never
      // evaluated; with an entry the stored bool decides.
      get
      {
        return !this.Properties.Contains( IndentedPropertyKey ) || ( bool )this.Properties[ IndentedPropertyKey ];
      }
      // Setting true on an undefined style still stores an entry and raises IndentedChanged, even
      // though the value read stays true.
      set
      {
        // We do not want to change the value if it is the same as the one already defined.
        if( this.Properties.Contains( IndentedPropertyKey ) && ( bool )this.Properties[ IndentedPropertyKey ] == value )
          return;

        this.Properties[ IndentedPropertyKey ] = value;

        OnIndentedChanged( System.EventArgs.Empty );
      }
    }

    [System.ComponentModel.Browsable( false )]
    public bool IsIndentedDefined
    {
      get
      {
        return this.Properties.Contains( IndentedPropertyKey );
      }
    }

    /// <summary>
    /// After removal the getter reads true again, since an undefined Indented counts as indented.
    /// </summary>
    public void ResetIndented()
    {
      if( this.Properties.Contains( IndentedPropertyKey ) )
      {
        this.Properties.Remove( IndentedPropertyKey );
        this.OnIndentedChanged( System.EventArgs.Empty );
      }
    }

    [System.ComponentModel.Browsable( false )]
    [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
    public bool ShouldSerializeIndented()
    {
      return this.IsIndentedDefined;
    }

    [System.ComponentModel.Category( "Property Changed" )]
    [System.ComponentModel.Description( "Raised when the value of the Indented property is changed" )]
    public event EventHandler IndentedChanged;

    protected virtual void OnIndentedChanged( System.EventArgs e )
    {
      if( this.IndentedChanged != null )
        this.IndentedChanged( this, e );
    }

    #endregion Indented Property

    #region TopMargin Property

    private static readonly Object TopMarginPropertyKey = new Object();

    [System.ComponentModel.Editor( "Xceed.Grid.Reporting.Design.UnitValueEditor, Xceed.Grid.v4.3,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6", typeof( System.Drawing.Design.UITypeEditor ) )]
    [System.ComponentModel.Category( "Appearance" )]
    [System.ComponentModel.Description( "The height of the row's top margin, in hundredths of an inch." )]
    [EndUserDisplayNameAttribute( "Margin Above" )]
    public int TopMargin
    {
      // An undefined top margin reads as 0.
      get
      {
        if( this.Properties.Contains( TopMarginPropertyKey ) )
          return ( int )this.Properties[ TopMarginPropertyKey ];

        return 0;
      }
      // Here the equality check comes before the range check, the reverse of RowHeight, so an
      // equal stored value returns early before validation.
      set
      {
        // We do not want to change the value if it is the same as the one already defined.
        if( this.Properties.Contains( TopMarginPropertyKey ) && ( int )this.Properties[ TopMarginPropertyKey ] == value )
          return;

        if( value < 0 )
          throw new ArgumentOutOfRangeException( "TopMargin", ( Object )value, "TopMargin must be greater than or equal to zero." );
        this.Properties[ TopMarginPropertyKey ] = value;

        OnTopMarginChanged( System.EventArgs.Empty );
      }
    }

    [System.ComponentModel.Browsable( false )]
    public bool IsTopMarginDefined
    {
      get
      {
        return this.Properties.Contains( TopMarginPropertyKey );
      }
    }

    /// <summary>
    /// Raises TopMarginChanged only when an entry was removed; the getter then reads 0.
    /// </summary>
    public void ResetTopMargin()
    {
      if( this.Properties.Contains( TopMarginPropertyKey ) )
      {
        this.Properties.Remove( TopMarginPropertyKey );
        this.OnTopMarginChanged( System.EventArgs.Empty );
      }
    }

    [System.ComponentModel.Browsable( false )]
    [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
    public bool ShouldSerializeTopMargin()
    {
      return this.IsTopMarginDefined;
    }

    [System.ComponentModel.Category( "Property Changed" )]
    [System.ComponentModel.Description( "Raised when the value of the TopMargin property is changed" )]
    public event EventHandler TopMarginChanged;

    protected virtual void OnTopMarginChanged( System.EventArgs e )
    {
      if( this.TopMarginChanged != null )
        this.TopMarginChanged( this, e );
    }

    #endregion TopMargin Property

    #region BottomMargin Property

    private static readonly Object BottomMarginPropertyKey = new Object();

    [System.ComponentModel.Editor( "Xceed.Grid.Reporting.Design.UnitValueEditor, Xceed.Grid.v4.3,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6", typeof( System.Drawing.Design.UITypeEditor ) )]
    [System.ComponentModel.Category( "Appearance" )]
    [System.ComponentModel.Description( "The height of the row's bottom margin, in hundredths of an inch." )]
    [EndUserDisplayNameAttribute( "Margin Below" )]
    public int BottomMargin
    {
      get
      {
        if( this.Properties.Contains( BottomMarginPropertyKey ) )
          return ( int )this.Properties[ BottomMarginPropertyKey ];

        return 0;
      }
      // Same order as TopMargin: equality check, then the negative check, then store and notify.
      set
      {
        // We do not want to change the value if it is the same as the one already defined.
        if( this.Properties.Contains( BottomMarginPropertyKey ) && ( int )this.Properties[ BottomMarginPropertyKey ] == value )
          return;

        if( value < 0 )
          throw new ArgumentOutOfRangeException( "BottomMargin", ( Object )value, "BottomMargin must be greater than or equal to zero." );

        this.Properties[ BottomMarginPropertyKey ] = value;

        OnBottomMarginChanged( System.EventArgs.Empty );
      }
    }

    [System.ComponentModel.Browsable( false )]
    public bool IsBottomMarginDefined
    {
      get
      {
        return this.Properties.Contains( BottomMarginPropertyKey );
      }
    }

    /// <summary>
    /// Removal returns the getter to 0 and raises BottomMarginChanged once.
    /// </summary>
    public void ResetBottomMargin()
    {
      if( this.Properties.Contains( BottomMarginPropertyKey ) )
      {
        this.Properties.Remove( BottomMarginPropertyKey );
        this.OnBottomMarginChanged( System.EventArgs.Empty );
      }
    }

    [System.ComponentModel.Browsable( false )]
    [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
    public bool ShouldSerializeBottomMargin()
    {
      return this.IsBottomMarginDefined;
    }

    [System.ComponentModel.Category( "Property Changed" )]
    [System.ComponentModel.Description( "Raised when the value of the BottomMargin property is changed" )]
    public event EventHandler BottomMarginChanged;

    protected virtual void OnBottomMarginChanged( System.EventArgs e )
    {
      if( this.BottomMarginChanged != null )
        this.BottomMarginChanged( this, e );
    }

    #endregion BottomMargin Property

    #region PageBreak Property

    private static readonly Object PageBreakPropertyKey = new Object();

    [System.ComponentModel.Category( "Appearance" )]
    [System.ComponentModel.Description( "Indicates when a page break should be applied." )]
    [EndUserBrowsableAttribute( false )]
    public PageBreak PageBreak
    {
      // Undefined falls back to the virtual DefaultPageBreak, so a subclass changes the default
      // without storing any entry.
      get
      {
        if( this.Properties.Contains( PageBreakPropertyKey ) )
          return ( PageBreak )this.Properties[ PageBreakPropertyKey ];

        return this.DefaultPageBreak;
      }
      // The comparison is against the stored entry only, not the default: setting the default
      // value on an undefined style still stores it and raises PageBreakChanged.
      set
      {
        // We do not want to change the value if it is the same as the one already defined.
        if( this.Properties.Contains( PageBreakPropertyKey ) && ( PageBreak )this.Properties[ PageBreakPropertyKey ] == value )
          return;

        this.Properties[ PageBreakPropertyKey ] = value;

        OnPageBreakChanged( System.EventArgs.Empty );
      }
    }

    /// <summary>
    /// Override point for subclasses; read on every getter call while no entry is stored.
    /// </summary>
    protected virtual PageBreak DefaultPageBreak
    {
      get
      {
        return PageBreak.None;
      }
    }

    [System.ComponentModel.Browsable( false )]
    public bool IsPageBreakDefined
    {
      get
      {
        return this.Properties.Contains( PageBreakPropertyKey );
      }
    }

    /// <summary>
    /// After removal the getter returns DefaultPageBreak, which for a subclass is that subclass's
    /// own default.
    /// </summary>
    public void ResetPageBreak()
    {
      if( this.Properties.Contains( PageBreakPropertyKey ) )
      {
        this.Properties.Remove( PageBreakPropertyKey );
        this.OnPageBreakChanged( System.EventArgs.Empty );
      }
    }

    [System.ComponentModel.Browsable( false )]
    [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
    public bool ShouldSerializePageBreak()
    {
      return this.IsPageBreakDefined;
    }

    [System.ComponentModel.Category( "Property Changed" )]
    [System.ComponentModel.Description( "Raised when the value of the PageBreak property is changed" )]
    public event EventHandler PageBreakChanged;

    protected virtual void OnPageBreakChanged( System.EventArgs e )
    {
      if( this.PageBreakChanged != null )
        this.PageBreakChanged( this, e );
    }

    #endregion PageBreak Property

    #region RepeatOnEachPage Property

    private static readonly Object RepeatOnEachPagePropertyKey = new Object();

    [System.ComponentModel.Category( "Appearance" )]
    [System.ComponentModel.Description( "Indicates if the row should be repeated on each page when it is printed in a report." )]
    [EndUserDisplayNameAttribute( "Repeat On Each Page" )]
    public bool RepeatOnEachPage
    {
      // Undefined falls back to the virtual DefaultRepeatOnEachPage.
      get
      {
        if( this.Properties.Contains( RepeatOnEachPagePropertyKey ) )
          return ( bool )this.Properties[ RepeatOnEachPagePropertyKey ];

        return this.DefaultRepeatOnEachPage;
      }
      // As with PageBreak, storing a value equal to the default on an undefined style still
      // creates an entry and raises the event.
      set
      {
        // We do not want to change the value if it is the same as the one already defined.
        if( this.Properties.Contains( RepeatOnEachPagePropertyKey ) && ( bool )this.Properties[ RepeatOnEachPagePropertyKey ] == value )
          return;

        this.Properties[ RepeatOnEachPagePropertyKey ] = value;

        OnRepeatOnEachPageChanged( System.EventArgs.Empty );
      }
    }

    /// <summary>
    /// Override point for subclasses that repeat by default; false here.
    /// </summary>
    protected virtual bool DefaultRepeatOnEachPage
    {
      get
      {
        return false;
      }
    }

    [System.ComponentModel.Browsable( false )]
    public bool IsRepeatOnEachPageDefined
    {
      get
      {
        return this.Properties.Contains( RepeatOnEachPagePropertyKey );
      }
    }

    /// <summary>
    /// Removal returns the getter to DefaultRepeatOnEachPage and raises RepeatOnEachPageChanged
    /// once.
    /// </summary>
    public void ResetRepeatOnEachPage()
    {
      if( this.Properties.Contains( RepeatOnEachPagePropertyKey ) )
      {
        this.Properties.Remove( RepeatOnEachPagePropertyKey );
        this.OnRepeatOnEachPageChanged( System.EventArgs.Empty );
      }
    }

    [System.ComponentModel.Browsable( false )]
    [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
    public bool ShouldSerializeRepeatOnEachPage()
    {
      return this.IsRepeatOnEachPageDefined;
    }

    [System.ComponentModel.Category( "Property Changed" )]
    [System.ComponentModel.Description( "Raised when the value of the RepeatOnEachPage property is changed" )]
    public event EventHandler RepeatOnEachPageChanged;

    protected virtual void OnRepeatOnEachPageChanged( System.EventArgs e )
    {
      if( this.RepeatOnEachPageChanged != null )
        this.RepeatOnEachPageChanged( this, e );
    }

    #endregion RepeatOnEachPage Property

    #region VisibleWhenCollapsed Property

    private static readonly Object VisibleWhenCollapsedPropertyKey = new Object();

    [System.ComponentModel.Category( "Appearance" )]
    [System.ComponentModel.Description( "Indicates if the row is visible when its parent group is collapsed." )]
    [EndUserDisplayNameAttribute( "Visible When Collapsed" )]
    public bool VisibleWhenCollapsed
    {
      // Defaults to false: with no entry the && short-circuits before the cast, the opposite
      // default of Indented.
      get
      {
        return (this.Properties.Contains( VisibleWhenCollapsedPropertyKey ) && ( bool )this.Properties[ VisibleWhenCollapsedPropertyKey ] );
      }
      // Setting false on an undefined style stores an entry and raises VisibleWhenCollapsedChanged
      // although the value read stays false.
      set
      {
        // We do not want to change the value if it is the same as the one already defined.
        if( this.Properties.Contains( VisibleWhenCollapsedPropertyKey ) && ( bool )this.Properties[ VisibleWhenCollapsedPropertyKey ] == value )
          return;

        this.Properties[ VisibleWhenCollapsedPropertyKey ] = value;

        OnVisibleWhenCollapsedChanged( System.EventArgs.Empty );
      }
    }

    [System.ComponentModel.Browsable( false )]
    public bool IsVisibleWhenCollapsedDefined
    {
      get
      {
        return this.Properties.Contains( VisibleWhenCollapsedPropertyKey );
      }
    }

    /// <summary>
    /// Raises VisibleWhenCollapsedChanged only when an entry existed; the getter then reads false.
    /// </summary>
    public void ResetVisibleWhenCollapsed()
    {
      if( this.Properties.Contains( VisibleWhenCollapsedPropertyKey ) )
      {
        this.Properties.Remove( VisibleWhenCollapsedPropertyKey );
        this.OnVisibleWhenCollapsedChanged( System.EventArgs.Empty );
      }
    }

    [System.ComponentModel.Browsable( false )]
    [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
    public bool ShouldSerializeVisibleWhenCollapsed()
    {
      return this.IsVisibleWhenCollapsedDefined;
    }

    [System.ComponentModel.Category( "Property Changed" )]
    [System.ComponentModel.Description( "Raised when the value of the VisibleWhenCollapsed property is changed" )]
    public event System.EventHandler VisibleWhenCollapsedChanged;

    protected virtual void OnVisibleWhenCollapsedChanged( System.EventArgs e )
    {
      if( this.VisibleWhenCollapsedChanged != null )
        this.VisibleWhenCollapsedChanged( this, e );
    }

    #endregion VisibleWhenCollapsed Property
  }
}
