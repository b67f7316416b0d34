/*
 * Defines a per-row report style whose settings all live in the inherited Properties bag, each
 * under its own private static key, so an absent key means "not set" and the getter falls back to
 * a default. The nine value settings each follow one pattern: a getter with a default, a setter
 * that ignores a value equal to the stored one and otherwise stores it and raises its Changed
 * event through a virtual On method, an Is...Defined test, a Reset that removes the key and raises
 * the event only if the key was present, and a ShouldSerialize method for the designer. The top
 * and bottom border lines work differently: they are created on first read and reach XmlSerializer
 * only through hidden Xml proxy properties, which yield null unless the line has some setting of
 * its own. A typed list holds these styles and refuses to insert one it already contains.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Printing;
using System.Xml.Serialization;
using Xceed.Grid;
using Xceed.Grid.Reporting;
using Xceed.Grid.Reporting.Design;
using Xceed.Utils.Collections;

namespace Xceed.Grid.Reporting
{
  public class RowReportStyle : VisualGridElementReportStyle
  {
    #region CONSTRUCTORS

    public RowReportStyle()
    {
    }

    // For the Clone method, only.
    protected RowReportStyle( RowReportStyle rowReportStyle )
      : base( rowReportStyle )
    {
    }

    #endregion // Constructors

    /// <summary>
    /// Returns a new instance built by the copy constructor. This class declares no instance fields
    /// of its own, so whatever state the copy carries is set up by the base copy constructor.
    /// </summary>
    public override object Clone()
    {
      return new RowReportStyle( this );
    }

    /// <summary>
    /// Each key is a fresh object, so lookups in Properties match by identity and cannot clash with
    /// keys used by the base class or by other properties.
    /// </summary>
    private static readonly object TopBorderPropertyKey = new object();
    /// <summary>
    /// Content visibility makes the designer write out the line's own settings instead of assigning
    /// a new object. XmlIgnore keeps XmlSerializer away from this property; it goes through
    /// XmlTopBorder instead.
    /// </summary>
    [Category( "Appearance" )]
    [Description( "The report style of the row's top border." )]
    [TypeConverter( typeof( Xceed.Grid.Reporting.Design.ReportLineConverter ) )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    [XmlIgnore()]
    [EndUserDisplayName( "Line Above" )]
    public ReportLine TopBorder
    {
      get
      {
        // Reading the border is never null: if no line is stored yet, a new empty one is created
        // and stored, so later edits to the returned object persist in this style.
        if( this.Properties.Contains( RowReportStyle.TopBorderPropertyKey ) )
          return ( ReportLine )this.Properties[ RowReportStyle.TopBorderPropertyKey ];

        ReportLine topBorder = new ReportLine();
        // Storing the new line here means that merely reading TopBorder makes IsTopBorderDefined
        // true, even though the line holds no settings.
        this.Properties[ RowReportStyle.TopBorderPropertyKey ] = topBorder;

        return topBorder;
      }
    }

    /// <summary>
    /// Only reports whether the key is present, so an empty line created by a plain read of
    /// TopBorder still counts as defined; ShouldSerializeTopBorder looks one level deeper.
    /// </summary>
    [Browsable( false )]
    public bool IsTopBorderDefined
    {
      get
      {
        return this.Properties.Contains( RowReportStyle.TopBorderPropertyKey );
      }
    }

    /// <summary>
    /// Unlike the value settings below, the border resets raise no Changed event, since this class
    /// declares none for the borders.
    /// </summary>
    public void ResetTopBorder()
    {
      if( this.Properties.Contains( RowReportStyle.TopBorderPropertyKey ) )
        this.Properties.Remove( RowReportStyle.TopBorderPropertyKey );
    }

    /// <summary>
    /// Tests IsTopBorderDefined first so that asking the question does not itself create and store
    /// an empty line through the TopBorder getter. Example: after only reading TopBorder, the key
    /// is present but none of DashStyle, ForeColor or Thickness is defined, so this returns false.
    /// </summary>
    private bool ShouldSerializeTopBorder()
    {
      if( !this.IsTopBorderDefined )
        return false;

      ReportLine topBorder = this.TopBorder;
      return ( topBorder.IsDashStyleDefined
            || topBorder.IsForeColorDefined
            || topBorder.IsThicknessDefined );
    }

    // The CodeDomSerializer seems never to use Shadow Properties for serialization...
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [XmlElement( "TopBorder" )]
    public ReportLine XmlTopBorder
    {
      get
      {
        // Returning null when the line holds nothing lets XmlSerializer leave out the TopBorder
        // element, so styles with an empty or unset border write no border at all.
        return ( this.ShouldSerializeTopBorder() == true )
          ? this.TopBorder
          : null;
      }

      set
      {
        // A null value, for instance from the getter's null for an empty line, clears the border
        // instead of storing null under the key, which would make the TopBorder getter cast and
        // return null.
        if( value == null )
        {
          this.ResetTopBorder();
          return;
        }

        // Stores the given instance itself, replacing any existing line; no event is raised.
        this.Properties[ RowReportStyle.TopBorderPropertyKey ] = value;
      }
    }

    private static readonly object BottomBorderPropertyKey = new object();
    [Category( "Appearance" )]
    [Description( "The report style of the row's bottom border." )]
    [TypeConverter( typeof( Xceed.Grid.Reporting.Design.ReportLineConverter ) )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    [XmlIgnore()]
    [EndUserDisplayName( "Line Below" )]
    public ReportLine BottomBorder
    {
      get
      {
        // Same lazy creation as TopBorder: the first read stores an empty line, and
        // IsBottomBorderDefined turns true from then on.
        if( this.Properties.Contains( RowReportStyle.BottomBorderPropertyKey ) )
          return ( ReportLine )this.Properties[ RowReportStyle.BottomBorderPropertyKey ];

        ReportLine BottomBorder = new ReportLine();
        this.Properties[ RowReportStyle.BottomBorderPropertyKey ] = BottomBorder;

        return BottomBorder;
      }
    }

    [Browsable( false )]
    public bool IsBottomBorderDefined
    {
      get
      {
        return this.Properties.Contains( RowReportStyle.BottomBorderPropertyKey );
      }
    }

    public void ResetBottomBorder()
    {
      if( this.Properties.Contains( RowReportStyle.BottomBorderPropertyKey ) )
        this.Properties.Remove( RowReportStyle.BottomBorderPropertyKey );
    }

    private bool ShouldSerializeBottomBorder()
    {
      // Checked before reading BottomBorder so the test does not create and store an empty line as
      // a side effect.
      if( !this.IsBottomBorderDefined )
        return false;

      ReportLine BottomBorder = this.BottomBorder;
      return ( BottomBorder.IsDashStyleDefined
            || BottomBorder.IsForeColorDefined
            || BottomBorder.IsThicknessDefined );
    }

    // The CodeDomSerializer seems never to use Shadow Properties for serialization...
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [XmlElement( "BottomBorder" )]
    public ReportLine XmlBottomBorder
    {
      get
      {
        // Null keeps an empty or unset bottom border out of the XML, in the same way as
        // XmlTopBorder.
        return ( this.ShouldSerializeBottomBorder() == true )
          ? this.BottomBorder
          : null;
      }

      set
      {
        // Null clears the stored line; any other value replaces it as the same instance, with no
        // event.
        if( value == null )
        {
          this.ResetBottomBorder();
          return;
        }

        this.Properties[ RowReportStyle.BottomBorderPropertyKey ] = value;
      }
    }

    private static readonly object RowHeightPropertyKey = new object();
    [Category( "Appearance" )]
    [Description( "The height of the row, in hundredths of an inch. A value of 0 indicates that the height will automatically be expanded to its content." )]
    [Editor( "Xceed.Grid.Reporting.Design.UnitValueEditor, Xceed.Grid.v4.2,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6", typeof( System.Drawing.Design.UITypeEditor ) )]
    [EndUserDisplayName( "Row Height" )]
    public int RowHeight
    {
      get
      {
        // Unset reads 0, the same as an explicit 0, but only the explicit value makes
        // IsRowHeightDefined and ShouldSerializeRowHeight true.
        if( this.Properties.Contains( RowReportStyle.RowHeightPropertyKey ) )
          return ( int )this.Properties[ RowReportStyle.RowHeightPropertyKey ];

        return 0;
      }

      set
      {
        // The range check runs before the equality test, so any negative value throws whatever is
        // stored.
        if( value < 0 )
          throw new System.ArgumentOutOfRangeException( "RowHeight", value, "RowHeight must be greater than or equal to zero." );

        // The event is skipped only when a stored value equals the new one. Example: with nothing
        // stored the getter reads 0, yet setting 0 still stores it, raises RowHeightChanged and
        // makes the value serializable.
        if( this.Properties.Contains( RowReportStyle.RowHeightPropertyKey )
          && ( int )this.Properties[ RowReportStyle.RowHeightPropertyKey ] == value )
        {
          return;
        }
    
        this.Properties[ RowReportStyle.RowHeightPropertyKey ] = value;
        this.OnRowHeightChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    public bool IsRowHeightDefined
    {
      get
      {
        return this.Properties.Contains( RowReportStyle.RowHeightPropertyKey );
      }
    }

    public void ResetRowHeight()
    {
      // Removing the key brings the getter back to 0; the event fires only if something was
      // actually removed, even when the removed value was already 0.
      if( this.Properties.Contains( RowReportStyle.RowHeightPropertyKey ) )
      {
        this.Properties.Remove( RowReportStyle.RowHeightPropertyKey );
        this.OnRowHeightChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Designers find this method by its ShouldSerialize name; it is hidden from the editor and
    /// from code completion because it only serves serialization.
    /// </summary>
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeRowHeight()
    {
      return this.IsRowHeightDefined;
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the RowHeight property is changed" )]
    public event EventHandler RowHeightChanged;

    /// <summary>
    /// Overriding classes can react to the change before or instead of the handlers; handlers are
    /// invoked only when at least one is attached.
    /// </summary>
    protected virtual void OnRowHeightChanged( EventArgs e )
    {
      if( this.RowHeightChanged != null )
        this.RowHeightChanged( this, e );
    }

    private static readonly object RowHeightExpansionPropertyKey = new object();
    [Category( "Appearance" )]
    [Description( "Indicates how the height of the row expands to its content." )]
    [Editor( "Xceed.Grid.Reporting.Design.UnitValueEditor, Xceed.Grid.v4.2,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6", typeof( System.Drawing.Design.UITypeEditor ) )]
    [EndUserDisplayName( "Row Height Expansion" )]
    public RowHeightExpansion RowHeightExpansion
    {
      get
      {
        if( this.Properties.Contains( RowReportStyle.RowHeightExpansionPropertyKey ) )
          return ( RowHeightExpansion )this.Properties[ RowReportStyle.RowHeightExpansionPropertyKey ];

        // NeverExpand is the fallback when no value is stored.
        return RowHeightExpansion.NeverExpand;
      }

      set
      {
        // As with RowHeight, an equal stored value is a no-op, while setting NeverExpand on an
        // unset style still stores it and raises the event. No range check is made on the
        // enumeration value.
        if( this.Properties.Contains( RowReportStyle.RowHeightExpansionPropertyKey )
          && ( RowHeightExpansion )this.Properties[ RowReportStyle.RowHeightExpansionPropertyKey ] == value )
        {
          return;
        }

        this.Properties[ RowReportStyle.RowHeightExpansionPropertyKey ] = value;
        this.OnRowHeightExpansionChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    public bool IsRowHeightExpansionDefined
    {
      get
      {
        return this.Properties.Contains( RowReportStyle.RowHeightExpansionPropertyKey );
      }
    }

    public void ResetRowHeightExpansion()
    {
      if( this.Properties.Contains( RowReportStyle.RowHeightExpansionPropertyKey ) )
      {
        // After removal the getter reads NeverExpand again.
        this.Properties.Remove( RowReportStyle.RowHeightExpansionPropertyKey );
        this.OnRowHeightExpansionChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeRowHeightExpansion()
    {
      return this.IsRowHeightExpansionDefined;
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the RowHeightExpansion property is changed" )]
    public event EventHandler RowHeightExpansionChanged;

    protected virtual void OnRowHeightExpansionChanged( EventArgs e )
    {
      if( this.RowHeightExpansionChanged != null )
        this.RowHeightExpansionChanged( this, e );
    }

    private static readonly object RowHeightExpansionLimitPropertyKey = new object();
    [Category( "Appearance" )]
    [Description( "The height limit of the row, in hundredths of an inch. A value of 0 indicates there is no height limit." )]
    [Editor( "Xceed.Grid.Reporting.Design.UnitValueEditor, Xceed.Grid.v4.2,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6", typeof( System.Drawing.Design.UITypeEditor ) )]
    [EndUserDisplayName( "Row Height Expansion Limit" )]
    public int RowHeightExpansionLimit
    {
      get
      {
        // Unset reads 0, like an explicit 0; the two differ only in
        // IsRowHeightExpansionLimitDefined and therefore in serialization.
        if( this.Properties.Contains( RowReportStyle.RowHeightExpansionLimitPropertyKey ) )
          return ( int )this.Properties[ RowReportStyle.RowHeightExpansionLimitPropertyKey ];

        return 0;
      }

      set
      {
        // Negative values throw before the equality test, as in RowHeight.
        if( value < 0 )
          throw new System.ArgumentOutOfRangeException( "RowHeightExpansionLimit", value, "RowHeightExpansionLimit must by greater than or equal to 0." );

        if( this.Properties.Contains( RowReportStyle.RowHeightExpansionLimitPropertyKey )
          && ( int )this.Properties[ RowReportStyle.RowHeightExpansionLimitPropertyKey ] == value )
        {
          return;
        }

        this.Properties[ RowReportStyle.RowHeightExpansionLimitPropertyKey ] = value;
        this.OnRowHeightExpansionLimitChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    public bool IsRowHeightExpansionLimitDefined
    {
      get
      {
        return this.Properties.Contains( RowReportStyle.RowHeightExpansionLimitPropertyKey );
      }
    }

    public void ResetRowHeightExpansionLimit()
    {
      if( this.Properties.Contains( RowReportStyle.RowHeightExpansionLimitPropertyKey ) )
      {
        // Removal returns the getter to 0 and raises the event only when a value was stored.
        this.Properties.Remove( RowReportStyle.RowHeightExpansionLimitPropertyKey );
        this.OnRowHeightExpansionLimitChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeRowHeightExpansionLimit()
    {
      return this.IsRowHeightExpansionLimitDefined;
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the RowHeightExpansionLimit property is changed" )]
    public event EventHandler RowHeightExpansionLimitChanged;

    protected virtual void OnRowHeightExpansionLimitChanged( EventArgs e )
    {
      if( this.RowHeightExpansionLimitChanged != null )
        this.RowHeightExpansionLimitChanged( this, e );
    }

    /// <summary>
    /// EndUserBrowsable false keeps this setting out of end-user property lists, while the designer
    /// still shows it.
    /// </summary>
    private static readonly object IndentedPropertyKey = new object();
    [EndUserBrowsable( false )]
    [Category( "Appearance" )]
    [Description( "Indicates if the row is indented." )]
    public bool Indented
    {
      get
      {
        // An absent key reads as true. Example: nothing stored gives true, stored true gives true,
        // stored false gives false, so only an explicit false turns indentation off.
        return ( ( this.Properties.Contains( RowReportStyle.IndentedPropertyKey ) == false )
          || ( ( bool )this.Properties[ RowReportStyle.IndentedPropertyKey ] == true ) );
      }

      set
      {
        // Setting true on an unset style stores true and raises IndentedChanged although the
        // getter already read true.
        if( this.Properties.Contains( RowReportStyle.IndentedPropertyKey )
          && ( bool )this.Properties[ RowReportStyle.IndentedPropertyKey ] == value )
        {
          return;
        }

        this.Properties[ RowReportStyle.IndentedPropertyKey ] = value;
        this.OnIndentedChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    public bool IsIndentedDefined
    {
      get
      {
        return this.Properties.Contains( RowReportStyle.IndentedPropertyKey );
      }
    }

    public void ResetIndented()
    {
      if( this.Properties.Contains( RowReportStyle.IndentedPropertyKey ) )
      {
        // Removing a stored false brings the getter back to true.
        this.Properties.Remove( RowReportStyle.IndentedPropertyKey );
        this.OnIndentedChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeIndented()
    {
      return this.IsIndentedDefined;
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the Indented property is changed" )]
    public event EventHandler IndentedChanged;

    protected virtual void OnIndentedChanged( EventArgs e )
    {
      if( this.IndentedChanged != null )
        this.IndentedChanged( this, e );
    }

    private static readonly object TopMarginPropertyKey = new object();
    [Category( "Appearance" )]
    [Description( "The height of the row's top margin, in hundredths of an inch." )]
    [Editor( "Xceed.Grid.Reporting.Design.UnitValueEditor, Xceed.Grid.v4.2,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6", typeof( System.Drawing.Design.UITypeEditor ) )]
    [EndUserDisplayName( "Margin Above" )]
    public int TopMargin
    {
      get
      {
        if( this.Properties.Contains( RowReportStyle.TopMarginPropertyKey ) )
          return ( int )this.Properties[ RowReportStyle.TopMarginPropertyKey ];

        return 0;
      }

      set
      {
        // Here the equality test comes before the range check. A negative value never matches a
        // value stored through this setter, so it still reaches the throw.
        if( this.Properties.Contains( RowReportStyle.TopMarginPropertyKey )
          && ( int )this.Properties[ RowReportStyle.TopMarginPropertyKey ] == value )
        {
          return;
        }

        if( value < 0 )
          throw new System.ArgumentOutOfRangeException( "TopMargin", value, "TopMargin must be greater than or equal to zero." );

        // Only zero or positive values get past the check, so TopMargin never reads negative
        // through this setter.
        this.Properties[ RowReportStyle.TopMarginPropertyKey ] = value;
        this.OnTopMarginChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    public bool IsTopMarginDefined
    {
      get
      {
        return this.Properties.Contains( RowReportStyle.TopMarginPropertyKey );
      }
    }

    public void ResetTopMargin()
    {
      if( this.Properties.Contains( RowReportStyle.TopMarginPropertyKey ) )
      {
        // The getter reads 0 again after removal; the event fires only if a value was present.
        this.Properties.Remove( RowReportStyle.TopMarginPropertyKey );
        this.OnTopMarginChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeTopMargin()
    {
      return this.IsTopMarginDefined;
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the TopMargin property is changed" )]
    public event EventHandler TopMarginChanged;

    protected virtual void OnTopMarginChanged( EventArgs e )
    {
      if( this.TopMarginChanged != null )
        this.TopMarginChanged( this, e );
    }

    private static readonly object BottomMarginPropertyKey = new object();
    [Category( "Appearance" )]
    [Description( "The height of the row's bottom margin, in hundredths of an inch." )]
    [Editor( "Xceed.Grid.Reporting.Design.UnitValueEditor, Xceed.Grid.v4.2,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6", typeof( System.Drawing.Design.UITypeEditor ) )]
    [EndUserDisplayName( "Margin Below" )]
    public int BottomMargin
    {
      get
      {
        if( this.Properties.Contains( RowReportStyle.BottomMarginPropertyKey ) )
          return ( int )this.Properties[ RowReportStyle.BottomMarginPropertyKey ];

        return 0;
      }

      set
      {
        // Same order as TopMargin: the equality test first, then the range check that rejects
        // negatives before anything is stored.
        if( this.Properties.Contains( RowReportStyle.BottomMarginPropertyKey )
          && ( int )this.Properties[ RowReportStyle.BottomMarginPropertyKey ] == value )
        {
          return;
        }

        if( value < 0 )
          throw new System.ArgumentOutOfRangeException( "BottomMargin", value, "BottomMargin must be greater than or equal to zero." );

        this.Properties[ RowReportStyle.BottomMarginPropertyKey ] = value;
        this.OnBottomMarginChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    public bool IsBottomMarginDefined
    {
      get
      {
        return this.Properties.Contains( RowReportStyle.BottomMarginPropertyKey );
      }
    }

    public void ResetBottomMargin()
    {
      if( this.Properties.Contains( RowReportStyle.BottomMarginPropertyKey ) )
      {
        // The getter falls back to 0 once the key is removed.
        this.Properties.Remove( RowReportStyle.BottomMarginPropertyKey );
        this.OnBottomMarginChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeBottomMargin()
    {
      return this.IsBottomMarginDefined;
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the BottomMargin property is changed" )]
    public event EventHandler BottomMarginChanged;

    protected virtual void OnBottomMarginChanged( EventArgs e )
    {
      if( this.BottomMarginChanged != null )
        this.BottomMarginChanged( this, e );
    }

    private static readonly object PageBreakPropertyKey = new object();
    [Category( "Appearance" )]
    [Description( "Indicates when a page break should be applied." )]
    [EndUserBrowsable( false )]
    public PageBreak PageBreak
    {
      get
      {
        // When nothing is stored, the default comes from the virtual DefaultPageBreak, so a
        // derived style can change its default without storing anything or becoming serializable.
        if( this.Properties.Contains( RowReportStyle.PageBreakPropertyKey ) )
          return ( PageBreak )this.Properties[ RowReportStyle.PageBreakPropertyKey ];

        return this.DefaultPageBreak;
      }

      set
      {
        // The comparison is against the stored value only, so setting the default on an unset
        // style still stores it, raises PageBreakChanged and makes it serializable.
        if( this.Properties.Contains( RowReportStyle.PageBreakPropertyKey )
          && ( PageBreak )this.Properties[ RowReportStyle.PageBreakPropertyKey ] == value )
        {
          return;
        }

        this.Properties[ RowReportStyle.PageBreakPropertyKey ] = value;
        this.OnPageBreakChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// The base default is PageBreak.None; an override is read on each get while no value is
    /// stored, and it is not written out by serialization.
    /// </summary>
    protected virtual PageBreak DefaultPageBreak
    {
      get
      {
        return PageBreak.None;
      }
    }

    [Browsable( false )]
    public bool IsPageBreakDefined
    {
      get
      {
        return this.Properties.Contains( RowReportStyle.PageBreakPropertyKey );
      }
    }

    public void ResetPageBreak()
    {
      if( this.Properties.Contains( RowReportStyle.PageBreakPropertyKey ) )
      {
        // After removal the getter follows DefaultPageBreak again, which may be an override's
        // value.
        this.Properties.Remove( RowReportStyle.PageBreakPropertyKey );
        this.OnPageBreakChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializePageBreak()
    {
      return this.IsPageBreakDefined;
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the PageBreak property is changed" )]
    public event EventHandler PageBreakChanged;

    protected virtual void OnPageBreakChanged( EventArgs e )
    {
      if( this.PageBreakChanged != null )
        this.PageBreakChanged( this, e );
    }

    private static readonly object RepeatOnEachPagePropertyKey = new object();
    [EndUserDisplayName( "Repeat On Each Page" )]
    [Category( "Appearance" )]
    [Description( "Indicates if the row should be repeated on each page when it is printed in a report." )]
    public bool RepeatOnEachPage
    {
      get
      {
        // Falls back to the virtual DefaultRepeatOnEachPage when unset, in the same way as
        // PageBreak.
        if( this.Properties.Contains( RowReportStyle.RepeatOnEachPagePropertyKey ) )
          return ( bool )this.Properties[ RowReportStyle.RepeatOnEachPagePropertyKey ];

        return this.DefaultRepeatOnEachPage;
      }

      set
      {
        if( this.Properties.Contains( RowReportStyle.RepeatOnEachPagePropertyKey )
          && ( bool )this.Properties[ RowReportStyle.RepeatOnEachPagePropertyKey ] == value )
        {
          return;
        }

        this.Properties[ RowReportStyle.RepeatOnEachPagePropertyKey ] = value;
        this.OnRepeatOnEachPageChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Base default is false; an override changes what unset styles report without affecting
    /// IsRepeatOnEachPageDefined.
    /// </summary>
    protected virtual bool DefaultRepeatOnEachPage
    {
      get
      {
        return false;
      }
    }

    [Browsable( false )]
    public bool IsRepeatOnEachPageDefined
    {
      get
      {
        return this.Properties.Contains( RowReportStyle.RepeatOnEachPagePropertyKey );
      }
    }

    public void ResetRepeatOnEachPage()
    {
      if( this.Properties.Contains( RowReportStyle.RepeatOnEachPagePropertyKey ) )
      {
        // Removal hands the value back to DefaultRepeatOnEachPage.
        this.Properties.Remove( RowReportStyle.RepeatOnEachPagePropertyKey );
        this.OnRepeatOnEachPageChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeRepeatOnEachPage()
    {
      return this.IsRepeatOnEachPageDefined;
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the RepeatOnEachPage property is changed" )]
    public event EventHandler RepeatOnEachPageChanged;

    protected virtual void OnRepeatOnEachPageChanged( EventArgs e )
    {
      if( this.RepeatOnEachPageChanged != null )
        this.RepeatOnEachPageChanged( this, e );
    }

    private static readonly object VisibleWhenCollapsedPropertyKey = new object();
    [Category( "Appearance" )]
    [EndUserDisplayName( "Visible When Collapsed" )]
    [Description( "Indicates if the row is visible when its parent group is collapsed." )]
    public bool VisibleWhenCollapsed
    {
      get
      {
        // An absent key reads as false, the opposite of Indented: only a stored true makes the row
        // visible when collapsed.
        return ( this.Properties.Contains( RowReportStyle.VisibleWhenCollapsedPropertyKey ) == true )
          && ( bool )this.Properties[ RowReportStyle.VisibleWhenCollapsedPropertyKey ] == true;
      }

      set
      {
        // Setting false on an unset style still stores false and raises the event, and the value
        // becomes serializable.
        if( this.Properties.Contains( RowReportStyle.VisibleWhenCollapsedPropertyKey )
          && ( bool )this.Properties[ RowReportStyle.VisibleWhenCollapsedPropertyKey ] == value )
        {
          return;
        }

        this.Properties[ RowReportStyle.VisibleWhenCollapsedPropertyKey ] = value;
        this.OnVisibleWhenCollapsedChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    public bool IsVisibleWhenCollapsedDefined
    {
      get
      {
        return this.Properties.Contains( RowReportStyle.VisibleWhenCollapsedPropertyKey );
      }
    }

    public void ResetVisibleWhenCollapsed()
    {
      if( this.Properties.Contains( RowReportStyle.VisibleWhenCollapsedPropertyKey ) )
      {
        // After removal the getter reads false again.
        this.Properties.Remove( RowReportStyle.VisibleWhenCollapsedPropertyKey );
        this.OnVisibleWhenCollapsedChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeVisibleWhenCollapsed()
    {
      return this.IsVisibleWhenCollapsedDefined;
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the VisibleWhenCollapsed property is changed" )]
    public event EventHandler VisibleWhenCollapsedChanged;

    protected virtual void OnVisibleWhenCollapsedChanged( EventArgs e )
    {
      if( this.VisibleWhenCollapsedChanged != null )
        this.VisibleWhenCollapsedChanged( this, e );
    }
  }

  /// <summary>
  /// Typed wrapper over ListBase: each member casts or forwards to the matching protected List
  /// method, and OnInsert keeps duplicates out.
  /// </summary>
  public class RowReportStyleList : ListBase
  {
    public RowReportStyleList()
    {
    }

    /// <summary>
    /// Passes the starting capacity to ListBase; it is protected, so only derived lists use it.
    /// </summary>
    protected RowReportStyleList( int initialCapacity )
      : base( initialCapacity )
    {
    }

    public bool Contains( RowReportStyle value )
    {
      return base.ListContains( value );
    }

    public int IndexOf( RowReportStyle value )
    {
      return base.ListIndexOf( value );
    }

    public RowReportStyle this[ int index ]
    {
      get
      {
        // Items are cast back to RowReportStyle; the base handles index checks.
        return ( RowReportStyle )base.ListGetItem( index );
      }
    }

    public void RemoveAt( int index )
    {
      base.ListRemoveAt( index );
    }

    public void Insert( int index, RowReportStyle value )
    {
      base.ListInsert( index, value );
    }

    public void Remove( RowReportStyle value )
    {
      base.ListRemove( value );
    }

    public void Clear()
    {
      base.ListClear();
    }

    public int Add( RowReportStyle value )
    {
      return base.ListAdd( value );
    }

    public void AddRange( RowReportStyle[] values )
    {
      // The null check runs before the loop, so a null array adds nothing and throws at once.
      if( values == null )
        throw new ArgumentNullException( "values" );

      // Elements are added one at a time, in array order, through ListAdd, the same path that Add
      // uses.
      foreach( RowReportStyle value in values )
      {
        this.ListAdd( value );
      }
    }

    /// <summary>
    /// Runs before each insertion and can cancel it through the ref flag; cancel may already be
    /// true on entry.
    /// </summary>
    protected override void OnInsert( ref int index, object value, ref bool cancel )
    {
      // A value already in the list cancels the insertion, so each style appears at most once.
      // Example: adding the same instance twice leaves a single entry.
      if( this.ListContains( value ) )
        cancel = true;

      // Call the base implementation only if the item will not be cancelled.
      if( cancel == false )
        base.OnInsert( ref index, value, ref cancel );
    }
  }
}
