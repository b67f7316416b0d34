/*
 * Exposes the grid's appearance and error-display settings on the control, and keeps them in one
 * of two places. Most properties pass their getter, setter, ResetX and ShouldSerializeX straight
 * through to m_rootGrid, so the value lives on the root grid. BorderStyle and OverflowErrorText
 * are instead kept in this control's own Properties bag under a static key. When no entry is
 * stored, GetPropertyValue gives null and the getter falls back to the matching virtual Default
 * member. Each XChanged event keeps its handlers in the Events list under a static key, and the
 * matching OnXChanged method raises it through RaiseEvent.
 */
namespace Xceed.Grid
{
   using System;
   using System.ComponentModel;
   using System.Drawing;
   using System.Drawing.Drawing2D;
   using System.IO;
   using System.Windows.Forms;

   using Xceed.Editors;
   using Xceed.UI;

   public partial class GridControl : ThemedControl, ISupportInitialize, ICellEditor, ICloneable
   {
      #region BackgroundImageStyle Property

      /// <summary>
      /// Declared with new, so it hides the inherited member of the same name. Reads and writes go
      /// to the root grid rather than to this control's base implementation.
      /// </summary>
      [Description( "The style of the grid's background image." )]
      [Category( "Appearance" )]
      [AmbientValue( ImageStyle.Default )]
      [Localizable( true )]
      [ApplyToDesigner( true )]
      public new ImageStyle BackgroundImageStyle
      {
         get
         {
            return m_rootGrid.BackgroundImageStyle;
         }

         set
         {
            m_rootGrid.BackgroundImageStyle = value;
         }
      }

      /// <summary>
      /// Subclasses can override this to change the fallback style. The base value is Align, not
      /// ImageStyle.Default, which is the ambient value declared above.
      /// </summary>
      protected internal virtual ImageStyle DefaultBackgroundImageStyle
      {
         get
         {
            return ImageStyle.Align;
         }
      }

      /// <summary>
      /// Also declared with new. The reset is done by the root grid, so any change notification
      /// comes from there, not from code in this method.
      /// </summary>
      public new void ResetBackgroundImageStyle()
      {
         m_rootGrid.ResetBackgroundImageStyle();
      }

      /// <summary>
      /// The Windows Forms designer finds this private method by its ShouldSerialize name. The root
      /// grid decides whether the style differs from its default and must be written to the
      /// designer code.
      /// </summary>
      private bool ShouldSerializeBackgroundImageStyle()
      {
         return m_rootGrid.ShouldSerializeBackgroundImageStyle();
      }

      /// <summary>
      /// Handlers go into the control's Events list under a static key instead of a delegate field.
      /// A control with no subscribers therefore keeps no per-event field.
      /// </summary>
      [Description( "Raised when the value of the BackgroundImageStyle property is changed." )]
      [Category( "Property Changed" )]
      public event EventHandler BackgroundImageStyleChanged
      {
         add { this.Events.AddHandler( GridControl.BackgroundImageStyleChangedEventKey, value ); }
         remove { this.Events.RemoveHandler( GridControl.BackgroundImageStyleChangedEventKey, value ); }
      }

      /// <summary>
      /// Only raises the event. Any redraw or layout work for the new style has to happen in the
      /// caller that changed the value.
      /// </summary>
      protected internal virtual void OnBackgroundImageStyleChanged( EventArgs e )
      {
         this.RaiseEvent( GridControl.BackgroundImageStyleChangedEventKey, e );
      }
      #endregion BackgroundImageStyle Property

      #region BorderStyle Property

      /// <summary>
      /// Unlike most properties here, the value is stored on this control in the Properties bag,
      /// not on m_rootGrid. The setter also drives the paint manager's border width.
      /// </summary>
      [Description( "The style of the grid's border." )]
      [Category( "Appearance" )]
      [ApplyToDesigner( true )]
      public BorderStyle BorderStyle
      {
         get
         {
            // A null result means nothing has been stored. The getter then reports
            // DefaultBorderStyle, which is Fixed3D unless overridden.
            object value = this.GetPropertyValue( GridControl.BorderStylePropertyKey );

            if( value != null )
            {
               return ( BorderStyle )value;
            }

            return this.DefaultBorderStyle;
         }
         set
         {
            // The comparison is with the stored entry, not the effective value. When nothing is
            // stored, Equals(null) is false, so assigning Fixed3D still stores it, makes
            // ShouldSerializeBorderStyle return true and raises BorderStyleChanged.
            if( value.Equals( this.GetPropertyValue( GridControl.BorderStylePropertyKey ) ) )
            {
               return;
            }

            this.Properties[ GridControl.BorderStylePropertyKey ] = value;

            // The border width is pushed to the paint manager before UpdateRectangles is called.
            // The change event is raised last, after both steps have run.
            this.SetPaintManagerBorders( value );

            this.UpdateRectangles();

            this.OnBorderStyleChanged( EventArgs.Empty );
         }
      }

      protected internal virtual BorderStyle DefaultBorderStyle
      {
         get
         {
            return BorderStyle.Fixed3D;
         }
      }

