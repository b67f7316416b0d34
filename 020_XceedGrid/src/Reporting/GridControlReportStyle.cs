/*
 * Extends the grid report style with separate row styles for the fixed footer and fixed header
 * sections, kept in the inherited Properties bag under private keys. Each row style has a designer
 * getter that creates and stores a default on first read, an Is...Defined check, a Reset that
 * removes the entry, and an Xml... proxy used by XmlSerializer that reports an absent entry as
 * null. The RowLayout members are obsolete stubs that hold no state. KeepTogether and PageBreak
 * are redeclared only to hide them from browsing and designer serialization.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Xceed.Grid.Reporting.Design;

namespace Xceed.Grid.Reporting
{
  /// <summary>
  /// Represents the root report styles of a <see cref="Xceed.Grid.GridControl"/> in a <see cref="GridReport"/>.
  /// </summary>
  public class GridControlReportStyle : GridReportStyle
  {
    /// <summary>
    /// Each key is a distinct object instance, so it can only match its own entry in the Properties
    /// bag, whatever other keys share it.
    /// </summary>
    private static readonly object FixedFooterRowPropertyKey = new object();
    private static readonly object FixedHeaderRowPropertyKey = new object();
    /// <summary>
    /// Backing delegate for RowLayoutChanged; the add and remove accessors swap it atomically.
    /// </summary>
    private EventHandler m_onRowLayoutChanged = null; 

    /// <summary>
    /// Initializes a new instance of the <see cref="GridControlReportStyle"/> class.
    /// </summary>
    public GridControlReportStyle()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="GridControlReportStyle"/> class.
    /// </summary>
    /// <param name="gridControlReportStyle">The <see cref="GridControlReportStyle"/> to copy settings from</param>
    protected GridControlReportStyle(GridControlReportStyle gridControlReportStyle)
      : base(gridControlReportStyle)
    {
    }

    /// <summary>
    /// Creates a copy of this instance.
    /// </summary>
    /// <returns>A copy of this instance.</returns>
    public override object Clone()
    {
      // The copy constructor adds no fields, so any copying is done by the base constructors.
      // Those share the DataRows, DetailGrids and GroupLevels lists by reference rather than
      // duplicating them.
      return new GridControlReportStyle(this);
    }

    // FixedFooterRow
    /// <summary>
    /// Gets the report style of the rows contained in a GridControl's FixedFooterRows section.
    /// </summary>
    [Category( "Appearance" )]
    [Description( "The report style of the rows contained in a GridControl's FixedFooterRows section." )]
    [EndUserBrowsable( false )]
    [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    [XmlIgnore]
    public RowReportStyle FixedFooterRow
    {
      get
      {
        // Reading this property has a side effect. If no entry exists, the getter stores a new
        // default style, so IsFixedFooterRowDefined is true after any read.
        if( this.Properties.Contains( FixedFooterRowPropertyKey ) )
          return (RowReportStyle)this.Properties[ FixedFooterRowPropertyKey ];
        else
        {
          RowReportStyle rowReportStyle = new RowReportStyle();
          // The created style is cached so that later reads return the same object and edits made
          // through it persist.
          this.Properties[ FixedFooterRowPropertyKey ] = rowReportStyle;
          
          return rowReportStyle;          
        }
      }
    }

    [Browsable( false )]
    public bool IsFixedFooterRowDefined
    {
      get
      {
        // Code that only needs to test the entry should use this property, because reading
        // FixedFooterRow would create the entry.
        return this.Properties.Contains( FixedFooterRowPropertyKey );
      }
    }

    public void ResetFixedFooterRow()
    {
      // Calling this when nothing is stored does nothing. It raises no change event.
      if( this.Properties.Contains( FixedFooterRowPropertyKey ) )
        this.Properties.Remove( FixedFooterRowPropertyKey );
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    [XmlElement( "FixedFooterRow" )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public RowReportStyle XmlFixedFooterRow
    {
      get
      {
        // The serializer reads through this proxy. Checking IsFixedFooterRowDefined first means
        // serialization does not create an empty style through the lazy getter.
        if( !this.IsFixedFooterRowDefined )
          return null;

        return this.FixedFooterRow;
      }
      set
      {
        // A null value from deserialization clears the entry rather than storing null.
        if( value == null )
        {
          this.ResetFixedFooterRow();
          return;
        }

        // Stores the given instance itself, replacing any existing entry. No change event is
        // raised.
        this.Properties[ FixedFooterRowPropertyKey ] = value;
      }
    }

    // FixedHeaderRow
    /// <summary>
    /// Gets the report style of the rows contained in a GridControl's FixedHeaderRows section.
    /// </summary>
    [EndUserBrowsable( false )]
    [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    [XmlIgnore]
    [Description( "The report style of the rows contained in a GridControl's FixedHeaderRows section." )]
    [Category( "Appearance" )]
    public RowReportStyle FixedHeaderRow
    {
      get
      {
        // Same lazy pattern as FixedFooterRow: the first read stores a new default style, which
        // marks the property defined.
        if( this.Properties.Contains( FixedHeaderRowPropertyKey ) )
          return (RowReportStyle)this.Properties[ FixedHeaderRowPropertyKey ];
        else
        {
          RowReportStyle rowReportStyle = new RowReportStyle();
          this.Properties[ FixedHeaderRowPropertyKey ] = rowReportStyle;
          
          return rowReportStyle;          
        }
      }
    }

    [Browsable( false )]
    public bool IsFixedHeaderRowDefined
    {
      get
      {
        // Checks for the stored entry without the creating read.
        return this.Properties.Contains( FixedHeaderRowPropertyKey );
      }
    }

    public void ResetFixedHeaderRow()
    {
      // Removes only an existing entry; calling it when nothing is stored changes nothing.
      if( this.Properties.Contains( FixedHeaderRowPropertyKey ) )
        this.Properties.Remove( FixedHeaderRowPropertyKey );
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    [XmlElement( "FixedHeaderRow" )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public RowReportStyle XmlFixedHeaderRow
    {
      get
      {
        // Returns null when nothing is defined, so the serializer writes no FixedHeaderRow
        // element.
        if( !this.IsFixedHeaderRowDefined )
          return null;

        return this.FixedHeaderRow;
      }
      set
      {
        // A null value from deserialization resets the entry instead of storing null.
        if( value == null )
        {
          this.ResetFixedHeaderRow();
          return;
        }

        // Assigns the deserialized instance directly, overwriting any existing style.
        this.Properties[ FixedHeaderRowPropertyKey ] = value;
      }
    }

    // RowLayout
    /// <summary>
    /// Gets or sets the value indicating how the rows which surpass the available page width are printed.
    /// </summary>
    [Description( "Indicates how rows which surpass the available page width are printed." )]
    [Category( "Appearance" )]
    [XmlIgnore]
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Obsolete("The RowLayout property is obsolete and has been replaced by the ReportSettings.ColumnLayout property.", true)]
    public RowLayout RowLayout
    {
      get
      {
        // The getter always returns PageSpanning and the setter discards its value. The
        // error-level Obsolete attribute rejects compiled uses of this property.
        return Xceed.Grid.Reporting.RowLayout.PageSpanning;
      }
      set
      {
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    [Obsolete("The IsRowLayoutDefined property is obsolete and has been replaced by the ReportSettings.IsColumnLayoutDefined property.", true)]
    public bool IsRowLayoutDefined
    {
      get
      {
        // Always false, because RowLayout stores nothing.
        return false;
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Obsolete("The ResetRowLayout method is obsolete and has been replaced by the ReportSettings.ResetColumnLayout method.", true)]
    public void ResetRowLayout()
    {
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    [Obsolete("The ShouldSerializeRowLayout property is obsolete and has been replaced by the ReportSettings.ShouldSerializeColumnLayout property.", true)]
    public bool ShouldSerializeRowLayout()
    {
      // Always false, so RowLayout is never written by designer serialization.
      return false;
    }

    /// <summary>
    /// Raised when the value of the RowLayout property is changed.
    /// </summary>
    [Category( "Property Changed" )]
    [Description( "Raised when the value of the RowLayout property is changed" )]
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Obsolete("The RowLayoutChanged event is obsolete.")]
    public event EventHandler RowLayoutChanged
    {
      // Lock-free subscription: read the current delegate, combine it with the new handler, and
      // swap only if the field still holds what was read. Otherwise retry, so concurrent
      // subscribers cannot overwrite each other.
      add
      {
        EventHandler handler;
        EventHandler newHandler;
        do 
        {
          handler = m_onRowLayoutChanged;
          newHandler = (EventHandler)System.Delegate.Combine( handler, value );
        } while ( System.Threading.Interlocked.CompareExchange( ref this.m_onRowLayoutChanged, newHandler, handler ) != handler );
      }
      // Same compare-and-swap retry as add, using Delegate.Remove. Removing a handler that is not
      // subscribed leaves the delegate unchanged.
      remove
      {
        EventHandler handler;
        EventHandler newHandler;
        do 
        {
          handler = m_onRowLayoutChanged;
          newHandler = (EventHandler)System.Delegate.Remove( handler, value );
        } while ( System.Threading.Interlocked.CompareExchange( ref this.m_onRowLayoutChanged, newHandler, handler ) != handler );
      }
    }

    /// <summary>
    /// The body is empty, and the error-level Obsolete attribute rejects overrides or calls
    /// compiled against it.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Obsolete("The OnRowLayoutChanged method is obsolete.", true)]
    protected virtual void OnRowLayoutChanged( EventArgs e )
    {
    }

    /// <summary>
    /// Passes straight through to the base property. The redeclaration only changes the attributes,
    /// hiding the property from browsing and designer serialization at this root level.
    /// </summary>
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public new bool KeepTogether
    {
      get
      {
        return base.KeepTogether;
      }
      set
      {
        base.KeepTogether = value;
      }
    }

    /// <summary>
    /// Same pass-through as KeepTogether: the base value is read and written unchanged, and only
    /// the designer and browsing visibility differ.
    /// </summary>
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public new PageBreak PageBreak
    {
      get
      {
        return base.PageBreak;
      }
      set
      {
        base.PageBreak = value;
      }
    }
  }
}
