/*
 * Extends the row report style with two extra border lines, StatFieldTopBorder and
 * StatFieldBottomBorder, while inheriting every row setting unchanged. Both lines follow the
 * scheme of the row borders: each is created empty and stored on first read, exchanged with
 * XmlSerializer through a hidden Xml-prefixed twin that yields null when the line defines nothing,
 * and removed by its Reset method without raising any event.
 */
using System;
using Xceed.Grid.Reporting.Design;

namespace Xceed.Grid.Reporting
{
  public class SummaryRowReportStyle : RowReportStyle
  {
    public SummaryRowReportStyle()
    {
    }

    /// <summary>
    /// Accepts any RowReportStyle, not only a summary style, so a plain row style can seed a
    /// summary style; copying of stored settings is left to the base constructors.
    /// </summary>
    protected SummaryRowReportStyle( RowReportStyle summaryRowReportStyle )
      : base( summaryRowReportStyle )
    {
    }

    #region Clone

    /// <summary>
    /// Overrides Clone so the copy keeps the SummaryRowReportStyle type instead of falling back to
    /// RowReportStyle.
    /// </summary>
    public override Object Clone()
    {
      return new SummaryRowReportStyle( this );
    }

    #endregion Clone
    #region StatFieldTopBorder Property

    /// <summary>
    /// Reference-identity key kept apart from the row border keys, so the summary lines never share
    /// an entry with TopBorder or BottomBorder.
    /// </summary>
    private static readonly Object StatFieldTopBorderPropertyKey = new Object();
    [System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.TypeConverter( typeof( ReportLineConverter ) )]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Content )]
    [System.ComponentModel.Category( "Appearance" )]
    [System.ComponentModel.Description( "The report style of the top border of the summary cells which have a statistical function defined." )]
    [EndUserDisplayNameAttribute( "Line Above Summaries" )]
    public ReportLine StatFieldTopBorder
    {
      // The first read stores a new empty ReportLine, which makes IsStatFieldTopBorderDefined true
      // even if the line is never edited.
      get
      {
        if( this.Properties.Contains( StatFieldTopBorderPropertyKey ) )
          return ( ReportLine )this.Properties[ StatFieldTopBorderPropertyKey ];

        ReportLine border = new ReportLine();
        this.Properties[ StatFieldTopBorderPropertyKey ] = border;
        return border;
      }
    }

    [System.ComponentModel.Browsable( false )]
    public bool IsStatFieldTopBorderDefined
    {
      get
      {
        return this.Properties.Contains( StatFieldTopBorderPropertyKey );
      }
    }

    /// <summary>
    /// Drops the line without an event; the next read creates a fresh empty one.
    /// </summary>
    public void ResetStatFieldTopBorder()
    {
      if( this.Properties.Contains( StatFieldTopBorderPropertyKey ) )
        this.Properties.Remove( StatFieldTopBorderPropertyKey );
    }

    /// <summary>
    /// Writes the line only when its dash style, fore color or thickness is defined, so a line
    /// created by a bare read is left out.
    /// </summary>
    private bool ShouldSerializeStatFieldTopBorder()
    {
      if( !this.IsStatFieldTopBorderDefined )
        return false;

      ReportLine border = this.StatFieldTopBorder;
      return border.IsDashStyleDefined || border.IsForeColorDefined || border.IsThicknessDefined;
    }


    [System.Xml.Serialization.XmlElement( "StatFieldTopBorder" )]
    [System.ComponentModel.Browsable( false )]
    [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    public ReportLine XmlStatFieldTopBorder
    {
      // Null lets XmlSerializer omit the StatFieldTopBorder element.
      get
      {
        if( !this.ShouldSerializeStatFieldTopBorder() )
          return null;

        return this.StatFieldTopBorder;
      }
      // Null removes the line; otherwise the given instance replaces any stored line without
      // copying it and without an event.
      set
      {
        if( value == null )
        {
          this.ResetStatFieldTopBorder();
        }
        else
        {
          this.Properties[ StatFieldTopBorderPropertyKey ] = value;
        }
      }
    }

    #endregion StatFieldTopBorder Property

    #region StatFieldBottomBorder Property

    private static readonly Object StatFieldBottomBorderPropertyKey = new Object();
    [System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.TypeConverter( typeof( ReportLineConverter ) )]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Content )]
    [System.ComponentModel.Category( "Appearance" )]
    [System.ComponentModel.Description( "The report style of the bottom border of the summary cells which have a statistical function defined." )]
    [EndUserDisplayNameAttribute( "Line Below Summaries" )]
    public ReportLine StatFieldBottomBorder
    {
      // Same lazy creation as the top summary line, under its own key.
      get
      {
        if( this.Properties.Contains( StatFieldBottomBorderPropertyKey ) )
          return ( ReportLine )this.Properties[ StatFieldBottomBorderPropertyKey ];

        ReportLine border = new ReportLine();
        this.Properties[ StatFieldBottomBorderPropertyKey ] = border;
        return border;
      }
    }

    [System.ComponentModel.Browsable( false )]
    public bool IsStatFieldBottomBorderDefined
    {
      get
      {
        return this.Properties.Contains( StatFieldBottomBorderPropertyKey );
      }
    }

    public void ResetStatFieldBottomBorder()
    {
      if( this.Properties.Contains( StatFieldBottomBorderPropertyKey ) )
        this.Properties.Remove( StatFieldBottomBorderPropertyKey );
    }

    /// <summary>
    /// Same test as the top summary line: defined, and with at least one line setting defined.
    /// </summary>
    private bool ShouldSerializeStatFieldBottomBorder()
    {
      if( !this.IsStatFieldBottomBorderDefined )
        return false;

      ReportLine border = this.StatFieldBottomBorder;
      return border.IsDashStyleDefined || border.IsForeColorDefined || border.IsThicknessDefined;
    }


    [System.Xml.Serialization.XmlElement( "StatFieldBottomBorder" )]
    [System.ComponentModel.Browsable( false )]
    [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    public ReportLine XmlStatFieldBottomBorder
    {
      get
      {
        if( !this.ShouldSerializeStatFieldBottomBorder() )
          return null;

        return this.StatFieldBottomBorder;
      }
      // Null clears the line; a non-null value is stored directly as the new bottom summary line.
      set
      {
        if( value == null )
        {
          this.ResetStatFieldBottomBorder();
        }
        else
        {
          this.Properties[ StatFieldBottomBorderPropertyKey ] = value;
        }
      }
    }
    #endregion StatFieldBottomBorder Property
  }
}