      /// <summary>
      /// Does nothing when no value is stored, so no event is raised. Otherwise the entry is
      /// removed first, so reading this.BorderStyle afterwards yields the default. For example, a
      /// stored FixedSingle becomes Fixed3D, and the border width goes from 1 to 2.
      /// </summary>
      public void ResetBorderStyle()
      {
         if( this.IsPropertyDefined( GridControl.BorderStylePropertyKey ) )
         {
            this.RemovePropertyValue( GridControl.BorderStylePropertyKey );

            this.SetPaintManagerBorders( this.BorderStyle );

            this.UpdateRectangles();

            this.OnBorderStyleChanged( EventArgs.Empty );
         }
      }

      /// <summary>
      /// Maps a style to a pixel width: FixedSingle gives 1, Fixed3D gives 2, and every other
      /// value, such as None, gives 0. It does nothing while m_paintManager is null.
      /// </summary>
      private void SetPaintManagerBorders( BorderStyle borderStyle )
      {
         if( m_paintManager != null )
         {
            if( borderStyle == BorderStyle.FixedSingle )
            {
               m_paintManager.GridBorderWidth = 1;
            }
            else if( borderStyle == BorderStyle.Fixed3D )
            {
               m_paintManager.GridBorderWidth = 2;
            }
            else
            {
               m_paintManager.GridBorderWidth = 0;
            }
         }
      }

      /// <summary>
      /// Returns true whenever an entry is stored, even if it equals the default. This matches the
      /// condition ResetBorderStyle uses to decide whether to act.
      /// </summary>
      private bool ShouldSerializeBorderStyle()
      {
         return this.IsPropertyDefined( GridControl.BorderStylePropertyKey );
      }

      [Description( "Raised when the value of the BorderStyle property is changed." )]
      [Category( "Property Changed" )]
      public event EventHandler BorderStyleChanged
      {
         add { this.Events.AddHandler( GridControl.BorderStyleChangedEventKey, value ); }
         remove { this.Events.RemoveHandler( GridControl.BorderStyleChangedEventKey, value ); }
      }

      /// <summary>
      /// Protected virtual rather than protected internal like the other raisers. It is called from
      /// both the setter and ResetBorderStyle.
      /// </summary>
      protected virtual void OnBorderStyleChanged( EventArgs e )
      {
         this.RaiseEvent( GridControl.BorderStyleChangedEventKey, e );
      }
      #endregion BorderStyle Property

      #region GridLineColor Property

      /// <summary>
      /// Pass-through to the root grid. Setting, resetting and the change notification all happen
      /// on m_rootGrid.
      /// </summary>
      [Description( "The color of the gridlines." )]
      [Category( "Appearance" )]
      [ApplyToDesigner( true )]
      public Color GridLineColor
      {
         get
         {
            return m_rootGrid.GridLineColor;
         }
         set
         {
            m_rootGrid.GridLineColor = value;
         }
      }

      /// <summary>
      /// Gray, the same default as DefaultTreeLineColor, so grid lines and tree lines match until
      /// one of them is changed.
      /// </summary>
      protected internal virtual Color DefaultGridLineColor
      {
         get
         {
            return Color.Gray;
         }
      }

      public void ResetGridLineColor()
      {
         m_rootGrid.ResetGridLineColor();
      }

      private bool ShouldSerializeGridLineColor()
      {
         return m_rootGrid.ShouldSerializeGridLineColor();
      }

      [Description( "Raised when the value of the GridLineColor property is changed." )]
      [Category( "Property Changed" )]
      public event EventHandler GridLineColorChanged
      {
         add { this.Events.AddHandler( GridControl.GridLineColorChangedEventKey, value ); }
         remove { this.Events.RemoveHandler( GridControl.GridLineColorChangedEventKey, value ); }
      }

      protected internal virtual void OnGridLineColorChanged( EventArgs e )
      {
         this.RaiseEvent( GridControl.GridLineColorChangedEventKey, e );
      }
      #endregion GridLineColor Property

      #region ShowTreeLines Property

      /// <summary>
      /// Controls the lines that link detail grids to their parent. The value is held by the root
      /// grid, and the default from DefaultShowTreeLines is true.
      /// </summary>
      [Description( "Indicates if the tree lines that link detail grids to their parent grid should be visible.." )]
      [Category( "Appearance" )]
      [ApplyToDesigner( true )]
      public bool ShowTreeLines
      {
         get
         {
            return m_rootGrid.ShowTreeLines;
         }
         set
         {
            m_rootGrid.ShowTreeLines = value;
         }
      }

      protected internal virtual bool DefaultShowTreeLines
      {
         get
         {
            return true;
         }
      }

      public void ResetShowTreeLines()
      {
         m_rootGrid.ResetShowTreeLines();
      }

      /// <summary>
      /// The root grid reports whether the flag differs from its default, and that answer decides
      /// whether the designer writes it out.
      /// </summary>
      private bool ShouldSerializeShowTreeLines()
      {
         return m_rootGrid.ShouldSerializeShowTreeLines();
      }

