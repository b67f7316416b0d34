/*
 * Computes a grid cell's value from a statistical function run by its parent row's group instead
 * of storing it, so writes are refused. Its settings are the function, the stat field, the result
 * type, the running group level, and the title format and position. They live in the base
 * element's keyed property store, and most fall back to an ambient or default value when unset.
 * Changing a setting that feeds the calculation stores it, clears the group's stat results from
 * that group on, invalidates the cell and raises the matching changed event; title settings only
 * invalidate the parent row. Title expands paired %NAME% tokens in TitleFormat through
 * GetVariableText, which asks the parent SummaryRow first and then resolves two column names
 * itself.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace Xceed.Grid
{
  /// <summary>
  /// By default the cell is read-only, can't become current, and is hidden until a StatFunction is
  /// set (see DefaultReadOnly, DefaultCanBeCurrent and DefaultVisible).
  /// </summary>
  public class SummaryCell : Cell
  {
    internal static readonly Type SummaryCellType = typeof( SummaryCell );

    public SummaryCell()
    {
    }

    public SummaryCell( string name )
    {
      this.Initialize( name );
    }

    public void Initialize( string name )
    {
      base.Initialize( name );
    }

    /// <summary>
    /// Used by CreateInstance to clone a cell from a template; the body is empty, so whatever is
    /// copied is copied by the base constructor.
    /// </summary>
    protected SummaryCell( SummaryCell template ) : base( template )
    {
    }

    protected internal SummaryCell( Column parentColumn ) : base( parentColumn )
    {
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    protected sealed override void SetValue( object value )
    {
      throw new NotSupportedException( "The value is automatically calculated and is not modifiable." );
    }

    /// <summary>
    /// Returns null unless a function is chosen, a result type resolves and the cell sits in a row
    /// that belongs to a group. The group does the calculation with the field name and running
    /// level.
    /// </summary>
    protected sealed override object GetValue()
    {
      object result = null;

      StatFunction function = this.StatFunction;

      if( function != StatFunction.None && this.ResultDataType != null && this.ParentRow != null && this.ParentRow.ParentGroup != null )
      {
        try
        {
          result = this.ParentRow.ParentGroup.GetStatFunctionResult( function,
            this.ResultDataType, this.StatFieldName, this.RunningStatGroupLevel );
        }
        catch( OverflowException )
        {
          // An overflow becomes display text instead of propagating, so the value is then a
          // string: the grid's OverflowErrorText, or the literal "(Overflow)" when the cell is not
          // attached to a grid.
          GridControl grid = this.GridControl;
          result = ( grid != null ) ? grid.OverflowErrorText : "(Overflow)";
        }
      }

      return result;
    }

    protected internal override Cell CreateInstance()
    {
      // Cloning goes through the protected copy constructor so copies stay SummaryCells.
      return new SummaryCell( this );
    }

    public override Borders Borders
    {
      get
      {
        Borders borders = base.Borders;

        // Clears the right border for each column whose VisibleIndex is below Columns.Count - 1.
        // With 4 columns, indexes 0 to 2 get Right = 0 and index 3 keeps the base value; a cell
        // without a parent column or grid gets the base borders unchanged.
        if( this.ParentColumn != null && this.ParentGrid != null && this.ParentColumn.VisibleIndex < this.ParentGrid.Columns.Count - 1 )
        {
          borders.Right = 0;
        }

        return borders;
      }
    }

    #region ResultDataType Property

    /// <summary>
    /// Identity keys: each new object() is distinct, so these keys can't collide with any other key
    /// in the shared property and handler stores.
    /// </summary>
    private static readonly object ResultDataTypePropertyKey = new object();
    private static readonly object ResultDataTypeChangedEventKey = new object();

    [ApplyToDesigner( true )]
    [Description( "The datatype of the statistical function result." )]
    [RefreshProperties( RefreshProperties.All )]
    [Category( "Data" )]
    [TypeConverter( "Xceed.Grid.Design.DataTypeConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    public Type ResultDataType
    {
      get
      {
        // Lookup order is an explicit value, then the ambient type, then the default.
        object val = this.GetPropertyValue( SummaryCell.ResultDataTypePropertyKey );

        if( val != GridElementBase.PropertyNotSetObject )
          return (Type)val;

        if( this.IsResultDataTypeAmbient )
          return this.AmbientResultDataType;

        return this.DefaultResultDataType;
      }
      set
      {
        // Null is treated as a reset, so the getter falls back to the ambient or default type.
        if( value == null )
        {
          this.ResetResultDataType();
          return;
        }

        // An equal explicit value is a no-op, so cached results aren't cleared and no event fires.
        // The check applies only to a stored value, so assigning a value equal to the ambient one
        // still stores it and makes it explicit.
        if(  this.IsPropertyDefined( SummaryCell.ResultDataTypePropertyKey ) && 
          ( value.Equals( this.GetPropertyValue( SummaryCell.ResultDataTypePropertyKey ) ) ) )
          return;

        // The value is stored before the group reset so that the next GetValue recomputes with the
        // new type.
        this.SetPropertyValue( SummaryCell.ResultDataTypePropertyKey, value );

        GroupBase group = null;
        if( this.ParentRow != null )
          group = this.ParentRow.ParentGroup;

        if( group != null )
          group.ResetStatFunctionsFromThisGroupOn();

        this.SmartInvalidate( false, true );

        this.OnResultDataTypeChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    public virtual bool IsResultDataTypeAmbient
    {
      get
      {
        // Ambient exactly when nothing is stored; the getter checks this before the default, so
        // DefaultResultDataType is reached only if an override returns false while nothing is
        // stored.
        return ( !this.IsPropertyDefined( SummaryCell.ResultDataTypePropertyKey ) );
      }
    }

    public void ResetResultDataType()
    {
      // Does nothing when no value is stored; otherwise it follows the setter's order: remove,
      // reset group results, invalidate, raise the event.
      if( this.IsPropertyDefined( SummaryCell.ResultDataTypePropertyKey ) )
      {
        this.RemovePropertyValue( SummaryCell.ResultDataTypePropertyKey );

        GroupBase group = null;
        if( this.ParentRow != null )
          group = this.ParentRow.ParentGroup;

        if( group != null )
          group.ResetStatFunctionsFromThisGroupOn();

        this.SmartInvalidate( false, true );

        this.OnResultDataTypeChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeResultDataType()
    {
      // Designer serialization convention: only an explicitly stored type is persisted, so an
      // ambient type keeps following the stat column.
      return this.IsPropertyDefined( SummaryCell.ResultDataTypePropertyKey );
    }

    [Description( "Raised when the value of the ResultDataType property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler ResultDataTypeChanged
    {
      add
      {
        this.AddHandler( SummaryCell.ResultDataTypeChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( SummaryCell.ResultDataTypeChangedEventKey, value );
      }
    }

    protected virtual System.Type DefaultResultDataType
    {
      get
      {
        // Null here makes GetValue return null when there is neither an explicit type nor any
        // column to take a type from.
        return null;
      }
    }

    protected virtual void OnResultDataTypeChanged( EventArgs e )
    {
      this.RaiseEvent( SummaryCell.ResultDataTypeChangedEventKey, e );
    }

    protected virtual System.Type AmbientResultDataType
    {
      get
      {
        Column column = null;

        // Prefers the column named by StatFieldName, then the cell's own column. A cell under a
        // Name column with StatFieldName "Price" takes the Price column's DataType; if no column
        // is called "Price", it takes Name's.
        DetailGrid parentGrid = this.ParentGrid;
        if( parentGrid != null )
        {
          column = parentGrid.Columns[ this.StatFieldName ];
        }

        if( column == null )
        {
          column = this.ParentColumn;
        }

        if( column != null )
        {
          return column.DataType;
        }

        return this.DefaultResultDataType;
      }
    }

    #endregion

    #region RunningStatGroupLevel Property

    private static readonly object RunningStatGroupLevelPropertyKey = new object();
    private static readonly object RunningStatGroupLevelChangedEventKey = new object();

    [ApplyToDesigner( true )]
    [Description( "Indicates for what group level the running statistical function will be calculated." )]
    [Category( "Data" )]
    public int RunningStatGroupLevel
    {
      get
      {
        object val = this.GetPropertyValue( RunningStatGroupLevelPropertyKey );

        if( val != GridElementBase.PropertyNotSetObject )
          return (int)val;

        if( this.IsRunningStatGroupLevelAmbient )
          return this.AmbientRunningStatGroupLevel;

        return this.DefaultRunningStatGroupLevel;
      }
      set
      {
        // value.Equals compares with the boxed int in the store, so re-setting the same explicit
        // level returns early.
        if( this.IsPropertyDefined( RunningStatGroupLevelPropertyKey ) &&
          ( value.Equals( this.GetPropertyValue( RunningStatGroupLevelPropertyKey ) ) ) )
          return;

        this.SetPropertyValue( RunningStatGroupLevelPropertyKey, value );

        GroupBase group = null;
        if( this.ParentRow != null )
          group = this.ParentRow.ParentGroup;

        if( group != null )
          group.ResetStatFunctionsFromThisGroupOn();

        this.SmartInvalidate( false, true );

        this.OnRunningStatGroupLevelChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    public virtual bool IsRunningStatGroupLevelAmbient
    {
      get
      {
        return ( !this.IsPropertyDefined( SummaryCell.RunningStatGroupLevelPropertyKey ) );
      }
    }

    public void ResetRunningStatGroupLevel()
    {
      // Only an explicit level is removed; afterwards the getter takes the parent row's level
      // again.
      if( this.IsPropertyDefined( SummaryCell.RunningStatGroupLevelPropertyKey ) )
      {
        this.RemovePropertyValue( SummaryCell.RunningStatGroupLevelPropertyKey );

        GroupBase group = null;
        if( this.ParentRow != null )
          group = this.ParentRow.ParentGroup;

        if( group != null )
          group.ResetStatFunctionsFromThisGroupOn();

        this.SmartInvalidate( false, true );

        this.OnRunningStatGroupLevelChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeRunningStatGroupLevel()
    {
      return this.IsPropertyDefined( SummaryCell.RunningStatGroupLevelPropertyKey );
    }

    [Description( "Raised when the value of the RunningStatGroupLevel property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler RunningStatGroupLevelChanged
    {
      add
      {
        this.AddHandler( SummaryCell.RunningStatGroupLevelChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( SummaryCell.RunningStatGroupLevelChangedEventKey, value );
      }
    }

    protected virtual int DefaultRunningStatGroupLevel
    {
      get
      {
        // -1 is also the level GetVariableText starts from when the cell has no SummaryRow parent.
        return -1;
      }
    }

    protected virtual void OnRunningStatGroupLevelChanged( EventArgs e )
    {
      this.RaiseEvent( SummaryCell.RunningStatGroupLevelChangedEventKey, e );
    }

    protected virtual int AmbientRunningStatGroupLevel
    {
      get
      {
        // The cast throws InvalidCastException if the parent row is any other row type.
        if( this.ParentRow != null )
        {
          // We know that only SummaryRows can have SummaryCells...
          return ( (SummaryRow) this.ParentRow ).RunningStatGroupLevel;
        }

        return this.DefaultRunningStatGroupLevel;
      }
    }

    #endregion

    #region TitlePosition Property

    private static readonly object TitlePositionPropertyKey = new object();
    private static readonly object TitlePositionChangedEventKey = new object();

    [ApplyToDesigner( true )]
    [Localizable( true )]
    [Description( "The position of the SummaryCell's title." )]
    [Category( "Appearance" )]
    public TitlePosition TitlePosition
    {
      get
      {
        object val = this.GetPropertyValue( TitlePositionPropertyKey );

        if( val != GridElementBase.PropertyNotSetObject )
          return (TitlePosition)val;

        // There is no ambient step, so an unset position is always DefaultTitlePosition.
        return this.DefaultTitlePosition;
      }
      set
      {
        if( this.IsPropertyDefined( TitlePositionPropertyKey ) && 
          ( value.Equals( this.GetPropertyValue( TitlePositionPropertyKey ) ) ) )
          return;

        this.SetPropertyValue( TitlePositionPropertyKey, value );

        // Only the parent row is invalidated and no group results are reset, because the position
        // does not feed GetValue.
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

    public void ResetTitlePosition()
    {
      if( this.IsPropertyDefined( SummaryCell.TitlePositionPropertyKey ) )
      {
        this.RemovePropertyValue( SummaryCell.TitlePositionPropertyKey );

        if( this.ParentRow != null )
          this.ParentRow.SmartInvalidate( false, true );

        this.OnTitlePositionChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeTitlePosition()
    {
      return this.IsPropertyDefined( SummaryCell.TitlePositionPropertyKey );
    }

    [Description( "Raised when the value of the TitlePosition property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler TitlePositionChanged
    {
      add
      {
        this.AddHandler( SummaryCell.TitlePositionChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( SummaryCell.TitlePositionChangedEventKey, value );
      }
    }

    protected virtual void OnTitlePositionChanged( EventArgs e )
    {
      this.RaiseEvent( SummaryCell.TitlePositionChangedEventKey, e );
    }

    #endregion

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public new bool ReadOnly
    {
      get
      {
        return base.ReadOnly;
      }
      set
      {
        base.ReadOnly = value;
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    public new void ResetReadOnly()
    {
      base.ResetReadOnly();
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public new event EventHandler ReadOnlyChanged
    {
      add
      {
        base.ReadOnlyChanged += value;
      }
      remove
      {
        base.ReadOnlyChanged -= value;
      }
    }

    protected override bool DefaultReadOnly
    {
      get
      {
        // Summary cells default to read-only, in line with SetValue, which always throws.
        return true;
      }
    }

    [Browsable( false )]
    public override bool IsReadOnlyAmbient
    {
      get
      {
        return false;
      }
    }

    #region StatFieldName Property

    private static readonly object StatFieldNamePropertyKey = new object();
    private static readonly object StatFieldNameChangedEventKey = new object();

    [RefreshProperties( RefreshProperties.All )]
    [ApplyToDesigner( true )]
    [TypeConverter( "Xceed.Grid.Design.StatFieldNameConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [Category( "Data" )]
    [Description( "The fieldname of the column whose values are to be used to calculate the StatFunction." )]
    public string StatFieldName
    {
      get
      {
        // When unset, the cell's own FieldName is used, so a cell summarizes its own field unless
        // told otherwise.
        object val = this.GetPropertyValue( StatFieldNamePropertyKey );

        if( val != GridElementBase.PropertyNotSetObject )
          return (string)val;

        return this.DefaultStatFieldName;
      }
      set
      {
        // Null resets instead of storing, so the getter returns to FieldName. An empty string is
        // stored as is and later shows as "Unknown" for %STATCOLUMNFIELDNAME%.
        if( value == null )
        {
          this.ResetStatFieldName();
          return;
        }

        if(  this.IsPropertyDefined( StatFieldNamePropertyKey ) && 
          ( value.Equals( this.GetPropertyValue( StatFieldNamePropertyKey ) ) ) )
          return;

        this.SetPropertyValue( StatFieldNamePropertyKey, value );

        GroupBase group = null;
        if( this.ParentRow != null )
          group = this.ParentRow.ParentGroup;

        // The field decides which values the group aggregates, so its cached results must be
        // cleared.
        if( group != null )
          group.ResetStatFunctionsFromThisGroupOn();

        this.SmartInvalidate( false, true );

        this.OnStatFieldNameChanged( EventArgs.Empty );
      }
    }

    protected virtual string DefaultStatFieldName
    {
      get
      {
        return this.FieldName;
      }
    }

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

        this.SmartInvalidate( false, true );

        this.OnStatFieldNameChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeStatFieldName()
    {
      return this.IsPropertyDefined( SummaryCell.StatFieldNamePropertyKey );
    }

    [Description( "Raised when the value of the StatFieldName property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler StatFieldNameChanged
    {
      add
      {
        this.AddHandler( SummaryCell.StatFieldNameChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( SummaryCell.StatFieldNameChangedEventKey, value );
      }
    }

    protected virtual void OnStatFieldNameChanged( EventArgs e )
    {
      this.RaiseEvent( SummaryCell.StatFieldNameChangedEventKey, e );
    }

    #endregion

    #region StatFunction Property

    private static readonly object StatFunctionPropertyKey = new object();
    private static readonly object StatFunctionChangedEventKey = new object();

    [ApplyToDesigner( true )]
    [RefreshProperties( RefreshProperties.All )]
    [Description( "The statistical function used by the SummaryCell to calculate its value." )]
    [Category( "Data" )]
    public StatFunction StatFunction
    {
      get
      {
        object val = this.GetPropertyValue( StatFunctionPropertyKey );

        if( val != GridElementBase.PropertyNotSetObject )
          return (StatFunction)val;

        return this.DefaultStatFunction;
      }
      set
      {
        // None is removed rather than stored; since the default is also None, the result reads the
        // same, and ShouldSerializeStatFunction then reports nothing to persist.
        if( value == StatFunction.None )
        {
          this.ResetStatFunction();
          return;
        }

        if(  this.IsPropertyDefined( StatFunctionPropertyKey ) && 
          ( value.Equals( this.GetPropertyValue( StatFunctionPropertyKey ) ) ) )
          return;

        this.SetPropertyValue( StatFunctionPropertyKey, value );

        GroupBase group = null;
        if( this.ParentRow != null )
          group = this.ParentRow.ParentGroup;

        if( group != null )
          group.ResetStatFunctionsFromThisGroupOn();

        // Visibility depends on StatFunction through DefaultVisible, so invalidation here also
        // covers the cell showing or hiding.
        this.SmartInvalidate( false, true );

        this.OnStatFunctionChanged( EventArgs.Empty );
      }
    }

    protected virtual StatFunction DefaultStatFunction
    {
      get
      {
        return StatFunction.None;
      }
    }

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

        this.SmartInvalidate( false, true );

        this.OnStatFunctionChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeStatFunction()
    {
      return this.IsPropertyDefined( SummaryCell.StatFunctionPropertyKey );
    }

    [Description( "Raised when the value of the StatFunction property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler StatFunctionChanged
    {
      add
      {
        this.AddHandler( SummaryCell.StatFunctionChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( SummaryCell.StatFunctionChangedEventKey, value );
      }
    }

    protected virtual void OnStatFunctionChanged( EventArgs e )
    {
      this.RaiseEvent( SummaryCell.StatFunctionChangedEventKey, e );
    }

    #endregion

    #region Title Property

    private static readonly object TitleFormatPropertyKey = new object();
    private static readonly object TitleFormatChangedEventKey = new object();

    [Browsable( false )]
    public virtual string Title
    {
      get
      {
        // Empty when the cell isn't in a grouped row or no format is set; TitleFormat defaults to
        // empty, so a new cell has no title.
        if( ( this.ParentRow == null ) || ( this.ParentRow.ParentGroup == null ) || ( this.TitleFormat.Length == 0 ) )
        {
          return string.Empty;
        }

        string titleFormat = this.TitleFormat;
        StringBuilder titleBuffer = new StringBuilder( titleFormat.Length );

        // Walks pairs of % signs. For "Sum of %STATCOLUMNTITLE% (%%)" it copies "Sum of " and
        // appends GetVariableText("STATCOLUMNTITLE"). It then copies " (", finds the next pair
        // adjacent and appends one %, and finally copies ")". With a Price column this gives "Sum
        // of Price (%)".
        int endOfCurrentSubString = 0;
        int percentSignIndex = titleFormat.IndexOf( '%' );
        while( percentSignIndex != -1 )
        {
          // Copy the substring preceding the % sign...
          titleBuffer.Append( titleFormat.Substring( endOfCurrentSubString, percentSignIndex - endOfCurrentSubString ) );

          // Move past the opening % so the search finds the closing one.
          endOfCurrentSubString = percentSignIndex + 1;
          percentSignIndex = titleFormat.IndexOf( '%', endOfCurrentSubString );

          //Should never happen, since odd TitleFormat are not allowed...
          if( percentSignIndex == -1 )
          {
            throw new GridInternalException( "The value of the TitleFormat property is set to an unexpected value : " + titleFormat + "." );
          }

          // Check if there is something betwwen the two % signs. If not, that means the % sign must be insert in the string...
          if( percentSignIndex == endOfCurrentSubString )
          {
            titleBuffer.Append( '%' );
          }
          else
          {
            // Get the variables value and put it in the buffer...
            titleBuffer.Append( this.GetVariableText( titleFormat.Substring( endOfCurrentSubString, percentSignIndex - endOfCurrentSubString ) ) );
          }

          // Skip the closing % and look for the next opening one; the loop ends when no % remains.
          endOfCurrentSubString = percentSignIndex + 1;
          percentSignIndex = titleFormat.IndexOf( '%', endOfCurrentSubString );
        }

        //Copy the last substring...
        titleBuffer.Append( titleFormat.Substring( endOfCurrentSubString ) ); 

        return titleBuffer.ToString();
      }
    }

    [ApplyToDesigner( true )]
    [Localizable( true )]
    [Description( "A string used to dynamically create the SummaryCell's Title." )]
    [Category( "Appearance" )]
    public string TitleFormat
    {
      get
      {
        object val = this.GetPropertyValue( TitleFormatPropertyKey );

        if( val != GridElementBase.PropertyNotSetObject )
          return (string)val;

        return this.DefaultTitleFormat;
      }
      set
      {
        if( value == null )
        {
          this.ResetTitleFormat();
          return;
        }

        if(  this.IsPropertyDefined( TitleFormatPropertyKey ) && 
          ( value.Equals( this.GetPropertyValue( TitleFormatPropertyKey ) ) ) )
          return;

        // Counting is the only check: an odd count throws before anything is stored, so a stored
        // TitleFormat always pairs up for Title's loop. "50%" has one % and throws; "50%%" is
        // accepted and renders as "50%".
        int nbPercentSign = 0;
        foreach( char currentChar in value.ToCharArray() )
        {
          if( currentChar == '%' )
            nbPercentSign++;
        }

        if( nbPercentSign % 2 != 0 )
          throw new ArgumentException( "The TitleFormat property must contain an even number of percent (%) characters.", "TitleFormat" );

        this.SetPropertyValue( TitleFormatPropertyKey, value );

        // The format only affects the title text, so group results are left alone and only the row
        // is invalidated.
        if( this.ParentRow != null )
          this.ParentRow.SmartInvalidate( false, true );

        this.OnTitleFormatChanged( EventArgs.Empty );
      }
    }

    protected virtual string DefaultTitleFormat
    {
      get
      {
        return string.Empty;
      }
    }

    public void ResetTitleFormat()
    {
      if( this.IsPropertyDefined( SummaryCell.TitleFormatPropertyKey ) )
      {
        this.RemovePropertyValue( SummaryCell.TitleFormatPropertyKey );

        if( this.ParentRow != null )
          this.ParentRow.SmartInvalidate( false, true );

        this.OnTitleFormatChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeTitleFormat()
    {
      return this.IsPropertyDefined( SummaryCell.TitleFormatPropertyKey );
    }

    [Description( "Raised when the value of the TitleFormat property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler TitleFormatChanged
    {
      add
      {
        this.AddHandler( SummaryCell.TitleFormatChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( SummaryCell.TitleFormatChangedEventKey, value );
      }
    }

    protected virtual void OnTitleFormatChanged( EventArgs e )
    {
      this.RaiseEvent( SummaryCell.TitleFormatChangedEventKey, e );
    }

    #endregion

    protected override bool DefaultCanBeCurrent
    {
      get
      {
        // Summary cells can't become current by default.
        return false;
      }
    }

    protected override bool DefaultVisible
    {
      get
      {
        // The default is read from StatFunction each time, so setting or resetting the function
        // changes the default visibility without a separate update.
        return ( this.StatFunction != StatFunction.None );
      }
    }

    [Browsable( false )]
    public override bool IsCellViewerManagerAmbient
    {
      get
      {
        return false;
      }
    }

    #region Protected methods

    /// <summary>
    /// Resolves one token taken from between a pair of % signs in TitleFormat.
    /// </summary>
    protected virtual string GetVariableText( string variableName )
    {
      if( variableName == null )
        throw new ArgumentNullException( "variableName" );

      SummaryRow parentSummaryRow = this.ParentRow as SummaryRow;

      //Extract Culture, format and running group level now since the variableName
      //might be returned untouched by the summary row ( if it is unknown to it )...
      string innerVariableName;
      string culture;
      string format;
      // The running level starts at the row's level, or -1 with no SummaryRow. It is passed by ref
      // so ExtractParameters can replace it with a level given in the token, while culture and
      // format come out of the same token.
      int runningGroupLevel = ( parentSummaryRow == null ) ? -1 : parentSummaryRow.RunningStatGroupLevel;

      SummaryRow.ExtractParameters( variableName, out innerVariableName, out culture, out format, ref runningGroupLevel );

      if( parentSummaryRow != null )
      {
        // The cell's own FormatProvider takes precedence over the row's.
        IFormatProvider formatProvider = this.FormatProvider;
        if( formatProvider == null )
          formatProvider = parentSummaryRow.FormatProvider;

        string variableText = parentSummaryRow.GetVariableTextCore( innerVariableName, culture, format, runningGroupLevel, formatProvider );
        // A non-empty answer from the row wins; an empty one means the row didn't resolve the
        // name, and the cell's own names are tried next.
        if( variableText.Length > 0 )
          return variableText;
      }

      switch( innerVariableName )
      {
        case "STATCOLUMNFIELDNAME":
          {
            // An empty StatFieldName yields "Unknown" rather than an empty string.
            if( this.StatFieldName != string.Empty )
              return this.StatFieldName;

            return "Unknown";
          }

        case "STATCOLUMNTITLE":
          {
            Column column = null;

            // The column is looked up by StatFieldName, so the title is that of the summarized
            // column, which can differ from the column that holds the cell.
            if( this.ParentGrid != null )
              column = this.ParentGrid.Columns[ this.StatFieldName ];

            if( column != null )
              return column.Title;

            return "Unknown";
          }
      }

      // variableName not found.
      return string.Empty;
    }

    #endregion
  }
}
