using System;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Collections;
using System.Globalization;
using System.Data;
using Xceed.Grid;
using Xceed.Utils.Collections;
using Xceed.Grid.Collections;
using System.Diagnostics.CodeAnalysis;

namespace Xceed.Grid.Exporting
{
  /// <summary>
  /// Exporter component, to create Excel XML compliant files.
  /// </summary>
  public class ExcelExporter
  {
    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="ExcelExporter"></see> class.
    /// </summary>
    public ExcelExporter()
    {
      m_customStyleList = new CustomStyleList( this );
    }

    #endregion
    
    #region ColumnHeaderStyle Property

    /// <summary>
    /// Gets or sets the style of the Column Header.
    /// </summary>
    /// <value>
    /// An <see cref="ExcelStyle"/> object representing the style of the Column Header.
    /// </value>
    /// <exception cref="ArgumentNullException">The specified value was set to null.</exception>
    /// <exception cref="ArgumentException">The specified value is already in use within another element.</exception>
    /// <exception cref="InvalidOperationException">The the method is called while the grid is being exported.</exception>
    public ExcelStyle ColumnHeaderStyle
    {
      get
      {
        Object value = this.GetPropertyValue( ExcelExporter.ColumnHeaderStylePropertyKey );

        if( value != null )
        {
          return( ( ExcelStyle )value );
        }

        return( this.DefaultColumnHeaderStyle );
      }

      set
      {
        if( m_exportInProgress )
          throw new InvalidOperationException( "Property setters or methods cannot be called when the component is currently exporting." );

        ExcelStyle currentStyle = this.GetPropertyValue( ExcelExporter.ColumnHeaderStylePropertyKey ) as ExcelStyle;
        // An equal style is ignored. A null value throws NullReferenceException here before
        // anything changes.
        if( value.Equals( currentStyle ) )
          return;

        // The old style loses its header ID and the new one takes it, so only one style ever
        // carries the header ID.
        if( currentStyle != null )
          currentStyle.SetID( string.Empty );
        
        value.SetID( ExcelExporter.DefaultColumnHeaderStyleID );

        this.Properties[ ExcelExporter.ColumnHeaderStylePropertyKey ] = value;

        this.OnColumnHeaderStyleChanged( EventArgs.Empty );
      }
    }

    
    /// <summary>
    /// Gets the default value for the ColumnHeaderStyle property.
    /// </summary>
    /// <value>
    /// A <see cref="ExcelStyle"/> object representing the default value of the ColumnHeaderStyle property.
    /// </value>
    /// <remarks>
    /// By default we will not export any specific style information for the ColumnHeader row.
    /// </remarks>
    protected virtual ExcelStyle DefaultColumnHeaderStyle
    {
      get
      {
        return null;
      }
    }
    
    /// <summary>
    /// Resets the value for <see cref="ColumnHeaderStyle"/> property back to its default value.
    /// </summary>
    /// <example>
    /// The following example resets the ColumnHeaderStyle property..
    /// <code>
    /// ' Reset ColumnHeaderStyle back to its default value.
    /// myExcelExporter.ResetColumnHeaderStyle();
    /// </code>
    /// </example>
    /// <exception cref="InvalidOperationException">The method is called while the grid is being exported.</exception>
    public void ResetColumnHeaderStyle()
    {
      if( m_exportInProgress )
        throw new InvalidOperationException( "Property setters or methods cannot be called when the component is currently exporting." );

      if( this.IsPropertyDefined( ExcelExporter.ColumnHeaderStylePropertyKey ) )
      {
        this.RemovePropertyValue( ExcelExporter.ColumnHeaderStylePropertyKey );
        this.OnColumnHeaderStyleChanged( EventArgs.Empty );
      }
    }

    
    /// <summary>
    /// Method invoked by the designer to determine if the <see cref="ColumnHeaderStyle"/> property
    /// should be persisted.
    /// </summary>
    /// <returns>True if the ColumnHeaderStyle property not set to its default value; otherwise false.</returns>
    internal bool ShouldSerializeColumnHeaderStyle()
    {
      return( this.IsPropertyDefined( ExcelExporter.ColumnHeaderStylePropertyKey ) );
    }