      [Description( "Raised when the value of the ShowTreeLines property is changed." )]
      [Category( "Property Changed" )]
      public event EventHandler ShowTreeLinesChanged
      {
         add { this.Events.AddHandler( GridControl.ShowTreeLinesChangedEventKey, value ); }
         remove { this.Events.RemoveHandler( GridControl.ShowTreeLinesChangedEventKey, value ); }
      }

      protected internal virtual void OnShowTreeLinesChanged( EventArgs e )
      {
         this.RaiseEvent( GridControl.ShowTreeLinesChangedEventKey, e );
      }
      #endregion ShowTreeLines Property

      #region TreeLineColor Property

      /// <summary>
      /// Pass-through to the root grid. TreeLinePen below exposes the pen the root grid builds for
      /// these lines.
      /// </summary>
      [Description( "The color of the treelines." )]
      [Category( "Appearance" )]
      [ApplyToDesigner( true )]
      public Color TreeLineColor
      {
         get
         {
            return m_rootGrid.TreeLineColor;
         }
         set
         {
            m_rootGrid.TreeLineColor = value;
         }
      }

      protected internal virtual Color DefaultTreeLineColor
      {
         get
         {
            return Color.Gray;
         }
      }

      public void ResetTreeLineColor()
      {
         m_rootGrid.ResetTreeLineColor();
      }

      /// <summary>
      /// Internal rather than private, unlike the other ShouldSerialize methods here. Code
      /// elsewhere in the assembly can therefore ask whether the color must be serialized.
      /// </summary>
      internal bool ShouldSerializeTreeLineColor()
      {
         return m_rootGrid.ShouldSerializeTreeLineColor();
      }

      [Description( "Raised when the value of the TreeLineColor property is changed." )]
      [Category( "Property Changed" )]
      public event EventHandler TreeLineColorChanged
      {
         add { this.Events.AddHandler( GridControl.TreeLineColorChangedEventKey, value ); }
         remove { this.Events.RemoveHandler( GridControl.TreeLineColorChangedEventKey, value ); }
      }

      protected internal virtual void OnTreeLineColorChanged( EventArgs e )
      {
         this.RaiseEvent( GridControl.TreeLineColorChangedEventKey, e );
      }

      /// <summary>
      /// Read-only and hidden from both the property grid and designer serialization. The getter
      /// returns the root grid's pen and creates no pen itself.
      /// </summary>
      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      public Pen TreeLinePen
      {
         get
         {
            return m_rootGrid.TreeLinePen;
         }
      }
      #endregion TreeLineColor Proprty

      #region GridLineBackColor Property

      [Description( "The background color of the gridlines in the case where the gridline style is not solid." )]
      [Category( "Appearance" )]
      [ApplyToDesigner( true )]
      public Color GridLineBackColor
      {
         get
         {
            return m_rootGrid.GridLineBackColor;
         }
         set
         {
            m_rootGrid.GridLineBackColor = value;
         }
      }

      /// <summary>
      /// LightGray, so the gaps in a dashed or dotted grid line differ from the Gray line color by
      /// default.
      /// </summary>
      protected internal virtual Color DefaultGridLineBackColor
      {
         get
         {
            return Color.LightGray;
         }
      }

      public void ResetGridLineBackColor()
      {
         m_rootGrid.ResetGridLineBackColor();
      }

      private bool ShouldSerializeGridLineBackColor()
      {
         return m_rootGrid.ShouldSerializeGridLineBackColor();
      }

      [Description( "Raised when the value of the GridLineBackColor property is changed." )]
      [Category( "Property Changed" )]
      public event EventHandler GridLineBackColorChanged
      {
         add { this.Events.AddHandler( GridControl.GridLineBackColorChangedEventKey, value ); }
         remove { this.Events.RemoveHandler( GridControl.GridLineBackColorChangedEventKey, value ); }
      }

      protected internal virtual void OnGridLineBackColorChanged( EventArgs e )
      {
         this.RaiseEvent( GridControl.GridLineBackColorChangedEventKey, e );
      }
      #endregion GridLineBackColor Property

      #region GridLineStyle Property

      [Description( "The style of the gridlines." )]
      [Category( "Appearance" )]
      [ApplyToDesigner( true )]
      public DashStyle GridLineStyle
      {
         get
         {
            return m_rootGrid.GridLineStyle;
         }
         set
         {
            m_rootGrid.GridLineStyle = value;
         }
      }

      /// <summary>
      /// Solid by default. With a solid style, GridLineBackColor has no gaps to fill.
      /// </summary>
      protected internal virtual DashStyle DefaultGridLineStyle
      {
         get
         {
            return DashStyle.Solid;
         }
      }

      public void ResetGridLineStyle()
      {
         m_rootGrid.ResetGridLineStyle();
      }

      private bool ShouldSerializeGridLineStyle()
      {
         return m_rootGrid.ShouldSerializeGridLineStyle();
      }

