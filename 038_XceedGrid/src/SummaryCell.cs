/*
 * Computes a grid cell's read-only value by asking its parent row's group for the result of a
 * statistical function, and builds a display title from a format string with %-delimited
 * variables. Each setting (function, field name, result type, running group level, title format,
 * title position) lives in the inherited property bag under a private static key. A getter returns
 * an explicit value first, then an ambient one where the setting has one, then a default. Changing
 * or resetting anything that feeds the calculation clears the group's cached stat results from
 * that group on, then invalidates the cell and raises the matching changed event. Title settings
 * only invalidate the parent row, since they do not change the computed value.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Text;
using System.Windows.Forms;

namespace Xceed.Grid
{
  /// <summary>
  /// A cell whose value is calculated rather than stored; it cannot be edited, cannot be current by
  /// default, and is hidden by default until a stat function is chosen.
  /// </summary>
  public class SummaryCell : Cell
  {
    public SummaryCell()
    {
    }

    /// <summary>
    /// Builds a named cell by passing the name through Initialize to the base class.
    /// </summary>
    public SummaryCell( string name )
    {
      this.Initialize( name );
    }

    public void Initialize( string name )
    {
      base.Initialize( name );
    }

    /// <summary>
    /// Copy constructor used by CreateInstance; the base Cell constructor copies the template's
    /// state.
    /// </summary>
    protected SummaryCell( SummaryCell template )
      : base( (Cell)template )
    {
    }

    protected internal SummaryCell( Column parentColumn )
      : base( parentColumn )
    {
    }

    /// <summary>
    /// Writes are rejected outright because GetValue always derives the value from the parent
    /// group.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    protected sealed override void SetValue( object value )
    {
      throw new NotSupportedException( "The value is automatically calculated and is not modifiable." );
    }

    /// <summary>
    /// Returns null unless a stat function is set, a result type resolves, and the cell sits in a
    /// row that has a parent group; otherwise it asks that group for the result of this cell's
    /// function over StatFieldName, at RunningStatGroupLevel.
    /// </summary>
    protected sealed override object GetValue()
    {
      object resultObj = null;

      StatFunction function = this.StatFunction;

      if( function != StatFunction.None )
      {
        Type dataType = this.ResultDataType;

        // A null ResultDataType is possible because DefaultResultDataType returns null, for
        // example when no matching column or parent column exists.
        if( ( ( dataType != null ) && ( this.ParentRow != null ) ) && ( this.ParentRow.ParentGroup != null ) )
        {
          try
          {
            resultObj = this.ParentRow.ParentGroup.GetStatFunctionResult( function, dataType, this.StatFieldName, this.RunningStatGroupLevel );
          }
          catch( OverflowException )
          {
            // An overflow while aggregating is shown as text instead of propagating: the grid's
            // OverflowErrorText, or the literal "(Overflow)" when the cell is not in a grid.
            GridControl grid = this.GridControl;

            resultObj = ( grid != null ) ? grid.OverflowErrorText : "(Overflow)";
          }
        }
      }

      return resultObj;
    }

    /// <summary>
    /// Clones go through the protected copy constructor so they remain SummaryCell instances.
    /// </summary>
    protected internal override Cell CreateInstance()
    {
      return new SummaryCell( this );
    }

    // 9/23/2008 - Added to prevent summaryCell = non-last visible cell and a low resolution to have a border at the right.
    public override Borders Borders
    {
      get
      {
        // The right border is cleared on every column except the one whose VisibleIndex is the
        // last index of Columns; with 5 columns, indexes 0 to 3 lose their right border and index
        // 4 keeps it.
        Borders borders = base.Borders;

        if( ( this.ParentColumn != null )
          && ( this.ParentGrid != null ) 
          && ( this.ParentColumn.VisibleIndex < this.ParentGrid.Columns.Count - 1 ) )
        {
          borders.Right = 0;
        }

        return borders;
      }
    }

    #region ResultDataType Property

    [Category( "Data" )]
    [Description( "The datatype of the statistical function result." )]
    [ApplyToDesigner( true )]
    [RefreshProperties( RefreshProperties.All )]
    [TypeConverter( "Xceed.Grid.Design.DataTypeConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    public Type ResultDataType
    {
      // Lookup order is explicit value, then ambient value, then DefaultResultDataType.
      get
      {
        object resultDataTypeObj = this.GetPropertyValue( SummaryCell.ResultDataTypePropertyKey );

        if( resultDataTypeObj != GridElementBase.PropertyNotSetObject )
          return (Type)resultDataTypeObj;

        if( this.IsResultDataTypeAmbient == true )
          return this.AmbientResultDataType;

        return this.DefaultResultDataType;
      }
      // Setting the same explicit value again returns early, so no cache reset, repaint or event
      // happens.
      set
      {
        // Null is treated as a reset, as for StatFieldName and TitleFormat.
        if( value == null )
        {
          this.ResetResultDataType();
          return;
        }

        if( this.IsPropertyDefined( SummaryCell.ResultDataTypePropertyKey ) && value.Equals( this.GetPropertyValue( SummaryCell.ResultDataTypePropertyKey ) ) )
          return;

        this.SetPropertyValue( SummaryCell.ResultDataTypePropertyKey, value );

        // Cached stat results depend on the result type, so the group's results from this group on
        // are cleared before the repaint that would read them.
        GroupBase group = null;

        if( this.ParentRow != null )
          group = this.ParentRow.ParentGroup;

        if( group != null )
          group.ResetStatFunctionsFromThisGroupOn();

        this.SmartInvalidate( false, true );

        this.OnResultDataTypeChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// True whenever no explicit value is stored, which sends the getter to AmbientResultDataType.
    /// </summary>
    [Browsable( false )]
    public virtual bool IsResultDataTypeAmbient
    {
      get
      {
        return ( this.IsPropertyDefined( SummaryCell.ResultDataTypePropertyKey ) == false );
      }
    }

    /// <summary>
    /// Does nothing when no explicit value is stored, so no event is raised for a reset that
    /// changes nothing.
    /// </summary>
    public void ResetResultDataType()
    {
      if( this.IsPropertyDefined( SummaryCell.ResultDataTypePropertyKey ) )
      {
        this.RemovePropertyValue( SummaryCell.ResultDataTypePropertyKey );

        GroupBase group = null;

        if( this.ParentRow != null )
          group = this.ParentRow.ParentGroup;

        if( group != null )
          group.ResetStatFunctionsFromThisGroupOn();

        // The default result data type may not be the same as the original one,
        // therefore, the cells must be updated.
        this.SmartInvalidate( false, true );

        this.OnResultDataTypeChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Serialized only when set explicitly, so ambient and default values are not persisted.
    /// </summary>
    private bool ShouldSerializeResultDataType()
    {
      return this.IsPropertyDefined( SummaryCell.ResultDataTypePropertyKey );
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the ResultDataType property is changed." )]
    public event EventHandler ResultDataTypeChanged
    {
      // Handlers are kept in the inherited handler list under this property's static event key.
      add { this.AddHandler( SummaryCell.ResultDataTypeChangedEventKey, value ); }
      remove { this.RemoveHandler( SummaryCell.ResultDataTypeChangedEventKey, value ); }
    }

    protected virtual Type DefaultResultDataType
    {
      get
      {
        return null;
      }
    }

    protected virtual void OnResultDataTypeChanged( EventArgs e )
    {
      this.RaiseEvent( SummaryCell.ResultDataTypeChangedEventKey, e );
    }

    /// <summary>
    /// Ambient type comes from the column in ParentGrid.Columns whose key is StatFieldName, else
    /// from the cell's own parent column, else DefaultResultDataType.
    /// </summary>
    protected virtual Type AmbientResultDataType
    {
      get
      {
        // if a column with the specified field name exists in the same grid or immediate sub-grid
        // then the data type of that column is returned.
        Column ambientColumn = null;

        DetailGrid ambientGrid = this.ParentGrid;

        if( ambientGrid != null )
        {
          ambientColumn = ambientGrid.Columns[ this.StatFieldName ];
        }

        if( ambientColumn == null )
          ambientColumn = this.ParentColumn;

        if( ambientColumn != null )
          return ambientColumn.DataType;

        return this.DefaultResultDataType;
      }
    }
    #endregion ResultDataType Property

    #region RunningStatGroupLevel Property

    /// <summary>
    /// The level is passed to the parent group's stat calculation and, through the title, to the
    /// summary row's variable handling.
    /// </summary>
    [Category( "Data" )]
    [Description( "Indicates for what group level the running statistical function will be calculated." )]
    [ApplyToDesigner( true )]
    public int RunningStatGroupLevel
    {
      get
      {
        object valueObj = this.GetPropertyValue( SummaryCell.RunningStatGroupLevelPropertyKey );

        if( valueObj != GridElementBase.PropertyNotSetObject )
          return (int)valueObj;

        if( this.IsRunningStatGroupLevelAmbient == true )
          return this.AmbientRunningStatGroupLevel;

        return this.DefaultRunningStatGroupLevel;
      }
      // An int setting, so there is no null reset path; equal values return early.
      set
      {
        if( this.IsPropertyDefined( SummaryCell.RunningStatGroupLevelPropertyKey ) && value.Equals( this.GetPropertyValue( SummaryCell.RunningStatGroupLevelPropertyKey ) ) )
          return;

        // As with the result type, the group's cached results are cleared before invalidating so
        // the repaint recomputes them.
        this.SetPropertyValue( SummaryCell.RunningStatGroupLevelPropertyKey, value );

        GroupBase group = null;

        if( this.ParentRow != null )
          group = this.ParentRow.ParentGroup;

        if( group != null )
          group.ResetStatFunctionsFromThisGroupOn();

        this.SmartInvalidate( false, true );

        this.OnRunningStatGroupLevelChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// True when no explicit level is stored, which sends the getter to the parent row's level.
    /// </summary>
    [Browsable( false )]
    public virtual bool IsRunningStatGroupLevelAmbient
    {
      get
      {
        return ( this.IsPropertyDefined( SummaryCell.RunningStatGroupLevelPropertyKey ) == false );
      }
    }

    /// <summary>
    /// Removes the explicit level; afterwards the getter falls back to the ambient row level.
    /// </summary>
    public void ResetRunningStatGroupLevel()
    {
      if( this.IsPropertyDefined( SummaryCell.RunningStatGroupLevelPropertyKey ) )
      {
        this.RemovePropertyValue( SummaryCell.RunningStatGroupLevelPropertyKey );

        GroupBase group = null;

        if( this.ParentRow != null )
          group = this.ParentRow.ParentGroup;

        if( group != null )
          group.ResetStatFunctionsFromThisGroupOn();

        // The default RunningStatGroupLevel may not be the same as the original one,
        // therefore, the cells must be updated.
        this.SmartInvalidate( false, true );

        this.OnRunningStatGroupLevelChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeRunningStatGroupLevel()
    {
      return this.IsPropertyDefined( SummaryCell.RunningStatGroupLevelPropertyKey );
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the RunningStatGroupLevel property is changed." )]
    public event EventHandler RunningStatGroupLevelChanged
    {
      add { this.AddHandler( SummaryCell.RunningStatGroupLevelChangedEventKey, value ); }
      remove { this.RemoveHandler( SummaryCell.RunningStatGroupLevelChangedEventKey, value ); }
    }

    /// <summary>
    /// Used when the cell has no parent row to inherit from.
    /// </summary>
    protected virtual int DefaultRunningStatGroupLevel
    {
      get
      {
        // -1 : all group levels
        return -1;
      }
    }

    protected virtual void OnRunningStatGroupLevelChanged( EventArgs e )
    {
      this.RaiseEvent( SummaryCell.RunningStatGroupLevelChangedEventKey, e );
    }

    /// <summary>
    /// Inherits the level from the parent row, which must be a SummaryRow: the cast throws
    /// InvalidCastException for any other row type.
    /// </summary>
    protected virtual int AmbientRunningStatGroupLevel
    {
      get
      {
        if( this.ParentRow != null )
          return ( (SummaryRow)this.ParentRow ).RunningStatGroupLevel;

        return this.DefaultRunningStatGroupLevel;
      }
    }

    #endregion RunningStatGroupLevel Property

    #region TitlePosition Property

    /// <summary>
    /// Title position has no ambient value; it is explicit or DefaultTitlePosition.
    /// </summary>
    [Category( "Appearance" )]
    [Description( "The position of the SummaryCell's title." )]
    [Localizable( true )]
    [ApplyToDesigner( true )]
    public TitlePosition TitlePosition
    {
      get
      {
        object resultObj = this.GetPropertyValue( SummaryCell.TitlePositionPropertyKey );

        if( resultObj != GridElementBase.PropertyNotSetObject )
          return (TitlePosition)resultObj;

        return this.DefaultTitlePosition;
      }
      // Only layout depends on this, so the stat caches are left alone and only the parent row is
      // invalidated.
      set
      {
        if( this.IsPropertyDefined( SummaryCell.TitlePositionPropertyKey ) && value.Equals( this.GetPropertyValue( SummaryCell.TitlePositionPropertyKey ) ) )
          return;

        this.SetPropertyValue( SummaryCell.TitlePositionPropertyKey, value );

        if( this.ParentRow != null )
          this.ParentRow.SmartInvalidate( false, true );

        this.OnTitlePositionChanged( EventArgs.Empty );
      }
    }

    protected virtual TitlePosition DefaultTitlePosition
    {
      get
      {
        return TitlePosition.PreferablyLeft;
      }
    }

    /// <summary>
    /// Repaints the whole parent row because title placement can change the layout of the whole
    /// row.
    /// </summary>
    public void ResetTitlePosition()
    {
      if( this.IsPropertyDefined( SummaryCell.TitlePositionPropertyKey ) )
      {
        this.RemovePropertyValue( SummaryCell.TitlePositionPropertyKey );

        // The DefaultTitlePosition may not be the same as the original one,
        // therefore, the cells must be refreshed.
        if( this.ParentRow != null )
          this.ParentRow.SmartInvalidate( false, true );

        this.OnTitlePositionChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeTitlePosition()
    {
      return this.IsPropertyDefined( SummaryCell.TitlePositionPropertyKey );
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the TitlePosition property is changed." )]
    public event EventHandler TitlePositionChanged
    {
      add { this.AddHandler( SummaryCell.TitlePositionChangedEventKey, value ); }
      remove { this.RemoveHandler( SummaryCell.TitlePositionChangedEventKey, value ); }
    }

    protected virtual void OnTitlePositionChanged( EventArgs e )
    {
      this.RaiseEvent( SummaryCell.TitlePositionChangedEventKey, e );
    }
    #endregion TitlePosition Property

    #region ReadOnly Property

    /// <summary>
    /// Hides the inherited ReadOnly members from the designer and editor while still forwarding to
    /// the base implementation.
    /// </summary>
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public new bool ReadOnly
    {
      get { return base.ReadOnly; }
      set { base.ReadOnly = value; }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    public new void ResetReadOnly()
    {
      base.ResetReadOnly();
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public new event EventHandler ReadOnlyChanged
    {
      add { base.ReadOnlyChanged += value; }
      remove { base.ReadOnlyChanged -= value; }
    }

    // must be read only
    protected override bool DefaultReadOnly
    {
      // Summary values are computed, so the default is read-only.
      get
      {
        return true;
      }
    }

    // must never be ambient...
    [Browsable( false )]
    public override bool IsReadOnlyAmbient
    {
      // Forced to false so the read-only setting is never taken from an ambient source and
      // DefaultReadOnly applies when nothing is set.
      get
      {
        return false;
      }
    }
    #endregion ReadOnly Property

    #region StatFieldName Property

    /// <summary>
    /// The field whose values are aggregated; it also names the column used for the ambient result
    /// type and for the STATCOLUMNTITLE variable.
    /// </summary>
    [Category( "Data" )]
    [Description( "The fieldname of the column whose values are to be used to calculate the StatFunction." )]
    [RefreshProperties( RefreshProperties.All )]
    [ApplyToDesigner( true )]
    [TypeConverter( "Xceed.Grid.Design.StatFieldNameConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    public string StatFieldName
    {
      get
      {
        object resultObj = this.GetPropertyValue( SummaryCell.StatFieldNamePropertyKey );

        if( resultObj != GridElementBase.PropertyNotSetObject )
          return (string)resultObj;

        return this.DefaultStatFieldName;
      }
      // Null is treated as a reset, so an empty string is the only way to store a blank name
      // explicitly.
      set
      {
        if( value == null )
        {
          this.ResetStatFieldName();
          return;
        }

        if( this.IsPropertyDefined( SummaryCell.StatFieldNamePropertyKey ) && value.Equals( this.GetPropertyValue( SummaryCell.StatFieldNamePropertyKey ) ) )
          return;

        // A new field means different source values, so cached results are cleared before
        // invalidating.
        this.SetPropertyValue( SummaryCell.StatFieldNamePropertyKey, value );

        GroupBase group = null;

        if( this.ParentRow != null )
          group = this.ParentRow.ParentGroup;

        if( group != null )
          group.ResetStatFunctionsFromThisGroupOn();

        this.SmartInvalidate( false, true );

        this.OnStatFieldNameChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// With nothing set, the cell aggregates its own FieldName.
    /// </summary>
    protected virtual string DefaultStatFieldName
    {
      get
      {
        return this.FieldName;
      }
    }

    /// <summary>
    /// After removal the getter returns FieldName, which may differ from the removed value, so the
    /// caches are cleared and the cell repainted.
    /// </summary>
    public void ResetStatFieldName()
    {
      if( this.IsPropertyDefined( SummaryCell.StatFieldNamePropertyKey ) )
      {
        this.RemovePropertyValue( SummaryCell.StatFieldNamePropertyKey );

        GroupBase group = null;

        if( this.ParentRow != null )
          group = this.ParentRow.ParentGroup;

        if( group != null )
          group.ResetStatFunctionsFromThisGroupOn();

        // The default StatFieldName may not be the same as the original one,
        // therefore, the cells must be updated.
        this.SmartInvalidate( false, true );

        this.OnStatFieldNameChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Follows the designer's ShouldSerialize naming pattern, so only explicitly set names are
    /// written out.
    /// </summary>
    private bool ShouldSerializeStatFieldName()
    {
      return this.IsPropertyDefined( SummaryCell.StatFieldNamePropertyKey );
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the StatFieldName property is changed." )]
    public event EventHandler StatFieldNameChanged
    {
      add { this.AddHandler( SummaryCell.StatFieldNameChangedEventKey, value ); }
      remove { this.RemoveHandler( SummaryCell.StatFieldNameChangedEventKey, value ); }
    }

    protected virtual void OnStatFieldNameChanged( EventArgs e )
    {
      this.RaiseEvent( SummaryCell.StatFieldNameChangedEventKey, e );
    }
    #endregion StatFieldName Property

    #region StatFunction Property

    /// <summary>
    /// StatFunction.None means no calculation: GetValue returns null and DefaultVisible is false.
    /// </summary>
    [Category( "Data" )]
    [Description( "The statistical function used by the SummaryCell to calculate its value." )]
    [RefreshProperties( RefreshProperties.All )]
    [ApplyToDesigner( true )]
    public StatFunction StatFunction
    {
      get
      {
        object resultObj = this.GetPropertyValue( SummaryCell.StatFunctionPropertyKey );

        if( resultObj != GridElementBase.PropertyNotSetObject )
          return (StatFunction)resultObj;

        return this.DefaultStatFunction;
      }
      // Assigning None is a reset, so None is never stored explicitly.
      set
      {
        if( value == StatFunction.None )
        {
          this.ResetStatFunction();
          return;
        }

        if( this.IsPropertyDefined( SummaryCell.StatFunctionPropertyKey ) && value.Equals( this.GetPropertyValue( SummaryCell.StatFunctionPropertyKey ) ) )
          return;

        // Switching functions invalidates every cached result from this group on.
        this.SetPropertyValue( SummaryCell.StatFunctionPropertyKey, value );

        GroupBase group = null;

        if( this.ParentRow != null )
          group = this.ParentRow.ParentGroup;

        if( group != null )
          group.ResetStatFunctionsFromThisGroupOn();

        this.SmartInvalidate( false, true );

        this.OnStatFunctionChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// No function by default, which also makes the cell invisible by default.
    /// </summary>
    protected virtual StatFunction DefaultStatFunction
    {
      get
      {
        return StatFunction.None;
      }
    }

    /// <summary>
    /// Clears the stored function; GetValue then yields null unless a subclass default supplies
    /// one.
    /// </summary>
    public void ResetStatFunction()
    {
      if( this.IsPropertyDefined( SummaryCell.StatFunctionPropertyKey ) )
      {
        this.RemovePropertyValue( SummaryCell.StatFunctionPropertyKey );

        GroupBase group = null;

        if( this.ParentRow != null )
          group = this.ParentRow.ParentGroup;

        if( group != null )
          group.ResetStatFunctionsFromThisGroupOn();

        // The default StatFunction may not be the same as the original one,
        // therefore, the cells must be updated.
        this.SmartInvalidate( false, true );

        this.OnStatFunctionChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeStatFunction()
    {
      return this.IsPropertyDefined( SummaryCell.StatFunctionPropertyKey );
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the StatFunction property is changed." )]
    public event EventHandler StatFunctionChanged
    {
      add { this.AddHandler( SummaryCell.StatFunctionChangedEventKey, value ); }
      remove { this.RemoveHandler( SummaryCell.StatFunctionChangedEventKey, value ); }
    }

    protected virtual void OnStatFunctionChanged( EventArgs e )
    {
      this.RaiseEvent( SummaryCell.StatFunctionChangedEventKey, e );
    }
    #endregion StatFunction

    #region Title Property

    /// <summary>
    /// Empty unless the cell is in a row with a parent group and TitleFormat is non-empty.
    /// </summary>
    [Browsable( false )]
    public virtual string Title
    {
      get
      {
        // Text between a pair of % signs is a variable name resolved by GetVariableText, and "%%"
        // produces one literal %.
        if( ( this.ParentRow == null ) || ( this.ParentRow.ParentGroup == null ) || ( this.TitleFormat.Length == 0 ) )
          return string.Empty;

        string inputString = this.TitleFormat;

        // The capacity is only an initial guess; substituted variables may make the title longer
        // or shorter.
        StringBuilder buffer = new StringBuilder( inputString.Length );

        int previousPercentIndex = 0;
        int nextPercentIndex = inputString.IndexOf( '%' );

        // Each pass copies the literal text up to an opening %, finds the matching closing %, then
        // emits either a literal % or the variable's text.
        while( nextPercentIndex != -1 )
        {
          // For "Sum of %STATCOLUMNFIELDNAME% is 5%%" with StatFieldName "Price" and nothing
          // supplied by the summary row, this gives "Sum of Price is 5%".
          buffer.Append( inputString.Substring( previousPercentIndex, ( nextPercentIndex - previousPercentIndex ) ) );

          previousPercentIndex = nextPercentIndex + 1;
          nextPercentIndex = inputString.IndexOf( '%', previousPercentIndex );

          // An opening % with no closing % makes the format unusable; the setter already rejects
          // odd counts of %.
          if( nextPercentIndex == -1 )
            throw new GridInternalException( "The value of the TitleFormat property is set to an unexpected value : " + inputString + "." );

          // For 2 percent char following each other, '%%', print only one.
          if( nextPercentIndex == previousPercentIndex )
          {
            buffer.Append( '%' );
          }
          else
          {
            // Process the content of the variable;
            buffer.Append( this.GetVariableText( inputString.Substring( previousPercentIndex, ( nextPercentIndex - previousPercentIndex ) ) ) );
          }

          // Scanning resumes after the closing %, so a closing % is never taken as the next
          // opening one.
          previousPercentIndex = nextPercentIndex + 1;
          nextPercentIndex = inputString.IndexOf( '%', previousPercentIndex );
        }

        // Appends the literal tail after the last pair, or the whole string when it has no %.
        buffer.Append( inputString.Substring( previousPercentIndex ) );

        return buffer.ToString();
      }
    }
    #endregion Title

    #region TitleFormat Property

    /// <summary>
    /// Substituted at read time by Title, so titles follow changing data and column settings.
    /// </summary>
    [Category( "Appearance" )]
    [Description( "A string used to dynamically create the SummaryCell's Title." )]
    [Localizable( true )]
    [ApplyToDesigner( true )]
    public string TitleFormat
    {
      get
      {
        object formatObj = this.GetPropertyValue( SummaryCell.TitleFormatPropertyKey );

        if( formatObj != GridElementBase.PropertyNotSetObject )
          return (string)formatObj;

        return this.DefaultTitleFormat;
      }
      // Null resets to the default; an empty string is stored and makes Title empty.
      set
      {
        if( value == null )
        {
          this.ResetTitleFormat();
          return;
        }

        if( this.IsPropertyDefined( SummaryCell.TitleFormatPropertyKey ) && value.Equals( this.GetPropertyValue( SummaryCell.TitleFormatPropertyKey ) ) )
          return;

        // Counts every % so that each opening one has a partner: "50%" throws, while "50%%" is
        // accepted and shows "50%".
        int percentCounter = 0;

        foreach( char c in value.ToCharArray() )
        {
          if( c == '%' )
            percentCounter++;
        }

        if( ( percentCounter % 2 ) != 0 )
          throw new ArgumentException( "The TitleFormat property must contain an even number of percent (%) characters.", "TitleFormat" );

        this.SetPropertyValue( SummaryCell.TitleFormatPropertyKey, value );

        // Only the title text changes, so the parent row is invalidated without touching the stat
        // caches.
        if( this.ParentRow != null )
          this.ParentRow.SmartInvalidate( false, true );
        
        this.OnTitleFormatChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// An empty default means summary cells have no title unless one is set.
    /// </summary>
    protected virtual string DefaultTitleFormat
    {
      get
      {
        return string.Empty;
      }
    }

    /// <summary>
    /// Removes the explicit format and repaints the parent row so the default title is shown.
    /// </summary>
    public void ResetTitleFormat()
    {
      if( this.IsPropertyDefined( SummaryCell.TitleFormatPropertyKey ) )
      {
        this.RemovePropertyValue( SummaryCell.TitleFormatPropertyKey );

        // The default Title may not be the same as the original one,
        // therefore, the cells must be refreshed.
        if( this.ParentRow != null )
          this.ParentRow.SmartInvalidate( false, true );

        this.OnTitleFormatChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeTitleFormat()
    {
      return this.IsPropertyDefined( SummaryCell.TitleFormatPropertyKey );
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the TitleFormat property is changed." )]
    public event EventHandler TitleFormatChanged
    {
      add { this.AddHandler( SummaryCell.TitleFormatChangedEventKey, value ); }
      remove { this.RemoveHandler( SummaryCell.TitleFormatChangedEventKey, value ); }
    }

    protected virtual void OnTitleFormatChanged( EventArgs e )
    {
      this.RaiseEvent( SummaryCell.TitleFormatChangedEventKey, e );
    }
    #endregion TitleFormat Property

    /// <summary>
    /// Summary cells cannot become the current cell by default.
    /// </summary>
    protected override bool DefaultCanBeCurrent
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Visibility follows the function, so choosing a function shows the cell unless visibility is
    /// set explicitly.
    /// </summary>
    protected override bool DefaultVisible
    {
      get
      {
        return ( this.StatFunction != StatFunction.None );
      }
    }

    /// <summary>
    /// Forced to false so the cell viewer manager is never taken from an ambient source.
    /// </summary>
    [Browsable( false )]
    public override bool IsCellViewerManagerAmbient
    {
      get
      {
        return false;
      }
    }

    //
    // VARIABLE SUBSTITUTION    
    // Variable valid inside SummaryRow.TitleFormat
    //
    // - RUNNINGSTATCOLUMNTITLE
    // - RUNNINGSTATFUNCTIONNAME
    // - RUNNINGSTATFUNCTIONTITLE
    // - RUNNINGSTATFUNCTIONRESULT    
    // - STATCOLUMNTITLE
    // - STATCOLUMNFIELDNAME
    // - STATCOLUMNDATATYPE
    //        
    protected virtual string GetVariableText( string variableName )
    {
      // Called by Title with the text between a pair of %, which is never null there.
      if( variableName == null )
        throw new ArgumentNullException( "variableName" );

      //
      // Variables such as RUNNINGSTATCOLUMNTITLE, RUNNINGSTATFUNCTIONNAME, RUNNINGSTATFUNCTIONTITLE 
      // and RUNNINGSTATFUNCTIONRESULT are potentially handled by the summary row.
      //
      SummaryRow parentSummaryRow = this.ParentRow as SummaryRow;
      string variable;
      string argument;
      string @operator;
      // The row's own level is the starting value; ExtractParameters may replace it through the
      // ref parameter after splitting the name into variable, argument and operator.
      int runningStatGroupLevel = ( parentSummaryRow == null ) ? -1 : parentSummaryRow.RunningStatGroupLevel;
      SummaryRow.ExtractParameters( variableName, out variable, out argument, out @operator, ref runningStatGroupLevel );

      // The parent summary row gets the first chance to resolve the variable, using the cell's
      // FormatProvider or else the row's.
      if( parentSummaryRow != null )
      {
        string result = parentSummaryRow.GetVariableTextCore( variable, argument, @operator, runningStatGroupLevel, ( this.FormatProvider ?? parentSummaryRow.FormatProvider ) );

        // An empty result from the row means it did not handle the variable, so the cell's own
        // variables are tried next.
        if( result.Length > 0 )
          return result;
      }

      if( variable != null )
      {
        switch( variable )
        {
          // Returns StatFieldName, or "Unknown" when it is the empty string.
          case "STATCOLUMNFIELDNAME":
            if( this.StatFieldName != string.Empty )
              return this.StatFieldName;
            return "Unknown";
          // Looks up the column named by StatFieldName in the parent grid and returns its Title,
          // or "Unknown" when no such column or grid exists.
          case "STATCOLUMNTITLE":
            {
              Column statColumn = null;

              if( this.ParentGrid != null )
              {
                statColumn = this.ParentGrid.Columns[ this.StatFieldName ];
              }
              if( statColumn != null )
              {
                return statColumn.Title;
              }
            }
            //return "Unknown" if statColumn == null
            return "Unknown";
        }
      }

      //
      // Unknown or invalid formatting pattern, we cannot process it, just return an empty string.
      //
      return string.Empty;
    }

    //
    // ATTRIBUTES
    //
    internal static readonly Type SummaryCellType = typeof( SummaryCell );

    // ResultDataType
    private static readonly object ResultDataTypePropertyKey = new object();
    /// <summary>
    /// Each key is a distinct object, so lookups in the property bag and handler list match by
    /// reference and cannot collide with other keys.
    /// </summary>
    private static readonly object ResultDataTypeChangedEventKey = new object();

    // RunningStatGroupLevelPropertyKey
    private static readonly object RunningStatGroupLevelPropertyKey = new object();
    /// <summary>
    /// Keys for storing the running group level and for its changed event.
    /// </summary>
    private static readonly object RunningStatGroupLevelChangedEventKey = new object();

    // TitlePosition
    private static readonly object TitlePositionPropertyKey = new object();
    /// <summary>
    /// Keys for storing the title position and for its changed event.
    /// </summary>
    private static readonly object TitlePositionChangedEventKey = new object();

    // StatFieldName
    private static readonly object StatFieldNamePropertyKey = new object();
    /// <summary>
    /// Keys for storing the stat field name and for its changed event.
    /// </summary>
    private static readonly object StatFieldNameChangedEventKey = new object();

    // StatFunction
    private static readonly object StatFunctionPropertyKey = new object();
    /// <summary>
    /// Keys for storing the stat function and for its changed event.
    /// </summary>
    private static readonly object StatFunctionChangedEventKey = new object();

    // TitleFormat
    private static readonly object TitleFormatPropertyKey = new object();
    /// <summary>
    /// Keys for storing the title format and for its changed event.
    /// </summary>
    private static readonly object TitleFormatChangedEventKey = new object();
  }
}
