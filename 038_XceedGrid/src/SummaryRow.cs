using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using System.Drawing;
using System.Drawing.Design;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;
using Xceed.Grid.Reporting;
using Xceed.Grid.Editors;
using Xceed.Grid.Collections;
using Xceed.Grid.Stats;

namespace Xceed.Grid
{
	/// <summary>
	/// Represents a DataRow used to display summary statistics.
	/// </summary>
	public class SummaryRow : CellRow
	{
		#region Constructor

		/// <summary>
		/// Creates an instance of the <see cref="Xceed.Grid.SummaryRow"/> class.
		/// </summary>
		public SummaryRow()
			: base()
		{
		}

		/// <summary>
		/// Creates an instance of the <see cref="Xceed.Grid.SummaryRow"/> class.
		/// </summary>
		/// <param name="rowSelector">The <see cref="Xceed.Grid.RowSelector"/> associated to this row.</param>
		public SummaryRow( RowSelector rowSelector )
			: base( rowSelector )
		{
		}

		/// <summary>
		/// Creates an instance of the <see cref="Xceed.Grid.SummaryRow"/> class by using a template.
		/// </summary>
		/// <param name="template">The <see cref="Xceed.Grid.SummaryRow"/> object used to create the new instance.</param>
		protected SummaryRow( SummaryRow template )
			: base( template )
		{
		}

		#endregion

		#region CellType Property

		/// <summary>
		/// Retrieves the type of Cell used with this SummaryRow instance.
		/// </summary>
		protected internal sealed override System.Type CellType
		{
			get
			{
				return SummaryCell.SummaryCellType;
			}
		}

		#endregion

		#region CreateCell Method

		protected internal override Cell CreateCell( Column parentColumn )
		{
			return new SummaryCell( parentColumn );
		}

		#endregion

		#region CreateInstance Method

		protected internal override Row CreateInstance()
		{
			return new SummaryRow( this );
		}

		#endregion

		#region FormatProvider Property

		/// <summary>
		/// Retrieves or sets an object that specifies how format variables are displayed, using a certain format and culture.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public IFormatProvider FormatProvider
		{
			get
			{
				object objValue = this.GetPropertyValue( SummaryRow.FormatProviderPropertyKey );
				if( objValue != Xceed.Grid.GridElementBase.PropertyNotSetObject )
					return (IFormatProvider)objValue;

				return this.DefaultFormatProvider;
			}
			set
			{
				if( this.IsPropertyDefined( SummaryRow.FormatProviderPropertyKey )
					&& this.GetPropertyValue( SummaryRow.FormatProviderPropertyKey ) == value )
					return;

				this.SetPropertyValue( SummaryRow.FormatProviderPropertyKey, value );

				this.SmartInvalidate( false, true );
				this.OnFormatProviderChanged( EventArgs.Empty );
			}
		}

		protected virtual IFormatProvider DefaultFormatProvider
		{
			get
			{
				return null;
			}
		}