      [Description( "Raised when the value of the GridLineStyle property is changed." )]
      [Category( "Property Changed" )]
      public event EventHandler GridLineStyleChanged
      {
         add { this.Events.AddHandler( GridControl.GridLineStyleChangedEventKey, value ); }
         remove { this.Events.RemoveHandler( GridControl.GridLineStyleChangedEventKey, value ); }
      }

      protected internal virtual void OnGridLineStyleChanged( EventArgs e )
      {
         this.RaiseEvent( GridControl.GridLineStyleChangedEventKey, e );
      }
      #endregion GridLineStyle Property

      #region ErrorBlinkStyle Property

      /// <summary>
      /// Pass-through to the root grid. The blink rate and the set of error behaviors are separate
      /// properties below.
      /// </summary>
      [Description( "The blink style of the error icon (on the row selector) and the background of cells and rows when an error occurs in the grid." )]
      [Category( "Appearance" )]
      [ApplyToDesigner( true )]
      public ErrorBlinkStyle ErrorBlinkStyle
      {
         get
         {
            return m_rootGrid.ErrorBlinkStyle;
         }
         set
         {
            m_rootGrid.ErrorBlinkStyle = value;
         }
      }

      /// <summary>
      /// The default blink style, BlinkIfDifferentError. Overriding it changes the fallback the
      /// root grid is reset to.
      /// </summary>
      protected internal virtual ErrorBlinkStyle DefaultErrorBlinkStyle
      {
         get
         {
            return ErrorBlinkStyle.BlinkIfDifferentError;
         }
      }

      public void ResetErrorBlinkStyle()
      {
         m_rootGrid.ResetErrorBlinkStyle();
      }

      private bool ShouldSerializeErrorBlinkStyle()
      {
         return m_rootGrid.ShouldSerializeErrorBlinkStyle();
      }

      [Description( "Raised when the value of the ErrorBlinkStyle property is changed." )]
      [Category( "Property Changed" )]
      public event EventHandler ErrorBlinkStyleChanged
      {
         add { this.Events.AddHandler( GridControl.ErrorBlinkStyleChangedEventKey, value ); }
         remove { this.Events.RemoveHandler( GridControl.ErrorBlinkStyleChangedEventKey, value ); }
      }

      protected internal virtual void OnErrorBlinkStyleChanged( EventArgs e )
      {
         this.RaiseEvent( GridControl.ErrorBlinkStyleChangedEventKey, e );
      }
      #endregion ErrorBlinkStyle Property

      #region ErrorBlinkRate Property

      [Description( "The blink rate of the error icon (on the row selector and the background of cells and rows when an error occurs in the grid." )]
      [Category( "Appearance" )]
      [ApplyToDesigner( true )]
      public int ErrorBlinkRate
      {
         get
         {
            return m_rootGrid.ErrorBlinkRate;
         }
         set
         {
            m_rootGrid.ErrorBlinkRate = value;
         }
      }

      /// <summary>
      /// The default rate of 250 is returned as a plain int. No range check appears in this getter
      /// or in the ErrorBlinkRate setter.
      /// </summary>
      protected internal virtual int DefaultErrorBlinkRate
      {
         get
         {
            return 250;
         }
      }

      public void ResetErrorBlinkRate()
      {
         m_rootGrid.ResetErrorBlinkRate();
      }

      private bool ShouldSerializeErrorBlinkRate()
      {
         return m_rootGrid.ShouldSerializeErrorBlinkRate();
      }

      [Description( "Raised when the value of the ErrorBlinkRate property is changed." )]
      [Category( "Property Changed" )]
      public event EventHandler ErrorBlinkRateChanged
      {
         add { this.Events.AddHandler( GridControl.ErrorBlinkRateChangedEventKey, value ); }
         remove { this.Events.RemoveHandler( GridControl.ErrorBlinkRateChangedEventKey, value ); }
      }

      protected internal virtual void OnErrorBlinkRateChanged( EventArgs e )
      {
         this.RaiseEvent( GridControl.ErrorBlinkRateChangedEventKey, e );
      }
      #endregion ErrorBlinkRate Property

      #region ErrorBehaviors Property

      [Description( "The behavior the grid will exhibit if an error occurs." )]
      [Category( "Behavior" )]
      [ApplyToDesigner( true )]
      public ErrorBehaviors ErrorBehaviors
      {
         get
         {
            return m_rootGrid.ErrorBehaviors;
         }
         set
         {
            m_rootGrid.ErrorBehaviors = value;
         }
      }

      /// <summary>
      /// Combines six flags with bitwise OR: blink, icon and tooltip on the row selector, and
      /// blink, color and tooltip on the cell. Any other ErrorBehaviors members stay off by
      /// default.
      /// </summary>
      protected internal virtual ErrorBehaviors DefaultErrorBehaviors
      {
         get
         {
            return ( ErrorBehaviors.RowSelectorBlink |
               ErrorBehaviors.RowSelectorIcon |
               ErrorBehaviors.RowSelectorToolTip |
               ErrorBehaviors.CellBlink |
               ErrorBehaviors.CellColor |
               ErrorBehaviors.CellToolTip );
         }
      }

      public void ResetErrorBehaviors()
      {
         m_rootGrid.ResetErrorBehaviors();
      }

