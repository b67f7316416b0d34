/*
 * Stores how a grid group is printed in a report: border lines, nested row styles, collapse and
 * keep-together flags, margins, page breaks and row height rules. Each value lives in the
 * inherited Properties store under its own static key. A property counts as defined only while its
 * key is present; otherwise the getter returns a default. Scalar setters store the value and raise
 * a change event only when it differs from the stored one, Reset removes the key, and
 * ShouldSerialize reports presence. Style objects are created on first read and reach XML through
 * hidden mirror properties.
 */
using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Drawing.Design;
using System.Xml.Serialization;

using Xceed.Grid;
using Xceed.Grid.Reporting.Design;

namespace Xceed.Grid.Reporting
{
  /// <summary>
  /// Adds group-specific report settings to GridElementReportStyle. The only instance state it
  /// declares is its event handler lists; every property value goes through the base Properties
  /// store.
  /// </summary>
  public class GroupReportStyle : GridElementReportStyle
  {
    #region constructor

    /// <summary>
    /// Adds nothing to the base constructor. Keys appear in the store only when a value is assigned
    /// or, for the style-object properties, when they are first read.
    /// </summary>
    public GroupReportStyle()
      : base()
    {
    }

    /// <summary>
    /// Used by Clone. The body is empty, so any copying of stored values is done by the base copy
    /// constructor, and the new instance starts with no event subscribers.
    /// </summary>
    protected GroupReportStyle( GroupReportStyle groupReportStyle )
      : base( groupReportStyle )
    {
    }

    #endregion constructor

    #region Clone Public Method

    /// <summary>
    /// Builds the copy through the protected copy constructor. A derived class that doesn't
    /// override Clone gets a plain GroupReportStyle back.
    /// </summary>
    public override object Clone()
    {
      return new GroupReportStyle( this );
    }

    #endregion Clone Public Method

    #region public properties

    /// <summary>
    /// Static object keys are compared by reference, so each property gets its own slot that no
    /// other key can collide with, and all instances share the same key.
    /// </summary>
    private static readonly object TopBorderPropertyKey = new object();

