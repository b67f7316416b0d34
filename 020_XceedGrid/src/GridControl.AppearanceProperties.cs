/*
 * Exposes the grid's appearance and error-display settings, plus a few behavior settings, as
 * designer-visible properties of the control. Most properties pass their get, set, reset and
 * should-serialize calls straight to the root grid object m_rootGrid, so the value the control
 * reports is the root grid's. BorderStyle and OverflowErrorText are the exceptions: they are kept
 * in the control's own property store and fall back to a Default value when nothing is stored.
 * Their setters skip equal values, then store the new value, refresh the display and raise the
 * matching change event. Change events keep their handlers in the shared Events list under static
 * keys, and the Default members can be overridden by derived controls.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Xceed.Editors;
using Xceed.UI;


namespace Xceed.Grid
{
	public partial class GridControl : Xceed.UI.ThemedControl, ISupportInitialize, ICellEditor, ICloneable
	{
		#region PROPERTIES

		#region BackgroundImageStyle Property

		/// <summary>
		/// Reads and writes go to the root grid, and the Reset and ShouldSerialize methods below
		/// delegate the same way, so this control keeps no separate value for this property.
		/// </summary>
		[AmbientValue(typeof(ImageStyle), "-1")]
		[ApplyToDesigner(true)]
		[Localizable(true)]
		[Category("Appearance")]
		[Description("The style of the grid's background image.")]
		public ImageStyle BackgroundImageStyle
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
		/// Constant default of Align. It is virtual and protected internal, so a derived control
		/// can supply another default and code elsewhere in the assembly can read it.
		/// </summary>
		protected internal virtual ImageStyle DefaultBackgroundImageStyle
		{
			get
			{
				return ImageStyle.Align;
			}
		}
		/// <summary>
		/// The designer finds this method through the public ResetXxx naming pattern. What
		/// resetting actually restores is decided by the root grid.
		/// </summary>
		public void ResetBackgroundImageStyle()
		{
			m_rootGrid.ResetBackgroundImageStyle();
		}

		/// <summary>
		/// Private is enough here, because the designer finds ShouldSerializeXxx methods by
		/// reflection. When this returns false, the property is left out of generated
		/// initialization code.
		/// </summary>
		private bool ShouldSerializeBackgroundImageStyle()
		{
			return m_rootGrid.ShouldSerializeBackgroundImageStyle();
		}

		/// <summary>
		/// Handlers are stored in the control's shared Events list under a static key rather than
		/// in a field per event, so an event with no subscribers takes no per-instance storage.
		/// </summary>
		[Category( "Property Changed" )]
		[Description( "Raised when the value of the BackgroundImageStyle property is changed." )]
		public event EventHandler BackgroundImageStyleChanged
		{
			add
			{
				base.Events.AddHandler(GridControl.BackgroundImageStyleChangedEventKey, value);
			}
			remove
			{
				base.Events.RemoveHandler(GridControl.BackgroundImageStyleChangedEventKey, value);
			}
		}

		/// <summary>
		/// Invokes the handlers registered under the same key. An override that skips the base call
		/// leaves subscribers unnotified.
		/// </summary>
		protected internal virtual void OnBackgroundImageStyleChanged(EventArgs e)
		{
			base.RaiseEvent(GridControl.BackgroundImageStyleChangedEventKey, e);
		}
		#endregion

		#region BorderStyle Property

		/// <summary>
		/// Unlike most properties in this file, this value is stored in the control's own property
		/// store rather than in the root grid. Changing it also sets the paint manager's border
		/// width and recomputes the control's rectangles.
		/// </summary>
		[Category("Appearance")]
		[ApplyToDesigner(true)]
		[Description("The style of the grid's border.")]
		public BorderStyle BorderStyle
		{
			get
			{
				// A null result means no value has been stored, so the virtual default applies.
				object value = base.GetPropertyValue(GridControl.BorderStylePropertyKey);

				if (value != null)
				{
					return (BorderStyle)value;
				}
				else
				{
					return this.DefaultBorderStyle;
				}
			}
			set
			{
				// The boxed enum is compared with the stored object. When nothing is stored, the
				// comparison is against null and fails, so even assigning the default value stores
				// it and makes ShouldSerializeBorderStyle return true. An equal stored value
				// returns early, with no relayout and no event.
				if (value.Equals(base.GetPropertyValue(GridControl.BorderStylePropertyKey)))
				{
					return;
				}

				base.Properties[GridControl.BorderStylePropertyKey] = value;

                // The width is set before UpdateRectangles runs, so any layout that reads it sees
                // the new value rather than the old one.
                this.SetPaintManagerBorders(value);

				this.UpdateRectangles();
				// The event is raised last, once the stored value, border width and rectangles all
				// agree.
				this.OnBorderStyleChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// The getter returns this whenever nothing is stored. Fixed3D maps to a border width of 2
		/// in SetPaintManagerBorders.
		/// </summary>
		protected internal virtual BorderStyle DefaultBorderStyle
		{
			get
			{
				return BorderStyle.Fixed3D;
			}
		}
		/// <summary>
		/// Acts only when a value is stored, so a reset that would change nothing raises no event
		/// and does no relayout.
		/// </summary>
		public void ResetBorderStyle()
		{
			if (base.IsPropertyDefined(GridControl.BorderStylePropertyKey))
			{
				base.RemovePropertyValue(GridControl.BorderStylePropertyKey);

                // With the stored value removed, the getter falls back to DefaultBorderStyle. For
                // the Fixed3D default this sets a width of 2.
                this.SetPaintManagerBorders(this.BorderStyle);

				this.UpdateRectangles();
				this.OnBorderStyleChanged(EventArgs.Empty);
			}
		}

        /// <summary>
        /// Maps a border style to the paint manager's grid border width: Fixed3D gives 2,
        /// FixedSingle gives 1, and anything else gives 0. It does nothing while m_paintManager is
        /// null.
        /// </summary>
        private void SetPaintManagerBorders(BorderStyle borderStyle)
        {
            if (this.m_paintManager != null)
            {
                switch (borderStyle)
                {
                    case BorderStyle.Fixed3D:
                        this.m_paintManager.GridBorderWidth = 2;
                        break;

                    case BorderStyle.FixedSingle:
                        this.m_paintManager.GridBorderWidth = 1;
                        break;

                    // Covers None and any value outside the named enum members.
                    default:
                        this.m_paintManager.GridBorderWidth = 0;
                        break;
                }
            }
        }

		/// <summary>
		/// True only while a value is stored, including a value equal to the default, as noted at
		/// the setter.
		/// </summary>
		private bool ShouldSerializeBorderStyle()
		{
			return base.IsPropertyDefined(GridControl.BorderStylePropertyKey);
		}

		[Category("Property Changed")]
		[Description("Raised when the value of the BorderStyle property is changed.")]
		public event EventHandler BorderStyleChanged
		{
			add
			{
				base.Events.AddHandler(GridControl.BorderStyleChangedEventKey, value);
			}
			remove
			{
				base.Events.RemoveHandler(GridControl.BorderStyleChangedEventKey, value);
			}
		}

		/// <summary>
		/// Called by both the setter and ResetBorderStyle, only after the new state and layout are
		/// in place.
		/// </summary>
		protected virtual void OnBorderStyleChanged(EventArgs e)
		{
			base.RaiseEvent(GridControl.BorderStyleChangedEventKey, e);
        }
		#endregion

		#region GridLineColor Property

		/// <summary>
		/// Delegates to the root grid, like most properties here. GridLineStyle and
		/// GridLineBackColor below also affect how gridlines are drawn.
		/// </summary>
		[ApplyToDesigner(true)]
		[Category("Appearance")]
		[Description("The color of the gridlines.")]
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
		/// Constant Gray; a derived control may override it.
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

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the GridLineColor property is changed." )]
		public event EventHandler GridLineColorChanged
		{
			add
			{
				base.Events.AddHandler(GridControl.GridLineColorChangedEventKey, value);
			}
			remove
			{
				base.Events.RemoveHandler(GridControl.GridLineColorChangedEventKey, value);
			}
		}

		protected internal virtual void OnGridLineColorChanged(EventArgs e)
		{
			base.RaiseEvent(GridControl.GridLineColorChangedEventKey, e);
		}
		#endregion

		#region ShowTreeLines Property

		/// <summary>
		/// Delegates to the root grid. TreeLineColor and TreeLinePen below are the related settings
		/// for the lines themselves.
		/// </summary>
		[ApplyToDesigner(true)]
		[Category("Appearance")]
		[Description("Indicates if the tree lines that link detail grids to their parent grid should be visible..")]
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

		/// <summary>
		/// Tree lines are shown unless this is overridden or the property is set.
		/// </summary>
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

		private bool ShouldSerializeShowTreeLines()
		{
			return m_rootGrid.ShouldSerializeShowTreeLines();
		}

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the ShowTreeLines property is changed." )]
		public event EventHandler ShowTreeLinesChanged
		{
			add
			{
				base.Events.AddHandler(GridControl.ShowTreeLinesChangedEventKey, value);
			}
			remove
			{
				base.Events.RemoveHandler(GridControl.ShowTreeLinesChangedEventKey, value);
			}
		}

		protected internal virtual void OnShowTreeLinesChanged(EventArgs e)
		{
			base.RaiseEvent(GridControl.ShowTreeLinesChangedEventKey, e);
		}
		#endregion

		#region TreeLineColor Property

		/// <summary>
		/// Delegates to the root grid, the same as GridLineColor.
		/// </summary>
		[ApplyToDesigner(true)]
		[Category("Appearance")]
		[Description("The color of the treelines.")]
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

		/// <summary>
		/// Same Gray as DefaultGridLineColor, so by default tree lines and gridlines share a color.
		/// </summary>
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
		/// Internal rather than private, so other types in the assembly can call it. The designer's
		/// reflection lookup finds it either way.
		/// </summary>
		internal bool ShouldSerializeTreeLineColor()
		{
			return m_rootGrid.ShouldSerializeTreeLineColor();
		}

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the TreeLineColor property is changed." )]
		public event EventHandler TreeLineColorChanged
		{
			add
			{
				base.Events.AddHandler(GridControl.TreeLineColorChangedEventKey, value);
			}
			remove
			{
				base.Events.RemoveHandler(GridControl.TreeLineColorChangedEventKey, value);
			}
		}

		protected internal virtual void OnTreeLineColorChanged(EventArgs e)
		{
			base.RaiseEvent(GridControl.TreeLineColorChangedEventKey, e);
		}
        #endregion

        /// <summary>
        /// Read-only, hidden from the property grid and excluded from designer serialization, so it
        /// can only be read from code at run time. The pen comes from the root grid.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Pen TreeLinePen
        {
            get
            {
                return m_rootGrid.TreeLinePen;
            }
        }

		#region GridLineBackColor Property

		/// <summary>
		/// Delegates to the root grid. Per its description, it matters when GridLineStyle is not
		/// Solid.
		/// </summary>
		[ApplyToDesigner(true)]
        [Category("Appearance")]
		[Description("The background color of the gridlines in the case where the gridline style is not solid.")]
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
		/// LightGray, a lighter shade than the Gray gridline default.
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

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the GridLineBackColor property is changed." )]
		public event EventHandler GridLineBackColorChanged
		{
			add
			{
				base.Events.AddHandler(GridControl.GridLineBackColorChangedEventKey, value);
			}
			remove
			{
				base.Events.RemoveHandler(GridControl.GridLineBackColorChangedEventKey, value);
			}
		}

		protected internal virtual void OnGridLineBackColorChanged(EventArgs e)
		{
			base.RaiseEvent(GridControl.GridLineBackColorChangedEventKey, e);
		}
		#endregion
		#region GridLineStyle Property

		/// <summary>
		/// Uses the GDI+ DashStyle enumeration and delegates to the root grid.
		/// </summary>
		[ApplyToDesigner(true)]
		[Category("Appearance")]
		[Description("The style of the gridlines.")]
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
		/// Solid by default, so the default GridLineBackColor has no visible effect until another
		/// dash style is chosen.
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

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the GridLineStyle property is changed." )]
		public event EventHandler GridLineStyleChanged
		{
			add
			{
				base.Events.AddHandler(GridControl.GridLineStyleChangedEventKey, value);
			}
			remove
			{
				base.Events.RemoveHandler(GridControl.GridLineStyleChangedEventKey, value);
			}
		}

		protected internal virtual void OnGridLineStyleChanged(EventArgs e)
		{
			base.RaiseEvent(GridControl.GridLineStyleChangedEventKey, e);
		}
		#endregion

		#region ErrorBlinkStyle Property

		/// <summary>
		/// Delegates to the root grid. It works together with ErrorBlinkRate and the blink flags in
		/// ErrorBehaviors.
		/// </summary>
		[Category("Appearance")]
		[ApplyToDesigner(true)]
		[Description("The blink style of the error icon (on the row selector) and the background of cells and rows when an error occurs in the grid.")]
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
		/// BlinkIfDifferentError by default.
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

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the ErrorBlinkStyle property is changed." )]
		public event EventHandler ErrorBlinkStyleChanged
		{
			add
			{
				base.Events.AddHandler(GridControl.ErrorBlinkStyleChangedEventKey, value);
			}
			remove
			{
				base.Events.RemoveHandler(GridControl.ErrorBlinkStyleChangedEventKey, value);
			}
		}

		protected internal virtual void OnErrorBlinkStyleChanged(EventArgs e)
		{
			base.RaiseEvent(GridControl.ErrorBlinkStyleChangedEventKey, e);
		}
		#endregion

		#region ErrorBlinkRate Property

		/// <summary>
		/// Delegates to the root grid. This property applies no range check itself, so any
		/// validation of zero or negative rates is up to the root grid.
		/// </summary>
		[ApplyToDesigner(true)]
		[Category("Appearance")]
		[Description("The blink rate of the error icon (on the row selector and the background of cells and rows when an error occurs in the grid.")]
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
		/// Constant 250 unless a derived control overrides it.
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

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the ErrorBlinkRate property is changed." )]
		public event EventHandler ErrorBlinkRateChanged
		{
			add
			{
				base.Events.AddHandler(GridControl.ErrorBlinkRateChangedEventKey, value);
			}
			remove
			{
				base.Events.RemoveHandler(GridControl.ErrorBlinkRateChangedEventKey, value);
			}
		}

		protected internal virtual void OnErrorBlinkRateChanged(EventArgs e)
		{
			base.RaiseEvent(GridControl.ErrorBlinkRateChangedEventKey, e);
		}
		#endregion

		#region ErrorBehaviors Property

		/// <summary>
		/// Listed under Behavior rather than Appearance, but it follows the same delegation pattern
		/// as the other root-grid properties.
		/// </summary>
		[ApplyToDesigner(true)]
		[Category("Behavior")]
		[Description("The behavior the grid will exhibit if an error occurs.")]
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

		protected internal virtual ErrorBehaviors DefaultErrorBehaviors
		{
			get
			{
				// Six flags combined with bitwise OR: blink, icon and tooltip on the row selector,
				// and blink, color and tooltip on cells. An override that wants all but one can
				// mask it off, for example by ANDing with the complement of
				// ErrorBehaviors.CellBlink.
				return ErrorBehaviors.RowSelectorBlink |
				  ErrorBehaviors.RowSelectorIcon |
				  ErrorBehaviors.RowSelectorToolTip |
				  ErrorBehaviors.CellBlink |
				  ErrorBehaviors.CellColor |
				  ErrorBehaviors.CellToolTip;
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

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the ErrorBehaviors property is changed." )]
		public event EventHandler ErrorBehaviorsChanged
		{
			add
			{
				base.Events.AddHandler(GridControl.ErrorBehaviorsChangedEventKey, value);
			}
			remove
			{
				base.Events.RemoveHandler(GridControl.ErrorBehaviorsChangedEventKey, value);
			}
		}

		protected internal virtual void OnErrorBehaviorsChanged(EventArgs e)
		{
			base.RaiseEvent(GridControl.ErrorBehaviorsChangedEventKey, e);
		}
		#endregion

		#region ErrorIcon Property

		/// <summary>
		/// Delegates to the root grid. The default icon comes from an embedded resource, loaded in
		/// DefaultErrorIcon.
		/// </summary>
		[ApplyToDesigner(true)]
		[Category("Appearance")]
		[Description("The error icon displayed on the row selector when an error occurs in the grid.")]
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
		/// Loads the icon lazily into a static field shared by every GridControl instance, so the
		/// resource is read at most once after a successful load.
		/// </summary>
		protected internal virtual Icon DefaultErrorIcon
		{
			get
			{
				if( GridControl.m_defaultErrorIcon == null )
				{
					// The resource is looked up by name in the assembly of GridControlType, and
					// the stream is disposed when the using block ends.
					using (Stream iconStream = GridControlType.Assembly.GetManifestResourceStream("Xceed.Grid.Bitmaps.Error.ico"))
					{
						// If the resource is absent, the field stays null, so this getter returns
						// null and tries the lookup again on its next call.
						if (iconStream != null)
						{
							// The same constant is passed as both width and height, so a square
							// icon size is requested.
							GridControl.m_defaultErrorIcon = new Icon(iconStream, GridControl.AutomaticScrollZone, GridControl.AutomaticScrollZone);
						}
					}
				}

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

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the ErrorIcon property is changed." )]
		public event EventHandler ErrorIconChanged
		{
			add
			{
				base.Events.AddHandler(GridControl.ErrorIconChangedEventKey, value);
			}
			remove
			{
				base.Events.RemoveHandler(GridControl.ErrorIconChangedEventKey, value);
			}
		}

		protected internal virtual void OnErrorIconChanged(EventArgs e)
		{
			base.RaiseEvent(GridControl.ErrorIconChangedEventKey, e);
		}
		#endregion

		#region ErrorBackColor Property

		/// <summary>
		/// Delegates to the root grid. It pairs with ErrorForeColor for the colors used while an
		/// error is shown.
		/// </summary>
		[Category("Appearance")]
		[Description("The background color that is used when an error occurs in the grid.")]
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
		/// Red background by default, paired with the White foreground below.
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

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the ErrorBackColor property is changed." )]
		public event EventHandler ErrorBackColorChanged
		{
			add
			{
				base.Events.AddHandler(GridControl.ErrorBackColorChangedEventKey, value);
			}
			remove
			{
				base.Events.RemoveHandler(GridControl.ErrorBackColorChangedEventKey, value);
			}
		}

		protected internal virtual void OnErrorBackColorChanged(EventArgs e)
		{
			base.RaiseEvent(GridControl.ErrorBackColorChangedEventKey, e);
		}
		#endregion

		#region ErrorForeColor Property

		/// <summary>
		/// Delegates to the root grid.
		/// </summary>
		[Category("Appearance")]
		[Description("The foreground color that is used when an error occurs in the grid.")]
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

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the ErrorForeColor property is changed." )]
		public event EventHandler ErrorForeColorChanged
		{
			add
			{
				base.Events.AddHandler(GridControl.ErrorForeColorChangedEventKey, value);
			}
			remove
			{
				base.Events.RemoveHandler(GridControl.ErrorForeColorChangedEventKey, value);
			}
		}

		protected internal virtual void OnErrorForeColorChanged(EventArgs e)
		{
			base.RaiseEvent(GridControl.ErrorForeColorChangedEventKey, e);
		}
		#endregion

		#region OverflowErrorText Property

		/// <summary>
		/// Stored in the control's own property store, not the root grid. Localizable, so the
		/// designer can keep a value per culture in resources, and mergable, so it can be edited
		/// for several selected grids at once.
		/// </summary>
		[Category( "Appearance" )]
		[Description( "The string that is displayed by the GroupManagerRow, SummaryRow, and/or SummaryCell when the result of a statistical function exceeds the capacity of its datatype." )]
		[Localizable( true )]
		[MergableProperty( true )]
		public string OverflowErrorText
		{
			get
			{
				// A null result means no value is stored, so the virtual default is returned.
				object value = base.GetPropertyValue( GridControl.OverflowErrorTextPropertyKey );

				if( value != null )
				{
					return (string)value;
				}
				else
				{
					return this.DefaultOverflowErrorText;
				}
			}
			set
			{
				// Null is never stored; it is treated as a reset. The getter then returns
				// DefaultOverflowErrorText, which is "(Overflow)" unless overridden.
				if( value == null )
				{
					this.ResetOverflowErrorText();
					return;
				}

				// String.Equals is ordinal and case-sensitive, so "(overflow)" counts as a change
				// and is stored. An empty string is a real value and is stored, unlike null.
				if( value.Equals( base.GetPropertyValue( GridControl.OverflowErrorTextPropertyKey ) ) )
				{
					return;
				}

				base.Properties[ GridControl.OverflowErrorTextPropertyKey ] = value;
				// Only a repaint is requested, with no rectangle recalculation, because the text
				// does not change the layout the way BorderStyle does.
				base.Invalidate();
				this.OnOverflowErrorTextChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Returned whenever no text is stored, including right after a null assignment or a reset.
		/// </summary>
		protected internal virtual string DefaultOverflowErrorText
		{
			get
			{
				return "(Overflow)";
			}
		}
		/// <summary>
		/// Acts only when a value is stored, mirroring ResetBorderStyle, so redundant resets cause
		/// no repaint or event.
		/// </summary>
		public void ResetOverflowErrorText()
		{
			if( base.IsPropertyDefined( GridControl.OverflowErrorTextPropertyKey ) )
			{
				base.RemovePropertyValue( GridControl.OverflowErrorTextPropertyKey );
				base.Invalidate();
				this.OnOverflowErrorTextChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeOverflowErrorText()
		{
			// True only while a value is stored. Explicitly assigning "(Overflow)" therefore still
			// marks the property for serialization.
			return base.IsPropertyDefined( GridControl.OverflowErrorTextPropertyKey );
		}

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the OverflowErrorText property is changed." )]
		public event EventHandler OverflowErrorTextChanged
		{
			add
			{
				base.Events.AddHandler( GridControl.OverflowErrorTextChangedEventKey, value );
			}
			remove
			{
				base.Events.RemoveHandler( GridControl.OverflowErrorTextChangedEventKey, value );
			}
		}

		protected internal virtual void OnOverflowErrorTextChanged( EventArgs e )
		{
			base.RaiseEvent( GridControl.OverflowErrorTextChangedEventKey, e );
		}
		#endregion

		#region ShowFocusRectangle Property

		/// <summary>
		/// Delegates to the root grid.
		/// </summary>
		[Category("Appearance")]
		[Description("Indicates if the focus rectangle should be displayed around the CurrentRow and/or CurrentCell.")]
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

		/// <summary>
		/// The focus rectangle is drawn by default.
		/// </summary>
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

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the ShowFocusRectangle property is changed." )]
		public event EventHandler ShowFocusRectangleChanged
		{
			add
			{
				base.Events.AddHandler(GridControl.ShowFocusRectangleChangedEventKey, value);
			}
			remove
			{
				base.Events.RemoveHandler(GridControl.ShowFocusRectangleChangedEventKey, value);
			}
		}

		protected internal virtual void OnShowFocusRectangleChanged(EventArgs e)
		{
			base.RaiseEvent(GridControl.ShowFocusRectangleChangedEventKey, e);
		}
		#endregion

		#region SelectionBackColor Property

		/// <summary>
		/// Delegates to the root grid.
		/// </summary>
		[Category("Appearance")]
		[Description("The selection background color of the grid.")]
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
		/// SystemColors values follow the user's system color scheme, so this default is not fixed.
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

		[Category("Property Changed")]
		[Description("Raised when the value of the SelectionBackColor property is changed.")]
		public event EventHandler SelectionBackColorChanged
		{
			add
			{
				base.Events.AddHandler(GridControl.SelectionBackColorChangedEventKey, value);
			}
			remove
			{
				base.Events.RemoveHandler(GridControl.SelectionBackColorChangedEventKey, value);
			}
		}

		protected internal virtual void OnSelectionBackColorChanged(EventArgs e)
		{
			base.RaiseEvent(GridControl.SelectionBackColorChangedEventKey, e);
		}
		#endregion

		#region SelectionForeColor Property

		/// <summary>
		/// Delegates to the root grid. Its default, unlike the other colors in this file, depends
		/// on the current theme.
		/// </summary>
		[Category("Appearance")]
		[Description("The selection foreground color of the grid.")]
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
                // All three conditions must hold: a theme is set, the theme reports Vista visual
                // rendering, and OverrideUIStyle is off. Then the text is black; otherwise it uses
                // the system highlight text color. The default is recomputed on every read, so it
                // can change when the theme or OverrideUIStyle changes.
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

		[Category("Property Changed")]
		[Description("Raised when the value of the SelectionForeColor property is changed.")]
		public event EventHandler SelectionForeColorChanged
		{
			add
			{
				base.Events.AddHandler(GridControl.SelectionForeColorChangedEventKey, value);
			}
			remove
			{
				base.Events.RemoveHandler(GridControl.SelectionForeColorChangedEventKey, value);
			}
		}

		protected internal virtual void OnSelectionForeColorChanged(EventArgs e)
		{
			base.RaiseEvent(GridControl.SelectionForeColorChangedEventKey, e);
		}
		#endregion

		#region InactiveSelectionBackColor Property

		/// <summary>
		/// Delegates to the root grid. It supplies the selection background used while the grid is
		/// inactive.
		/// </summary>
		[Category("Appearance")]
		[Description("The inactive selection background color of the grid.")]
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

		protected internal virtual Color DefaultInactiveSelectionBackColor
		{
			get
			{
				// Based on the system inactive caption color, so it follows the user's color
				// scheme.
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

		[Category("Property Changed")]
		[Description("Raised when the value of the InactiveSelectionBackColor property is changed.")]
		public event EventHandler InactiveSelectionBackColorChanged
		{
			add
			{
				base.Events.AddHandler(GridControl.InactiveSelectionBackColorChangedEventKey, value);
			}
			remove
			{
				base.Events.RemoveHandler(GridControl.InactiveSelectionBackColorChangedEventKey, value);
			}
		}

		protected internal virtual void OnInactiveSelectionBackColorChanged(EventArgs e)
		{
			base.RaiseEvent(GridControl.InactiveSelectionBackColorChangedEventKey, e);
		}
		#endregion

		#region InactiveSelectionForeColor Property

		/// <summary>
		/// Delegates to the root grid, paired with InactiveSelectionBackColor.
		/// </summary>
		[Category("Appearance")]
		[Description("The inactive selection foreground color of the grid.")]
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

		[Category("Property Changed")]
		[Description("Raised when the value of the InactiveSelectionForeColor property is changed.")]
		public event EventHandler InactiveSelectionForeColorChanged
		{
			add
			{
				base.Events.AddHandler(GridControl.InactiveSelectionForeColorChangedEventKey, value);
			}
			remove
			{
				base.Events.RemoveHandler(GridControl.InactiveSelectionForeColorChangedEventKey, value);
			}
		}

		protected internal virtual void OnInactiveSelectionForeColorChanged(EventArgs e)
		{
			base.RaiseEvent(GridControl.InactiveSelectionForeColorChangedEventKey, e);
		}
		#endregion

		#region SelectionMode Property

		/// <summary>
		/// Delegates to the root grid and is listed under Behavior.
		/// </summary>
		[Category("Behavior")]
		[Description("The selection mode of the grid.")]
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
				// MultiExtended by default.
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

		[Category("Property Changed")]
		[Description("Raised when the value of the SelectionMode property is changed.")]
		public event EventHandler SelectionModeChanged
		{
			add
			{
				base.Events.AddHandler(GridControl.SelectionModeChangedEventKey, value);
			}
			remove
			{
				base.Events.RemoveHandler(GridControl.SelectionModeChangedEventKey, value);
			}
		}

		protected internal virtual void OnSelectionModeChanged(EventArgs e)
		{
			base.RaiseEvent(GridControl.SelectionModeChangedEventKey, e);
		}
		#endregion

		#region UIVirtualizationMode Property

        /// <summary>
        /// Delegates to the root grid. Unlike the other properties in this file, it declares no
        /// change event of its own here.
        /// </summary>
        [Category("Behavior")]
        [Description("The virtualization mode of the grid.")]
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
		/// Not virtual, unlike the other defaults in this file. It is computed from
		/// AllowCellsVirtualization on every read: false gives None and true gives Cells.
		/// </summary>
		protected internal UIVirtualizationMode DefaultUIVirtualizationMode
		{
			get
			{
				if( !this.AllowCellsVirtualization )
					return UIVirtualizationMode.None;
				else
					return UIVirtualizationMode.Cells;
			}
		}
		public void ResetUIVirtualizationMode()
		{
			m_rootGrid.ResetUIVirtualizationMode();
		}

		/// <summary>
		/// As elsewhere, the root grid decides whether the value differs from its default and
		/// should be written by the designer.
		/// </summary>
		private bool ShouldSerializeUIVirtualizationMode()
		{
			return m_rootGrid.ShouldSerializeUIVirtualizationMode();
		}
		#endregion

		#endregion
	}
}