      private bool ShouldSerializeErrorBehaviors()
      {
         return m_rootGrid.ShouldSerializeErrorBehaviors();
      }

      [Description( "Raised when the value of the ErrorBehaviors property is changed." )]
      [Category( "Property Changed" )]
      public event EventHandler ErrorBehaviorsChanged
      {
         add { this.Events.AddHandler( GridControl.ErrorBehaviorsChangedEventKey, value ); }
         remove { this.Events.RemoveHandler( GridControl.ErrorBehaviorsChangedEventKey, value ); }
      }

      protected internal virtual void OnErrorBehaviorsChanged( EventArgs e )
      {
         this.RaiseEvent( GridControl.ErrorBehaviorsChangedEventKey, e );
      }
      #endregion ErrorBehaviors Property

      #region ErrorIcon Property

      [Description( "The error icon displayed on the row selector when an error occurs in the grid." )]
      [Category( "Appearance" )]
      [ApplyToDesigner( true )]
      public Icon ErrorIcon
      {
         get
         {
            return m_rootGrid.ErrorIcon;
         }
         set
         {
            m_rootGrid.ErrorIcon = value;
         }
      }

      /// <summary>
      /// Lazily loads an icon from an embedded resource and caches it in a static field. Every
      /// GridControl instance returns the same Icon object.
      /// </summary>
      protected internal virtual Icon DefaultErrorIcon
      {
         get
         {
            // When the resource stream is null, the field stays null and the getter returns null.
            // The resource lookup is then tried again on the next call.
            if( GridControl.m_defaultErrorIcon == null )
            {
               // The stream comes from the assembly that defines GridControlType. The using block
               // disposes the stream after the Icon has been constructed from it.
               using( Stream file = GridControl.GridControlType.Assembly.GetManifestResourceStream( "Xceed.Grid.Bitmaps.Error.ico" ) )
               {
                  if( file != null )
                  {
                     // Only extract 16x16 icon to prevent the icon of the same size but higher resolution from increasing 
                     // the size of the rowselector.
                     GridControl.m_defaultErrorIcon = new Icon( file, 16, 16 );
                  }
               }
            }

            // Returns the shared cached icon, or null when the resource could not be found.
            return GridControl.m_defaultErrorIcon;
         }
      }

      public void ResetErrorIcon()
      {
         m_rootGrid.ResetErrorIcon();
      }

      private bool ShouldSerializeErrorIcon()
      {
         return m_rootGrid.ShouldSerializeErrorIcon();
      }

      [Description( "Raised when the value of the ErrorIcon property is changed." )]
      [Category( "Property Changed" )]
      public event EventHandler ErrorIconChanged
      {
         add { this.Events.AddHandler( GridControl.ErrorIconChangedEventKey, value ); }
         remove { this.Events.RemoveHandler( GridControl.ErrorIconChangedEventKey, value ); }
      }

      protected internal virtual void OnErrorIconChanged( EventArgs e )
      {
         this.RaiseEvent( GridControl.ErrorIconChangedEventKey, e );
      }
      #endregion ErrorIcon Property

      #region ErrorBackColor Property

      /// <summary>
      /// Pass-through to the root grid. Unlike the properties above, it carries no ApplyToDesigner
      /// attribute.
      /// </summary>
      [Description( "The background color that is used when an error occurs in the grid." )]
      [Category( "Appearance" )]
      public Color ErrorBackColor
      {
         get
         {
            return m_rootGrid.ErrorBackColor;
         }
         set
         {
            m_rootGrid.ErrorBackColor = value;
         }
      }

      /// <summary>
      /// Red background, paired with the White foreground from DefaultErrorForeColor, so error text
      /// stays readable by default.
      /// </summary>
      protected internal virtual Color DefaultErrorBackColor
      {
         get
         {
            return Color.Red;
         }
      }

      public void ResetErrorBackColor()
      {
         m_rootGrid.ResetErrorBackColor();
      }

      private bool ShouldSerializeErrorBackColor()
      {
         return m_rootGrid.ShouldSerializeErrorBackColor();
      }

      [Description( "Raised when the value of the ErrorBackColor property is changed." )]
      [Category( "Property Changed" )]
      public event EventHandler ErrorBackColorChanged
      {
         add { this.Events.AddHandler( GridControl.ErrorBackColorChangedEventKey, value ); }
         remove { this.Events.RemoveHandler( GridControl.ErrorBackColorChangedEventKey, value ); }
      }

      protected internal virtual void OnErrorBackColorChanged( EventArgs e )
      {
         this.RaiseEvent( GridControl.ErrorBackColorChangedEventKey, e );
      }
      #endregion ErrorBackColor Property

      #region ErrorForeColor Property

      /// <summary>
      /// Pass-through to the root grid. Reset and ShouldSerialize are delegated to it as well.
      /// </summary>
      [Description( "The foreground color that is used when an error occurs in the grid." )]
      [Category( "Appearance" )]
      public Color ErrorForeColor
      {
         get
         {
            return m_rootGrid.ErrorForeColor;
         }
         set
         {
            m_rootGrid.ErrorForeColor = value;
         }
      }

