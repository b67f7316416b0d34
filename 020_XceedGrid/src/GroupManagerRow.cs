/*
 * Group header row that draws an expand/collapse button and a title built from a format template,
 * and toggles its parent group's Collapsed state from mouse clicks and keys. The Title getter
 * scans TitleFormat for %name% pairs and asks GetVariableText to resolve each one. A name resolves
 * either to a group fact (grouping column, key, title, cached data-row count) or to a statistic
 * computed over a column of the parent group. OnSiblingDataRowsChanged refreshes the cached count
 * that the DATAROWCOUNT variable reads. Painting, height fitting, hit testing and the default
 * minimum height all measure against the one static ButtonRect, so changing it moves the button,
 * the click target and the row height together.
 */
namespace Xceed.Grid
{
   using System;
   using System.Text;
   using System.Drawing;
   using System.Windows.Forms;
   using System.ComponentModel;

   using Xceed.UI;

   /// <summary>
   /// Property values and event handlers live in the base element's keyed stores, under the static
   /// key objects declared at the end of the class.
   /// </summary>
   [DefaultProperty( "TitleFormat" )]
   public class GroupManagerRow : Row
   {
      #region Public Methods

      /// <summary>
      /// Used to clone the row; the protected copy constructor carries the cached data-row count
      /// over along with the base state.
      /// </summary>
      protected internal override Row CreateInstance()
      {
         return new GroupManagerRow( this );
      }

      /// <summary>
      /// Fits the row to one line of text: the font height rounded up, plus one pixel above and one
      /// below, but never less than ButtonRect.Bottom + 1 (14) so the button is not clipped. With a
      /// 12.3-pixel font the result is 13 + 2 = 15; with a 10.5-pixel font it is 11 + 2 = 13,
      /// raised to 14.
      /// </summary>
      protected internal override int GetFittedDisplayHeight( AutoHeightMode mode, Graphics graphics, bool printing )
      {
         if( graphics == null )
            throw new ArgumentNullException( "graphics" );

         if( mode == AutoHeightMode.None )
            throw new ArgumentException( "GetFittedHeight cannot be called with AutoHeightMode.None.", "mode" );

         int height = (int)Math.Ceiling( (double)this.Font.GetHeight( graphics ) );

         height += 2;

         int buttonRectBottom = GroupManagerRow.ButtonRect.Bottom + 1;

         if( height < buttonRectBottom )
            height = buttonRectBottom;

         return height;
      }

      #endregion

      #region Public Properties

      [System.ComponentModel.Browsable( false )]
      public virtual string Title
      {
         // Returns "Unknown" until the row sits in a group. Otherwise it walks TitleFormat from
         // one '%' to the next: text outside pairs is copied, "%%" emits one literal '%', and the
         // name between a pair is replaced by GetVariableText. For the default format, the first
         // pair yields "ColumnTitle" (characters 1 to 11), and " : " is then copied before the
         // next pair.
         get
         {
            if( this.ParentGroup == null )
               return "Unknown";

            string format = this.TitleFormat;

            StringBuilder stringBuilder = new StringBuilder( format.Length );

            int index = 0;
            int nextIndex = format.IndexOf( '%' );

            while( nextIndex != -1 )
            {
               stringBuilder.Append( format.Substring( index, nextIndex - index ) );

               index   = nextIndex + 1;
               nextIndex = format.IndexOf( '%',  index );

               // An opening '%' with no closing partner. The setter rejects odd counts, but a
               // DefaultTitleFormat override is not checked there, so a bad default surfaces here.
               if( nextIndex == -1 )
                  throw new GridInternalException( "The value of the TitleFormat property is set to an unexpected value : " + format + "." );

               // Two adjacent '%' characters; e.g. "100%% done" renders as "100% done".
               if( nextIndex == index )
               {
                  stringBuilder.Append( '%' );
               }
               else
               {
                  string variableName  = format.Substring( index, nextIndex - index );

                  stringBuilder.Append( this.GetVariableText( variableName ) );
               }

               // Moves past the closing '%' so the next search starts after the pair.
               index   = nextIndex + 1;
               nextIndex = format.IndexOf( '%',  index );
            }

            // Copies whatever follows the last pair, or the whole format when it contains no '%'.
            stringBuilder.Append( format.Substring( index ) );

            return stringBuilder.ToString();
         }
      }