		public void ResetFormatProvider()
		{
			if( this.IsPropertyDefined( SummaryRow.FormatProviderPropertyKey ) )
			{
				this.RemovePropertyValue( SummaryRow.FormatProviderPropertyKey );

				this.SmartInvalidate( false, true );
				this.OnFormatProviderChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeFormatProvider()
		{
			return this.IsPropertyDefined( SummaryRow.FormatProviderPropertyKey );
		}

		private static readonly object FormatProviderPropertyKey = new object();

		#endregion

		#region FormatProviderChanged Event

		/// <summary>
		/// Raised when the value of the FormatProvider property is changed.
		/// </summary>
		[Description( "Raised when the value of the FormatProvider property is changed." )]
		[Category( "Property Changed" )]
		public event EventHandler FormatProviderChanged
		{
			add
			{
				this.AddHandler( SummaryRow.FormatProviderChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( SummaryRow.FormatProviderChangedEventKey, value );
			}
		}

		protected virtual void OnFormatProviderChanged( EventArgs e )
		{
			this.RaiseEvent( SummaryRow.FormatProviderChangedEventKey, e );
		}

		private static readonly object FormatProviderChangedEventKey = new object();

		#endregion

		#region RunningStatGroupLevel Property

		/// <summary>
		/// Retrieves or sets the group level for which running statistical functions will be calculated.
		/// </summary>
		[Description( "Indicates for what group level the running statistical function will be calculated." )]
		[Category( "Data" )]
		public int RunningStatGroupLevel
		{
			get
			{
				object objValue = this.GetPropertyValue( SummaryRow.RunningStatGroupLevelPropertyKey );
				if( objValue != Xceed.Grid.GridElementBase.PropertyNotSetObject )
					return (int)objValue;

				return this.DefaultRunningStatGroupLevel;
			}
			set
			{
				if( this.IsPropertyDefined( SummaryRow.RunningStatGroupLevelPropertyKey )
					&& value.Equals( this.GetPropertyValue( SummaryRow.RunningStatGroupLevelPropertyKey ) ) )
					return;

				this.SetPropertyValue( SummaryRow.RunningStatGroupLevelPropertyKey, value );

				this.SmartInvalidate( false, true );
				this.OnRunningStatGroupLevelChanged( EventArgs.Empty );
			}
		}

		public void ResetRunningStatGroupLevel()
		{
			if( this.IsPropertyDefined( SummaryRow.RunningStatGroupLevelPropertyKey ) )
			{
				this.RemovePropertyValue( SummaryRow.RunningStatGroupLevelPropertyKey );

				this.SmartInvalidate( false, true );
				this.OnRunningStatGroupLevelChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeRunningStatGroupLevel()
		{
			return this.IsPropertyDefined( SummaryRow.RunningStatGroupLevelPropertyKey );
		}

		private static readonly object RunningStatGroupLevelPropertyKey = new object();

		#endregion

		#region RunningStatGroupLevel Event

		/// <summary>
		/// Raised when the value of the RunningStatGroupLevel property is changed.
		/// </summary>
		[Description( "Raised when the value of the RunningStatGroupLevel property is changed" )]
		[Category( "Property Changed" )]
		public event EventHandler RunningStatGroupLevelChanged
		{
			add
			{
				this.AddHandler( SummaryRow.RunningStatGroupLevelChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( SummaryRow.RunningStatGroupLevelChangedEventKey, value );
			}
		}

		protected virtual int DefaultRunningStatGroupLevel
		{
			get
			{
				return -1;
			}
		}

		protected virtual void OnRunningStatGroupLevelChanged( EventArgs e )
		{
			this.RaiseEvent( SummaryRow.RunningStatGroupLevelChangedEventKey, e );
		}

		private static readonly object RunningStatGroupLevelChangedEventKey = new object();

		#endregion

		#region ReportStyle Property

		/// <summary>
		/// Represents the report style object associated with this SummaryRow object.
		/// </summary>
		[Description( "The report style of the summary row." )]
		[Category( "Appearance" )]
		[TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public new SummaryRowReportStyle ReportStyle
		{
			get
			{
				return (SummaryRowReportStyle)base.ReportStyle;
			}
		}

		internal override GridElementReportStyle CreateReportStyle()
		{
			return new SummaryRowReportStyle();
		}

		#endregion ReportStyle Property

		#region Text Property

		/// <summary>
		/// Retrieves the text for this SummaryRow object, evaluated from the TextFormat property.
		/// </summary>
		[Browsable( false )]
		public virtual string Text
		{
			get
			{
				if( this.ParentGroup == null || this.TextFormat.Length == 0 )
					return string.Empty;

				string textFormat = this.TextFormat;
				StringBuilder stringBuilder = new StringBuilder( textFormat.Length );
				int variableTextFirstCharIndex = 0;
				int variableTextLastCharIndex = textFormat.IndexOf( '%' );

				while( variableTextLastCharIndex != -1 )
				{
					stringBuilder.Append( textFormat.Substring( variableTextFirstCharIndex,
							variableTextLastCharIndex - variableTextFirstCharIndex ) );

					variableTextFirstCharIndex = variableTextLastCharIndex + 1;
					variableTextLastCharIndex = textFormat.IndexOf( '%', variableTextFirstCharIndex );

					if( variableTextLastCharIndex == -1 )
						throw new GridInternalException(
							"The value of the TextFormat property is set to an unexpected value : " + textFormat + "." );

					if( variableTextLastCharIndex == variableTextFirstCharIndex )
					{
						stringBuilder.Append( '%' );
					}
					else
					{
						stringBuilder.Append(
							this.GetVariableText( textFormat.Substring( variableTextFirstCharIndex,
								variableTextLastCharIndex - variableTextFirstCharIndex ) ) );
					}

					variableTextFirstCharIndex = variableTextLastCharIndex + 1;
					variableTextLastCharIndex = textFormat.IndexOf( '%', variableTextFirstCharIndex );
				}

				stringBuilder.Append( textFormat.Substring( variableTextFirstCharIndex ) );

				return stringBuilder.ToString();
			}
		}

		#endregion Text Property

		#region TextFormat Property

		/// <summary>
		/// Retrieves the summary text's format for this summary row. To put a format variable in this
		/// format, use the percent sign ( % ) to enclose each variable.
		/// </summary>
		[Description( "A string used to dynamically create the SummaryRow's text." )]
		[Category( "Appearance" )]
		[Localizable( true )]
		[ApplyToDesigner( true )]
		public string TextFormat
		{
			get
			{
				object objValue = this.GetPropertyValue( SummaryRow.TextFormatPropertyKey );
				if( objValue != Xceed.Grid.GridElementBase.PropertyNotSetObject )
					return (string)objValue;

				return this.DefaultTextFormat;
			}
			set
			{
				if( value == null )
				{
					this.ResetTextFormat();
					return;
				}

				if( this.IsPropertyDefined( SummaryRow.TextFormatPropertyKey ) &&
					value.Equals( this.GetPropertyValue( SummaryRow.TextFormatPropertyKey ) ) )
					return;

				int percentCount = 0;

				foreach( char c in value.ToCharArray() )
				{
					if( c == '%' )
						percentCount++;
				}

				if( ( percentCount % 2 ) != 0 )
					throw new ArgumentException(
						"The TextFormat property must contain an even number of percent (%) characters.", "TextFormat" );

				this.SetPropertyValue( SummaryRow.TextFormatPropertyKey, value );

				this.SmartInvalidate( false, true );
				this.OnTextFormatChanged( EventArgs.Empty );
			}
		}

		protected virtual string DefaultTextFormat
		{
			get
			{
				return string.Empty;
			}
		}

		public void ResetTextFormat()
		{
			if( this.IsPropertyDefined( SummaryRow.TextFormatPropertyKey ) )
			{
				this.RemovePropertyValue( SummaryRow.TextFormatPropertyKey );

				this.SmartInvalidate( false, true );
				this.OnTextFormatChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeTextFormat()
		{
			return this.IsPropertyDefined( SummaryRow.TextFormatPropertyKey );
		}

		private static readonly object TextFormatPropertyKey = new object();

		#endregion

		#region TextFormatChanged Event

		/// <summary>
		/// Raised when the value of the TextFormat property is changed.
		/// </summary>
		[Description( "Raised when the value of the TextFormat property is changed." )]
		[Category( "Property Changed" )]
		public event EventHandler TextFormatChanged
		{
			add
			{
				this.AddHandler( SummaryRow.TextFormatChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( SummaryRow.TextFormatChangedEventKey, value );
			}
		}

		protected virtual void OnTextFormatChanged( EventArgs e )
		{
			this.RaiseEvent( SummaryRow.TextFormatChangedEventKey, e );
		}

		private static readonly object TextFormatChangedEventKey = new object();

		#endregion

		#region GetFittedHeight Method

		protected internal override int GetFittedDisplayHeight( AutoHeightMode mode, Graphics graphics, bool printing )
		{
			int height = base.GetFittedDisplayHeight( mode, graphics, printing );

			// We add 2 more pixels since we also draw a 1-pixel margin for both the top and the bottom.
			int cellHeight = 0;

			// Make sure we also take the cell title into account when calculating the
			// fit display height, as that value is also displayed on the row/and or cell.
			cellHeight = ( int )( double )Math.Ceiling( ( double )this.Font.GetHeight( graphics ) );

			//Take margins in account.
			cellHeight = cellHeight + 2;

			if( cellHeight > height )
				height = cellHeight;

			if( mode == AutoHeightMode.AllContent )
			{
				SizeF titleSize = SizeF.Empty;

				Hashtable cellBounds = this.CalculateCellRectangles();

				if( cellBounds.Count > 0 )
				{
					int fittedHeight = 0;

					using( StringFormat stringFormat = this.GetDisplayStringFormat() )
					{
						CellTitle cellTitle;

						foreach( SummaryCell cell in this.Cells )
						{
							if( cell.Visible && cell.TitleFormat.Length > 0 && cellBounds.Contains( cell ) )
							{
								cellTitle = ( CellTitle )cellBounds[ cell ];

								if( cellTitle.DisplayToLeft )
									stringFormat.Alignment = StringAlignment.Far;
								else
									stringFormat.Alignment = StringAlignment.Near;

								titleSize =
									graphics.MeasureString( cell.Title, cell.Font,
									new SizeF( cellTitle.Rectangle.Width, -1 ), stringFormat );

								//Note: We currently don't wrap the title so we could just use cell.Font.Height in this case,but its safer
								// to use the measured size in case this behavior changes.
								//We add 2 more pixels since we also draw a 1-pixel margin for both the top and the bottom.
								fittedHeight = ( int )( double )Math.Ceiling( titleSize.Height ) + 2;

								if( fittedHeight > height )
									height = fittedHeight;
							}
						}
					}
				}
			}

			return height;
		}

		#endregion

		#region OnSiblingDataRowsChanged Method

		protected internal override void OnSiblingDataRowsChanged( EventArgs e )
		{
			// The statistics displayed by this row depend on its sibling rows,
			// so the row is invalidated to have its text evaluated again.
			this.SmartInvalidate( false, true );

			base.OnSiblingDataRowsChanged( e );
		}

		#endregion

		#region PaintForeground Method

		protected internal override void PaintForeground( GridPaintEventArgs e )
		{
			// let the base class draw things in a visually consistent
			// manner.
			base.PaintForeground( e );

			// now draw the text with the proper style
			StatelessVisualGridElementStyle style = e.DisplayVisualStyle;

			using( Brush brush = new SolidBrush( style.ForeColor ) )
			{
				using( StringFormat stringFormat = this.GetStringFormat( style.HorizontalAlignment, style.VerticalAlignment, style.WordWrap,
						style.ClipPartialLine, style.Trimming ) )
				{
					Hashtable cellBounds;

					if( this.TextFormat.Length > 0 )
					{
						//We add 1 more pixel to also draw a 1-pixel margin for the left.
						Rectangle displayRectangle = e.DisplayRectangle;
						displayRectangle.Width -= 2;
						displayRectangle.X += 1;
						//We add 1 more pixel to also draw a 1-pixel margin for the top.
						displayRectangle.Height -= 2;
						displayRectangle.Y += 1;

						e.Graphics.DrawString( this.Text, style.Font, brush, displayRectangle, stringFormat );
					}

					// Paint the title for each cell.
					cellBounds = this.CalculateCellRectangles();

					if( cellBounds.Count > 0 )
					{
						CellTitle cellTitle;

						foreach( SummaryCell cell in this.Cells )
						{
							if( cell.Visible && cell.TitleFormat.Length > 0 && cellBounds.Contains( cell ) )
							{
								cellTitle = ( CellTitle )cellBounds[ cell ];

								// Offset the rectangle and inflate.
                                cellTitle.Rectangle.Offset( e.DisplayRectangle.Location );
								cellTitle.Rectangle.Inflate( -1, -1 );

								if( cellTitle.DisplayToLeft )
									stringFormat.Alignment = StringAlignment.Far;
								else
									stringFormat.Alignment = StringAlignment.Near;

								e.Graphics.DrawString( cell.Title, style.Font, brush, cellTitle.Rectangle, stringFormat );
							}
						}
					}
				}
			}
		}

		#endregion

		#region GetVariableText Method

		/// <summary>
		/// This method returns the text associated to a variable name. For example,
		/// passing AVG PriceCol as an argument will return the average of the PriceCol,
		/// locally for this group BUT NOT including descendants.
		/// </summary>
		/// <param name="variableName">The variable name.</param>
		/// <returns>The text associated with the variable name.</returns>
		protected virtual string GetVariableText( string variableName )
		{
			if( variableName == null )
			{
				throw new ArgumentNullException( "variableName" );
			}

			string functionName;
			string fieldName;
			string format;
			int level = this.RunningStatGroupLevel;

			SummaryRow.ExtractParameters( variableName, out functionName, out fieldName, out format, ref level );
			return this.GetVariableTextCore( functionName, fieldName, format, level, this.FormatProvider );
		}

		internal string GetVariableTextCore( string functionName, string fieldName, string format, int level, IFormatProvider provider )
		{
			if( functionName == null )
				throw new ArgumentNullException( "functionName" );

			if( fieldName == null )
				throw new ArgumentNullException( "fieldName" );

			if( format == null )
				throw new ArgumentNullException( "format" );

			Group group = this.ParentGroup as Group;

			StatFunction statFunctionType;

			if( functionName != null )
			{
				switch( functionName )
				{
					case "GROUPBYCOLUMNFIELDNAME":
						if( group != null && !( group.GroupBy == string.Empty ) )
							return group.GroupBy;
						return "Unknown";
					case "GROUPKEY":
						if( group == null || group.Key == null )
							return string.Empty;
						return group.Key.ToString();
					case "GROUPTITLE":
						if( group == null )
							return string.Empty;
						return group.Title;
					case "DATAROWCOUNT":
						int totalChildren = 0;
						if( group != null )
						{
							//Get all Children, including unsorted and not visible rows, not only sorted and visible rows.
							totalChildren = group.GetSortedDataRowCount( true );
						}
						else if( this.ParentGrid != null )
						{
							//Get all Children, including unsorted and not visible rows, not only sorted and visible rows.
							totalChildren = this.ParentGrid.GetSortedDataRowCount( true );
						}

						if( provider != null )
							return String.Format( provider, "{0}", totalChildren );
						else
							return totalChildren.ToString();
					case "GROUPBYCOLUMNTITLE":
						Column column = null;
						if( group != null
							&& group.GroupBy != string.Empty
							&& group.ParentGrid != null )
						{
							column = group.ParentGrid.Columns[ group.GroupBy ];
						}

						if( column != null )
							return column.Title;

						return "Unknown grouping";
				}
			}

			statFunctionType = SummaryRow.GetStatFunctionFromName( functionName );
			if( statFunctionType != StatFunction.None )
			{
				if( fieldName.Length > 0 )
				{
					if( this.ParentGrid != null && this.ParentGroup != null )
					{
						Column column = this.ParentGrid.Columns[ fieldName ];
						if( column == null )
							return "#" + fieldName + "#";

						object statFunctionResult = null;
						try
						{
							//BUG FIX #754 Handle Overflow Exceptions.
							statFunctionResult = this.ParentGroup.GetStatFunctionPreciseResult( statFunctionType, column.DataType, fieldName, level );
						}
						catch( OverflowException )
						{
							GridControl gridControl = this.GridControl;
							return ( gridControl != null ) ? gridControl.OverflowErrorText : "(Overflow)";
						}

						string formatString = ( format.Length > 0 ) ? ( "{0:" + format + "}" ) : "{0}";

						if( provider == null )
							provider = column.FormatProvider;

						if( provider != null )
							return string.Format( provider, formatString, statFunctionResult );
						else
							return string.Format( CultureInfo.CurrentCulture, formatString, statFunctionResult );
					}
				}
				else
					return "Unspecified field";
			}
			return string.Empty;
		}

		#endregion GetVariableText Method

		#region Private Methods

		internal Hashtable CalculateCellRectangles()
		{
			// create result container.
			Hashtable result = new Hashtable( this.Cells.Count );

			// get access to the parent grid.
			DetailGrid grid = this.ParentGrid;

			SummaryCell cell = null;
			SummaryCell previousCellWithTitle = null;
			Column column = null;

			// Create Rectangles to keep track of up to two rectangles.
			Rectangle primaryRectangle = new Rectangle( 0, 0, 0, this.Height );
			Rectangle alternateRectangle = primaryRectangle;

			if( grid == null )
				return result;

			// offset the rectangle to the first column
			FixedColumnSplitter splitter = grid.FixedColumnSplitter;
			if( splitter.GetPaintableAssumingParentIsPaintable() )
				primaryRectangle.X += splitter.Width;

			// go through each displayed column and try to figure
			// out if there's a cell with its title that should
			// occupy part of the space.
			ColumnList columns = grid.Columns;
			int columnCount = columns.Count;

			for( int i = 0; i < columnCount; i++ )
			{
				column = columns.GetColumnAtVisibleIndex( i );


				DataBoundColumn dbColumn = column as DataBoundColumn;

				if( dbColumn != null && dbColumn.Linked == false )
				{
					//skip the dataBoundColumns that are not linked because we do not have to care about them when painting the summaryCell.
					continue;
				}

				// skip adding space for this cell if the cell is not visible.
				if( column.Visible == false )
					continue;

				cell = ( SummaryCell )this.Cells[ column.Index ];

				// skip this cell if it's not visible or doesn't
				// have a title for it.
				if( !cell.Visible || cell.TitleFormat.Length <= 0 )
				{
					// also add the column width to the current rectangle because
					// we don't have enough information yet and we might not
					// have encountered any cell with a title before,
					// which means that we need to add this value to the current
					// rectangle.
					primaryRectangle.Width += column.Width;
					continue;
				}

				// if there's a detected title positiong mismatch, make the
				// title appear next to the current cell in the correct
				// position.
				if( previousCellWithTitle != null )
				{
					if( primaryRectangle.Width > 0 )
					{
						result[ previousCellWithTitle ] = new CellTitle( primaryRectangle, false );
					}
					else if( ( previousCellWithTitle.TitlePosition == TitlePosition.PreferablyRight )
						&& ( alternateRectangle.Width > 0 ) )
					{
						result[ previousCellWithTitle ] = new CellTitle( alternateRectangle, true );
					}
				}

				if( ( cell.TitlePosition == TitlePosition.AlwaysLeft )
					|| ( cell.TitlePosition == TitlePosition.PreferablyLeft && primaryRectangle.Width > 0 ) )
				{
					result[ cell ] = new CellTitle( primaryRectangle, true );
					previousCellWithTitle = null;
				}
				else
					// store the position of the current cell for the next iteration.
					previousCellWithTitle = cell;

				//update alternateRectangle to the value in primaryRectangle before we update its value.
				alternateRectangle = primaryRectangle;

				// always update the rectangle to point to the next cell
				primaryRectangle.X += primaryRectangle.Width + column.Width;
				primaryRectangle.Width = 0;
			}

			if( previousCellWithTitle != null )
			{
				if( primaryRectangle.Width > 0 )
				{
					result[ previousCellWithTitle ] = new CellTitle( primaryRectangle, false );
				}
				else if( ( previousCellWithTitle.TitlePosition == TitlePosition.PreferablyRight )
					&& ( alternateRectangle.Width > 0 ) )
				{
					result[ previousCellWithTitle ] = new CellTitle( alternateRectangle, true );
				}

			}

			// Determine if cells use the same rectangle.
			foreach( Cell key in result.Keys )
			{
				foreach( Cell key2 in result.Keys )
				{
					if( key != key2 )
					{
						CellTitle cellTitle = ( CellTitle )result[ key ];
						CellTitle other = ( CellTitle )result[ key2 ];

						if( cellTitle.Rectangle == other.Rectangle )
						{
							if( cellTitle.DisplayToLeft )
							{
								cellTitle.Rectangle.X += cellTitle.Rectangle.Width / 2 + 1;
							}
							else
							{
								other.Rectangle.X += other.Rectangle.Width / 2 + 1;
							}

							cellTitle.Rectangle.Width /= 2;
							other.Rectangle.Width = other.Rectangle.Width - cellTitle.Rectangle.Width;

							break;
						}
					}
				}
			}

			return result;
		}

		#region ExtractParameters Method

		internal static void ExtractParameters( string variableName, out string functionName, out string fieldName, out string format, ref int level )
		{
			functionName = string.Empty;
			fieldName = string.Empty;
			format = string.Empty;

			if( SummaryRow.s_regex == null )
			{
				SummaryRow.s_regex = new Regex(
				   @"^\s*(?<FctName>\w+)\s*:*\s*((?<FieldName>\w+)|(\""(?<FieldName>.+?)\""))*(\s+level\s*=\s*(?<Level>(\d+|-\d+)))*(\s+format\s*=\s*((\""(?<Format>.+?)\"")|(?<Format>\w+)))*(\s+level\s*=\s*(?<Level>(\d+|-\d+)))*\s*$",
				   RegexOptions.CultureInvariant | RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.Singleline );
			}

			Match match = s_regex.Match( variableName );
			if( match.Success )
			{
				functionName = match.Result( "${FctName}" ).ToUpper( CultureInfo.InvariantCulture );
				fieldName = match.Result( "${FieldName}" );
				format = match.Result( "${Format}" );

				string levelStr = match.Result( "${Level}" );
				if( levelStr.Length > 0 )
					level = int.Parse( levelStr );
			}
		}

		#endregion

		#region GetStatFunctionFromName Method

		internal static StatFunction GetStatFunctionFromName( string functionName )
		{
			switch( functionName )
			{
				case "COUNT":
					return StatFunction.Count;
				case "MIN":
					return StatFunction.Minimum;
				case "MAX":
					return StatFunction.Maximum;
				case "SUM":
					return StatFunction.Sum;
				case "AVG":
					return StatFunction.Average;
				case "STDEV":
					return StatFunction.StandardDeviation;
				case "STDEVP":
					return StatFunction.StandardDeviationPopulation;
				case "VAR":
					return StatFunction.Variance;
				case "VARP":
					return StatFunction.VariancePopulation;
				case "MEDIAN":
					return StatFunction.Median;
				case "MODE":
					return StatFunction.Mode;
				case "GEOMEAN":
					return StatFunction.GeometricMean;
				case "HARMEAN":
					return StatFunction.HarmonicMean;
				case "RMS":
					return StatFunction.RootMeanSquare;
			}
			return StatFunction.None;
		}

		#endregion GetStatFunctionFromName Method

		#region GetAggregate Method

		internal static Type GetStatFunctionType( StatFunction statFunction )
		{
			switch( statFunction )
			{
				case StatFunction.Count:
					return CountFunction.CountFunctionType;
				case StatFunction.Minimum:
					return MinimumFunction.MinimumFunctionType;
				case StatFunction.Maximum:
					return MaximumFunction.MaximumFunctionType;
				case StatFunction.Sum:
					return SumFunction.SumFunctionType;
				case StatFunction.Average:
					return AverageFunction.AverageFunctionType;
				case StatFunction.StandardDeviation:
					return StandardDeviationFunction.StandardDeviationFunctionType;
				case StatFunction.StandardDeviationPopulation:
					return StandardDeviationPopulationFunction.StandardDeviationPopulationFunctionType;
				case StatFunction.Variance:
					return VarianceFunction.VarianceFunctionType;
				case StatFunction.VariancePopulation:
					return VariancePopulationFunction.VariancePopulationFunctionType;
				case StatFunction.Median:
					return MedianFunction.MedianFunctionType;
				case StatFunction.Mode:
					return ModeFunction.ModeFunctionType;
				case StatFunction.GeometricMean:
					return GeometricMeanFunction.GeometricMeanFunctionType;
				case StatFunction.HarmonicMean:
					return HarmonicMeanFunction.HarmonicMeanFunctionType;
				case StatFunction.RootMeanSquare:
					return RootMeanSquareFunction.RootMeanSquareFunctionType;
			}

			throw new GridInternalException( "StatFunction is not valid" );
		}

		#endregion GetAggregate Method

		private static Regex s_regex = null;

		private class CellTitle
		{
			internal Rectangle Rectangle;
			internal bool DisplayToLeft;

			public CellTitle( Rectangle rectangle, bool displayToLeft )
			{
				Rectangle = rectangle;
				DisplayToLeft = displayToLeft;
			}
		}

		#endregion
	}
}