      protected internal virtual Color DefaultErrorForeColor
      {
         get
         {
            return Color.White;
         }
      }

      public void ResetErrorForeColor()
      {
         m_rootGrid.ResetErrorForeColor();
      }

      private bool ShouldSerializeErrorForeColor()
      {
         return m_rootGrid.ShouldSerializeErrorForeColor();
      }

      [Description( "Raised when the value of the ErrorForeColor property is changed." )]
      [Category( "Property Changed" )]
      public event EventHandler ErrorForeColorChanged
      {
         add { this.Events.AddHandler( GridControl.ErrorForeColorChangedEventKey, value ); }
         remove { this.Events.RemoveHandler( GridControl.ErrorForeColorChangedEventKey, value ); }
      }

      protected internal virtual void OnErrorForeColorChanged( EventArgs e )
      {
         this.RaiseEvent( GridControl.ErrorForeColorChangedEventKey, e );
      }
      #endregion ErrorForeColor Property

      #region OverflowErrorText Property

      /// <summary>
      /// Stored locally in the Properties bag, like BorderStyle, rather than on the root grid.
      /// </summary>
      [Description( "The string that is displayed by the GroupManagerRow, SummaryRow, and/or SummaryCell when the result of a statistical function exceeds the capacity of its datatype." )]
      [Category( "Appearance" )]
      [Localizable( true )]
      [MergableProperty( true )]
      public string OverflowErrorText
      {
         get
         {
            // When no entry is stored, the getter returns DefaultOverflowErrorText, which is
            // "(Overflow)" in this class.
            object value = this.GetPropertyValue( GridControl.OverflowErrorTextPropertyKey );

            if( value != null )
            {
               return ( string )value;
            }

            return this.DefaultOverflowErrorText;
         }
         set
         {
            // Assigning null is treated as a reset, so null is never stored and the getter never
            // returns null from a stored entry. An empty string is not null, so it is stored and
            // replaces the default text.
            if( value == null )
            {
               this.ResetOverflowErrorText();
               return;
            }

            // Compared with the stored entry, not the effective text. With nothing stored,
            // assigning "(Overflow)" still stores it, makes ShouldSerializeOverflowErrorText
            // return true and raises the change event.
            if( value.Equals( this.GetPropertyValue( GridControl.OverflowErrorTextPropertyKey ) ) )
            {
               return;
            }

            this.Properties[ GridControl.OverflowErrorTextPropertyKey ] = value;

            // Only Invalidate is called, for a repaint. Unlike BorderStyle, no UpdateRectangles
            // call follows the change.
            this.Invalidate();

            this.OnOverflowErrorTextChanged( EventArgs.Empty );
         }
      }

      protected internal virtual string DefaultOverflowErrorText
      {
         get
         {
            return "(Overflow)";
         }
      }

      /// <summary>
      /// Acts only when an entry is stored. It removes the entry so the getter falls back to the
      /// default, then repaints and raises OverflowErrorTextChanged. With no entry stored, nothing
      /// happens and no event is raised.
      /// </summary>
      public void ResetOverflowErrorText()
      {
         if( this.IsPropertyDefined( GridControl.OverflowErrorTextPropertyKey ) )
         {
            this.RemovePropertyValue( GridControl.OverflowErrorTextPropertyKey );

            this.Invalidate();

            this.OnOverflowErrorTextChanged( EventArgs.Empty );
         }
      }

      /// <summary>
      /// Returns true whenever an entry is stored, even if it equals the default text.
      /// </summary>
      private bool ShouldSerializeOverflowErrorText()
      {
         return this.IsPropertyDefined( GridControl.OverflowErrorTextPropertyKey );
      }
      [Description( "Raised when the value of the OverflowErrorText property is changed." )]
      [Category( "Property Changed" )]
      public event EventHandler OverflowErrorTextChanged
      {
         add { this.Events.AddHandler( GridControl.OverflowErrorTextChangedEventKey, value ); }
         remove { this.Events.RemoveHandler( GridControl.OverflowErrorTextChangedEventKey, value ); }
      }

      protected internal virtual void OnOverflowErrorTextChanged( EventArgs e )
      {
         this.RaiseEvent( GridControl.OverflowErrorTextChangedEventKey, e );
      }
      #endregion OverflowErrorText Property

      #region ShowFocusRectangle Property

      /// <summary>
      /// Pass-through to the root grid. The default comes from DefaultShowFocusRectangle, which is
      /// true.
      /// </summary>
      [Description( "Indicates if the focus rectangle should be displayed around the CurrentRow and/or CurrentCell." )]
      [Category( "Appearance" )]
      public bool ShowFocusRectangle
      {
         get
         {
            return m_rootGrid.ShowFocusRectangle;
         }
         set
         {
            m_rootGrid.ShowFocusRectangle = value;
         }
      }

      protected internal virtual bool DefaultShowFocusRectangle
      {
         get
         {
            return true;
         }
      }

      public void ResetShowFocusRectangle()
      {
         m_rootGrid.ResetShowFocusRectangle();
      }