      [Description( "A variable containing string representing the text displayed by the GroupManagerRow." )]
      [Localizable( true )]
      [Category( "Appearance" )]
      [AmbientValue( null )]
      [ApplyToDesigner( true )]
      public string TitleFormat
      {
         // Falls back to DefaultTitleFormat until a value has been explicitly stored.
         get
         {
            object value = this.GetPropertyValue( GroupManagerRow.TitleFormatPropertyKey );

            if( value != GridElementBase.PropertyNotSetObject )
               return(string)value;

            return this.DefaultTitleFormat;
         }
         set
         {
            // Assigning null resets to the default instead of storing null.
            if( value == null )
            {
               this.ResetTitleFormat();
               return;
            }

            // Re-assigning the string already stored is a no-op: no repaint and no
            // TitleFormatChanged.
            if( this.IsPropertyDefined( GroupManagerRow.TitleFormatPropertyKey ) &&
               value.Equals( this.GetPropertyValue( GroupManagerRow.TitleFormatPropertyKey ) ) )
               return;

            int percentCharacterCount = 0;

            foreach( char c in value.ToCharArray() )
            {
               if( c == '%' ) ++percentCharacterCount;
            }

            // Each variable needs an opening and a closing '%', and a literal needs "%%", so a
            // usable format has an even count. This keeps the Title getter away from its
            // unmatched-'%' exception. The count alone does not check the names, which
            // GetVariableText resolves at paint time.
            if( percentCharacterCount % 2 != 0 )
               throw new ArgumentException( "The TitleFormat property must contain an even number of percent (%) characters.", "TitleFormat" );

            this.SetPropertyValue( GroupManagerRow.TitleFormatPropertyKey, value );
            // Invalidates before raising TitleFormatChanged; ResetTitleFormat performs the same
            // two steps.
            this.SmartInvalidate( false, true );
            this.OnTitleFormatChanged( EventArgs.Empty );
         }
      }

      [Description( "Raised when the value of the TitleFormat property is changed." )]
      [Category( "Property Changed" )]
      public event EventHandler TitleFormatChanged
      {
         add
         {
            this.AddHandler( GroupManagerRow.TitleFormatChangedEventKey, value );
         }
         remove
         {
            this.RemoveHandler( GroupManagerRow.TitleFormatChangedEventKey, value );
         }
      }

      #endregion Public Properties

      #region Protected Methods

      /// <summary>
      /// Handlers are looked up under TitleFormatChangedEventKey, the same key the event's add and
      /// remove accessors use.
      /// </summary>
      protected virtual void OnTitleFormatChanged( EventArgs e )
      {
         this.RaiseEvent( GroupManagerRow.TitleFormatChangedEventKey, e );
      }

