/*
 * Adds to a row report style two optional lines, drawn above and below summary cells that have a
 * statistical function. Each line is stored in the inherited Properties collection under its own
 * private key, and a missing key means the line is not defined. The public getter creates and
 * stores a default line the first time it is read. The Is...Defined properties and the Reset
 * methods test and remove the key. The Xml... properties expose the same entries to XML
 * serialization, giving null when nothing worth saving is set and resetting the line when null is
 * read back.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

using Xceed.Grid.Reporting.Design;

namespace Xceed.Grid.Reporting
{
  public class SummaryRowReportStyle : RowReportStyle
  {
    // Keys for the Properties collection
    private static readonly object StatFieldTopBorderPropertyKey = new object();
    private static readonly object StatFieldBottomBorderPropertyKey = new object();

    public SummaryRowReportStyle()
    {
    }

    protected SummaryRowReportStyle( RowReportStyle summaryRowReportStyle )
      : base( summaryRowReportStyle )
    {
    }

    /// <summary>
    /// The protected copy constructor makes the copy, so the result is a SummaryRowReportStyle and
    /// not the base type.
    /// </summary>
    public override object Clone()
    {
      return new SummaryRowReportStyle( this );
    }

    #region StatFieldTopBorder Property

    [Category( "Appearance" )]
    [Description( "The report style of the top border of the summary cells which have a statistical function defined." )]
    [TypeConverter( typeof( ReportLineConverter ) )]
    [EndUserDisplayName( "Line Above Summaries" )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    [XmlIgnore]
    public ReportLine StatFieldTopBorder
    {
      get
      {
        if( this.Properties.Contains( StatFieldTopBorderPropertyKey ) )
          return ( ReportLine )this.Properties[ StatFieldTopBorderPropertyKey ];

        // Reading the property with no entry stores a fresh line, so IsStatFieldTopBorderDefined
        // becomes true even though nothing on the line was set.
        ReportLine reportLine = new ReportLine();
        this.Properties[ StatFieldTopBorderPropertyKey ] = reportLine;

        return reportLine;
      }
    }

    [Browsable( false )]
    public bool IsStatFieldTopBorderDefined
    {
      get { return this.Properties.Contains( StatFieldTopBorderPropertyKey ); }
    }

    public void ResetStatFieldTopBorder()
    {
      if( this.Properties.Contains( StatFieldTopBorderPropertyKey ) )
      {
        this.Properties.Remove( StatFieldTopBorderPropertyKey );
      }
    }

    /// <summary>
    /// Tests the key first so this check never triggers the getter's side effect of adding a
    /// default line. A stored line counts only if its dash style, color or thickness is defined.
    /// </summary>
    private bool ShouldSerializeStatFieldTopBorder()
    {
      if( this.IsStatFieldTopBorderDefined == false )
        return false;

      ReportLine topBorder = this.StatFieldTopBorder;

      return topBorder.IsDashStyleDefined || topBorder.IsForeColorDefined || topBorder.IsThicknessDefined;
    }

    [XmlElement( "StatFieldTopBorder" )]
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public ReportLine XmlStatFieldTopBorder
    {
      get
      {
        // Returning null leaves the element out of the XML, and the setter turns null back into a
        // reset, so a default line survives a round trip as undefined.
        if( !this.ShouldSerializeStatFieldTopBorder() )
          return null;

        return this.StatFieldTopBorder;
      }

      set
      {
        if( value == null )
        {
          this.ResetStatFieldTopBorder();
          return;
        }

        // A deserialized line replaces any existing entry outright and is not merged into it.
        this.Properties[ StatFieldTopBorderPropertyKey ] = value;
      }
    }

    #endregion

    #region StatFieldBottomBorder Property

    [Category( "Appearance" )]
    [Description( "The report style of the bottom border of the summary cells which have a statistical function defined." )]
    [TypeConverter( typeof( ReportLineConverter ) )]
    [EndUserDisplayName( "Line Below Summaries" )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    [XmlIgnore]
    public ReportLine StatFieldBottomBorder
    {
      get
      {
        if( this.Properties.Contains( StatFieldBottomBorderPropertyKey ) )
          return ( ReportLine )this.Properties[ StatFieldBottomBorderPropertyKey ];

        // Lazy creation as for the top border: a first read defines the key.
        ReportLine reportLine = new ReportLine();
        this.Properties[ StatFieldBottomBorderPropertyKey ] = reportLine;

        return reportLine;
      }
    }

    [Browsable( false )]
    public bool IsStatFieldBottomBorderDefined
    {
      get { return this.Properties.Contains( StatFieldBottomBorderPropertyKey ); }
    }

    public void ResetStatFieldBottomBorder()
    {
      if( this.Properties.Contains( StatFieldBottomBorderPropertyKey ) )
      {
        this.Properties.Remove( StatFieldBottomBorderPropertyKey );
      }
    }

    /// <summary>
    /// Same rule as ShouldSerializeStatFieldTopBorder, applied to the bottom line.
    /// </summary>
    private bool ShouldSerializeStatFieldBottomBorder()
    {
      if( this.IsStatFieldBottomBorderDefined == false )
        return false;

      ReportLine bottomBorder = this.StatFieldBottomBorder;

      return bottomBorder.IsDashStyleDefined || bottomBorder.IsForeColorDefined || bottomBorder.IsThicknessDefined;
    }

    [XmlElement( "StatFieldBottomBorder" )]
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public ReportLine XmlStatFieldBottomBorder
    {
      get
      {
        if( !this.ShouldSerializeStatFieldBottomBorder() )
          return null;

        return this.StatFieldBottomBorder;
      }

      set
      {
        if( value == null )
        {
          this.ResetStatFieldBottomBorder();
          return;
        }

        this.Properties[ StatFieldBottomBorderPropertyKey ] = value;
      }
    }
    #endregion
  }

}