      private bool ShouldSerializeShowFocusRectangle()
      {
         return m_rootGrid.ShouldSerializeShowFocusRectangle();
      }

      [Description( "Raised when the value of the ShowFocusRectangle property is changed." )]
      [Category( "Property Changed" )]
      public event EventHandler ShowFocusRectangleChanged
      {
         add { this.Events.AddHandler( GridControl.ShowFocusRectangleChangedEventKey, value ); }
         remove { this.Events.RemoveHandler( GridControl.ShowFocusRectangleChangedEventKey, value ); }
      }

      protected internal virtual void OnShowFocusRectangleChanged( EventArgs e )
      {
         this.RaiseEvent( GridControl.ShowFocusRectangleChangedEventKey, e );
      }
      #endregion ShowFocusRectangle Property

      #region SelectionBackColor Property

      [Description( "The selection background color of the grid." )]
      [Category( "Appearance" )]
      public Color SelectionBackColor
      {
         get
         {
            return m_rootGrid.SelectionBackColor;
         }
         set
         {
            m_rootGrid.SelectionBackColor = value;
         }
      }

      /// <summary>
      /// Follows the system Highlight color, so the default tracks the user's color scheme rather
      /// than a fixed value.
      /// </summary>
      protected internal virtual Color DefaultSelectionBackColor
      {
         get
         {
            return SystemColors.Highlight;
         }
      }

      public void ResetSelectionBackColor()
      {
         m_rootGrid.ResetSelectionBackColor();
      }

      private bool ShouldSerializeSelectionBackColor()
      {
         return m_rootGrid.ShouldSerializeSelectionBackColor();
      }

      [Description( "Raised when the value of the SelectionBackColor property is changed." )]
      [Category( "Property Changed" )]
      public event EventHandler SelectionBackColorChanged
      {
         add { this.Events.AddHandler( GridControl.SelectionBackColorChangedEventKey, value ); }
         remove { this.Events.RemoveHandler( GridControl.SelectionBackColorChangedEventKey, value ); }
      }

      protected internal virtual void OnSelectionBackColorChanged( EventArgs e )
      {
         this.RaiseEvent( GridControl.SelectionBackColorChangedEventKey, e );
      }
      #endregion SelectionBackColor Property

      #region SelectionForeColor Property

      /// <summary>
      /// Pass-through to the root grid. The default comes from DefaultSelectionForeColor, which
      /// depends on the theme.
      /// </summary>
      [Description( "The selection foreground color of the grid." )]
      [Category( "Appearance" )]
      public Color SelectionForeColor
      {
         get
         {
            return m_rootGrid.SelectionForeColor;
         }
         set
         {
            m_rootGrid.SelectionForeColor = value;
         }
      }

      protected internal virtual Color DefaultSelectionForeColor
      {
         get
         {
            // Black is returned only when a theme is set, that theme reports Vista-style visual
            // rendering, and OverrideUIStyle is false. The null check on Theme comes first, so the
            // method call is never made on a null theme. In every other case the system
            // HighlightText color is used.
            if( ( this.Theme != null ) && ( this.Theme.GetIsThemeVisualRenderOnVista() ) && ( !this.OverrideUIStyle ) )
            {
               return Color.Black;
            }

            return SystemColors.HighlightText;
         }
      }

      public void ResetSelectionForeColor()
      {
         m_rootGrid.ResetSelectionForeColor();
      }

      private bool ShouldSerializeSelectionForeColor()
      {
         return m_rootGrid.ShouldSerializeSelectionForeColor();
      }

      [Description( "Raised when the value of the SelectionForeColor property is changed." )]
      [Category( "Property Changed" )]
      public event EventHandler SelectionForeColorChanged
      {
         add { this.Events.AddHandler( GridControl.SelectionForeColorChangedEventKey, value ); }
         remove { this.Events.RemoveHandler( GridControl.SelectionForeColorChangedEventKey, value ); }
      }

      protected internal virtual void OnSelectionForeColorChanged( EventArgs e )
      {
         this.RaiseEvent( GridControl.SelectionForeColorChangedEventKey, e );
      }
      #endregion SelectionForeColor Property

      #region InactiveSelectionBackColor Property

      [Description( "The inactive selection background color of the grid." )]
      [Category( "Appearance" )]
      public Color InactiveSelectionBackColor
      {
         get
         {
            return m_rootGrid.InactiveSelectionBackColor;
         }
         set
         {
            m_rootGrid.InactiveSelectionBackColor = value;
         }
      }

      /// <summary>
      /// InactiveCaption, the system color used for selections when the grid is inactive.
      /// </summary>
      protected internal virtual Color DefaultInactiveSelectionBackColor
      {
         get
         {
            return SystemColors.InactiveCaption;
         }
      }

      public void ResetInactiveSelectionBackColor()
      {
         m_rootGrid.ResetInactiveSelectionBackColor();
      }

      private bool ShouldSerializeInactiveSelectionBackColor()
      {
         return m_rootGrid.ShouldSerializeInactiveSelectionBackColor();
      }