      /// <summary>
      /// Resolves one %name% token. ExtractParameters splits the token into a variable name, an
      /// optional column field name, an optional format string and a significant-figure count that
      /// stays -1 when not given. The switch handles the fixed group variables. Any other name is
      /// tried as a statistic function, and an unrecognised name yields an empty string.
      /// </summary>
      protected virtual string GetVariableText( string variableName )
      {
         if( variableName == null )
            throw new ArgumentNullException( "variableName" );

         // Null when the parent is not a Group; the group variables then return their fallback
         // texts.
         Group group = this.ParentGroup as Group;

         StatFunction statFunction;
         string columnFieldName, formatString, specialTextVariable;
         Column column = null;
         int significantFigures = -1;
         SummaryRow.ExtractParameters( variableName, out specialTextVariable, out columnFieldName,
            out formatString, ref significantFigures );

         switch( specialTextVariable )
         {
            case "COLUMNFIELDNAME":
               //The group.GroupBy property returns an empty string (not a null) when the group isn't grouped.
               if( group != null && group.GroupBy != String.Empty )
                  return group.GroupBy;
               else
                  return "Unknown";
            case "GROUPKEY":
               if( group != null && group.Key != null )
                  return group.Key.ToString();
               else
                  return String.Empty;
            case "GROUPTITLE":
               if( group != null )
                  return group.Title;
               else
                  return String.Empty; 
            case "DATAROWCOUNT":
               // Reads the count cached by OnSiblingDataRowsChanged rather than counting rows
               // here.
               return m_dataRowCount.ToString( System.Globalization.CultureInfo.CurrentCulture );
            case "COLUMNTITLE":
               column = null;
               // Looks the grouping field up among the parent grid's columns, so the column's
               // Title is shown instead of the raw field name.
               if( group != null && group.GroupBy != String.Empty && group.ParentGrid != null )
                  column = group.ParentGrid.Columns[ group.GroupBy ];

               if( column != null )
                  return column.Title;
               else
                  return "Unknown grouping";
         }

         statFunction = SummaryRow.GetStatFunctionFromName( specialTextVariable );

         // A statistic needs a column field name. Without one the token renders "Unspecified
         // field", and an unknown column renders its name between '#' signs, e.g. "#Price#".
         if( statFunction != StatFunction.None )
         {
            if( columnFieldName.Length > 0 )
            {
               DetailGrid parentGrid = this.ParentGrid;
               GroupBase parentGroup = this.ParentGroup;
               // Without a parent grid or group nothing is computed and the method falls through
               // to the empty string.
               if( ( parentGrid != null ) && ( parentGroup != null ) )
               {
                  column = parentGrid.Columns[ columnFieldName ];
                  if( column == null )
                     return ( "#" + columnFieldName + "#" );

                  object statFunctionResult = null;

                  try
                  {
                     // The statistic is computed over the parent group's rows for the named
                     // column, using the column's DataType and the requested significant figures.
                     statFunctionResult = parentGroup.GetStatFunctionPreciseResult( statFunction,
                        column.DataType, columnFieldName, significantFigures );
                  }
                  catch( OverflowException )
                  {
                     GridControl gridControl = this.GridControl;
                     // An overflow shows the grid control's OverflowErrorText, or "(Overflow)"
                     // when the row has no grid control.
                     return ( gridControl != null ) ? gridControl.OverflowErrorText : "(Overflow)";
                  }

                  // Wraps the token's format in a composite format: a format string of N2 gives
                  // "{0:N2}", and none gives "{0}".
                  string formatStr = ( formatString.Length > 0 ) ? "{0:" + formatString + "}" : "{0}";

                  // The column's own format provider takes precedence; the current culture is used
                  // otherwise.
                  System.IFormatProvider formatProvider = column.FormatProvider;
                  if( formatProvider != null )
                     return string.Format( formatProvider, formatStr, statFunctionResult );
                  else
                     return string.Format( System.Globalization.CultureInfo.CurrentCulture, formatStr, statFunctionResult );
               }
            }
            else
               return "Unspecified field";
         }

         return String.Empty;
      }

      /// <summary>
      /// Refreshes the cached count from the parent group (0 when detached) and repaints, so
      /// DATAROWCOUNT stays current without counting at paint time.
      /// </summary>
      protected internal override void OnSiblingDataRowsChanged( EventArgs e )
      {
         base.OnSiblingDataRowsChanged( e );

         GroupBase group = this.ParentGroup;
         m_dataRowCount = ( group == null ) ? 0 : group.GetSortedDataRowCount( true );

         this.Invalidate();
      }