    /// <summary>
    /// Occurs when the value of the ColumnHeaderStyle property changes.
    /// </summary>
    public event EventHandler ColumnHeaderStyleChanged
    {
      add
      {
        this.Events.AddHandler( ExcelExporter.ColumnHeaderStyleChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( ExcelExporter.ColumnHeaderStyleChangedEventKey, value );
      }
    }


    /// <summary>
    /// Raises the <see cref="ColumnHeaderStyleChanged"/> event.
    /// </summary>
    /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
    protected virtual void OnColumnHeaderStyleChanged( EventArgs e )
    {
      this.RaiseEvent( ExcelExporter.ColumnHeaderStyleChangedEventKey, e );
    }

    #endregion
    
    #region IncludeGridStyles Property

    /// <summary>
    /// Gets or sets a value indicating whether <see cref="ExcelStyle"/> note information (ex: colors, fonts, etc.) from
    /// the grid should be exported.
    /// </summary>
    /// <value>True if Style information should be exported; otherwise false.</value>
    /// <remarks>
    /// Each <see cref="GridElement"/> within a grid will have its style information exported.
    /// Companion styles are create to represent each combination of styles that can be found throughout
    /// a given grid.
    /// </remarks>
    /// <exception cref="InvalidOperationException">The the method is called while the grid is being exported.</exception>
    public bool IncludeGridStyles
    {
      get
      {
        Object value = this.GetPropertyValue( ExcelExporter.IncludeGridStylesPropertyKey );

        if( value != null )
        {
          return( ( bool )value );
        }

        return( this.DefaultIncludeGridStyles );
      }

      set
      {
        if( m_exportInProgress )
          throw new InvalidOperationException( "Property setters or methods cannot be called when the component is currently exporting." );

        if( value.Equals( this.GetPropertyValue( ExcelExporter.IncludeGridStylesPropertyKey ) ) )
          return;

        this.Properties[ ExcelExporter.IncludeGridStylesPropertyKey ] = value;

        this.OnIncludeGridStylesChanged( EventArgs.Empty );
      }
    }

    
    /// <summary>
    /// Gets the default value for the IncludeGridStyles property.
    /// </summary>
    /// <value>The default value is true.</value>
    protected virtual bool DefaultIncludeGridStyles
    {
      get
      {
        return( true );
      }
    }
    
    /// <summary>
    /// Resets the value for <see cref="IncludeGridStyles"/> property back to its default value.
    /// </summary>
    /// <example>
    /// The following example resets the IncludeGridStyles property.
    /// <code>
    /// ' Reset IncludeGridStyles property back to its default value.
    /// myExcelExporter.ResetIncludeGridStyles();
    /// </code>
    /// </example>
    /// <exception cref="InvalidOperationException">The method is called while the grid is being exported.</exception>
    public void ResetIncludeGridStyles()
    {
      if( m_exportInProgress )
        throw new InvalidOperationException( "Property setters or methods cannot be called when the component is currently exporting." );

      if( this.IsPropertyDefined( ExcelExporter.IncludeGridStylesPropertyKey ) )
      {
        this.RemovePropertyValue( ExcelExporter.IncludeGridStylesPropertyKey );
        this.OnIncludeGridStylesChanged( EventArgs.Empty );
      }
    }

    
    /// <summary>
    /// Method invoked by the designer to determine if the <see cref="IncludeGridStyles"/> property
    /// should be persisted.
    /// </summary>
    /// <returns>True if the IncludeGridStyles property not set to its default value; otherwise false.</returns>
    internal bool ShouldSerializeIncludeGridStyles()
    {
      return( this.IsPropertyDefined( ExcelExporter.IncludeGridStylesPropertyKey ) );
    }


    /// <summary>
    /// Occurs when the value of the IncludeGridStyles property changes.
    /// </summary>
    public event EventHandler IncludeGridStylesChanged
    {
      add
      {
        this.Events.AddHandler( ExcelExporter.IncludeGridStylesChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( ExcelExporter.IncludeGridStylesChangedEventKey, value );
      }
    }


    /// <summary>
    /// Raises the <see cref="IncludeGridStylesChanged"/> event.
    /// </summary>
    /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
    protected virtual void OnIncludeGridStylesChanged( EventArgs e )
    {
      this.RaiseEvent( ExcelExporter.IncludeGridStylesChangedEventKey, e );
    }

    #endregion

    #region IncludeDetailGrids Property

    /// <summary>
    /// Gets or sets a value indicating whether DetailGrids information should be exported.
    /// </summary>
    /// <value>True if DetailGrids should be exported; otherwise false.</value>
    /// <exception cref="InvalidOperationException">The the method is called while the grid is being exported.</exception>
    public bool IncludeDetailGrids
    {
      get
      {
        Object value = this.GetPropertyValue( ExcelExporter.IncludeDetailGridsPropertyKey );

        if( value != null )
        {
          return( ( bool )value );
        }

        return( this.DefaultIncludeDetailGrids );
      }

      set
      {
        if( m_exportInProgress )
          throw new InvalidOperationException( "Property setters or methods cannot be called when the component is currently exporting." );

        if( value.Equals( this.GetPropertyValue( ExcelExporter.IncludeDetailGridsPropertyKey ) ) )
          return;

        this.Properties[ ExcelExporter.IncludeDetailGridsPropertyKey ] = value;

        this.OnIncludeDetailGridsChanged( EventArgs.Empty );
      }
    }

    
    /// <summary>
    /// Gets the default value for the IncludeDetailGrids property.
    /// </summary>
    /// <value>The value returned by this method is true.</value>
    protected virtual bool DefaultIncludeDetailGrids
    {
      get
      {
        return( true );
      }
    }
    
    /// <summary>
    /// Resets the value for <see cref="IncludeDetailGrids"/> property back to its default value.
    /// </summary>
    /// <exception cref="InvalidOperationException">The method is called while the grid is being exported.</exception>
    public void ResetIncludeDetailGrids()
    {
      if( m_exportInProgress )
        throw new InvalidOperationException( "Property setters or methods cannot be called when the component is currently exporting." );

      if( this.IsPropertyDefined( ExcelExporter.IncludeDetailGridsPropertyKey ) )
      {
        this.RemovePropertyValue( ExcelExporter.IncludeDetailGridsPropertyKey );
        this.OnIncludeDetailGridsChanged( EventArgs.Empty );
      }
    }

    
    /// <summary>
    /// Method invoked by the designer to determine if the <see cref="IncludeDetailGrids"/> property
    /// should be persisted.
    /// </summary>
    /// <returns>True if the IncludeDetailGrids property not set to its default value; otherwise false.</returns>
    internal bool ShouldSerializeIncludeDetailGrids()
    {
      return( this.IsPropertyDefined( ExcelExporter.IncludeDetailGridsPropertyKey ) );
    }



    /// <summary>
    /// Occurs when the value of the IncludeDetailGrids property changes.
    /// </summary>
    public event EventHandler IncludeDetailGridsChanged
    {
      add
      {
        this.Events.AddHandler( ExcelExporter.IncludeDetailGridsChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( ExcelExporter.IncludeDetailGridsChangedEventKey, value );
      }
    }


    /// <summary>
    /// Raises the <see cref="IncludeDetailGridsChanged"/> event.
    /// </summary>
    /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
    protected virtual void OnIncludeDetailGridsChanged( EventArgs e )
    {
      this.RaiseEvent( ExcelExporter.IncludeDetailGridsChangedEventKey, e );
    }

    #endregion

    #region IncludeColumnHeaders Property

    /// <summary>
    /// Gets or sets a value indicating whether the Column Header row should be exported or not.
    /// </summary>
    /// <value>True if ColumnHeaders should be exported; otherwise false.</value>
    /// <exception cref="InvalidOperationException">The the method is called while the grid is being exported.</exception>
    public bool IncludeColumnHeaders
    {
      get
      {
        Object value = this.GetPropertyValue( ExcelExporter.IncludeColumnHeadersPropertyKey );

        if( value != null )
        {
          return( ( bool )value );
        }

        return( this.DefaultIncludeColumnHeaders );
      }

      set
      {
        if( m_exportInProgress )
          throw new InvalidOperationException( "Property setters or methods cannot be called when the component is currently exporting." );

        if( value.Equals( this.GetPropertyValue( ExcelExporter.IncludeColumnHeadersPropertyKey ) ) )
          return;

        this.Properties[ ExcelExporter.IncludeColumnHeadersPropertyKey ] = value;

        this.OnIncludeColumnHeadersChanged( EventArgs.Empty );
      }
    }

    
    /// <summary>
    /// Gets the default value for the IncludeColumnHeaders property.
    /// </summary>
    /// <value>The value returned by this method is true.</value>
    protected virtual bool DefaultIncludeColumnHeaders
    {
      get
      {
        return( true );
      }
    }

    
    /// <summary>
    /// Resets the value for <see cref="IncludeColumnHeaders"/> property back to its default value.
    /// </summary>
    /// <exception cref="InvalidOperationException">The method is called while the grid is being exported.</exception>
    public void ResetIncludeColumnHeaders()
    {
      if( m_exportInProgress )
        throw new InvalidOperationException( "Property setters or methods cannot be called when the component is currently exporting." );

      if( this.IsPropertyDefined( ExcelExporter.IncludeColumnHeadersPropertyKey ) )
      {
        this.RemovePropertyValue( ExcelExporter.IncludeColumnHeadersPropertyKey );
        this.OnIncludeColumnHeadersChanged( EventArgs.Empty );
      }
    }

    
    /// <summary>
    /// Method invoked by the designer to determine if the <see cref="IncludeColumnHeaders"/> property
    /// should be persisted.
    /// </summary>
    /// <returns>True if the IncludeColumnHeaders property not set to its default value; otherwise false.</returns>
    internal bool ShouldSerializeIncludeColumnHeaders()
    {
      return( this.IsPropertyDefined( ExcelExporter.IncludeColumnHeadersPropertyKey ) );
    }



    /// <summary>
    /// Occurs when the value of the IncludeColumnHeaders property changes.
    /// </summary>
    public event EventHandler IncludeColumnHeadersChanged
    {
      add
      {
        this.Events.AddHandler( ExcelExporter.IncludeColumnHeadersChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( ExcelExporter.IncludeColumnHeadersChangedEventKey, value );
      }
    }


    /// <summary>
    /// Raises the <see cref="IncludeColumnHeadersChanged"/> event.
    /// </summary>
    /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
    protected virtual void OnIncludeColumnHeadersChanged( EventArgs e )
    {
      this.RaiseEvent( ExcelExporter.IncludeColumnHeadersChangedEventKey, e );
    }

    #endregion

    #region RepeatParentData Property

    /// <summary>
    /// Gets or sets a value indicating whether parent data information should be repeated at subLevel Grids
    /// </summary>
    /// <value>True if Parent data should be repeated; otherwise false.</value>
    public bool RepeatParentData
    {
      get
      {
        Object value = this.GetPropertyValue( ExcelExporter.RepeatParentDataPropertyKey );

        if( value != null )
        {
          return( ( bool )value );
        }

        return( this.DefaultRepeatParentData );
      }

      set
      {
        if( m_exportInProgress )
          throw new InvalidOperationException( "Property setters or methods cannot be called when the component is currently exporting." );

        if( value.Equals( this.GetPropertyValue( ExcelExporter.RepeatParentDataPropertyKey ) ) )
          return;

        this.Properties[ ExcelExporter.RepeatParentDataPropertyKey ] = value;

        this.OnRepeatParentDataChanged( EventArgs.Empty );
      }
    }

    
    /// <summary>
    /// Gets the default value for the RepeatParentData property.
    /// </summary>
    /// <value>The value returned by this method is true.</value>
    protected virtual bool DefaultRepeatParentData
    {
      get
      {
        return( true );
      }
    }
    
    /// <summary>
    /// Resets the value for <see cref="RepeatParentData"/> property back to its default value.
    /// </summary>
    /// <exception cref="InvalidOperationException">The method is called while the grid is being exported.</exception>
    public void ResetRepeatParentData()
    {
      if( m_exportInProgress )
        throw new InvalidOperationException( "Property setters or methods cannot be called when the component is currently exporting." );

      if( this.IsPropertyDefined( ExcelExporter.RepeatParentDataPropertyKey ) )
      {
        this.RemovePropertyValue( ExcelExporter.RepeatParentDataPropertyKey );
        this.OnRepeatParentDataChanged( EventArgs.Empty );
      }
    }

    
    /// <summary>
    /// Method invoked by the designer to determine if the <see cref="RepeatParentData"/> property
    /// should be persisted.
    /// </summary>
    /// <returns>True if the RepeatParentData property not set to its default value; otherwise false.</returns>
    internal bool ShouldSerializeRepeatParentData()
    {
      return( this.IsPropertyDefined( ExcelExporter.RepeatParentDataPropertyKey ) );
    }



    /// <summary>
    /// Occurs when the value of the RepeatParentData property changes.
    /// </summary>
    public event EventHandler RepeatParentDataChanged
    {
      add
      {
        this.Events.AddHandler( ExcelExporter.RepeatParentDataChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( ExcelExporter.RepeatParentDataChangedEventKey, value );
      }
    }


    /// <summary>
    /// Raises the <see cref="RepeatParentDataChanged"/> event.
    /// </summary>
    /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
    protected virtual void OnRepeatParentDataChanged( EventArgs e )
    {
      this.RaiseEvent( ExcelExporter.RepeatParentDataChangedEventKey, e );
    }

    #endregion

    #region DetailGridsMode Property

    /// <summary>Gets or sets a value indicating whether DetailGrid rows are nested within
    /// parent rows or separated from the parent rows.</summary>
    /// <value>A <see cref="Xceed.Grid.Exporting.DetailGridsMode"/> value that indicates how DetailGrids
    /// should appear in the exported document.</value>
    public DetailGridsMode DetailGridsMode
    {
      get
      {
        Object value = this.GetPropertyValue( ExcelExporter.DetailGridsModePropertyKey );

        if( value != null )
        {
          return( ( DetailGridsMode )value );
        }

        return( this.DefaultDetailGridsMode );
      }

      set
      {
        if( m_exportInProgress )
          throw new InvalidOperationException( "Property setters or methods cannot be called when the component is currently exporting." );

        if( value.Equals( this.GetPropertyValue( ExcelExporter.DetailGridsModePropertyKey ) ) )
          return;

        this.Properties[ ExcelExporter.DetailGridsModePropertyKey ] = value;

        this.OnDetailGridsModeChanged( EventArgs.Empty );
      }
    }

    
    /// <summary>
    /// Gets the default value for the DetailGridsMode property.
    /// </summary>
    /// <value>The value returned by this method is <see cref="DetailGridsMode.Joined"/>.</value>
    protected virtual DetailGridsMode DefaultDetailGridsMode
    {
      get
      {
				return( DetailGridsMode.Joined );
      }
    }
    
    /// <summary>
    /// Resets the value for <see cref="DetailGridsMode"/> property back to its default value.
    /// </summary>
    /// <exception cref="InvalidOperationException">The method is called while the grid is being exported.</exception>
    public void ResetDetailGridsMode()
    {
      if( m_exportInProgress )
        throw new InvalidOperationException( "Property setters or methods cannot be called when the component is currently exporting." );

      if( this.IsPropertyDefined( ExcelExporter.DetailGridsModePropertyKey ) )
      {
        this.RemovePropertyValue( ExcelExporter.DetailGridsModePropertyKey );
        this.OnDetailGridsModeChanged( EventArgs.Empty );
      }
    }

    
    /// <summary>
    /// Method invoked by the designer to determine if the <see cref="DetailGridsMode"/> property
    /// should be persisted.
    /// </summary>
    /// <returns>True if the DetailGridsMode property not set to its default value; otherwise false.</returns>
    internal bool ShouldSerializeDetailGridsMode()
    {
      return( this.IsPropertyDefined( ExcelExporter.DetailGridsModePropertyKey ) );
    }


    /// <summary>
    /// Occurs when the value of the DetailGridsMode property changes.
    /// </summary>
    public event EventHandler DetailGridsModeChanged
    {
      add
      {
        this.Events.AddHandler( ExcelExporter.DetailGridsModeChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( ExcelExporter.DetailGridsModeChangedEventKey, value );
      }
    }


    /// <summary>
    /// Raises the <see cref="DetailGridsModeChanged"/> event.
    /// </summary>
    /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
    protected virtual void OnDetailGridsModeChanged( EventArgs e )
    {
      this.RaiseEvent( ExcelExporter.DetailGridsModeChangedEventKey, e );
    }

    #endregion

    #region CellDataFormat Property

    /// <summary>Gets or sets a value indicating the format that should be used when preparing the cell
    /// values of the exported document.</summary>
    /// <value>A <see cref="Xceed.Grid.Exporting.CellDataFormat"/> value that indicates the format that
    /// should be used.</value>
    public CellDataFormat CellDataFormat
    {
      get
      {
        Object value = this.GetPropertyValue( ExcelExporter.CellDataFormatPropertyKey );

        if( value != null )
        {
          return( ( CellDataFormat )value );
        }

        return( this.DefaultCellDataFormat );
      }

      set
      {
        if( m_exportInProgress )
          throw new InvalidOperationException( "Property setters or methods cannot be called when the component is currently exporting." );

        if( value.Equals( this.GetPropertyValue( ExcelExporter.CellDataFormatPropertyKey ) ) )
          return;

        this.Properties[ ExcelExporter.CellDataFormatPropertyKey ] = value;

        this.OnCellDataFormatChanged( EventArgs.Empty );
      }
    }

    
    /// <summary>
    /// Gets the default value for the CellDataFormat property.
    /// </summary>
    /// <value>The value returned by this method is <see cref="CellDataFormat.DisplayText"/>.</value>
    protected virtual CellDataFormat DefaultCellDataFormat
    {
      get
      {
				return( CellDataFormat.DisplayText );
      }
    }
    
    /// <summary>
    /// Resets the value for <see cref="CellDataFormat"/> property back to its default value.
    /// </summary>
    /// <exception cref="InvalidOperationException">The method is called while the grid is being exported.</exception>
    public void ResetCellDataFormat()
    {
      if( m_exportInProgress )
        throw new InvalidOperationException( "Property setters or methods cannot be called when the component is currently exporting." );

      if( this.IsPropertyDefined( ExcelExporter.CellDataFormatPropertyKey ) )
      {
        this.RemovePropertyValue( ExcelExporter.CellDataFormatPropertyKey );
        this.OnCellDataFormatChanged( EventArgs.Empty );
      }
    }

    
    /// <summary>
    /// Method invoked by the designer to determine if the <see cref="CellDataFormat"/> property
    /// should be persisted.
    /// </summary>
    /// <returns>True if the CellDataFormat property not set to its default value; otherwise false.</returns>
    internal bool ShouldSerializeCellDataFormat()
    {
      return( this.IsPropertyDefined( ExcelExporter.CellDataFormatPropertyKey ) );
    }


    /// <summary>
    /// Occurs when the value of the CellDataFormat property changes.
    /// </summary>
    public event EventHandler CellDataFormatChanged
    {
      add
      {
        this.Events.AddHandler( ExcelExporter.CellDataFormatChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( ExcelExporter.CellDataFormatChangedEventKey, value );
      }
    }


    /// <summary>
    /// Raises the <see cref="CellDataFormatChanged"/> event.
    /// </summary>
    /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
    protected virtual void OnCellDataFormatChanged( EventArgs e )
    {
      this.RaiseEvent( ExcelExporter.CellDataFormatChangedEventKey, e );
    }

    #endregion
    
    #region CustomStyles Collection
    private CustomStyleList m_customStyleList;

    /// <summary>
    /// Gets a collection of user-defined ExcelStyles that can be referenced within the WritingRow and 
    /// WritingCell events.
    /// </summary>
    /// <value>A <see cref="CustomStyleList"/> object that represents a collection of <see cref="ExcelStyle"/> instances.</value>
    public CustomStyleList CustomStyles
    {
      get
      {
        return( m_customStyleList );
      }
    }
    #endregion
    
    #region GridLineColor Property
    /// <summary>
    /// Gets or sets the color of the grid lines within the exported document.
    /// </summary>
    /// <value>
    /// The Color that represents the lines.  Alpha transparency is not supported within the Excel
    /// XML specification.
    /// </value>
    /// <remarks>
    /// By default the the GridLines will be colored according to the GridControl's GridLines color property.
    /// If the GridControl's GridLines color is set to Transparent (HideGridLines) then no GridLines will
    /// be exported.  Setting this property with an empty or transparent color will also cause the GridLines
    /// to not be exported.
    /// <para>Alpha transparency is not supported within Excel and hence only the RGB values will be exported.</para>
    /// </remarks>
    public Color GridLineColor
    {
      get
      {
        Object value = this.GetPropertyValue( ExcelExporter.GridLineColorPropertyKey );
        if( value != null )
        {
          return( ( Color )value );
        }

        return( this.DefaultGridLineColor );
      }

      set
      {
        if( m_exportInProgress )
          throw new InvalidOperationException( "Property setters or methods cannot be called when the component is currently exporting." );

        // Setting the default color goes through Reset, so the stored value is removed rather than
        // kept equal to the default.
        if( value == this.DefaultGridLineColor )
        {
          this.ResetGridLineColor();
          return;
        }

        if( value.Equals( this.GetPropertyValue( ExcelExporter.GridLineColorPropertyKey ) ) )
          return;

        this.Properties[ ExcelExporter.GridLineColorPropertyKey ] = value;

        this.OnGridLineColorChanged( EventArgs.Empty );
      }
    }

    protected virtual Color DefaultGridLineColor
    {
      get
      {
        return( Color.Empty );
      }
    }

    /// <summary>
    /// Resets the value for <see cref="GridLineColor"/> property back to its default value.
    /// </summary>
    /// <exception cref="InvalidOperationException">The method is called while the grid is being exported.</exception>
    public void ResetGridLineColor()
    {
      if( m_exportInProgress )
        throw new InvalidOperationException( "Property setters or methods cannot be called when the component is currently exporting." );

      if( this.IsPropertyDefined( ExcelExporter.GridLineColorPropertyKey ) )
      {
        this.RemovePropertyValue( ExcelExporter.GridLineColorPropertyKey );
        this.OnGridLineColorChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Method invoked by the designer to determine if the <see cref="GridLineColor"/> property
    /// should be persisted.
    /// </summary>
    /// <returns>True if the GridLineColor property not set to its default value; otherwise false.</returns>
    internal bool ShouldSerializeGridLineColor()
    {
      return( this.IsPropertyDefined( ExcelExporter.GridLineColorPropertyKey ) );
    }

    /// <summary>
    /// Occurs when the value of the GridLineColor property changes.
    /// </summary>
    public event EventHandler GridLineColorChanged
    {
      add
      {
        this.Events.AddHandler( ExcelExporter.GridLineColorChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( ExcelExporter.GridLineColorChangedEventKey, value );
      }
    }

    /// <summary>
    /// Raises the <see cref="GridLineColorChanged"/> event.
    /// </summary>
    /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
    protected virtual void OnGridLineColorChanged( EventArgs e )
    {
      this.RaiseEvent( ExcelExporter.GridLineColorChangedEventKey, e );
    }

    #endregion

    #region Export Methods


    /// <summary>Exports the specified GridControl to the specified file.</summary>
    /// <remarks>The stream is closed after the export is completed.</remarks>
    /// <param name="gridControl">The GridControl to export.</param>
    /// <param name="filename">The path and filename of the file that the GridControl should be exported to.</param>
    /// <exception cref="ArgumentNullException">The
    /// <paramref name="gridControl"/> argument is null.</exception>
    /// <exception cref="ArgumentException">The <paramref name="gridControl"/> argument is not valid.</exception>
    /// <exception cref="InvalidOperationException">An exception occurred during the export.</exception>
    public void Export( GridControl gridControl, string filename )
    {
      if( gridControl == null )
      {
        throw new ArgumentNullException( "gridControl" );
      }

      this.Export( gridControl.RootGrid, filename );
    }

    /// <summary>Exports the specified DetailGrid to the specified file.</summary>
    /// <remarks>The stream is closed after the export is completed.</remarks>
    /// <param name="detailGrid">The DetailGrid to export.</param>
    /// <param name="filename">The path and filename of the file that the DetailGrid should be exported to.</param>
    /// <exception cref="ArgumentNullException">The
    /// <paramref name="detailGrid"/> argument is null.</exception>
    /// <exception cref="ArgumentException">The <paramref name="detailGrid"/> argument is not valid.</exception>
    /// <exception cref="InvalidOperationException">An exception occurred during the export.</exception>
    public void Export( DetailGrid detailGrid, string filename )
    {
      if( detailGrid == null )
      {
        throw new ArgumentNullException( "DetailGrid cannot be null", "detailGrid" );
      }

      using( FileStream output = new FileStream( filename, FileMode.Create ) )
      {
        Export( detailGrid, output, false );
      }
    }

    /// <summary>Exports the specified GridControl to the specified stream.</summary>
    /// <remarks>The stream is closed after the export is completed.</remarks>
    /// <param name="gridControl">The GridControl to export.</param>
    /// <param name="stream">The stream to which the GridControl should be exported.</param>
    /// <exception cref="ArgumentNullException">The <paramref name="gridControl"/> argument is null.</exception>
    /// <exception cref="ArgumentException">The <paramref name="gridControl"/> argument is not valid
    /// or the <paramref name="stream"/> argument cannot be written to.</exception>
    /// <exception cref="InvalidOperationException">An exception occurred during the export.</exception>
    public void Export( GridControl gridControl, System.IO.Stream stream )
    {
      if( gridControl == null )
      {
        throw new ArgumentNullException( "gridControl" );
      }

      this.Export( gridControl.RootGrid, stream );
    }

    /// <summary>Exports the specified GridControl to the specified stream, and specifies whether
    /// to close the stream after the export is completed.</summary>
    /// <param name="gridControl">The GridControl to export.</param>
    /// <param name="stream">The stream to which the GridControl should be exported.</param>
    /// <param name="closeOutputStream">Indicates whether the stream should be closed after the
    /// export is completed.</param>
    /// <exception cref="ArgumentNullException">The <paramref name="gridControl"/> argument is null.</exception>
    /// <exception cref="ArgumentException">The <paramref name="gridControl"/> argument is not valid
    /// or the <paramref name="stream"/> argument cannot be written to.</exception>
    /// <exception cref="InvalidOperationException">An exception occurred during the export.</exception>
    public void Export( GridControl gridControl, System.IO.Stream stream, bool closeOutputStream )
    {
      if( gridControl == null )
      {
        throw new ArgumentNullException( "gridControl" );
      }

      this.Export( gridControl.RootGrid, stream, closeOutputStream );
    }

    /// <summary>Exports the specified DetailGrid to the specified stream.</summary>
    /// <remarks>The stream is closed after the export is completed.</remarks>
    /// <param name="detailGrid">The DetailGrid to export.</param>
    /// <param name="stream">The stream to which the DetailGrid should be exported.</param>
    /// <exception cref="ArgumentNullException">The <paramref name="detailGrid"/> argument is null.</exception>
    /// <exception cref="ArgumentException">The <paramref name="detailGrid"/> argument is not valid
    /// or the <paramref name="stream"/> argument cannot be written to.</exception>
    /// <exception cref="InvalidOperationException">An exception occurred during the export.</exception>
    public void Export( DetailGrid detailGrid, System.IO.Stream stream )
    {
      this.Export( detailGrid, stream, true );
    }

    /// <summary>Exports the specified DetailGrid to the specified stream, and specifies whether
    /// to close the stream after the export is completed.</summary>
    /// <param name="detailGrid">The DetailGrid to export.</param>
    /// <param name="stream">The stream to which the DetailGrid should be exported.</param>
    /// <param name="closeOutputStream">Indicates whether the stream should be closed after the export is completed.</param>
    /// <exception cref="ArgumentNullException">The <paramref name="detailGrid"/> argument is null.</exception>
    /// <exception cref="ArgumentException">The <paramref name="detailGrid"/> argument is not valid
    /// or the <paramref name="stream"/> argument cannot be written to.</exception>
    /// <exception cref="InvalidOperationException">An exception occurred during the export.</exception>
    public void Export( DetailGrid detailGrid, System.IO.Stream stream, bool closeOutputStream )
    {
      if( detailGrid == null )
      {
        throw new ArgumentNullException( "DetailGrid cannot be null", "detailGrid" );
      }

      if( detailGrid.GridControl == null )
      {
        throw new ArgumentException( "DetailGrid must belong to a GridControl." );
      }

      detailGrid.GridControl.VerifyLicense( FeatureID.ExcelExporter );

      if( stream == null )
      {
        throw new ArgumentNullException( "Destination stream cannot be null", "stream" );
      }

      if( stream.CanWrite == false )
      {
        throw new ArgumentException( "Destination stream cannot be written to.",
            "stream" );
      }

      // The busy flag is raised before anything else in the export so every property setter and
      // Reset method throws until the finally block clears it; all argument checks come first so a
      // rejected call leaves the flag untouched.
      m_exportInProgress = true;
      m_rootGrid = detailGrid;
      // The style dictionary is rebuilt on every export because it is filled while the grid is
      // walked and is cleared and dropped in the finally block.
      m_gridStyleDictionary = new GridStyleDictionary( this );
      // We are going to build up a list of column widths as we export.
      m_spreadsheetColumnWidths = new ArrayList( m_rootGrid.Columns.Count );
      // A Graphics object from the control is needed only to measure column titles when sizing
      // columns; it is disposed in the finally block, so it lives no longer than one export.
      m_graphics = m_rootGrid.GridControl.CreateGraphics();

      try
      {
        if( this.IncludeDetailGrids == true )
        {
          // Joined mode puts every detail level's columns side by side in one row, which only
          // lines up when the detail grids share synchronized columns, so the export is refused
          // otherwise.
          if( ( this.DetailGridsMode == DetailGridsMode.Joined )
              && ( !m_rootGrid.GridControl.SynchronizeDetailGrids ) )
          {
            throw new InvalidOperationException( "Cannot join DetailGrids when SynchronizeDetailGrid is set to false on the gridControl being exported." );
          }
        }

        XmlWriterSettings settings = new XmlWriterSettings();
        // CloseOutput ties the caller's stream to the writer, so closing the writer below closes
        // the stream only when closeOutputStream is true.
        settings.CloseOutput = closeOutputStream;
        settings.Indent      = true;

        m_xmlWriter = XmlWriter.Create( stream, settings );

        this.WriteDocument();
        
        m_xmlWriter.Close();
      }
      catch( Exception ex )
      {
        // Every failure, including the Joined-mode check above, reaches the caller wrapped in an
        // InvalidOperationException with the original as inner exception.
        throw new InvalidOperationException( "An exception occurred while exporting.", ex );
      }
      finally
      {
        // Prepare for the next export.
        m_rootGrid = null;
        // This cleanup runs whether the export succeeds or fails, so a failed export still leaves
        // the component ready for another call.
        m_gridStyleDictionary.Clear();
        m_gridStyleDictionary = null;
        m_spreadsheetColumnWidths = null;
        m_graphics.Dispose();
        m_graphics = null;
        m_rowStarted = false;
        m_exportInProgress = false;
      }
    }

    #endregion

    internal bool ExportInProgress
    {
      get
      {
        return( m_exportInProgress );
      }
    }

    #region Event Methods

    #region WritingWorkbook

    static private readonly object WritingWorkbookEventKey = new object();

    /// <summary>
    /// Occurs before the Workbook element has been written to the export file.
    /// </summary>
    /// <example>
    /// The following example illustrates a method to modify the workbook of the exported file.
    /// This example adds some documentation information about the exported grid file.
    /// <code>
    /// private void myExcelExporter_WritingWorkbook(object sender, Xceed.Grid.Exporting.WritingElementEventArgs e)
    /// {
    ///     e.Attributes.Add(new XMLSSAttribute("DocumentCreated", System.DateTime.Now.ToShortDateString()));
    /// }
    /// </code>
    /// </example>
    public event WritingElementEventHandler WritingWorkbook
    {
      add
      {
        this.Events.AddHandler( ExcelExporter.WritingWorkbookEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( ExcelExporter.WritingWorkbookEventKey, value );
      }
    }


    /// <summary>
    /// Raises the <see cref="WritingWorkbook"></see> event.
    /// </summary>
    /// <param name="e">The event data.</param>
    protected virtual void OnWritingWorkbook( WritingElementEventArgs e )
    {
      this.RaiseEvent( ExcelExporter.WritingWorkbookEventKey, e );
    }

    /// <summary>
    /// Writes the document beginning tags: Workbook
    /// </summary>
    private void StartWritingWorkbook()
    {
      m_xmlWriter.WriteStartElement( "Workbook", "urn:schemas-microsoft-com:office:spreadsheet" );

      WritingElementEventArgs writingArgs = new WritingElementEventArgs( new XMLSSAttributeCollection( new XMLSSAttribute[]{
                                                        new XMLSSAttribute("xmlns", "o", null,"urn:schemas-microsoft-com:office:office"),
                                                        new XMLSSAttribute("xmlns", "x", null,"urn:schemas-microsoft-com:office:excel"),
                                                        new XMLSSAttribute("xmlns", "ss", null,"urn:schemas-microsoft-com:office:spreadsheet"),
                                                        new XMLSSAttribute("xmlns", "html", null,"http://www.w3.org/TR/REC-html40")}));

      this.OnWritingWorkbook( writingArgs );

      this.WriteElementAttributes( writingArgs.Attributes );
    }

    /// <summary>
    /// Writes out the closing tags for the Workbook element
    /// </summary>
    private void EndWritingWorkbook()
    {
      m_xmlWriter.WriteEndElement();
    }

    #endregion

    #region WritingWorksheet

    static private readonly object WritingWorksheetEventKey = new object();

    /// <summary>
    /// Occurs before the Worksheet element has been written to the export file.
    /// </summary>
    /// <example>
    /// The following example illustrates a method to control the naming of the Worksheet name.
    /// <code>
    /// private void myExcelExporter_WritingWorksheet(object sender, Xceed.Grid.Exporting.WritingElementEventArgs e)
    /// {
    ///     e.Attributes.Add(new XMLSSAttribute("Name", "Customers"));
    /// }
    /// </code>
    /// </example>
    public event WritingElementEventHandler WritingWorksheet
    {
      add
      {
        this.Events.AddHandler( ExcelExporter.WritingWorksheetEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( ExcelExporter.WritingWorksheetEventKey, value );
      }
    }

    /// <summary>
    /// Raises the <see cref="WritingWorksheet"></see> event.
    /// </summary>
    /// <param name="e">The event data.</param>
    protected virtual void OnWritingWorksheet( WritingElementEventArgs e )
    {
      this.RaiseEvent( ExcelExporter.WritingWorksheetEventKey, e );
    }

    /// <summary>
    /// Writes out the starting tag for a Worksheet element.
    /// The naming of this should be controlled outside the scope of this method.
    /// </summary>
    private void StartWritingWorksheet()
    {
      m_xmlWriter.WriteStartElement( "ss", "Worksheet", null );

      XMLSSAttributeCollection attributes = new XMLSSAttributeCollection();
      // Make sure that the Excel Sheet name is valid within Excel
      String worksheetName = ( m_rootGrid.Title == String.Empty ) ? "Sheet1" : m_rootGrid.Title;
      attributes.Add( new XMLSSAttribute( "Name", worksheetName ) );
      WritingElementEventArgs writingArgs = new WritingElementEventArgs(attributes);

      this.OnWritingWorksheet( writingArgs );

      this.WriteElementAttributes( writingArgs.Attributes );
    }

    /// <summary>
    /// Writes out the closing tags for the Worksheet element
    /// </summary>
    private void EndWritingWorksheet()
    {
      m_xmlWriter.WriteEndElement();
    }

    #endregion

    #region WritingTable

    static private readonly object WritingTableEventKey = new object();

    /// <summary>
    /// Occurs before the Table element has been written to the export file.
    /// </summary>
    /// <example>
    /// The following example illustrates a method to modify the Table element of the exported file.
    /// This example specifies that there are 50 columns within the exported Worksheet.
    /// <code>
    /// private void myExcelExporter_WritingTable(object sender, Xceed.Grid.Exporting.WritingElementEventArgs e)
    /// {
    ///     e.Attributes.Add(new XMLSSAttribute("ExpandedColumnCount", "50"));
    /// }
    /// </code>
    /// </example>
    /// <remarks>
    /// Handling this event and explicitly setting Attributes might override
    /// Attributes that the ExcelExporter class automatically writes.
    /// </remarks>
    public event WritingElementEventHandler WritingTable
    {
      add
      {
        this.Events.AddHandler( ExcelExporter.WritingTableEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( ExcelExporter.WritingTableEventKey, value );
      }
    }

    /// <summary>
    /// Raises the <see cref="WritingTable"></see> event.
    /// </summary>
    /// <param name="e">The event data.</param>
    protected virtual void OnWritingTable( WritingElementEventArgs e )
    {
      this.RaiseEvent( ExcelExporter.WritingTableEventKey, e );
    }

    /// <summary>
    /// Writes out the starting tag for a Table element and writes out the Column Elements
    /// </summary>
    private void StartWritingTable()
    {
      m_xmlWriter.WriteStartElement( "Table" );

      WritingElementEventArgs writingArgs = new WritingElementEventArgs( new XMLSSAttributeCollection() );

      this.OnWritingTable( writingArgs );

      this.WriteElementAttributes( writingArgs.Attributes );

      // Write out the column widths
      int count = m_spreadsheetColumnWidths.Count;
      // Widths were gathered in spreadsheet column order, and Column elements have to come before
      // any Row in the Table.
      for( int i = 0; i < count; i++ )
      {
        this.WriteColumn( ( int )m_spreadsheetColumnWidths[ i ] );
      }
    }

    /// <summary>
    /// Writes out the closing tags for the Table element
    /// </summary>
    private void EndWritingTable()
    {
      m_xmlWriter.WriteEndElement();
    }

    #endregion

    #region WritingColumn

    static private readonly object WritingColumnEventKey = new object();

    /// <summary>
    /// Occurs before the Column element has been written to the export file.
    /// </summary>
    /// <remarks>
    /// Setting this event and explicitly setting Attributes might override
    /// Attributes that the ExcelExporter class automatically writes.
    /// </remarks>
    public event WritingElementEventHandler WritingColumn
    {
      add
      {
        this.Events.AddHandler( ExcelExporter.WritingColumnEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( ExcelExporter.WritingColumnEventKey, value );
      }
    }

    /// <summary>
    /// Raises the <see cref="WritingColumn"></see> event.
    /// </summary>
    /// <param name="e">The event data.</param>
    protected virtual void OnWritingColumn( WritingElementEventArgs e )
    {
      this.RaiseEvent( ExcelExporter.WritingColumnEventKey, e );
    }

    /// <summary>
    /// Writes out a column.  This includes the starting element tag, any attributes or setting, and
    /// the closing tag.
    /// 
    /// This should happen during the Table creation, where the columns are created before any of the
    /// rows are written.
    /// </summary>
    /// <param name="width">
    /// The width the column should have (in pixels)
    /// </param>
    private void WriteColumn( int width )
    {
      m_xmlWriter.WriteStartElement( "Column" );

      WritingElementEventArgs writingArgs = new WritingElementEventArgs( new XMLSSAttributeCollection{ 
                                              new XMLSSAttribute("Width",width.ToString(CultureInfo.InvariantCulture)) } );
      OnWritingColumn( writingArgs );

      this.WriteElementAttributes( writingArgs.Attributes );

      m_xmlWriter.WriteEndElement();
    }

    #endregion

    #region WritingRow

    static private readonly object WritingRowEventKey = new object();

    /// <summary>
    /// Occurs before the Row element has been written to the export file.
    /// <para>
    /// All necessary information is passed in through the <see cref="WritingRowElementEventArgs"/>
    /// class.
    /// </para>
    /// </summary>
    /// <example>
    /// The following example illustrates a method to highlight rows within a grid that came from
    /// a DataRow with the Country field set to USA.
    /// <para>
    /// The first example uses the WritingRow event to set the Row element to a specified style name.
    /// The Style element must be defined within the AdditionalStyles property.
    /// </para>
    /// <code>
    /// private void myExcelExporter_WritingRow(object sender, Xceed.Grid.Exporting.WritingRowElementEventArgs e)
    /// {
    ///     if(e.DataRow != null)
    ///     {
    ///         // The country field is a cell within the grid.
    ///         CellData countryData = e.DataRow.Cell.Field;
    ///         if(countryData.Field.ToString().Equals("USA"))
    ///         {
    ///             e.Attributes.Add( new XMLSSAttribute("ss", "StyleID", "Other", "Highlighted") );
    ///         }
    ///     }
    /// }
    /// </code>
    /// <para>
    /// The second example uses the WritingRow event to set the Row element to use
    /// the DataRow's style information.
    /// </para>
    /// <code>
    /// private void myExcelExporter_WritingRow(object sender, Xceed.Grid.Exporting.WritingRowElementEventArgs e)
    /// {
    ///     if(e.DataRow != null)
    ///     {
    ///         CellData countryData = e.DataRow.Cell.Field;
    ///         if(countryData.Field.ToString().Equals("USA"))
    ///         {
    ///             // Get a companion ExcelStyle compliment that represents the CellContainer's style
    ///             ExcelStyle style = GetExcelStyle(e.DataRow);
    ///             e.Attributes.Add( new XMLSSAttribute("ss", "StyleID", "Other", style.Id) );
    ///         }
    ///     }
    /// }
    /// </code>
    /// </example>
    /// <remarks>
    /// Handling this event and explicitly setting Attributes might override
    /// Attributes that the ExcelExporter class automatically writes.
    /// </remarks>
    public event WritingRowElementEventHandler WritingRow
    {
      add
      {
        this.Events.AddHandler( ExcelExporter.WritingRowEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( ExcelExporter.WritingRowEventKey, value );
      }
    }


    /// <summary>
    /// Raises the <see cref="WritingRow"></see> event.
    /// </summary>
    /// <param name="e">The event data.</param>
    protected virtual void OnWritingRow( WritingRowElementEventArgs e )
    {
      this.RaiseEvent( ExcelExporter.WritingRowEventKey, e );
    }

    /// <summary>
    /// Writes out the Row tags
    /// </summary>
    private void StartWritingRow( DataRow dataRow, bool repeatParentDataInSubLevelGrids )
    {
      m_xmlWriter.WriteStartElement( "ss", "Row", null );

      WritingRowElementEventArgs writingArgs = new WritingRowElementEventArgs( new XMLSSAttributeCollection(), dataRow );

      this.OnWritingRow( writingArgs );

      this.WriteElementAttributes( writingArgs.Attributes );

      // This flag lets WriteSpreadsheetRow tell whether a row is already open; nested detail rows
      // are appended to the open row instead of starting a new one.
      m_rowStarted = true;

      m_lastCellIndex = 0;

      // All rows start out at the left most cell, so we need to write out any parents if repeat is true.
      if( repeatParentDataInSubLevelGrids && ( dataRow != null ) )
      {
        DetailGrid currentDetailGrid = dataRow.ParentGrid;
        ArrayList parents = new ArrayList( 4 );

        // The walk goes up from the row's grid until it reaches the exported root grid, collecting
        // one parent row for each level passed.
        while( ( currentDetailGrid != null ) &&
            ( !object.ReferenceEquals( currentDetailGrid, m_rootGrid ) ) )
        {
          DataRow parentDataRow = currentDetailGrid.ParentDataRow;
          parents.Add( parentDataRow );
          currentDetailGrid = parentDataRow.ParentGrid;
        }
        // Need to reverse this so that we are iterating from the root-most parent to the leaf-most parent.
        int lastIndex = parents.Count;
        parents.Reverse( 0, lastIndex );

        for( int i = 0; i < lastIndex; i++ )
        {
          DataRow parentDataRow = ( DataRow )parents[ i ];
          currentDetailGrid = parentDataRow.ParentGrid;
          VisibleColumnList visibleColumns = GetVisibleColumns( currentDetailGrid );
          UInt32 visibleColumnCount = ( UInt32 )visibleColumns.Count;
          for( int j = 0; j < visibleColumnCount; j++ )
          {
            Column column = visibleColumns[ j ];
            Cell childCell = parentDataRow.Cells[ column.FieldName ];
            this.WriteCell( childCell );
          }
        }
      }
    }


    /// <summary>
    /// Writes out the closing tags for a Row element.
    /// </summary>
    private void EndWritingRow()
    {
      if( !m_rowStarted )
        return;

      m_xmlWriter.WriteEndElement();

      m_rowStarted = false;
    }

    #endregion

    #region WritingCell

    static private readonly object WritingCellEventKey = new object();

    /// <summary>
    /// Occurs before the Cell element has been written to the export file.
    /// <para>
    /// All necessary information is passed in through the 
    /// <see cref="WritingCellElementEventArgs"/> class.
    /// </para>
    /// </summary>
    /// <example>
    /// The following example illustrates a method to handle the WritingCell event.  It shows setting the Cell
    /// style to a user specified Style as well as changing the DataType.
    /// <code>
    /// private void myExcelExporter_WritingCell(object sender, Xceed.Grid.Exporting.WritingCellElementEventArgs e)
    /// {
    ///     // Hide the columns with some kind of code
    ///     if(e.Cell.ParentColumn.Visible == HideColumn)
    ///     {
    ///         e.Attributes.Add(new XMLSSAttribute("ss", "Hidden", null, "1"));
    ///     }
    /// 
    ///     // Fix some entries that have incorrect formatting
    ///     if(e.Cell.ParentColumn.FieldName.Equals("OrderDate"))
    ///     {
    ///         // Set the value of the cell to what we want it to be
    ///         e.Value = String.Format("{0:D}", e.Cell.Value);
    ///         e.TypeAttribute.Value = "String";
    ///     }
    /// 
    ///     ////////////////////// Style Controls ////////////////////
    ///     if(e.Cell.ParentColumn.FieldName.Equals("EmployeesWhoHit20") && (bool)e.Cell.Value)
    ///     {
    ///         e.Attributes.Add(new XMLSSAttribute("ss", "StyleID", "Other", "Highlighted"));
    ///     }
    /// 
    ///     if(e.Cell.ParentColumn.FieldName.Equals("CustomerID"))
    ///     {
    ///         e.Attributes.Add(new XMLSSAttribute("ss", "StyleID", "Other", "Highlighted"));
    ///     }
    /// }
    /// </code>
    /// <code>
    /// The second sample does the same as the first, except removes the DataTime style attributes and uses
    /// the Cells Style to reference back into the hard-coded part of the Style.
    /// </code>
    /// <code>
    /// private void myExcelExporter_WritingCell(object sender, Xceed.Grid.Exporting.WritingCellElementEventArgs e)
    /// {
    ///     // Hide the columns with some kind of code
    ///     if(e.Cell.ParentColumn.Visible == HideColumn)
    ///     {
    ///         e.Attributes.Add(new XMLSSAttribute("ss", "Hidden", null, "1"));
    ///     }
    /// 
    ///     // Fix some entries that have incorrect formatting
    ///     if(e.Cell.ParentColumn.FieldName.Equals("OrderDate"))
    ///     {
    ///         // Set the value of the cell to what we want it to be
    ///         e.Value = String.Format("{0:D}", e.Cell.Value);
    ///         e.TypeAttribute.Value = "String";
    ///     }
    /// 
    ///     ////////////////////// Style Controls ////////////////////
    ///     if(e.Cell.ParentColumn.FieldName.Equals("EmployeesWhoHit20") && (bool)e.Cell.Value)
    ///     {
    ///         e.Attributes.Add( new XMLSSAttribute("ss", "StyleID", "Hard", "Style1"));
    ///     }
    /// 
    ///     if(e.Cell.ParentColumn.FieldName.Equals("CustomerID"))
    ///     {
    ///         e.Attributes.Add( new XMLSSAttribute("ss", "StyleID", "Hard", "Style1"));
    ///     }
    /// }
    /// 
    /// <para>
    /// This example shows how to not write out certain cells by omitting the element entirely.  This can be
    /// useful for spreadsheets that require less information and for removing columns that users want to
    /// be hidden when they open the Excel document.
    /// </para>
    /// 
    /// <code>
    /// private void myExcelExporter_WritingCell(object sender, Xceed.Grid.Exporting.WritingCellElementEventArgs e)
    /// {
    ///     // Hide some columns from displaying in excel.
    ///     if(e.Cell.ParentColumn.FieldName.Equals("OrderDate"))
    ///     {
    ///         e.WriteCell = false;
    ///     }
    /// 
    /// }
    /// </code>
    /// </example>
    /// <remarks>
    /// Handling this event and explicitly setting Attributes might override
    /// Attributes that the ExcelExporter class automatically writes.
    /// </remarks>
    public event WritingCellElementEventHandler WritingCell
    {
      add
      {
        this.Events.AddHandler( ExcelExporter.WritingCellEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( ExcelExporter.WritingCellEventKey, value );
      }
    }


    /// <summary>
    /// Raises the <see cref="WritingCell"/> event.
    /// </summary>
    /// <param name="e">The event data.</param>
    protected virtual void OnWritingCell( WritingElementEventArgs e )
    {
      this.RaiseEvent( ExcelExporter.WritingCellEventKey, e );
    }

    /// <summary>
    /// Common method that writes out a Cell for a row element.
    /// </summary>
    /// <param name="cell">The actual cell element.</param>
    private void WriteCell( Cell cell )
    {
      int spreadsheetCellIndex = this.GetSpreadsheetColumnIndex( cell.ParentColumn );
      // A hidden cell is still written, empty and styled like its row, so the columns to its right
      // stay in place.
      ExcelStyle cellStyle = ( cell.Visible ) ? new ExcelStyle( cell ) : new ExcelStyle( cell.ParentRow );

      ExcelStyle companionStyle = m_gridStyleDictionary[ cellStyle ];
      String dataType = GetSpreadsheetDataType( cell, this.CellDataFormat );
      String valueString = ( cell.Visible ) ? FormatCellValue( cell ) : String.Empty;

      this.WriteCell( cell, spreadsheetCellIndex, companionStyle, dataType, valueString );
    }



    /// <summary>
    /// Common method that writes out a cell for a column header or a row element.
    /// </summary>
    /// <param name="cell">The actual cell element that is being written out to the document.</param>
    /// <param name="index">The index of the cell within the Excel spreadsheet.  This is determined by the number of rows
    /// and the spreadsheet format.</param>
    /// <param name="style">The ID of the style that should be outputted.  Defaults to null if no style should be referenced.</param>
    /// <param name="dataType">The ExcelExporter.XMLDataTypes constant that dictates the type of data that should be outputted within the cell.</param>
    /// <param name="value">The actual value of the cell.</param>
    private void WriteCell( Cell cell, int index, ExcelStyle style, String dataType, String value )
    {
      bool shouldWriteIndex = false;
      // An Index attribute is written only when a cell does not follow straight after the previous
      // one, letting the spreadsheet skip the gap; for example, after index 2, a cell at 5 gets
      // Index="5" and a cell at 3 gets none.
      if( ( m_lastCellIndex + 1 ) != index )
      {
        shouldWriteIndex = true;
      }

      XMLSSAttributeCollection attributes = new XMLSSAttributeCollection();

      m_xmlWriter.WriteStartElement( "ss", "Cell", null );

      if( shouldWriteIndex )
      {
        attributes.Add( new XMLSSAttribute( "Index", index.ToString() ) );
      }

      if( style != null )
      {
        attributes.Add( new XMLSSAttribute( "StyleID", style.ID ) );
      }

      XMLSSAttribute dataTypeAttribute = new XMLSSAttribute( "Type", dataType );

      WritingCellElementEventArgs writingArgs = new WritingCellElementEventArgs(
          attributes, cell, dataTypeAttribute, value );

      this.OnWritingCell( writingArgs );

      this.WriteElementAttributes( writingArgs.Attributes );

      m_xmlWriter.WriteStartElement( "ss", "Data", null );

      // The type attribute goes on the Data child and is taken from the event args, so a handler
      // may change the type as well as the value.
      writingArgs.TypeAttribute.WriteWith( m_xmlWriter );

      m_xmlWriter.WriteString( writingArgs.Value );

      m_xmlWriter.WriteEndElement();

      m_xmlWriter.WriteEndElement();

      // Recording the index is what makes the next cell's Index check work; StartWritingRow resets
      // it to 0 so the first cell of a row at index 1 needs no Index.
      m_lastCellIndex = index;
    }

    private String FormatCellValue( Cell cell )
    {
      if( this.CellDataFormat == CellDataFormat.DisplayText )
      {
        return( cell.GetDisplayText() );
      }

      object value = cell.Value;
      // In Value mode a null or DBNull value becomes an empty cell.
      if( ( value == null ) || ( value == DBNull.Value ) )
      {
        return( String.Empty );
      }

      if( value.GetType() == typeof( Boolean ) )
      {
        // Booleans are written as 1 or 0, the form the Boolean data type expects.
        if( ( bool )cell.Value == true )
          return( "1" );
        else
          return( "0" );
      }

      // Numbers are written with the invariant culture, as the Number data type expects.
      if( GetSpreadsheetDataType( value.GetType() ) == ExcelNumberDataType )
        return( Convert.ToString( value, CultureInfo.InvariantCulture ) );

      return( value.ToString() );
    }

    #endregion

    #endregion

    #region Writing Document

    /// <summary>
    /// Writes out the styles that were used when exporting the document.   This should only
    /// be written out if some styles exist.
    /// </summary>
    private void StartWritingStyles()
    {
      m_xmlWriter.WriteStartElement( "Styles" );

      // Write the Column Header Style if it exists
      if( this.IncludeColumnHeaders )
      {
        ExcelStyle columnHeaderStyle = this.ColumnHeaderStyle;
        if( columnHeaderStyle != null )
        {
          WriteStyle( columnHeaderStyle );
        }
      }

      // Append all of the new style elements to the end
      ArrayList exporterStyles = new ArrayList( m_gridStyleDictionary.Values );
      int exporterStylesCount = exporterStyles.Count;
      for( int i = 0; i < exporterStylesCount; i++ )
      {
        ExcelStyle style = ( ExcelStyle )exporterStyles[ i ];
        WriteStyle( style );
      }

      // Write all the custom Styles
      int customStyleCount = m_customStyleList.Count;
      for( int i = 0; i < customStyleCount; i++ )
      {
        ExcelStyle style = m_customStyleList[ i ];
        WriteStyle( style );
      }
    }

    /// <summary>
    /// Writes out closing element tags after the inner contents of the Style element
    /// have been writen out.
    /// </summary>
    private void EndWritingStyles()
    {
      m_xmlWriter.WriteEndElement();
    }

    /// <summary>
    /// Writes out a new style to the document.  All from the value of a passed in CellContainerStyle.
    /// </summary>
    /// <param name="style">The CellContainerStyle instance to use to merge the style from.</param>
    private void WriteStyle( ExcelStyle style )
    {
      m_xmlWriter.WriteStartElement( "Style" );
      m_xmlWriter.WriteAttributeString( "ss", "ID", null, style.ID );

      // BottomLeft alignment is not written, and the Alignment element is left out for it.
      if( style.ContentAlignment != ContentAlignment.BottomLeft )
      {
        this.WriteStyleAlignment( style.ContentAlignment );
      }

      Color lineColor = this.GridLineColor;
      // An empty grid-line color means no Borders at all; this is the default value of
      // GridLineColor. WriteStyleBorders writes none for a transparent one either.
      if( !lineColor.IsEmpty )
      {
        this.WriteStyleBorders( lineColor );
      }

      this.WriteStyleFont( style.Font, style.ForeColor );

      // A Window-colored background gets no Interior element, so such cells keep the spreadsheet's
      // default fill.
      if( style.BackColor != SystemColors.Window )
      {
        this.WriteStyleInterior( style.BackColor );
      }
      m_xmlWriter.WriteEndElement();

    }

    private void WriteStyleAlignment( ContentAlignment contentAlignment )
    {
      m_xmlWriter.WriteStartElement( "Alignment" );

      switch( contentAlignment )
      {
        case ContentAlignment.TopLeft:
        case ContentAlignment.MiddleLeft:
        case ContentAlignment.BottomLeft:
          {
            m_xmlWriter.WriteAttributeString( "ss", "Horizontal", null, "Left" );
            break;
          }
        case ContentAlignment.TopCenter:
        case ContentAlignment.MiddleCenter:
        case ContentAlignment.BottomCenter:
          {
            m_xmlWriter.WriteAttributeString( "ss", "Horizontal", null, "Center" );
            break;
          }
        case ContentAlignment.TopRight:
        case ContentAlignment.MiddleRight:
        case ContentAlignment.BottomRight:
          {
            m_xmlWriter.WriteAttributeString( "ss", "Horizontal", null, "Right" );
            break;
          }
      }

      switch( contentAlignment )
      {
        case ContentAlignment.TopLeft:
        case ContentAlignment.TopCenter:
        case ContentAlignment.TopRight:
          {
            m_xmlWriter.WriteAttributeString( "ss", "Vertical", null, "Top" );
            break;
          }
        case ContentAlignment.MiddleLeft:
        case ContentAlignment.MiddleCenter:
        case ContentAlignment.MiddleRight:
          {
            m_xmlWriter.WriteAttributeString( "ss", "Vertical", null, "Center" );
            break;
          }
        case ContentAlignment.BottomLeft:
        case ContentAlignment.BottomCenter:
        case ContentAlignment.BottomRight:
          {
            m_xmlWriter.WriteAttributeString( "ss", "Vertical", null, "Bottom" );
            break;
          }
      }

      m_xmlWriter.WriteEndElement();
    }

    private static String GetSpreadsheetColor( Color color )
    {
      // Transparent gives an empty string, and the callers treat that as "write no color".
      if( color == Color.Transparent )
      {
        return( String.Empty );
      }

      // Known colors are written from their RGB values; any other color is written as an HTML hex
      // string, with no alpha.
      if( color.IsKnownColor )
      {
        return( String.Format( CultureInfo.InvariantCulture, "#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B ) );
      }

      return( ColorTranslator.ToHtml( color ) );
    }

    /// <summary>
    /// Writes out the Border element for the current style.  Based on the grid control
    /// the border lines might be a specific color to emulate a light-colored gridline.
    /// </summary>
    /// <param name="lineColor">The color of the gridline to emulate.</param>
    private void WriteStyleBorders( Color lineColor )
    {
      String lineColorHtml = GetSpreadsheetColor( lineColor );
      if( lineColorHtml == String.Empty )
        return;

      m_xmlWriter.WriteStartElement( "Borders" );

      m_xmlWriter.WriteStartElement( "Border" );
      m_xmlWriter.WriteAttributeString( "ss", "Position", null, "Bottom" );
      m_xmlWriter.WriteAttributeString( "ss", "LineStyle", null, "Continuous" );
      m_xmlWriter.WriteAttributeString( "ss", "Weight", null, "1" );
      m_xmlWriter.WriteAttributeString( "ss", "Color", null, lineColorHtml );
      m_xmlWriter.WriteEndElement();

      m_xmlWriter.WriteStartElement( "Border" );
      m_xmlWriter.WriteAttributeString( "ss", "Position", null, "Left" );
      m_xmlWriter.WriteAttributeString( "ss", "LineStyle", null, "Continuous" );
      m_xmlWriter.WriteAttributeString( "ss", "Weight", null, "1" );
      m_xmlWriter.WriteAttributeString( "ss", "Color", null, lineColorHtml );
      m_xmlWriter.WriteEndElement();

      m_xmlWriter.WriteStartElement( "Border" );
      m_xmlWriter.WriteAttributeString( "ss", "Position", null, "Right" );
      m_xmlWriter.WriteAttributeString( "ss", "LineStyle", null, "Continuous" );
      m_xmlWriter.WriteAttributeString( "ss", "Weight", null, "1" );
      m_xmlWriter.WriteAttributeString( "ss", "Color", null, lineColorHtml );
      m_xmlWriter.WriteEndElement();

      m_xmlWriter.WriteStartElement( "Border" );
      m_xmlWriter.WriteAttributeString( "ss", "Position", null, "Top" );
      m_xmlWriter.WriteAttributeString( "ss", "LineStyle", null, "Continuous" );
      m_xmlWriter.WriteAttributeString( "ss", "Weight", null, "1" );
      m_xmlWriter.WriteAttributeString( "ss", "Color", null, lineColorHtml );
      m_xmlWriter.WriteEndElement();

      m_xmlWriter.WriteEndElement();
    }

    /// <summary>
    /// Writes out the font element and attributes.
    /// </summary>
    /// <param name="font">The font to use within the element.  This is obtained from the
    /// CellContainerStyle instance.</param>
    private void WriteStyleFont( Font font, Color foreColor )
    {
      m_xmlWriter.WriteStartElement( "Font" );

      m_xmlWriter.WriteAttributeString( "ss", "FontName", null, font.Name );
      m_xmlWriter.WriteAttributeString( "ss", "Size", null, ( font.Size ).ToString( CultureInfo.InvariantCulture ) );

      String colorHtml = GetSpreadsheetColor( foreColor );

      // Don't write out the color of the font if it is the default system window text color.
      if( ( foreColor != SystemColors.WindowText ) && ( colorHtml != String.Empty ) )
      {
        m_xmlWriter.WriteAttributeString( "ss", "Color", null, colorHtml );
      }

      if( font.Bold == true )
      {
        m_xmlWriter.WriteAttributeString( "ss", "Bold", null, "1" );
      }

      if( font.Italic == true )
      {
        m_xmlWriter.WriteAttributeString( "ss", "Italic", null, "1" );
      }

      if( font.Strikeout == true )
      {
        m_xmlWriter.WriteAttributeString( "ss", "StrikeThrough", null, "1" );
      }

      if( font.Underline == true )
      {
        m_xmlWriter.WriteAttributeString( "ss", "Underline", null, "Single" );
      }

      m_xmlWriter.WriteEndElement();
    }

    /// <summary>
    /// Writes out the background color of the cell.
    /// </summary>
    /// <param name="backColor">The backColor of the style from the CellContainerStyle instance.</param>
    private void WriteStyleInterior( Color backColor )
    {
      String colorHtml = GetSpreadsheetColor( backColor );
      if( colorHtml == String.Empty )
      {
        return;
      }

      m_xmlWriter.WriteStartElement( "Interior" );

      m_xmlWriter.WriteAttributeString( "ss", "Color", null, colorHtml );
      m_xmlWriter.WriteAttributeString( "ss", "Pattern", null, "Solid" );

      m_xmlWriter.WriteEndElement();
    }


    /// <summary>
    /// Generates the XML document that represents the grid's values and markup.
    /// </summary>
    private void WriteDocument()
    {
      m_xmlWriter.WriteStartDocument();

      m_xmlWriter.WriteProcessingInstruction( "mso-application", "progid=\"Excel.Sheet\"" );

      this.StartWritingWorkbook();

      // Information must be gathered before the Styles element and the Table are written, because
      // both the style list and the Column width elements come from this walk over the grid.
      this.GatherExportInformation( m_rootGrid );
      
      // The Styles element is written only when there is something to put in it: a header style,
      // grid styles, or at least one custom style.
      if( ( this.ColumnHeaderStyle != null ) || ( this.IncludeGridStyles == true ) || ( m_customStyleList.Count > 0 ) )
      {
        this.StartWritingStyles();
        this.EndWritingStyles();
      }

      this.StartWritingWorksheet();

      this.StartWritingTable();

      this.WriteRows();


      this.EndWritingTable();

      this.EndWritingWorksheet();

      this.EndWritingWorkbook();
      
      m_xmlWriter.WriteEndDocument();
    }

    /// <summary>
    /// Walks the visible rows and columns of a grid and of its visible detail grids, depth first,
    /// and records two things: each distinct cell style, and the widest width seen for each
    /// spreadsheet column.
    /// </summary>
    private void GatherExportInformation( DetailGrid detailGrid )
    {
      if( !detailGrid.Visible )
        return;

      VisibleColumnList visibleColumns = GetVisibleColumns( detailGrid );
      int visibleColumnsCount = visibleColumns.Count;

      VisibleDataRowList visibleDataRows = this.GetSortedVisibleDataRows( detailGrid );
      int visibleDataRowsCount = visibleDataRows.Count;

      for( int i = 0; i < visibleDataRowsCount; i++ )
      {
        DataRow visibleDataRow = visibleDataRows[i];

        for( int j = 0; j < visibleColumnsCount; j++ )
        {
          Column visibleColumn = visibleColumns[j];
          Cell cell = visibleDataRow.Cells[visibleColumn.FieldName];

          ExcelStyle cellStyle;

          if( cell.Visible )
            cellStyle = new ExcelStyle( cell );
          else
            cellStyle = new ExcelStyle( visibleDataRow );

          // A style is added only once, so equal styles across many cells share one companion
          // Style element.
          if( this.IncludeGridStyles && !m_gridStyleDictionary.Contains( cellStyle ) )
            m_gridStyleDictionary.Add( cellStyle );

          int spreadsheetColumnIndex = this.GetSpreadsheetColumnIndex( visibleColumn );

          // Calculate size of the column width
          float stringWidth = m_graphics.MeasureString( visibleColumn.Title, cellStyle.Font ).Width;
          // The width starts from the measured column title, so a column is never narrower than
          // its header text; a fitted cell width that is larger wins.
          int newWidth = Convert.ToInt32( stringWidth );

          if( cell.Visible )
          {
            int cellWidth = cell.GetFittedWidth();
            if( cellWidth > newWidth )
              newWidth = cellWidth;
          }

          // Spreadsheet column indexes are 1-based and the width list is 0-based, hence the minus
          // one. The Add branch assumes columns first appear in increasing index order; for
          // example, with 2 widths recorded, index 3 appends a third entry.
          if( spreadsheetColumnIndex - 1 < m_spreadsheetColumnWidths.Count )
          {
            int currentMaxWidth = ( int )m_spreadsheetColumnWidths[spreadsheetColumnIndex - 1];
            if( newWidth > currentMaxWidth )
              m_spreadsheetColumnWidths[spreadsheetColumnIndex - 1] = newWidth;
          }
          else
          {
            m_spreadsheetColumnWidths.Add( newWidth );
          }
        }

        VisibleDetailGridList visibleDetailGrids = this.GetVisibleDetailGrids( visibleDataRow );
        int visibleDetailGridsCount = visibleDetailGrids.Count;

        for( int j = 0; j < visibleDetailGridsCount; j++ )
        {
          this.GatherExportInformation( visibleDetailGrids[j] );
        }
      }
    }

    private VisibleDetailGridList GetVisibleDetailGrids( DataRow dataRow )
    {
      if( ( dataRow == null ) || ( !dataRow.Visible ) )
      {
        return new VisibleDetailGridList();
      }

      VisibleDetailGridList visibleDetailGrids = new VisibleDetailGridList();

      ReadOnlyDetailGridList detailGrids = dataRow.GetDetailGridsCore();

      int detailGridCount = ( detailGrids == null ) ? 0 : detailGrids.Count;
      for( int i = 0; i < detailGridCount; i++ )
      {
        DetailGrid detailGrid = detailGrids[i];

        if( detailGrid.Visible )
        {
          visibleDetailGrids.Add( detailGrid );
        }
      }

      return visibleDetailGrids;
    }

    private VisibleDataRowList GetSortedVisibleDataRows( DetailGrid detailGrid )
    {
      // The sorted rows are filtered to the visible ones, so the rows that are exported follow the
      // grid's sort order.
      ReadOnlyDataRowList dataRows = detailGrid.GetSortedDataRows( true );
      int dataRowsCount = dataRows.Count;

      VisibleDataRowList visibleDataRows = new VisibleDataRowList();

      for( int i = 0; i < dataRowsCount; i++ )
      {
        DataRow dataRow = dataRows[i];

        if( dataRow.Visible )
        {
          visibleDataRows.Add( dataRow );
        }
      }

      return visibleDataRows;
    }

    private VisibleColumnList GetVisibleColumns( DetailGrid detailGrid )
    {
      if( ( detailGrid == null ) || ( !detailGrid.Visible ) )
      {
        return new VisibleColumnList();
      }

      VisibleColumnList visibleColumns = new VisibleColumnList();

      // Fixed columns come before scrolling columns, each in paint order, which matches the layout
      // on screen.
      int paintableFixedColumnCount = detailGrid.Columns.PaintableFixedColumnCount;

      for( int i = 0; i < paintableFixedColumnCount; i++ )
      {
        Column paintableFixedColumn = detailGrid.Columns.GetFixedColumnFromPaintIndex( i );
        visibleColumns.Add( paintableFixedColumn );
      }

      int paintableScrollingColumnCount = detailGrid.Columns.PaintableScrollingColumnCount;

      for( int i = 0; i < paintableScrollingColumnCount; i++ )
      {
        Column paintableScrollingColumn = detailGrid.Columns.GetScrollingColumnFromPaintIndex( i );
        visibleColumns.Add( paintableScrollingColumn );
      }

      return visibleColumns;
    }

    private VisibleColumnList GetVisibleColumnsFromSynchronizedRoot()
    {
      DetailGrid rootGrid = m_rootGrid.SynchronizedRootGrid;
      VisibleColumnList visibleColumns = this.GetVisibleColumns( rootGrid );

      if( !this.IncludeDetailGrids )
      {
        return visibleColumns;
      }

      // We must export columns from any and all grid level (with visible columns), in the right order.   
      this.FillVisibleColumnsFromSubTemplates( visibleColumns, rootGrid.DetailGridTemplatesToUse );

      return visibleColumns;
    }

    /// <summary>
    /// Appends the visible columns of each template and then its sub-templates, depth first, which
    /// is the order the Joined column indexes use.
    /// </summary>
    private void FillVisibleColumnsFromSubTemplates( VisibleColumnList visibleColumns, DetailGridTemplateList detailGridsTemplatesToUse )
    {
      int detailTemplatesCount = detailGridsTemplatesToUse.Count;
      for( int i = 0; i < detailTemplatesCount; i++ )
      {
        DetailGrid detailTemplate = detailGridsTemplatesToUse[i];

        VisibleColumnList childVisibleColumnList = this.GetVisibleColumns( detailTemplate );
        int childVisibleColumnListCount = childVisibleColumnList.Count;
        for( int visibleIndex = 0; visibleIndex < childVisibleColumnListCount; visibleIndex++ )
        {
          visibleColumns.Add( childVisibleColumnList[visibleIndex] );
        }
        this.FillVisibleColumnsFromSubTemplates( visibleColumns, detailTemplate.DetailGridTemplatesToUse );
      }
    }

    /// <summary>
    /// Adds the visible column counts of the templates met, depth first, before targetDetailGrid.
    /// It returns true once the target is found so the callers stop counting; hidden templates and
    /// their sub-templates add nothing.
    /// </summary>
    private bool CountVisibleColumnsUpToTargetDetailGrid( DetailGridList detailGridList, DetailGrid targetDetailGrid, ref int visibleColumnsCount )
    {
      int detailGridListCount = detailGridList.Count;
      for( int i = 0; i < detailGridListCount; i++ )
      {
        DetailGrid detailGrid = detailGridList[i];

        if( detailGrid == targetDetailGrid )
          return true;

        if( detailGrid.Visible )
        {
          visibleColumnsCount += this.GetVisibleColumns( detailGrid ).Count;

          if( this.CountVisibleColumnsUpToTargetDetailGrid( detailGrid.DetailGridTemplatesToUse, targetDetailGrid, ref visibleColumnsCount ) )
            return true;
        }
      }

      return false;
    }

    /// <returns>The 1-based index.</returns>
    private int GetSpreadsheetColumnIndex( Column column )
    {
      DetailGrid rootGrid = m_rootGrid.SynchronizedRootGrid;

      DetailGrid synchronizedRootGrid = column.ParentGrid.SynchronizedRootGrid;
      // IndexOf gives the 0-based position within the column's own synchronized level, and -1 if
      // the column is not visible there.
      int targetDetailGridVisibleColumnCount = this.GetVisibleColumns( synchronizedRootGrid ).IndexOf( column );

      // If the column belongs to the root grid, that's it!
      if( synchronizedRootGrid == rootGrid )
        return targetDetailGridVisibleColumnCount + 1;

      // If not 'Joined' mode: 
      // We have to iterate the synchronized root's 'GridDetailTemplatesToUse'.
      // We check how many visible fixed + scrollings columns in this hierarchy of DetailGrids, until we reach 'synchronizedRootGrid'.
      // When synchronizedRootGrid is reached, we count the visible columns.
      if( this.DetailGridsMode != DetailGridsMode.Joined )
      {
        DetailGridTemplateList detailGridsTemplatesToUse = rootGrid.DetailGridTemplatesToUse;

        targetDetailGridVisibleColumnCount += this.GetVisibleColumns( rootGrid ).Count;
        this.CountVisibleColumnsUpToTargetDetailGrid( detailGridsTemplatesToUse, synchronizedRootGrid, ref targetDetailGridVisibleColumnCount );

        return targetDetailGridVisibleColumnCount + 1;
      }

      // else DetailGridsMode.Joined
      // We have to iterate the hierarchy from the synchonizedRootGrid up to the rootGrid.
      while( synchronizedRootGrid != rootGrid )
      {
        synchronizedRootGrid = synchronizedRootGrid.ParentGrid;
        targetDetailGridVisibleColumnCount += this.GetVisibleColumns( synchronizedRootGrid ).Count;
      }

      return( targetDetailGridVisibleColumnCount + 1 );
    }

    private void WriteRows()
    {
      VisibleColumnList columnsToExport = this.GetVisibleColumns( m_rootGrid );
      VisibleDataRowList sortedDataRows = this.GetSortedVisibleDataRows( m_rootGrid );

      int sortedDataRowsCount = sortedDataRows.Count;

      if( this.IncludeColumnHeaders == true )
      {
        this.StartWritingRow( null, false );
        // In Joined mode the header row lists the columns of every level, because detail cells
        // share the parent's row.
        if( this.DetailGridsMode == DetailGridsMode.Joined )
        {
          VisibleColumnList mergedFamilyOfColumns = this.GetVisibleColumnsFromSynchronizedRoot();
          this.WriteColumnHeaders( mergedFamilyOfColumns );
          mergedFamilyOfColumns.Clear();
          mergedFamilyOfColumns = null;
        }
        else
        {
          this.WriteColumnHeaders( columnsToExport );
        }
        this.EndWritingRow();
      }

      // Write out everything else
      for( int i = 0; i < sortedDataRowsCount; i++ )
      {
        DataRow dataRow = sortedDataRows[i];
        this.WriteSpreadsheetRow( dataRow, columnsToExport );

      } // for( int i = 0; i < sortedDataRowsCount; i++ )
    }

    private void WriteColumnHeaders( VisibleColumnList visibleColumnList )
    {
      int columnsToExportCount = visibleColumnList.Count;

      for( int i = 0; i < columnsToExportCount; i++ )
      {
        Column visibleCol = visibleColumnList[i];
        int spreadsheetColIndex = this.GetSpreadsheetColumnIndex( visibleCol );
        this.WriteCell( null, spreadsheetColIndex, this.ColumnHeaderStyle, ExcelStringDataType, visibleCol.Title );
      }
    }

    private void WriteSpreadsheetRow( DataRow dataRow, VisibleColumnList columnsToExport )
    {
      // when DetailGrid.Mode == DetailGridMode.Independent, we have to write the parent rows before starting
      // a new row for a DetailGrid, if requested
      if( !m_rowStarted )
        this.StartWritingRow( dataRow, this.RepeatParentData );

      int columnsToExportCount = columnsToExport.Count;

      for( int i = 0; i < columnsToExportCount; i++ )
      {
        Column column = columnsToExport[i];
        Cell cell = dataRow.Cells[ column.FieldName ];

        this.WriteCell( cell );
      }

      // Do not write out any sub grids, just end the row and continue.
      if( this.IncludeDetailGrids == false )
      {
        this.EndWritingRow();
        return;
      }

      VisibleDetailGridList detailGrids = this.GetVisibleDetailGrids( dataRow );
      int detailGridsCount = detailGrids.Count;

      // With no visible detail grids the row is closed here; otherwise closing is left to the
      // detail rows or to the Independent branch below.
      if( detailGridsCount == 0 )
      {
        this.EndWritingRow();
        return;
      }

      for( int i = 0; i < detailGridsCount; i++ )
      {
        DetailGrid detailGrid = detailGrids[i];
        VisibleColumnList columns = this.GetVisibleColumns( detailGrid );

        if( this.DetailGridsMode == DetailGridsMode.Independent )
        {
          // export detailGrid's children row
          if( this.IncludeColumnHeaders )
          {
            // When m_rowStarted == true, at least one DetailGrid has already been exported, 
            // so we are going to export another independent DetailGrid: 
            // We must end the current DataRow and start a new DataRow before exporting its columns
            if( !m_rowStarted )
            {
              if( this.RepeatParentData )
              {
                // this.StartWritingRow() will repeat the parent rows' cells, so we write only dataRow cells
                // Note that cell.Visible is checked in this.WriteSpreadsheetRow()
                this.StartWritingRow( dataRow, true );
                for( int visibleIndex = 0; visibleIndex < columnsToExportCount; visibleIndex++ )
                {
                  Column col = columnsToExport[visibleIndex];
                  Cell cell = dataRow.Cells[col.FieldName];
                  this.WriteCell( cell );
                }
              }
              else
              {
                this.StartWritingRow( null, false );
              }
            }
            this.WriteColumnHeaders( columns );
          }

          // In Independent mode the current row always ends before the detail data, so each detail
          // grid's rows begin on new spreadsheet rows.
          this.EndWritingRow();
        }

        // export detailGrid's children data row
        VisibleDataRowList sortedDataRows = this.GetSortedVisibleDataRows( detailGrid );
        int sortedDataRowsCount = sortedDataRows.Count;

        if( sortedDataRowsCount == 0 )
        {
          // An empty detail grid closes any row still open so the next parent row starts fresh.
          this.EndWritingRow();
          continue;
        }

        // Write out everything else
        for( int j = 0; j < sortedDataRowsCount; j++ )
        {
          DataRow childDataRow = sortedDataRows[j];
          this.WriteSpreadsheetRow( childDataRow, columns );
        }
      }
    }

    /// <summary>
    /// Writes a set of attributes from the properties collection.
    /// </summary>
    private void WriteElementAttributes( XMLSSAttributeCollection attributes )
    {
      int attributesCount = attributes.Count;

      for( int i = 0; i < attributesCount; i++ )
      {
        XMLSSAttribute nextAttribute = attributes[i];
        m_xmlWriter.WriteAttributeString( nextAttribute.Prefix, nextAttribute.LocalName, nextAttribute.NameSpace, nextAttribute.Value );
      }
    }
    #endregion Writing Document

    #region Properties Members

    protected System.Collections.IDictionary Properties
    {
      get
      {
        if( m_properties == null )
          m_properties = new LightHashtable();

        return m_properties;
      }
    }

    protected object GetPropertyValue( object key )
    {
      if( m_properties == null )
        return null;

      return m_properties[ key ];
    }

    /// <summary>
    /// The property table is dropped once it is empty, so an exporter with all defaults holds no
    /// table.
    /// </summary>
    protected void RemovePropertyValue( object key )
    {
      if( m_properties == null )
        return;

      m_properties.Remove( key );

      if( m_properties.Count == 0 )
        m_properties = null;
    }
    protected bool IsPropertyDefined( object key )
    {
      if( m_properties == null )
        return false;

      return !( m_properties.IndexOf( key ) == -1 );
    }

    #endregion Properties Members

    #region EventHandlers Members

    protected Grid.Collections.EventHandlerTable Events
    {
      get
      {
        if( m_events == null )
          m_events = new Grid.Collections.EventHandlerTable();

        return m_events;
      }
    }


    /// <summary>
    /// No table means no handler was ever added; DynamicInvoke calls every handler for the key with
    /// this exporter as the sender.
    /// </summary>
    protected void RaiseEvent( object eventKey, EventArgs e )
    {
      if( m_events == null )
        return;

      // A missing key gives null, so events with no handler are skipped.
      Delegate handler = m_events[ eventKey ];
      if( handler != null )
        handler.DynamicInvoke( new object[] { this, e } );
    }

    #endregion EventHandlers Members

    #region Private Fields
    private LightHashtable m_properties;
    private Grid.Collections.EventHandlerTable m_events;

    // Properties Fields
    private static readonly object ColumnHeaderStylePropertyKey = new object();
    private static readonly object ColumnHeaderStyleChangedEventKey = new object();
    private static readonly object IncludeGridStylesPropertyKey = new object();
    private static readonly object IncludeGridStylesChangedEventKey = new object();
    private static readonly object IncludeDetailGridsPropertyKey = new object();
    private static readonly object IncludeDetailGridsChangedEventKey = new object();
    private static readonly object IncludeColumnHeadersPropertyKey = new object();
    private static readonly object IncludeColumnHeadersChangedEventKey = new object();
    private static readonly object RepeatParentDataPropertyKey = new object();
    private static readonly object RepeatParentDataChangedEventKey = new object();
    private static readonly object DetailGridsModePropertyKey = new object();
    private static readonly object DetailGridsModeChangedEventKey = new object();
    private static readonly object CellDataFormatPropertyKey = new object();
    private static readonly object CellDataFormatChangedEventKey = new object();
    private static readonly object GridLineColorPropertyKey = new object();
    private static readonly object GridLineColorChangedEventKey = new object();

    private bool m_exportInProgress;
    private bool m_rowStarted;
    private int m_lastCellIndex;

    /// <summary>
    /// XML writer to use when writing out the XML fragments.
    /// </summary>
    private XmlWriter m_xmlWriter;

    private DetailGrid m_rootGrid;

    // This must be initialized before each new export,
    // when StartWritingStyles will be called (before writing the XML, but after gathering information about
    // the DetailGrids
    private GridStyleDictionary m_gridStyleDictionary;

    // This must be initialized before each new export.
    private ArrayList m_spreadsheetColumnWidths;
    private Graphics m_graphics;

    #endregion //Private Fields


    #region Private Static Methods

    private static String GetSpreadsheetDataType( Type dataType )
    {
      // Event if the dataType is Nullable<>, ignore it 
      if( ( dataType.IsGenericType ) && ( dataType.GetGenericTypeDefinition() == typeof( Nullable<> ) ) )
      {
        dataType = Nullable.GetUnderlyingType( dataType );
      }

      if( ( dataType == typeof( int ) )
        || ( dataType == typeof( double ) )
        || ( dataType == typeof( decimal ) )
        || ( dataType == typeof( float ) )
        || ( dataType == typeof( short ) )
        || ( dataType == typeof( float ) )
        || ( dataType == typeof( ushort ) )
        || ( dataType == typeof( uint ) )
        || ( dataType == typeof( ulong ) )
        || ( dataType == typeof( short ) )
        || ( dataType == typeof( long ) ) )
      {
        return( ExcelNumberDataType );
      }

      if( dataType == typeof( bool ) )
      {
        return( ExcelBooleanDataType );
      }

      return( ExcelStringDataType );
    }

    private static String GetSpreadsheetDataType( Cell cell, CellDataFormat cellDataFormat )
    {
      // In DisplayText mode every cell is a String, whatever its value type, to match the display
      // text written.
      if( cellDataFormat == CellDataFormat.DisplayText )
      {
        return ExcelStringDataType;
      }
      else
      {
        if( cell.Value != null )
        {
          return GetSpreadsheetDataType( cell.Value.GetType() );
        }
        else
        {
          // With no value, the column's declared type decides the data type.
          return GetSpreadsheetDataType( cell.ParentColumn.DataType );
        }
      }
    }
    #endregion

    #region Private Constants

    private const String ExcelStringDataType = "String";
    private const String ExcelNumberDataType = "Number";
    private const String ExcelBooleanDataType = "Boolean";

    private const String DefaultColumnHeaderStyleID = "header1";

    internal const String GridStyleIDPrefix = "xs";
    internal const String CustomStyleIDPrefix = "cs";

    #endregion //Private Constants

  }
}