      [Description( "Raised when the value of the InactiveSelectionBackColor property is changed." )]
      [Category( "Property Changed" )]
      public event EventHandler InactiveSelectionBackColorChanged
      {
         add { this.Events.AddHandler( GridControl.InactiveSelectionBackColorChangedEventKey, value ); }
         remove { this.Events.RemoveHandler( GridControl.InactiveSelectionBackColorChangedEventKey, value ); }
      }

      protected internal virtual void OnInactiveSelectionBackColorChanged( EventArgs e )
      {
         this.RaiseEvent( GridControl.InactiveSelectionBackColorChangedEventKey, e );
      }

      #endregion InactiveSelectionBackColor Property

      #region InactiveSelectionForeColor Property

      [Description( "The inactive selection foreground color of the grid." )]
      [Category( "Appearance" )]
      public Color InactiveSelectionForeColor
      {
         get
         {
            return m_rootGrid.InactiveSelectionForeColor;
         }
         set
         {
            m_rootGrid.InactiveSelectionForeColor = value;
         }
      }

      /// <summary>
      /// InactiveCaptionText, the text color paired with DefaultInactiveSelectionBackColor.
      /// </summary>
      protected internal virtual Color DefaultInactiveSelectionForeColor
      {
         get
         {
            return SystemColors.InactiveCaptionText;
         }
      }

      public void ResetInactiveSelectionForeColor()
      {
         m_rootGrid.ResetInactiveSelectionForeColor();
      }

      private bool ShouldSerializeInactiveSelectionForeColor()
      {
         return m_rootGrid.ShouldSerializeInactiveSelectionForeColor();
      }

      [Description( "Raised when the value of the InactiveSelectionForeColor property is changed." )]
      [Category( "Property Changed" )]
      public event EventHandler InactiveSelectionForeColorChanged
      {
         add { this.Events.AddHandler( GridControl.InactiveSelectionForeColorChangedEventKey, value ); }
         remove { this.Events.RemoveHandler( GridControl.InactiveSelectionForeColorChangedEventKey, value ); }
      }

      protected internal virtual void OnInactiveSelectionForeColorChanged( EventArgs e )
      {
         this.RaiseEvent( GridControl.InactiveSelectionForeColorChangedEventKey, e );
      }
      #endregion InactiveSelectionForeColor Property

      #region SelectionMode Property

      /// <summary>
      /// Pass-through to the root grid. The default from DefaultSelectionMode is MultiExtended.
      /// </summary>
      [Description( "The selection mode of the grid." )]
      [Category( "Behavior" )]
      public SelectionMode SelectionMode
      {
         get
         {
            return m_rootGrid.SelectionMode;
         }
         set
         {
            m_rootGrid.SelectionMode = value;
         }
      }

      protected internal virtual SelectionMode DefaultSelectionMode
      {
         get
         {
            return SelectionMode.MultiExtended;
         }
      }

      public void ResetSelectionMode()
      {
         m_rootGrid.ResetSelectionMode();
      }

      private bool ShouldSerializeSelectionMode()
      {
         return m_rootGrid.ShouldSerializeSelectionMode();
      }

      [Description( "Raised when the value of the SelectionMode property is changed." )]
      [Category( "Property Changed" )]
      public event EventHandler SelectionModeChanged
      {
         add { this.Events.AddHandler( GridControl.SelectionModeChangedEventKey, value ); }
         remove { this.Events.RemoveHandler( GridControl.SelectionModeChangedEventKey, value ); }
      }

      protected internal virtual void OnSelectionModeChanged( EventArgs e )
      {
         this.RaiseEvent( GridControl.SelectionModeChangedEventKey, e );
      }
      #endregion SelectionMode Property

      #region UIVirtualizationMode Property

      /// <summary>
      /// Pass-through to the root grid. No change event is declared for this property here.
      /// </summary>
      [Description( "The virtualization mode of the grid." )]
      [Category( "Behavior" )]
      public UIVirtualizationMode UIVirtualizationMode
      {
         get
         {
            return m_rootGrid.UIVirtualizationMode;
         }
         set
         {
            m_rootGrid.UIVirtualizationMode = value;
         }
      }

      /// <summary>
      /// Not virtual, unlike the other Default members. The result depends on
      /// AllowCellsVirtualization: false gives None and true gives Cells, so this default can
      /// differ between controls.
      /// </summary>
      protected internal UIVirtualizationMode DefaultUIVirtualizationMode
      {
         get
         {
            if( !this.AllowCellsVirtualization )
            {
               return UIVirtualizationMode.None;
            }

            return UIVirtualizationMode.Cells;
         }
      }

      public void ResetUIVirtualizationMode()
      {
         m_rootGrid.ResetUIVirtualizationMode();
      }

      /// <summary>
      /// The root grid decides whether the mode is written by the designer, including when the
      /// default depends on AllowCellsVirtualization.
      /// </summary>
      private bool ShouldSerializeUIVirtualizationMode()
      {
         return m_rootGrid.ShouldSerializeUIVirtualizationMode();
      }
      #endregion UIVirtualizationMode Property
   }
}