      /// <summary>
      /// Detached rows use the base borders. Otherwise the lines are drawn here so the bottom line
      /// can give way to the group's side margin; nothing is drawn when the row has no grid
      /// control.
      /// </summary>
      protected internal override void PaintBorders( GridPaintEventArgs e )
      {
         GroupBase parentGroup = this.ParentGroup;

         if( parentGroup == null )
         {
            base.PaintBorders( e );
            return;
         }

         GridControl gridControl = this.GridControl;

         if( gridControl == null )
            return;

         PaintManager paintManager = gridControl.PaintManager;

         Rectangle displayRectangle = e.DisplayRectangle;
         Borders borders = this.Borders;

         // The box runs from the client area's left edge to the display area, pushed outward by
         // each border's thickness.
         int left   = e.ClientRectangle.Left;
         int right  = displayRectangle.Right + borders.Right - 1;
         int top    = displayRectangle.Top - borders.Top;
         int bottom = displayRectangle.Bottom + borders.Bottom - 1;

         if( borders.Top > 0 )
            paintManager.DrawHorizontalGridLine( e.Graphics, left, top, right - left + 1, e.ClientPosition.X + displayRectangle.X + left );

         if( borders.Bottom > 0 )
         {
            // Starts from the bottom border width in the paint arguments, minus the part of the
            // client area that lies left of the display area.
            int bottomBorderWidth = e.BottomBorderWidth - ( left - displayRectangle.Left );

            int row = 0;
            GroupMargin sideMargin = parentGroup.SideMargin;

            //Draw the left margin if the row is inside a group that have one.
            // The color should be the same as other the group's cells that are at the bottom.
            if( ( sideMargin != null ) && sideMargin.GetPaintableAssumingParentIsPaintable() && !this.Indented && parentGroup.GetLastRow( RowState.Paintable, ref row ) != this )
            {
               // One pixel less than the margin width; e.g. a 16-pixel margin fills 15 pixels and
               // shifts the line's start 15 pixels to the right.
               int leftMarginWidth = sideMargin.Width - 1;
               if( leftMarginWidth > 0 )
               {
                  using( SolidBrush brush = new SolidBrush( e.DisplayVisualStyle.BackColor ) )
                  {
                     e.Graphics.FillRectangle( brush, left, bottom, leftMarginWidth, borders.Bottom );
                  }

                  left += leftMarginWidth;
                  bottomBorderWidth -= leftMarginWidth;
               }
            }

            if( bottomBorderWidth > 0 )
            {
               paintManager.DrawHorizontalGridLine( e.Graphics, left, bottom, bottomBorderWidth, e.ClientPosition.X + displayRectangle.X + left );
            }
         }

         if( borders.Left > 0 )
            paintManager.DrawVerticalGridLine( e.Graphics, left, top, bottom - top + 1, e.ClientPosition.Y + displayRectangle.Y + top );

         if( borders.Right > 0 )
            paintManager.DrawVerticalGridLine( e.Graphics, right, top, bottom - top + 1, e.ClientPosition.Y + displayRectangle.Y + top );
      }

      /// <summary>
      /// Draws the button at ButtonRect in its collapsed or expanded state, then draws the title in
      /// the space to its right. A detached row draws nothing.
      /// </summary>
      protected internal override void PaintForeground( GridPaintEventArgs e )
      {
         Graphics graphics = e.Graphics;
         Rectangle rect = e.ClientRectangle;
         GroupBase parentGroup = this.ParentGroup;

         if( parentGroup == null )
            return;

         if( parentGroup.Collapsed )
            this.Theme.PaintGroup( graphics, ButtonRect, new Xceed.UI.GroupUIState( 0 ), 1d );
         else
            this.Theme.PaintGroup( graphics, ButtonRect, new Xceed.UI.GroupUIState( Xceed.UI.GroupUIState.Expanded ), 1d );

         // Reserves the button plus its 3-pixel gap on both sides: 3 * 2 + 10 = 16 pixels.
         int deltaX = GroupManagerRow.ButtonRect.X * 2 + GroupManagerRow.ButtonRect.Width;
         rect.X += deltaX;
         rect.Width -= deltaX;

         // Insets the text one pixel from the top and bottom and one from the right edge.
         rect.Y += 1;
         rect.Height -= 2;

         rect.Width -= 1;

         StatelessVisualGridElementStyle style = e.DisplayVisualStyle;

         using( Brush foreBrush = new SolidBrush( style.ForeColor ) )
         {
            // Alignment, wrapping, clipping and trimming come from the displayed style;
            // DefaultTrimming supplies an ellipsis unless overridden.
            using( StringFormat sf = this.GetStringFormat( style.HorizontalAlignment,
               style.VerticalAlignment, style.WordWrap, style.ClipPartialLine, style.Trimming ) )
            {
               graphics.DrawString( this.Title, style.Font, foreBrush, rect, sf );
            }
         }
      }