    [XmlIgnore]
    [TypeConverter( typeof( Xceed.Grid.Reporting.Design.ReportLineConverter ) )]
    [System.ComponentModel.DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    [Description( "The report style of the group's top border." )]
    [EndUserDisplayName( "Line Above" )]
    [Reporting.Design.EndUserGlobalBrowsable( false )]
    [Category( "Appearance" )]
    public ReportLine TopBorder
    {
      // A stored line is returned as is, so edits made on the returned object persist in the
      // style.
      get
      {
        if( this.Properties.Contains( TopBorderPropertyKey ) )
        {
          return ( ReportLine )this.Properties[ TopBorderPropertyKey ];
        }

        // On first read, an empty ReportLine is created and stored so callers can edit it in
        // place. As a side effect, IsTopBorderDefined becomes true after any read.
        ReportLine reportLine = new ReportLine();
        this.Properties[ TopBorderPropertyKey ] = reportLine;
        return reportLine;
      }
    }

    /// <summary>
    /// True after any read of TopBorder, not only after a real change, because the getter stores
    /// the line it creates.
    /// </summary>
    [Browsable( false )]
    public bool IsTopBorderDefined
    {
      get
      {
        return this.Properties.Contains( TopBorderPropertyKey );
      }
    }

    /// <summary>
    /// Removing the key discards the stored line, and the next read of TopBorder creates a fresh
    /// one. The borders have no change event, so nothing is raised here.
    /// </summary>
    public void ResetTopBorder()
    {
      if( this.Properties.Contains( TopBorderPropertyKey ) )
      {
        this.Properties.Remove( TopBorderPropertyKey );
      }
    }

    /// <summary>
    /// Because merely reading TopBorder defines it, presence alone isn't enough: the line is worth
    /// writing only if its dash style, colour or thickness was set. Example: a designer reads
    /// TopBorder to display it but changes nothing; all three flags stay false, this returns false,
    /// and no TopBorder element is written.
    /// </summary>
    private bool ShouldSerializeTopBorder()
    {
      if( !this.IsTopBorderDefined )
        return false;

      ReportLine value = this.TopBorder;
      return 
        value.IsDashStyleDefined 
        || value.IsForeColorDefined 
        || value.IsThicknessDefined;
    }

    /// <summary>
    /// XmlSerializer uses this hidden mirror instead of TopBorder, which is XmlIgnore and has no
    /// setter. The designer attributes keep the mirror out of the property grid and out of code
    /// serialization.
    /// </summary>
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [System.ComponentModel.DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [XmlElement( "TopBorder" )]
    public ReportLine XmlTopBorder
    {
      get
      {
        // Returning null lets the serializer leave the element out when the line carries no
        // settings.
        if( !this.ShouldSerializeTopBorder() )
          return null;

        return this.TopBorder;
      }
      set
      {
        // A null from deserialization means no border. The key is removed rather than storing
        // null, so the getter's cast and lazy creation keep working.
        if( value == null )
        {
          this.ResetTopBorder();
          return;
        }

        // Stores the deserialized instance itself, so later reads of TopBorder return and edit
        // that same object.
        this.Properties[ TopBorderPropertyKey ] = value;
      }
    }

    /// <summary>
    /// Key for the bottom line; it follows the same lazy-creation scheme as the top border but uses
    /// a separate slot.
    /// </summary>
    private static readonly object BottomBorderPropertyKey = new object();

    [XmlIgnore]
    [TypeConverter( typeof( Xceed.Grid.Reporting.Design.ReportLineConverter ) )]
    [System.ComponentModel.DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    [Description( "The report style of the group's bottom border." )]
    [EndUserDisplayName( "Line Below" )]
    [Xceed.Grid.Reporting.Design.EndUserGlobalBrowsable( false )]
    [Category( "Appearance" )]
    public ReportLine BottomBorder
    {
      // As with TopBorder, the first read creates and stores an empty ReportLine, which makes
      // IsBottomBorderDefined true from then on.
      get
      {
        if( this.Properties.Contains( BottomBorderPropertyKey ) )
        {
          return ( ReportLine )this.Properties[ BottomBorderPropertyKey ];
        }

        ReportLine reportLine = new ReportLine();
        this.Properties[ BottomBorderPropertyKey ] = reportLine;
        return reportLine;
      }
    }

    [Browsable( false )]
    public bool IsBottomBorderDefined
    {
      get
      {
        return this.Properties.Contains( BottomBorderPropertyKey );
      }
    }

    /// <summary>
    /// Removes the bottom line without raising an event; a later read yields a new empty line.
    /// </summary>
    public void ResetBottomBorder()
    {
      if( this.Properties.Contains( BottomBorderPropertyKey ) )
      {
        this.Properties.Remove( BottomBorderPropertyKey );
      }
    }

    /// <summary>
    /// Writes the bottom line only when at least one of its three settings is defined, so a line
    /// created just by reading is skipped.
    /// </summary>
    private bool ShouldSerializeBottomBorder()
    {
      if( !this.IsBottomBorderDefined )
        return false;

      ReportLine value = this.BottomBorder;
      return 
        value.IsDashStyleDefined 
        || value.IsForeColorDefined 
        || value.IsThicknessDefined;
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [System.ComponentModel.DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [XmlElement( "BottomBorder" )]
    public ReportLine XmlBottomBorder
    {
      // Returns null to keep an unset bottom line out of the XML.
      get
      {
        if( !this.ShouldSerializeBottomBorder() )
          return null;

        return this.BottomBorder;
      }
      // A null value clears the slot instead of storing null; any other value becomes the object
      // that BottomBorder returns.
      set
      {
        if( value == null )
        {
          this.ResetBottomBorder();
          return;
        }

        this.Properties[ BottomBorderPropertyKey ] = value;
      }
    }

    private static readonly object CollapsedPropertyKey = new object();

    [Description( "Indicates if the group is collapsed when it is printed in the report." )]
    [Category( "Appearance" )]
    [Xceed.Grid.Reporting.Design.EndUserGlobalBrowsable( false )]
    public bool Collapsed
    {
      // Reads as false when nothing is stored. The cast holds because only the setter writes this
      // key, and it always stores a bool.
      get
      {
        return ( this.Properties.Contains( CollapsedPropertyKey ) 
          && ( bool )this.Properties[ CollapsedPropertyKey ] );
      }
      // The early return fires only when a value is stored and equal. With nothing stored, even
      // assigning false stores it and raises CollapsedChanged. From then on IsCollapsedDefined is
      // true and the value is serialized, although the read value has not changed.
      set
      {
        if( this.Properties.Contains( CollapsedPropertyKey )
          && ( bool )this.Properties[ CollapsedPropertyKey ] == value )
        {
          return;
        }

        this.Properties[ CollapsedPropertyKey ] = value;
        this.OnCollapsedChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    public bool IsCollapsedDefined
    {
      get
      {
        return this.Properties.Contains( CollapsedPropertyKey );
      }
    }

    /// <summary>
    /// Raises CollapsedChanged only when a value was actually removed. After a reset, Collapsed
    /// reads false again.
    /// </summary>
    public void ResetCollapsed()
    {
      if( this.Properties.Contains( CollapsedPropertyKey ) )
      {
        this.Properties.Remove( CollapsedPropertyKey );
        this.OnCollapsedChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Tied to presence rather than to the value, so an explicitly stored false is still written
    /// and comes back as defined after a round trip.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public bool ShouldSerializeCollapsed()
    {
      return this.IsCollapsedDefined;
    }

    [Description( "Raised when the value of the Collapsed property is changed" )]
    [Category( "Property Changed" )]
    public event System.EventHandler CollapsedChanged;

    /// <summary>
    /// Protected and virtual so a derived style can act on the change. With no subscribers, nothing
    /// is invoked.
    /// </summary>
    protected virtual void OnCollapsedChanged( System.EventArgs e )
    {
      if( this.CollapsedChanged != null )
      {
        this.CollapsedChanged( this, e );
      }
    }

    private static readonly object FooterRowPropertyKey = new object();

    [XmlIgnore]
    [EndUserBrowsable( false )]
    [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [System.ComponentModel.DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    [Description( "The report style of the rows contained in a group's FooterRows section." )]
    public RowReportStyle FooterRow
    {
      // Returns the stored footer style, so settings made through it stick.
      get
      {
        if( this.Properties.Contains( FooterRowPropertyKey ) )
        {
          return ( RowReportStyle )this.Properties[ FooterRowPropertyKey ];
        }

        // The first read creates and keeps an empty RowReportStyle, which makes IsFooterRowDefined
        // true even if nothing on it is changed.
        RowReportStyle footerRow = new RowReportStyle();
        this.Properties[ FooterRowPropertyKey ] = footerRow;
        return footerRow;
      }
    }

    [Browsable( false )]
    public bool IsFooterRowDefined
    {
      get
      {
        return this.Properties.Contains( FooterRowPropertyKey );
      }
    }

    /// <summary>
    /// Removes the footer style without an event; the next read of FooterRow creates a new empty
    /// one.
    /// </summary>
    public void ResetFooterRow()
    {
      if( this.Properties.Contains( FooterRowPropertyKey ) )
      {
        this.Properties.Remove( FooterRowPropertyKey );
      }
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [System.ComponentModel.DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [XmlElement( "FooterRow" )]
    public RowReportStyle XmlFooterRow
    {
      // Unlike the border mirrors, this checks only presence. A footer style that was read but
      // never changed is still written as an element.
      get
      {
        if( !this.IsFooterRowDefined )
          return null;

        return this.FooterRow;
      }
      // Null clears the slot; any other value is stored and becomes what FooterRow returns.
      set
      {
        if( value == null )
        {
          this.ResetFooterRow();
          return;
        }

        this.Properties[ FooterRowPropertyKey ] = value;
      }
    }

    private static readonly object HeaderRowPropertyKey = new object();

    [Category( "Appearance" )]
    [Description( "The report style of the rows contained in a group's HeaderRows section." )]
    [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [System.ComponentModel.DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    [XmlIgnore]
    [EndUserBrowsable( false )]
    public RowReportStyle HeaderRow
    {
      // Same lazy creation as FooterRow: the first read stores a new RowReportStyle, which marks
      // the header style as defined.
      get
      {
        if( this.Properties.Contains( HeaderRowPropertyKey ) )
        {
          return ( RowReportStyle )this.Properties[ HeaderRowPropertyKey ];
        }

        RowReportStyle headerRow = new RowReportStyle();
        this.Properties[ HeaderRowPropertyKey ] = headerRow;
        return headerRow;
      }
    }

    [Browsable( false )]
    public bool IsHeaderRowDefined
    {
      get
      {
        return this.Properties.Contains( HeaderRowPropertyKey );
      }
    }

    /// <summary>
    /// Dropping the key discards any header settings at once, with no change event.
    /// </summary>
    public void ResetHeaderRow()
    {
      if( this.Properties.Contains( HeaderRowPropertyKey ) )
      {
        this.Properties.Remove( HeaderRowPropertyKey );
      }
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [System.ComponentModel.DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [XmlElement( "HeaderRow" )]
    public RowReportStyle XmlHeaderRow
    {
      // Writes the header style whenever it has been created, including by a read alone.
      get
      {
        if( !this.IsHeaderRowDefined )
          return null;

        return this.HeaderRow;
      }
      // Null removes the header style; otherwise the given object is kept by reference.
      set
      {
        if( value == null )
        {
          this.ResetHeaderRow();
          return;
        }

        this.Properties[ HeaderRowPropertyKey ] = value;
      }
    }

    private static readonly object GroupManagerRowPropertyKey = new object();

    [Category( "Appearance" )]
    [Description( "The report style of the GroupManagerRows contained in the group." )]
    [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [System.ComponentModel.DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    [XmlIgnore]
    [EndUserBrowsable( false )]
    public RowReportStyle GroupManagerRow
    {
      // The first read stores a new RowReportStyle for group manager rows; later reads return that
      // same object.
      get
      {
        if( this.Properties.Contains( GroupManagerRowPropertyKey ) )
        {
          return ( RowReportStyle )this.Properties[ GroupManagerRowPropertyKey ];
        }

        RowReportStyle groupManagerRow = new RowReportStyle();
        this.Properties[ GroupManagerRowPropertyKey ] = groupManagerRow;
        return groupManagerRow;
      }
    }

    [Browsable( false )]
    public bool IsGroupManagerRowDefined
    {
      get
      {
        return this.Properties.Contains( GroupManagerRowPropertyKey );
      }
    }

    /// <summary>
    /// Removes the group manager row style with no event.
    /// </summary>
    public void ResetGroupManagerRow()
    {
      if( this.Properties.Contains( GroupManagerRowPropertyKey ) )
      {
        this.Properties.Remove( GroupManagerRowPropertyKey );
      }
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [System.ComponentModel.DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [XmlElement( "GroupManagerRow" )]
    public RowReportStyle XmlGroupManagerRow
    {
      // Presence alone decides whether the group manager row style is written to XML.
      get
      {
        if( !this.IsGroupManagerRowDefined )
          return null;

        return this.GroupManagerRow;
      }
      // Null resets the slot so the getter can create a fresh style later; a non-null value is
      // stored as given.
      set
      {
        if( value == null )
        {
          this.ResetGroupManagerRow();
          return;
        }

        this.Properties[ GroupManagerRowPropertyKey ] = value;
      }
    }

    private static readonly object KeepTogetherPropertyKey = new object(); // key for the KeepTogether property value

    [Description( "Indicates if the content of the group should be kept together when it is printed in a report." )]
    [Category( "Appearance" )]
    [EndUserGlobalBrowsable( false )]
    [EndUserDisplayName( "Avoid Splitting Groups" )]
    public bool KeepTogether
    {
      // With no stored value, falls back to the overridable DefaultKeepTogether, so a derived
      // style can change the unset value without storing anything.
      get
      {
        if( this.Properties.Contains( KeepTogetherPropertyKey ) )
          return ( bool )this.Properties[ KeepTogetherPropertyKey ];

        return this.DefaultKeepTogether;
      }
      // Compares with the stored value, not the effective one. With nothing stored, assigning a
      // value equal to DefaultKeepTogether still stores it and raises KeepTogetherChanged.
      set
      {
        if( this.Properties.Contains( KeepTogetherPropertyKey )
          && ( bool )this.Properties[ KeepTogetherPropertyKey ] == value )
        {
          return;
        }

        this.Properties[ KeepTogetherPropertyKey ] = value;
        this.OnKeepTogetherChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Returned only while no value is stored. ResetKeepTogether brings the property back to this
    /// value, and ShouldSerializeKeepTogether ignores it.
    /// </summary>
    protected virtual bool DefaultKeepTogether
    {
      get
      {
        return false;
      }
    }

    [Browsable( false )]
    public bool IsKeepTogetherDefined
    {
      get
      {
        return this.Properties.Contains( KeepTogetherPropertyKey );
      }
    }

    /// <summary>
    /// Raises KeepTogetherChanged only if a stored value was removed. The effective value may be
    /// unchanged, for example when false was stored and the default is false.
    /// </summary>
    public void ResetKeepTogether()
    {
      if( this.Properties.Contains( KeepTogetherPropertyKey ) )
      {
        this.Properties.Remove( KeepTogetherPropertyKey );
        this.OnKeepTogetherChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Serializes any stored value, even one equal to the default.
    /// </summary>
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeKeepTogether()
    {
      return this.IsKeepTogetherDefined;
    }

    [Description( "Raised when the value of the KeepTogether property is changed" )]
    [Category( "Property Changed" )]
    public event System.EventHandler KeepTogetherChanged;

    /// <summary>
    /// Virtual hook that raises KeepTogetherChanged for every stored change and reset.
    /// </summary>
    protected virtual void OnKeepTogetherChanged( System.EventArgs e )
    {
      if( this.KeepTogetherChanged != null )
      {
        this.KeepTogetherChanged( this, e );
      }
    }

    //MarginWidth have been replaced by SideMarginWidth
    [Description( "The width of the group's margin, in hundredths of an inch." )]
    [Category( "Appearance" )]
    [Editor( "Xceed.Grid.Reporting.Design.UnitValueEditor, Xceed.Grid.v4.2,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" , typeof( System.Drawing.Design.UITypeEditor ) )]
    [EndUserDisplayName( "Left Margin Width" )]
    [Obsolete( "The MarginWidth property is obsolete and has been replaced by the SideMarginWidth property." )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public int MarginWidth
    {
      // Keeps no storage of its own. Reads and writes pass straight to SideMarginWidth, so both
      // names share one value, one range check and one defined flag.
      get
      {
        return this.SideMarginWidth;
      }
      set
      {
        this.SideMarginWidth = value;
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    [Obsolete( "The IsMarginWidthDefined property is obsolete and has been replaced by the IsSideMarginWidthDefined property." )]
    public bool IsMarginWidthDefined
    {
      get
      {
        return this.IsSideMarginWidthDefined;
      }
    }

    /// <summary>
    /// Goes through ResetSideMarginWidth, which raises SideMarginWidthChanged but not
    /// MarginWidthChanged.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Obsolete( "The ResetMarginWidth method is obsolete and has been replaced by the ResetSideMarginWidth method." )]
    [Browsable( false )]
    public void ResetMarginWidth()
    {
      this.ResetSideMarginWidth();
    }

    /// <summary>
    /// Reports the same presence flag as ShouldSerializeSideMarginWidth, since the two names share
    /// a single slot.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Obsolete( "The ShouldSerializeMarginWidth method is obsolete and has been replaced by the ShouldSerializeSideMarginWidth method." )]
    [Browsable( false )]
    public bool ShouldSerializeMarginWidth()
    {
      return this.IsSideMarginWidthDefined;
    }

    /// <summary>
    /// Raised by the SideMarginWidth setter together with SideMarginWidthChanged, so handlers on
    /// either name hear about assignments.
    /// </summary>
    [Description( "Raised when the value of the MarginWidth property is changed" )]
    [Category( "Property Changed" )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    [Obsolete( "The MarginWidthChanged event is obsolete and has been replaced by the SideMarginWidthChanged event." )]
    public event System.EventHandler MarginWidthChanged;

    /// <summary>
    /// Called only from the SideMarginWidth setter, just before OnSideMarginWidthChanged.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Obsolete( "The OnMarginWidthChanged method is obsolete and has been replaced by the OnSideMarginWidthChanged method." )]
    protected virtual void OnMarginWidthChanged( System.EventArgs e )
    {
      if( this.MarginWidthChanged != null )
      {
        this.MarginWidthChanged( this, e );
      }
    }

    private static readonly object SideMarginWidthPropertyKey = new object();

    [Description( "The width of the group's side margin, in hundredths of an inch." )]
    [Category( "Appearance" )]
    [EndUserDisplayName( "Left Margin Width" )]
    [Editor( "Xceed.Grid.Reporting.Design.UnitValueEditor, Xceed.Grid.v4.2,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" , typeof( System.Drawing.Design.UITypeEditor ) )]
    [Reporting.Design.EndUserGlobalBrowsable( false )]
    public int SideMarginWidth
    {
      // When unset, reads as 10, a fixed default with no virtual hook, unlike TopMargin and
      // BottomMargin.
      get
      {
        if( this.Properties.Contains( SideMarginWidthPropertyKey ) )
          return ( int )this.Properties[ SideMarginWidthPropertyKey ];

        return 10;
      }
      // The steps are: equality check, range check, store, then two events. Example: on a fresh
      // instance, assigning 10 stores 10 and raises MarginWidthChanged, then
      // SideMarginWidthChanged, although the read value stays 10. Assigning 10 again returns
      // early. Assigning -1 throws and leaves the store untouched.
      set
      {
        if( this.Properties.Contains( SideMarginWidthPropertyKey )
          && ( int )this.Properties[ SideMarginWidthPropertyKey ] == value )
        {
          return;
        }

        // Zero is accepted. Only negative widths are rejected, before anything is stored.
        if( value < 0 )
          throw new ArgumentOutOfRangeException( "SideMarginWidth", value, "SideMarginWidth must be greater than or equal to zero." );

        this.Properties[ SideMarginWidthPropertyKey ] = value;
        // Notifies subscribers of the forwarding MarginWidth event as well, before those of
        // SideMarginWidthChanged.
        this.OnMarginWidthChanged( EventArgs.Empty );
        this.OnSideMarginWidthChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    public bool IsSideMarginWidthDefined
    {
      get
      {
        return this.Properties.Contains( SideMarginWidthPropertyKey );
      }
    }

    /// <summary>
    /// After removal the getter returns 10 again. Only SideMarginWidthChanged is raised.
    /// </summary>
    public void ResetSideMarginWidth()
    {
      if( this.Properties.Contains( SideMarginWidthPropertyKey ) )
      {
        this.Properties.Remove( SideMarginWidthPropertyKey );
        this.OnSideMarginWidthChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeSideMarginWidth()
    {
      return this.IsSideMarginWidthDefined;
    }

    [Description( "Raised when the value of the SideMarginWidth property is changed" )]
    [Category( "Property Changed" )]
    public event System.EventHandler SideMarginWidthChanged;

    /// <summary>
    /// Invoked on each stored change and on a reset that removes a value.
    /// </summary>
    protected virtual void OnSideMarginWidthChanged( System.EventArgs e )
    {
      if( this.SideMarginWidthChanged != null )
      {
        this.SideMarginWidthChanged( this, e );
      }
    }

    private static readonly object TopMarginPropertyKey = new object();

    [Description( "The height of the group's top margin, in hundredths of an inch." )]
    [Category( "Appearance" )]
    [EndUserDisplayName( "Margin Above" )]
    [Editor( "Xceed.Grid.Reporting.Design.UnitValueEditor, Xceed.Grid.v4.2,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" , typeof( System.Drawing.Design.UITypeEditor ) )]
    [Reporting.Design.EndUserGlobalBrowsable( false )]
    public int TopMargin
    {
      // Falls back to DefaultTopMargin, which a derived style may override.
      get
      {
        if( this.Properties.Contains( TopMarginPropertyKey ) )
          return ( int )this.Properties[ TopMarginPropertyKey ];

        return this.DefaultTopMargin;
      }
      // Returns early only for an equal stored value. Otherwise a non-negative value is stored and
      // TopMarginChanged is raised, even if it equals the default.
      set
      {
        if( this.Properties.Contains( TopMarginPropertyKey )
          && ( int )this.Properties[ TopMarginPropertyKey ] == value )
        {
          return;
        }

        // Range is 0 and up; a negative value throws before the store is touched.
        if( value < 0 )
          throw new ArgumentOutOfRangeException( "TopMargin", value, "TopMargin must be greater than or equal to zero." );

        this.Properties[ TopMarginPropertyKey ] = value;
        this.OnTopMarginChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    public bool IsTopMarginDefined
    {
      get
      {
        return this.Properties.Contains( TopMarginPropertyKey );
      }
    }

    /// <summary>
    /// Zero unless overridden. It is used only while no value is stored and is never written by
    /// serialization.
    /// </summary>
    protected virtual int DefaultTopMargin
    {
      get
      {
        return 0;
      }
    }

    /// <summary>
    /// Raises TopMarginChanged only when a stored margin was removed; the margin then reads the
    /// default.
    /// </summary>
    public void ResetTopMargin()
    {
      if( this.Properties.Contains( TopMarginPropertyKey ) )
      {
        this.Properties.Remove( TopMarginPropertyKey );
        this.OnTopMarginChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeTopMargin()
    {
      return this.IsTopMarginDefined;
    }

    [Description( "Raised when the value of the TopMargin property is changed" )]
    [Category( "Property Changed" )]
    public event System.EventHandler TopMarginChanged;

    /// <summary>
    /// Raised after each stored change or effective reset of TopMargin.
    /// </summary>
    protected virtual void OnTopMarginChanged( System.EventArgs e )
    {
      if( this.TopMarginChanged != null )
      {
        this.TopMarginChanged( this, e );
      }
    }
    
    private static readonly object BottomMarginPropertyKey = new object();

    [Description( "The height of the group's bottom margin, in hundredths of an inch." )]
    [Category( "Appearance" )]
    [EndUserDisplayName( "Margin Below" )]
    [Editor( "Xceed.Grid.Reporting.Design.UnitValueEditor, Xceed.Grid.v4.2,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" , typeof( System.Drawing.Design.UITypeEditor ) )]
    [Reporting.Design.EndUserGlobalBrowsable( false )]
    public int BottomMargin
    {
      // Falls back to the overridable DefaultBottomMargin when no value is stored.
      get
      {
        if( this.Properties.Contains( BottomMarginPropertyKey ) )
          return ( int )this.Properties[ BottomMarginPropertyKey ];

        return this.DefaultBottomMargin;
      }
      // Same order as TopMargin: equality check, then the check for negative values, then store
      // and event.
      set
      {
        if( this.Properties.Contains( BottomMarginPropertyKey )
          && ( int )this.Properties[ BottomMarginPropertyKey ] == value )
        {
          return;
        }

        if( value < 0 )
          throw new ArgumentOutOfRangeException( "BottomMargin", value, "BottomMargin must be greater than or equal to zero." );

        this.Properties[ BottomMarginPropertyKey ] = value;
        this.OnBottomMarginChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    public bool IsBottomMarginDefined
    {
      get
      {
        return this.Properties.Contains( BottomMarginPropertyKey );
      }
    }

    /// <summary>
    /// Zero unless a derived style overrides it, and never stored by this class.
    /// </summary>
    protected virtual int DefaultBottomMargin
    {
      get
      {
        return 0;
      }
    }

    /// <summary>
    /// Event is raised only when a stored bottom margin existed.
    /// </summary>
    public void ResetBottomMargin()
    {
      if( this.Properties.Contains( BottomMarginPropertyKey ) )
      {
        this.Properties.Remove( BottomMarginPropertyKey );
        this.OnBottomMarginChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeBottomMargin()
    {
      return this.IsBottomMarginDefined;
    }

    [Description( "Raised when the value of the BottomMargin property is changed" )]
    [Category( "Property Changed" )]
    public event System.EventHandler BottomMarginChanged;

    /// <summary>
    /// Virtual raiser for BottomMarginChanged; with no subscribers it does nothing.
    /// </summary>
    protected virtual void OnBottomMarginChanged( System.EventArgs e )
    {
      if( this.BottomMarginChanged != null )
      {
        this.BottomMarginChanged( this, e );
      }
    }

    private static readonly object PageBreakPropertyKey = new object();

    [Description( "Indicates when a page break should be applied." )]
    [Category( "Appearance" )]
    [Xceed.Grid.Reporting.Design.EndUserGlobalBrowsable( false )]
    [Xceed.Grid.Reporting.Design.EndUserDisplayName( "Insert Page Breaks" )]
    public PageBreak PageBreak
    {
      // With nothing stored, returns the overridable DefaultPageBreak.
      get
      {
        if( this.Properties.Contains( PageBreakPropertyKey ) )
          return ( PageBreak )this.Properties[ PageBreakPropertyKey ];

        return this.DefaultPageBreak;
      }
      // Enum values are compared by value, so reassigning the stored member returns early without
      // an event. Any other value is stored and announced.
      set
      {
        if( this.Properties.Contains( PageBreakPropertyKey )
          && ( PageBreak )this.Properties[ PageBreakPropertyKey ] == value )
        {
          return;
        }

        this.Properties[ PageBreakPropertyKey ] = value;
        this.OnPageBreakChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// PageBreak.None unless overridden, so groups add no page breaks until one is assigned.
    /// </summary>
    protected virtual Xceed.Grid.Reporting.PageBreak DefaultPageBreak
    {
      get
      {
        return Xceed.Grid.Reporting.PageBreak.None;
      }
    }

    [Browsable( false )]
    public bool IsPageBreakDefined
    {
      get
      {
        return this.Properties.Contains( PageBreakPropertyKey );
      }
    }

    /// <summary>
    /// Raises PageBreakChanged only if a stored value was removed.
    /// </summary>
    public void ResetPageBreak()
    {
      if( this.Properties.Contains( PageBreakPropertyKey ) )
      {
        this.Properties.Remove( PageBreakPropertyKey );
        this.OnPageBreakChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializePageBreak()
    {
      return this.IsPageBreakDefined;
    }

    [Description( "Raised when the value of the PageBreak property is changed" )]
    [Category( "Property Changed" )]
    public event System.EventHandler PageBreakChanged;

    /// <summary>
    /// Raised on every stored change or effective reset of PageBreak.
    /// </summary>
    protected virtual void OnPageBreakChanged( System.EventArgs e )
    {
      if( this.PageBreakChanged != null )
      {
        this.PageBreakChanged( this, e );
      }
    }

    private static readonly object RowHeightPropertyKey = new object();

    [Category( "Appearance" )]
    [Editor( "Xceed.Grid.Reporting.Design.UnitValueEditor, Xceed.Grid.v4.2,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" , typeof( UITypeEditor ) )]
    [Description( "The height in hundredths of an inch of the rows contained in the group. If set to 0, automatically sized to the row content." )]
    [EndUserDisplayName( "Row Height" )]
    public int RowHeight
    {
      // Reads 0 when unset, which the description gives as automatic sizing to row content.
      get
      {
        if( this.Properties.Contains( RowHeightPropertyKey ) )
          return ( int )this.Properties[ RowHeightPropertyKey ];

        return 0;
      }
      // The range check comes before the equality check here. Zero is allowed and means automatic
      // sizing; negatives throw.
      set
      {
        if( value < 0 )
          throw new ArgumentOutOfRangeException( "RowHeight", value, "RowHeight must be greater than or equal to zero." );

        if( this.Properties.Contains( RowHeightPropertyKey )
          && ( int )this.Properties[ RowHeightPropertyKey ] == value )
        {
          return;
        }

        this.Properties[ RowHeightPropertyKey ] = value;
        this.OnRowHeightChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    public bool IsRowHeightDefined
    {
      get
      {
        return this.Properties.Contains( RowHeightPropertyKey );
      }
    }

    /// <summary>
    /// Returns RowHeight to 0, automatic sizing, and raises RowHeightChanged if a value was stored.
    /// </summary>
    public void ResetRowHeight()
    {
      if( this.Properties.Contains( RowHeightPropertyKey ) )
      {
        this.Properties.Remove( RowHeightPropertyKey );
        this.OnRowHeightChanged( EventArgs.Empty );
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public bool ShouldSerializeRowHeight()
    {
      return this.IsRowHeightDefined;
    }

    [Description( "Raised when the value of the RowHeight property is changed" )]
    [Category( "Property Changed" )]
    public event System.EventHandler RowHeightChanged;

    protected virtual void OnRowHeightChanged( System.EventArgs e )
    {
      if( this.RowHeightChanged != null )
      {
        this.RowHeightChanged( this, e );
      }
    }

    private static readonly object RowHeightExpansionPropertyKey = new object();

    [Category( "Appearance" )]
    [EndUserDisplayName( "Row Height Expansion" )]
    [Description( "Indicates how the height of the rows in the group expands to their content." )]
    [Editor( "Xceed.Grid.Reporting.Design.UnitValueEditor, Xceed.Grid.v4.2,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" , typeof( UITypeEditor ) )]
    public Xceed.Grid.Reporting.RowHeightExpansion RowHeightExpansion
    {
      // When unset, reads as RowHeightExpansion.NeverExpand.
      get
      {
        if( this.Properties.Contains( RowHeightExpansionPropertyKey ) )
          return ( RowHeightExpansion )this.Properties[ RowHeightExpansionPropertyKey ];

        return Xceed.Grid.Reporting.RowHeightExpansion.NeverExpand;
      }
      // Stores and announces any value that differs from the stored one; no range check is made.
      set
      {
        if( this.Properties.Contains( RowHeightExpansionPropertyKey )
          && ( RowHeightExpansion )this.Properties[ RowHeightExpansionPropertyKey ] == value )
        {
          return;
        }

        this.Properties[ RowHeightExpansionPropertyKey ] = value;
        this.OnRowHeightExpansionChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    public bool IsRowHeightExpansionDefined
    {
      get
      {
        return this.Properties.Contains( RowHeightExpansionPropertyKey );
      }
    }

    /// <summary>
    /// After removal the property reads NeverExpand again.
    /// </summary>
    public void ResetRowHeightExpansion()
    {
      if( this.Properties.Contains( RowHeightExpansionPropertyKey ) )
      {
        this.Properties.Remove( RowHeightExpansionPropertyKey );
        this.OnRowHeightExpansionChanged( EventArgs.Empty );
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public bool ShouldSerializeRowHeightExpansion()
    {
      return this.IsRowHeightExpansionDefined;
    }

    [Description( "Raised when the value of the RowHeightExpansion property is changed" )]
    [Category( "Property Changed" )]
    public event System.EventHandler RowHeightExpansionChanged;

    protected virtual void OnRowHeightExpansionChanged( System.EventArgs e )
    {
      if( this.RowHeightExpansionChanged != null )
      {
        this.RowHeightExpansionChanged( this, e );
      }
    }

    private static readonly object RowHeightExpansionLimitPropertyKey = new object();

    [Category( "Appearance" )]
    [Editor( "Xceed.Grid.Reporting.Design.UnitValueEditor, Xceed.Grid.v4.2,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" , typeof( UITypeEditor ) )]
    [Description( "The height limit, in hundredths of an inch, of the rows contained in the group. A value of 0 indicates there is no height limit." )]
    [EndUserDisplayName( "Row Height Expansion Limit" )]
    public int RowHeightExpansionLimit
    {
      // Reads 0 when unset, which the description gives as no height limit.
      get
      {
        if( this.Properties.Contains( RowHeightExpansionLimitPropertyKey ) )
          return ( int )this.Properties[ RowHeightExpansionLimitPropertyKey ];

        return 0;
      }
      // Negative limits throw before the comparison. Example: assigning 0 on a fresh instance
      // stores 0 and raises RowHeightExpansionLimitChanged, although the read value was already 0.
      set
      {
        if( value < 0 )
          throw new ArgumentOutOfRangeException( "RowHeightExpansionLimit", value, "RowHeightExpansionLimit must by greater than or equal to 0." );

        if( this.Properties.Contains( RowHeightExpansionLimitPropertyKey )
          && ( int )this.Properties[ RowHeightExpansionLimitPropertyKey ] == value )
        {
          return;
        }

        this.Properties[ RowHeightExpansionLimitPropertyKey ] = value;
        this.OnRowHeightExpansionLimitChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    public bool IsRowHeightExpansionLimitDefined
    {
      get
      {
        return this.Properties.Contains( RowHeightExpansionLimitPropertyKey );
      }
    }

    /// <summary>
    /// Removes the limit so it reads 0 again, raising the change event only if a value was stored.
    /// </summary>
    public void ResetRowHeightExpansionLimit()
    {
      if( this.Properties.Contains( RowHeightExpansionLimitPropertyKey ) )
      {
        this.Properties.Remove( RowHeightExpansionLimitPropertyKey );
        this.OnRowHeightExpansionLimitChanged( EventArgs.Empty );
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public bool ShouldSerializeRowHeightExpansionLimit()
    {
      return this.IsRowHeightExpansionLimitDefined;
    }

    [Description( "Raised when the value of the RowHeightExpansionLimit property is changed" )]
    [Category( "Property Changed" )]
    public event System.EventHandler RowHeightExpansionLimitChanged;

    protected virtual void OnRowHeightExpansionLimitChanged( System.EventArgs e )
    {
      if( this.RowHeightExpansionLimitChanged != null )
      {
        this.RowHeightExpansionLimitChanged( this, e );
      }
    }

    private static readonly object SummaryRowPropertyKey = new object();

    [XmlIgnore]
    [EndUserBrowsable( false )]
    [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [System.ComponentModel.DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    [Description( "The report style of the SummaryRows contained in the group." )]
    [Category( "Appearance" )]
    public SummaryRowReportStyle SummaryRow
    {
      // Returns the stored summary row style, so edits made through it persist.
      get
      {
        if( this.Properties.Contains( SummaryRowPropertyKey ) )
        {
          return ( SummaryRowReportStyle )this.Properties[ SummaryRowPropertyKey ];
        }

        // The first read stores a new SummaryRowReportStyle, which makes IsSummaryRowDefined true
        // from then on.
        SummaryRowReportStyle summaryRow = new SummaryRowReportStyle();
        this.Properties[ SummaryRowPropertyKey ] = summaryRow;
        return summaryRow;
      }
    }    

    [Browsable( false )]
    public bool IsSummaryRowDefined
    {
      get
      {
        return this.Properties.Contains( SummaryRowPropertyKey );
      }
    }
    
    /// <summary>
    /// Removes the summary row style with no change event.
    /// </summary>
    public void ResetSummaryRow()
    {
      if( this.Properties.Contains( SummaryRowPropertyKey ) )
      {
        this.Properties.Remove( SummaryRowPropertyKey );
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    [System.ComponentModel.DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [XmlElement( "SummaryRow" )]
    public SummaryRowReportStyle XmlSummaryRow
    {
      // As with the row styles above, presence alone decides whether a SummaryRow element is
      // written.
      get
      {
        if( !this.IsSummaryRowDefined )
          return null;

        return this.SummaryRow;
      }
      // Null clears the slot. A non-null object is stored by reference and returned by later reads
      // of SummaryRow.
      set
      {
        if( value == null )
        {
          this.ResetSummaryRow();
          return;
        }

        this.Properties[ SummaryRowPropertyKey ] = value;
      }
    }
    #endregion public properties
  }
}