      #endregion Protected Methods

      #region Protected Properties

      protected virtual string DefaultTitleFormat
      {
         get
         {
            return "%ColumnTitle% : %GroupTitle% - %DataRowCount% item(s)";
         }
      }

      #endregion

      #region Protected Methods

      /// <summary>
      /// Only a click inside ButtonRect toggles the group; elsewhere the row handles the click like
      /// any other row. The base handler runs in finally, so it is reached even if the toggle
      /// throws.
      /// </summary>
      protected internal override void OnClick( EventArgs e )
      {
         try
         {
            GroupBase groupToCollapse = this.ParentGroup;

            if( groupToCollapse != null )
            {
               MouseEventArgs mouseEventArgs = e as MouseEventArgs;

               if( mouseEventArgs != null )
               {

                  if( GroupManagerRow.ButtonRect.Contains( mouseEventArgs.X, mouseEventArgs.Y ) )
                  {
                     this.UserActionCollaps( !groupToCollapse.Collapsed );
                  }
               }
            }
         }
         finally
         {
            base.OnClick( e );
         }
      }

      /// <summary>
      /// A double click anywhere on the row toggles the group.
      /// </summary>
      protected internal override void OnDoubleClick( EventArgs e )
      {
         try
         {
            GroupBase groupToCollapse = this.ParentGroup;

            if( groupToCollapse != null )
            {
               this.UserActionCollaps( !groupToCollapse.Collapsed );
            }
         }
         finally
         {
            base.OnDoubleClick( e );
         }
      }

      /// <summary>
      /// Runs the base handling first and stops if that already handled the key. Space and Return
      /// toggle, Add and Right expand, Subtract and Left collapse. The key is marked handled only
      /// when the state actually changes, so Left on a collapsed group is left to other handlers.
      /// </summary>
      protected internal override void OnKeyDown( KeyEventArgs e )
      {
         base.OnKeyDown( e );
         if( e.Handled )
            return;

         GroupBase groupToCollapse = this.ParentGroup;
         if( groupToCollapse == null )
            return;

         bool inputKeyToHandle = true;

         bool currentCollapsed = groupToCollapse.Collapsed;
         bool desiredCollapsed = currentCollapsed;
         // KeyData includes modifiers, so Shift+Space or Ctrl+Left match no case and are not
         // handled here.
         switch( e.KeyData )
         {
            case Keys.Space:
            case Keys.Return:   
               desiredCollapsed = !currentCollapsed;
               break;
            case Keys.Add:
               desiredCollapsed = false;
               break;
            case Keys.Subtract:
               desiredCollapsed = true;
               break;
         	case Keys.Left:
               desiredCollapsed = true;
         		break;
            case Keys.Right:
               desiredCollapsed = false;
               break;
            default:
               inputKeyToHandle = false;
               break;
         }

         if( inputKeyToHandle && (desiredCollapsed != currentCollapsed) )
         {
            this.UserActionCollaps( desiredCollapsed );
            e.Handled = true;
         }
      }

      /// <summary>
      /// Claims the same six keys that OnKeyDown acts on; every other key follows the base rules.
      /// </summary>
      protected internal override bool IsInputKey( Keys keyData )
      {
         switch( keyData )
         {
            case Keys.Space:
            case Keys.Return:
            case Keys.Add:
            case Keys.Subtract:
            case Keys.Left:
            case Keys.Right:
               return true;
         }

         return base.IsInputKey( keyData );
      }

      protected GroupManagerRow( GroupManagerRow template ) : base( template )
      {
         m_dataRowCount = template.m_dataRowCount;
      }

      #endregion Protected Methods

      #region Public Overrides

      public override bool IsBackColorAmbient
      {
         get
         {
            return false;
         }
      }

      public override bool IsTrimmingAmbient
      {
         get
         {
            return false;
         }
      }

      #endregion Public Overrides

      #region Not Browsable Public Properties

      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      [EditorBrowsable( EditorBrowsableState.Never )]
      [ApplyToDesigner( false )]
      public bool VisibleWhenCollapsed
      {
         get
         {
            return base.VisibleWhenCollapsed;
         }
         set
         {
            base.VisibleWhenCollapsed = value;
         }
      }

      #endregion Public Properties

      #region Protected Overrides

      /// <summary>
      /// True, since this row carries the button used to expand its group again.
      /// </summary>
      protected override bool DefaultVisibleWhenCollapsed
      {
         get
         {
            return true;
         }
      }

      protected override bool DefaultIndented
      {
         get
         {
            return false;
         }
      }

      /// <summary>
      /// ButtonRect.Bottom + 2 = 15 pixels, one more than the floor used by GetFittedDisplayHeight.
      /// </summary>
      protected override int DefaultMinHeight
      {
         get
         {
            return GroupManagerRow.ButtonRect.Bottom + 2;
         }
      }

      protected override bool DefaultCanBeSelected
      {
         get
         {
            return true;
         }
      }

      protected override Color DefaultBackColor
      {
         get
         {
            return SystemColors.ControlLight;
         }
      }

      protected override StringTrimming DefaultTrimming
      {
         get
         {
            return StringTrimming.EllipsisCharacter;
         }
      }

      #endregion Protected Overrides

      #region Private Methods

      /// <summary>
      /// Serialized only when TitleFormat was explicitly set, so the default format is not written
      /// out.
      /// </summary>
      bool ShouldSerializeTitleFormat()
      {
         return this.IsPropertyDefined( GroupManagerRow.TitleFormatPropertyKey );
      }

      /// <summary>
      /// Does nothing unless a value is stored, so resetting an unset format raises no event.
      /// </summary>
      public void ResetTitleFormat()
      {
         if( this.IsPropertyDefined( GroupManagerRow.TitleFormatPropertyKey ) )
         {
            this.RemovePropertyValue( GroupManagerRow.TitleFormatPropertyKey );
            this.SmartInvalidate( false, true );
            this.OnTitleFormatChanged( EventArgs.Empty );
         }
      }

      public GroupManagerRow() : base()
      {
      }

      public GroupManagerRow( RowSelector rowSelector ) : base( rowSelector )
      {
      }

      #endregion Private Methods

      #region Private Methods

      /// <summary>
      /// Sets the group's Collapsed state under a wait cursor. Exceptions from the setter are
      /// swallowed, and the cursor is then set to Default, not restored to its earlier value.
      /// </summary>
      private void UserActionCollaps( bool collapsed )
      {
         GroupBase currentGroup = this.ParentGroup;
         if( currentGroup != null )
         {
            try
            {
               Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
               currentGroup.Collapsed = collapsed;
            }
            catch
            {
               //if the the group is not collapsable, this is OK
            }
            finally
            {
               Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
         }
      }

      #endregion Private Methods

      #region Private Static Readonly Fields

      /// <summary>
      /// Identity-only keys into the element's property store and event handler list.
      /// </summary>
      static readonly private object TitleFormatPropertyKey = new object();

      static readonly private object TitleFormatChangedEventKey = new object();

      /// <summary>
      /// Button bounds are 10 by 10 pixels at (3, 3), so the bottom edge is at 13. Drawing, click
      /// hit testing and both height rules use these bounds.
      /// </summary>
      static readonly private Rectangle ButtonRect = new Rectangle( 3, 3, 10, 10 );

      #endregion Private Static Readonly Fields

      #region Private Fields

      /// <summary>
      /// Sibling data-row count cached by OnSiblingDataRowsChanged and read by the DATAROWCOUNT
      /// variable.
      /// </summary>
      private int m_dataRowCount;

      #endregion
   }
}
