/*
 * Serves as the abstract base for grid parts such as grids, rows and cells. It keeps appearance
 * and behavior settings in the keyed property store it inherits, and resolves each setting in
 * order: a value stored on the element, then the value of its AmbientParent, then a per-type
 * default. Setters and Reset methods change the store and trigger a relayout through
 * SmartInvalidate or a repaint through InvalidateSelfOrGrid. Most of them then raise a change
 * event whose handlers sit in the same store under their own event key. Visibility, paintability
 * and the owning control are found by walking up the AmbientParent or ParentGrid chain. A minimal
 * IComponent implementation lets designers site the element, with the site held in the store.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xceed.Grid.Reporting;
using Xceed.UI;
using Xceed.Utils;

namespace Xceed.Grid
{
	/// <summary>
	/// Each inheritable setting on this type follows one pattern. A property key and an event key,
	/// a getter with store/ambient/default fallback, a guarded setter, Default and Ambient
	/// virtuals, an Is…Ambient flag, a Reset method and a ShouldSerialize method.
	/// </summary>
	[DefaultProperty("BackColor")]
	[Designer("Xceed.Grid.Design.GridElementDesigner,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6")]
	[DesignTimeVisible(false)]
	[DefaultEvent("BackColorChanged")]
	[ToolboxItem(false)]
	public abstract class GridElement : GridElementBase, IComponent, IDisposable
	{
		/// <summary>
		/// A three-state flag for Visible. SetVisibleCore stores true for True and false for False,
		/// and removes the stored value for Ambient so the default applies again.
		/// </summary>
		protected enum AmbientBool
		{
			True = 1,
			False = 0,
			Ambient = -1
		}

		/// <summary>
		/// Each key is a fresh object and only its identity matters. The store and the handler list
		/// look entries up by reference, so two properties never collide even though all keys look
		/// the same.
		/// </summary>
		private static readonly object FontPropertyKey;
		
		private static readonly object FontChangedEventKey;
		
		private static readonly object ForeColorPropertyKey;
		
		private static readonly object ForeColorChangedEventKey;
		
		private static readonly object BackColorPropertyKey;
		
		private static readonly object BackColorChangedEventKey;
		
		private static readonly object ClipPartialLinePropertyKey;
		
		private static readonly object ClipPartialLineChangedEventKey;
		
		private static readonly object WordWrapPropertyKey;
		
		private static readonly object WordWrapChangedEventKey;
		
		private static readonly object HorizontalAlignmentPropertyKey;
		
		private static readonly object HorizontalAlignmentChangedEventKey;
		
		private static readonly object VerticalAlignmentPropertyKey;
		
		private static readonly object VerticalAlignmentChangedEventKey;
		
		private static readonly object TrimmingPropertyKey;
		
		private static readonly object TrimmingChangedEventKey;
		
		private static readonly object ReadOnlyPropertyKey;
		
		private static readonly object ReadOnlyChangedEventKey;
		
		private static readonly object ReportStylePropertyKey;
		
		private static readonly object ReportStyleChangedEventKey;
		
		private static readonly object VisiblePropertyKey;
		
		private static readonly object VisibleChangedEventKey;
		
		private static readonly object TagPropertyKey;

		private static readonly object OverrideUIStylePropertyKey;
		
		private static readonly object OverrideUIStyleChangedEventKey;
		
		private static readonly object AccessibilityObjectPropertyKey;
		
		/// <summary>
		/// Holds the ISite given through IComponent.Site, kept in the property store rather than in
		/// a field.
		/// </summary>
		private static readonly object SiteFieldKey;

		/// <summary>
		/// The grid that directly contains this element. GetRootGrid follows it to the top, and
		/// SmartInvalidate asks it to recompute rectangles.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public abstract DetailGrid ParentGrid { get; }

		/// <summary>
		/// The element whose values are inherited when nothing is stored locally. A null result
		/// ends every upward walk in this class.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public abstract GridElement AmbientParent { get; }

		public abstract void BringIntoView();

		/// <summary>
		/// Creates every key before any instance or static member can use them. The licensing
		/// unlock runs only when the designer is loading the type.
		/// </summary>
		static GridElement()
		{
			FontPropertyKey = new object();
			FontChangedEventKey = new object();
			ForeColorPropertyKey = new object();
			ForeColorChangedEventKey = new object();
			BackColorPropertyKey = new object();
			BackColorChangedEventKey = new object();
			ClipPartialLinePropertyKey = new object();
			ClipPartialLineChangedEventKey = new object();
			WordWrapPropertyKey = new object();
			WordWrapChangedEventKey = new object();
			HorizontalAlignmentPropertyKey = new object();
			HorizontalAlignmentChangedEventKey = new object();
			VerticalAlignmentPropertyKey = new object();
			VerticalAlignmentChangedEventKey = new object();
			TrimmingPropertyKey = new object();
			TrimmingChangedEventKey = new object();
			ReadOnlyPropertyKey = new object();
			ReadOnlyChangedEventKey = new object();
			ReportStylePropertyKey = new object();
			ReportStyleChangedEventKey = new object();
			VisiblePropertyKey = new object();
			VisibleChangedEventKey = new object();
			TagPropertyKey = new object();
			OverrideUIStylePropertyKey = new object();
			OverrideUIStyleChangedEventKey = new object();
			AccessibilityObjectPropertyKey = new object();
			SiteFieldKey = new object();
			if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
			{
				Licenser.Unlock();
			}
		}

		protected GridElement()
		{
		}

		/// <summary>
		/// Passes the template to the base class. ReportStyle later checks it through
		/// IsTemplatePropertyDefined and Template to clone a report style.
		/// </summary>
		protected GridElement(GridElement template) : base(template)
		{
		}

		internal GridElement(bool minimumContentForMasterGridClonning)
		{
		}

		[ApplyToDesigner(true)]
		[AmbientValue(null)]
		[Description("The font of the grid element.")]
		[Category("Appearance")]
		[Localizable(true)]
		public Font Font
		{
			get
			{
				// A stored value is recognised by comparing with the PropertyNotSetObject
				// sentinel, not with null.
				object storedValue = this.GetPropertyValue(GridElement.FontPropertyKey);
				if (storedValue != PropertyNotSetObject)
				{
					return (Font)storedValue;
				}
				// IsFontAmbient is virtual. With the base version this test is always true when
				// nothing is stored, so DefaultFont is reached only when a subclass reports the
				// font as not ambient.
				if (this.IsFontAmbient)
				{
					return this.AmbientFont;
				}
				return this.DefaultFont;
			}
			set
			{
				// Assigning null clears the local font, so the element inherits again; it does not
				// store null.
				if (value == null)
				{
					this.ResetFont();
					return;
				}
				// Nothing is done when the same font is already stored. A first assignment is
				// always stored, even if it equals the inherited font, and from then on it hides
				// later changes to the parent.
				if (!this.IsPropertyDefined(GridElement.FontPropertyKey) ||
				    !value.Equals(this.GetPropertyValue(GridElement.FontPropertyKey)))
				{
					this.SetPropertyValue(GridElement.FontPropertyKey, value);
					// A font change can alter both the minimum and the full content height, so
					// rows in either auto-height mode get a relayout.
					this.SmartInvalidate(true, true);
					this.OnFontChanged(EventArgs.Empty);
				}
			}
		}

		protected virtual Font DefaultFont
		{
			get
			{
				return Control.DefaultFont;
			}
		}

		/// <summary>
		/// Reads the parent's Font property, which resolves the same way one level up. Example: a
		/// cell and its row store nothing while the grid stores Arial, so the cell gets Arial
		/// through two calls. With no parent it falls back to DefaultFont.
		/// </summary>
		protected virtual Font AmbientFont
		{
			get
			{
				GridElement ambientParent = this.AmbientParent;
				if (ambientParent != null)
				{
					return ambientParent.Font;
				}
				return this.DefaultFont;
			}
		}

		[Browsable(false)]
		public virtual bool IsFontAmbient
		{
			get
			{
				return !this.IsPropertyDefined(GridElement.FontPropertyKey);
			}
		}

		/// <summary>
		/// Acts only when a local value exists, so resetting an inherited font neither repaints nor
		/// raises FontChanged.
		/// </summary>
		public void ResetFont()
		{
			if (this.IsPropertyDefined(GridElement.FontPropertyKey))
			{
				this.RemovePropertyValue(GridElement.FontPropertyKey);
				this.SmartInvalidate(true, true);
				this.OnFontChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// True only when a local font is stored, so inherited values are not written out.
		/// </summary>
		internal bool ShouldSerializeFont()
		{
			return this.IsPropertyDefined(GridElement.FontPropertyKey);
		}

		[Description("Raised when the value of the Font property is changed")]
		[Category("Property Changed")]
		public event EventHandler FontChanged
		{
			add
			{
				this.AddHandler(GridElement.FontChangedEventKey, value);
			}
			remove
			{
				this.RemoveHandler(GridElement.FontChangedEventKey, value);
			}
		}

		/// <summary>
		/// The single place FontChanged is raised. It is called by both the setter and ResetFont,
		/// so overrides see both kinds of change.
		/// </summary>
		protected virtual void OnFontChanged(EventArgs e)
		{
			this.RaiseEvent(GridElement.FontChangedEventKey, e);
		}

		[ApplyToDesigner(true)]
		[Category("Appearance")]
		[Description("The foreground color of the grid element.")]
		public Color ForeColor
		{
			get
			{
				object storedValue = this.GetPropertyValue(GridElement.ForeColorPropertyKey);
				if (storedValue != PropertyNotSetObject)
				{
					return (Color)storedValue;
				}
				if (this.IsForeColorAmbient)
				{
					return this.AmbientForeColor;
				}
				return this.DefaultForeColor;
			}
			set
			{
				// Color.Empty acts as "not set" and resets the property instead of being stored.
				if (value.IsEmpty)
				{
					this.ResetForeColor();
					return;
				}
				if (!this.IsPropertyDefined(GridElement.ForeColorPropertyKey) ||
				    !value.Equals(this.GetPropertyValue(GridElement.ForeColorPropertyKey)))
				{
					this.SetPropertyValue(GridElement.ForeColorPropertyKey, value);
					// A color change does not affect sizes, so only a repaint is requested and no
					// relayout.
					this.InvalidateSelfOrGrid();
					this.OnForeColorChanged(EventArgs.Empty);
				}
			}
		}

		protected virtual Color DefaultForeColor
		{
			get
			{
				return Control.DefaultForeColor;
			}
		}

		/// <summary>
		/// Same upward lookup as AmbientFont. An element with no parent gets the control's default
		/// fore color.
		/// </summary>
		protected virtual Color AmbientForeColor
		{
			get
			{
				GridElement ambientParent = this.AmbientParent;
				if (ambientParent != null)
				{
					return ambientParent.ForeColor;
				}
				return this.DefaultForeColor;
			}
		}

		[Browsable(false)]
		public virtual bool IsForeColorAmbient
		{
			get
			{
				return !this.IsPropertyDefined(GridElement.ForeColorPropertyKey);
			}
		}

		/// <summary>
		/// Runs only when a color is stored locally; otherwise no repaint and no event.
		/// </summary>
		public void ResetForeColor()
		{
			if (this.IsPropertyDefined(GridElement.ForeColorPropertyKey))
			{
				this.RemovePropertyValue(GridElement.ForeColorPropertyKey);
				this.InvalidateSelfOrGrid();
				this.OnForeColorChanged(EventArgs.Empty);
			}
		}

		internal bool ShouldSerializeForeColor()
		{
			return this.IsPropertyDefined(GridElement.ForeColorPropertyKey);
		}

		[Category("Property Changed")]
		[Description("Raised when the value of the ForeColor property is changed")]
		public event EventHandler ForeColorChanged
		{
			add
			{
				this.AddHandler(GridElement.ForeColorChangedEventKey, value);
			}
			remove
			{
				this.RemoveHandler(GridElement.ForeColorChangedEventKey, value);
			}
		}

		protected virtual void OnForeColorChanged(EventArgs e)
		{
			this.RaiseEvent(GridElement.ForeColorChangedEventKey, e);
		}

		[ApplyToDesigner(true)]
		[Category("Appearance")]
		[Description("The background color of the grid element.")]
		public Color BackColor
		{
			get
			{
				object storedValue = this.GetPropertyValue(GridElement.BackColorPropertyKey);
				if (storedValue != PropertyNotSetObject)
				{
					return (Color)storedValue;
				}
				if (this.IsBackColorAmbient)
				{
					return this.AmbientBackColor;
				}
				return this.DefaultBackColor;
			}
			set
			{
				// Like ForeColor, Color.Empty clears the local value so the back color is
				// inherited again.
				if (value.IsEmpty)
				{
					this.ResetBackColor();
					return;
				}
				if (!this.IsPropertyDefined(GridElement.BackColorPropertyKey) ||
				    !value.Equals(this.GetPropertyValue(GridElement.BackColorPropertyKey)))
				{
					this.SetPropertyValue(GridElement.BackColorPropertyKey, value);
					this.InvalidateSelfOrGrid();
					this.OnBackColorChanged(EventArgs.Empty);
				}
			}
		}

		protected virtual Color DefaultBackColor
		{
			get
			{
				return Control.DefaultBackColor;
			}
		}

		/// <summary>
		/// Asks the parent's BackColor getter, so the nearest element in the chain with a stored
		/// color wins.
		/// </summary>
		protected virtual Color AmbientBackColor
		{
			get
			{
				GridElement ambientParent = this.AmbientParent;
				if (ambientParent != null)
				{
					return ambientParent.BackColor;
				}
				return this.DefaultBackColor;
			}
		}

		[Browsable(false)]
		public virtual bool IsBackColorAmbient
		{
			get
			{
				return !this.IsPropertyDefined(GridElement.BackColorPropertyKey);
			}
		}

		/// <summary>
		/// Removes the local color, repaints, and raises BackColorChanged only if a color was
		/// stored.
		/// </summary>
		public void ResetBackColor()
		{
			if (this.IsPropertyDefined(GridElement.BackColorPropertyKey))
			{
				this.RemovePropertyValue(GridElement.BackColorPropertyKey);
				this.InvalidateSelfOrGrid();
				this.OnBackColorChanged(EventArgs.Empty);
			}
		}

		internal bool ShouldSerializeBackColor()
		{
			return this.IsPropertyDefined(GridElement.BackColorPropertyKey);
		}

		[Category("Property Changed")]
		[Description("Raised when the value of the BackColor property is changed")]
		public event EventHandler BackColorChanged
		{
			add
			{
				this.AddHandler(GridElement.BackColorChangedEventKey, value);
			}
			remove
			{
				this.RemoveHandler(GridElement.BackColorChangedEventKey, value);
			}
		}

		protected virtual void OnBackColorChanged(EventArgs e)
		{
			this.RaiseEvent(GridElement.BackColorChangedEventKey, e);
		}

		[Category("Appearance")]
		[ApplyToDesigner(true)]
		[Description("Indicates if partial lines should be clipped.")]
		public bool ClipPartialLine
		{
			get
			{
				object storedValue = this.GetPropertyValue(GridElement.ClipPartialLinePropertyKey);
				if (storedValue != PropertyNotSetObject)
				{
					return (bool)storedValue;
				}
				if (this.IsClipPartialLineAmbient)
				{
					return this.AmbientClipPartialLine;
				}
				return this.DefaultClipPartialLine;
			}
			set
			{
				// A bool has no "unset" value, so there is no reset-on-assign here. Any first
				// assignment pins a local value even if it matches the inherited one.
				if (!this.IsPropertyDefined(GridElement.ClipPartialLinePropertyKey) ||
				    !value.Equals(this.GetPropertyValue(GridElement.ClipPartialLinePropertyKey)))
				{
					this.SetPropertyValue(GridElement.ClipPartialLinePropertyKey, value);
					// Clipping affects only drawing, so a repaint suffices.
					this.InvalidateSelfOrGrid();
					this.OnClipPartialLineChanged(EventArgs.Empty);
				}
			}
		}

		protected virtual bool DefaultClipPartialLine
		{
			get
			{
				// Used only when nothing is stored and the subclass reports the value as not
				// ambient, or at the top of the chain.
				return true;
			}
		}

		protected virtual bool AmbientClipPartialLine
		{
			get
			{
				GridElement ambientParent = this.AmbientParent;
				if (ambientParent != null)
				{
					return ambientParent.ClipPartialLine;
				}
				return this.DefaultClipPartialLine;
			}
		}

		[Browsable(false)]
		public virtual bool IsClipPartialLineAmbient
		{
			get
			{
				return !this.IsPropertyDefined(GridElement.ClipPartialLinePropertyKey);
			}
		}

		public void ResetClipPartialLine()
		{
			if (this.IsPropertyDefined(GridElement.ClipPartialLinePropertyKey))
			{
				this.RemovePropertyValue(GridElement.ClipPartialLinePropertyKey);
				this.InvalidateSelfOrGrid();
				this.OnClipPartialLineChanged(EventArgs.Empty);
			}
		}

		internal bool ShouldSerializeClipPartialLine()
		{
			return this.IsPropertyDefined(GridElement.ClipPartialLinePropertyKey);
		}

		[Description("Raised when the value of the ClipPartialLine property is changed.")]
		[Category("Property Changed")]
		public event EventHandler ClipPartialLineChanged
		{
			add
			{
				this.AddHandler(GridElement.ClipPartialLineChangedEventKey, value);
			}
			remove
			{
				this.RemoveHandler(GridElement.ClipPartialLineChangedEventKey, value);
			}
		}

		protected virtual void OnClipPartialLineChanged(EventArgs e)
		{
			this.RaiseEvent(GridElement.ClipPartialLineChangedEventKey, e);
		}

		[Category("Appearance")]
		[ApplyToDesigner(true)]
		[Description("Indicates if the text of the grid element should be wrapped.")]
		public bool WordWrap
		{
			get
			{
				object storedValue = this.GetPropertyValue(GridElement.WordWrapPropertyKey);
				if (storedValue != PropertyNotSetObject)
				{
					return (bool)storedValue;
				}
				if (this.IsWordWrapAmbient)
				{
					return this.AmbientWordWrap;
				}
				return this.DefaultWordWrap;
			}
			set
			{
				// A first assignment always stores; later equal values are ignored.
				if (!this.IsPropertyDefined(GridElement.WordWrapPropertyKey) ||
				    !value.Equals(this.GetPropertyValue(GridElement.WordWrapPropertyKey)))
				{
					this.SetPropertyValue(GridElement.WordWrapPropertyKey, value);
					// Only affectsAllContents is passed, because wrapping changes how tall full
					// content is. Rows sized to their minimum just repaint.
					this.SmartInvalidate(false, true);
					this.OnWordWrapChanged(EventArgs.Empty);
				}
			}
		}

		protected virtual bool DefaultWordWrap
		{
			get
			{
				return true;
			}
		}

		protected virtual bool AmbientWordWrap
		{
			get
			{
				GridElement ambientParent = this.AmbientParent;
				if (ambientParent != null)
				{
					return ambientParent.WordWrap;
				}
				return this.DefaultWordWrap;
			}
		}

		[Browsable(false)]
		public virtual bool IsWordWrapAmbient
		{
			get
			{
				return !this.IsPropertyDefined(GridElement.WordWrapPropertyKey);
			}
		}

		public void ResetWordWrap()
		{
			if (this.IsPropertyDefined(GridElement.WordWrapPropertyKey))
			{
				this.RemovePropertyValue(GridElement.WordWrapPropertyKey);
				this.SmartInvalidate(false, true);
				this.OnWordWrapChanged(EventArgs.Empty);
			}
		}

		internal bool ShouldSerializeWordWrap()
		{
			return this.IsPropertyDefined(GridElement.WordWrapPropertyKey);
		}

		[Category("Property Changed")]
		[Description("Raised when the value of the WordWrap property is changed.")]
		public event EventHandler WordWrapChanged
		{
			add
			{
				this.AddHandler(GridElement.WordWrapChangedEventKey, value);
			}
			remove
			{
				this.RemoveHandler(GridElement.WordWrapChangedEventKey, value);
			}
		}

		protected virtual void OnWordWrapChanged(EventArgs e)
		{
			this.RaiseEvent(GridElement.WordWrapChangedEventKey, e);
		}

		[ApplyToDesigner(true)]
		[AmbientValue(HorizontalAlignment.Default)]
		[Category("Appearance")]
		[Localizable(true)]
		[Description("The horizontal alignment of the grid element's content.")]
		public HorizontalAlignment HorizontalAlignment
		{
			get
			{
				object storedValue = this.GetPropertyValue(GridElement.HorizontalAlignmentPropertyKey);
				if (storedValue != PropertyNotSetObject)
				{
					return (HorizontalAlignment)storedValue;
				}
				if (this.IsHorizontalAlignmentAmbient)
				{
					return this.AmbientHorizontalAlignment;
				}
				return this.DefaultHorizontalAlignment;
			}
			set
			{
				// The Default member means "not set". Assigning it clears the local value rather
				// than storing it.
				if (value == HorizontalAlignment.Default)
				{
					this.ResetHorizontalAlignment();
					return;
				}
				if (!this.IsPropertyDefined(GridElement.HorizontalAlignmentPropertyKey) ||
				    !value.Equals((HorizontalAlignment) this.GetPropertyValue(GridElement.HorizontalAlignmentPropertyKey)))
				{
					this.SetPropertyValue(GridElement.HorizontalAlignmentPropertyKey, value);
					this.InvalidateSelfOrGrid();
					this.OnHorizontalAlignmentChanged(EventArgs.Empty);
				}
			}
		}

		protected virtual HorizontalAlignment DefaultHorizontalAlignment
		{
			get
			{
				// The chain can end in Default. Alignment then turns that into a concrete side
				// from the cell's data type.
				return HorizontalAlignment.Default;
			}
		}

		/// <summary>
		/// Inherits from the parent's resolved value, which may itself still be Default.
		/// </summary>
		protected virtual HorizontalAlignment AmbientHorizontalAlignment
		{
			get
			{
				GridElement ambientParent = this.AmbientParent;
				if (ambientParent != null)
				{
					return ambientParent.HorizontalAlignment;
				}
				return this.DefaultHorizontalAlignment;
			}
		}

		[Browsable(false)]
		public virtual bool IsHorizontalAlignmentAmbient
		{
			get
			{
				return !this.IsPropertyDefined(GridElement.HorizontalAlignmentPropertyKey);
			}
		}

		public void ResetHorizontalAlignment()
		{
			if (this.IsPropertyDefined(GridElement.HorizontalAlignmentPropertyKey))
			{
				this.RemovePropertyValue(GridElement.HorizontalAlignmentPropertyKey);
				this.InvalidateSelfOrGrid();
				this.OnHorizontalAlignmentChanged(EventArgs.Empty);
			}
		}

		internal bool ShouldSerializeHorizontalAlignment()
		{
			return this.IsPropertyDefined(GridElement.HorizontalAlignmentPropertyKey);
		}

		[Description("Raised when the value of the HorizontalAlignment property is changed.")]
		[Category("Property Changed")]
		public event EventHandler HorizontalAlignmentChanged
		{
			add
			{
				this.AddHandler(GridElement.HorizontalAlignmentChangedEventKey, value);
			}
			remove
			{
				this.RemoveHandler(GridElement.HorizontalAlignmentChangedEventKey, value);
			}
		}

		protected virtual void OnHorizontalAlignmentChanged(EventArgs e)
		{
			this.RaiseEvent(GridElement.HorizontalAlignmentChangedEventKey, e);
		}

		[Category("Appearance")]
		[Description("The vertical alignment of the grid element's content.")]
		[ApplyToDesigner(true)]
		[Localizable(true)]
		[AmbientValue(VerticalAlignment.Default)]
		public VerticalAlignment VerticalAlignment
		{
			get
			{
				object storedValue = this.GetPropertyValue(GridElement.VerticalAlignmentPropertyKey);
				if (storedValue != PropertyNotSetObject)
				{
					return (VerticalAlignment)storedValue;
				}
				if (this.IsVerticalAlignmentAmbient)
				{
					return this.AmbientVerticalAlignment;
				}
				return this.DefaultVerticalAlignment;
			}
			set
			{
				if (value == VerticalAlignment.Default)
				{
					this.ResetVerticalAlignment();
					return;
				}
				if (!this.IsPropertyDefined(GridElement.VerticalAlignmentPropertyKey) ||
				    !value.Equals((VerticalAlignment) this.GetPropertyValue(GridElement.VerticalAlignmentPropertyKey)))
				{
					this.SetPropertyValue(GridElement.VerticalAlignmentPropertyKey, value);
					this.InvalidateSelfOrGrid();
					this.OnVerticalAlignmentChanged(EventArgs.Empty);
				}
			}
		}

		protected virtual VerticalAlignment DefaultVerticalAlignment
		{
			get
			{
				return VerticalAlignment.Default;
			}
		}

		protected virtual VerticalAlignment AmbientVerticalAlignment
		{
			get
			{
				GridElement ambientParent = this.AmbientParent;
				if (ambientParent != null)
				{
					return ambientParent.VerticalAlignment;
				}
				return this.DefaultVerticalAlignment;
			}
		}

		[Browsable(false)]
		public virtual bool IsVerticalAlignmentAmbient
		{
			get
			{
				return !this.IsPropertyDefined(GridElement.VerticalAlignmentPropertyKey);
			}
		}

		public void ResetVerticalAlignment()
		{
			if (this.IsPropertyDefined(GridElement.VerticalAlignmentPropertyKey))
			{
				this.RemovePropertyValue(GridElement.VerticalAlignmentPropertyKey);
				this.InvalidateSelfOrGrid();
				this.OnVerticalAlignmentChanged(EventArgs.Empty);
			}
		}

		internal bool ShouldSerializeVerticalAlignment()
		{
			return this.IsPropertyDefined(GridElement.VerticalAlignmentPropertyKey);
		}

		[Category("Property Changed")]
		[Description("Raised when the value of the VerticalAlignement property is changed.")]
		public event EventHandler VerticalAlignmentChanged
		{
			add
			{
				this.AddHandler(GridElement.VerticalAlignmentChangedEventKey, value);
			}
			remove
			{
				this.RemoveHandler(GridElement.VerticalAlignmentChangedEventKey, value);
			}
		}

		protected virtual void OnVerticalAlignmentChanged(EventArgs e)
		{
			this.RaiseEvent(GridElement.VerticalAlignmentChangedEventKey, e);
		}

		/// <summary>
		/// Turns the two separate alignments into one ContentAlignment, replacing Default with the
		/// data-type based choice. Example: an unset cell in an Int32 column gives Right and Top,
		/// so TopRight. An unset Boolean cell gives Center and Center, so MiddleCenter.
		/// </summary>
		[Browsable(false)]
		public ContentAlignment Alignment
		{
			get
			{
				VerticalAlignment verticalAlignment = this.VerticalAlignment;
				HorizontalAlignment horizontalAlignment = this.HorizontalAlignment;
				if (horizontalAlignment == HorizontalAlignment.Default)
				{
					horizontalAlignment = this.GetDefaultHorizontalAlignment();
				}
				if (verticalAlignment == VerticalAlignment.Default)
				{
					verticalAlignment = this.GetDefaultVerticalAlignment();
				}
				// Only the three vertical and three horizontal members listed below map to a
				// result. Any other combination breaks out of the switch and reaches the
				// exception.
				switch (verticalAlignment)
				{
				case VerticalAlignment.Top:
					switch (horizontalAlignment)
					{
					case HorizontalAlignment.Left:
						return ContentAlignment.TopLeft;
					case HorizontalAlignment.Center:
						return ContentAlignment.TopCenter;
					case HorizontalAlignment.Right:
						return ContentAlignment.TopRight;
					}
					break;
				case VerticalAlignment.Center:
					switch (horizontalAlignment)
					{
					case HorizontalAlignment.Left:
						return ContentAlignment.MiddleLeft;
					case HorizontalAlignment.Center:
						return ContentAlignment.MiddleCenter;
					case HorizontalAlignment.Right:
						return ContentAlignment.MiddleRight;
					}
					break;
				case VerticalAlignment.Bottom:
					switch (horizontalAlignment)
					{
					case HorizontalAlignment.Left:
						return ContentAlignment.BottomLeft;
					case HorizontalAlignment.Center:
						return ContentAlignment.BottomCenter;
					case HorizontalAlignment.Right:
						return ContentAlignment.BottomRight;
					}
					break;
				}
				throw new GridInternalException("The values of the HorizontalAlignment or VerticalAlignment properties are set to unexcepted values.");
			}
		}

		/// <summary>
		/// Picks a side from the column's data type when no alignment is set. Numeric CLR and
		/// SqlTypes columns go right, Boolean goes center, and everything else goes left. Elements
		/// that are not cells, or cells without a column, also get Left.
		/// </summary>
		internal HorizontalAlignment GetDefaultHorizontalAlignment()
		{
			Cell cell = this as Cell;
			if (cell != null)
			{
				Column parentColumn = cell.ParentColumn;
				if (parentColumn != null)
				{
					Type type = parentColumn.DataType;
					Type underlyingType = null;
					if (type != null)
					{
						// GetUnderlyingType gives null for non-nullable types, so the original
						// type is kept. For int? it gives Int32, which then takes the numeric
						// branch.
						underlyingType = Nullable.GetUnderlyingType(type);
					}
					if (underlyingType != null)
					{
						type = underlyingType;
					}
					if (type == SystemTypes.Int16Type || type == SystemTypes.Int32Type ||
					    type == SystemTypes.Int64Type || type == SystemTypes.ByteType ||
					    type == SystemTypes.DecimalType || type == SystemTypes.DoubleType ||
					    type == SystemTypes.SByteType || type == SystemTypes.SingleType ||
					    type == SystemTypes.UInt16Type || type == SystemTypes.UInt32Type ||
					    type == SystemTypes.UInt64Type || type == SqlTypes.Int16Type ||
					    type == SqlTypes.Int32Type || type == SqlTypes.Int64Type ||
					    type == SqlTypes.ByteType || type == SqlTypes.DecimalType ||
					    type == SqlTypes.DoubleType || type == SqlTypes.SingleType)
					{
						return HorizontalAlignment.Right;
					}
					if (type == SystemTypes.BooleanType)
					{
						return HorizontalAlignment.Center;
					}
				}
			}
			return HorizontalAlignment.Left;
		}

		/// <summary>
		/// Only Boolean columns, including bool?, are centered vertically. All other cells and all
		/// non-cell elements align to the top.
		/// </summary>
		internal VerticalAlignment GetDefaultVerticalAlignment()
		{
			Cell cell = this as Cell;
			if (cell != null)
			{
				Column parentColumn = cell.ParentColumn;
				if (parentColumn != null)
				{
					Type type = parentColumn.DataType;
					Type underlyingType = null;
					if (type != null)
					{
						underlyingType = Nullable.GetUnderlyingType(type);
					}
					if (underlyingType != null)
					{
						type = underlyingType;
					}
					if (type == SystemTypes.BooleanType)
					{
						return VerticalAlignment.Center;
					}
				}
			}
			return VerticalAlignment.Top;
		}

		[Category("Appearance")]
		[Description("Indicates how text displayed in the cell will be trimmed when it exceeds the edges of the layout rectangle.")]
		[ApplyToDesigner(true)]
		public StringTrimming Trimming
		{
			get
			{
				object storedValue = this.GetPropertyValue(GridElement.TrimmingPropertyKey);
				if (storedValue != PropertyNotSetObject)
				{
					return (StringTrimming)storedValue;
				}
				if (this.IsTrimmingAmbient)
				{
					return this.AmbientTrimming;
				}
				return this.DefaultTrimming;
			}
			set
			{
				// The stored value is cast before comparing, and a first assignment always stores.
				if (!this.IsPropertyDefined(GridElement.TrimmingPropertyKey) ||
				    !value.Equals((StringTrimming) this.GetPropertyValue(GridElement.TrimmingPropertyKey)))
				{
					this.SetPropertyValue(GridElement.TrimmingPropertyKey, value);
					// Trimming changes how much text fits, so, like WordWrap, it only forces a
					// relayout for rows that size to all content.
					this.SmartInvalidate(false, true);
					this.OnTrimmingChanged(EventArgs.Empty);
				}
			}
		}

		protected virtual StringTrimming DefaultTrimming
		{
			get
			{
				// Used when nothing is stored and nothing is inherited: words are cut and an
				// ellipsis is shown.
				return StringTrimming.EllipsisWord;
			}
		}

		protected virtual StringTrimming AmbientTrimming
		{
			get
			{
				GridElement ambientParent = this.AmbientParent;
				if (ambientParent != null)
				{
					return ambientParent.Trimming;
				}
				return this.DefaultTrimming;
			}
		}

		[Browsable(false)]
		public virtual bool IsTrimmingAmbient
		{
			get
			{
				return !this.IsPropertyDefined(GridElement.TrimmingPropertyKey);
			}
		}

		public void ResetTrimming()
		{
			if (this.IsPropertyDefined(GridElement.TrimmingPropertyKey))
			{
				this.RemovePropertyValue(GridElement.TrimmingPropertyKey);
				this.SmartInvalidate(false, true);
				this.OnTrimmingChanged(EventArgs.Empty);
			}
		}

		internal bool ShouldSerializeTrimming()
		{
			return this.IsPropertyDefined(GridElement.TrimmingPropertyKey);
		}

		[Description("Raised when the value of the Trimming property is changed.")]
		[Category("Property Changed")]
		public event EventHandler TrimmingChanged
		{
			add
			{
				this.AddHandler(GridElement.TrimmingChangedEventKey, value);
			}
			remove
			{
				this.RemoveHandler(GridElement.TrimmingChangedEventKey, value);
			}
		}

		protected virtual void OnTrimmingChanged(EventArgs e)
		{
			this.RaiseEvent(GridElement.TrimmingChangedEventKey, e);
		}

		[Description("Indicates if the content of cells(s) can be edited.")]
		[Category("Behavior")]
		public bool ReadOnly
		{
			get
			{
				object storedValue = this.GetPropertyValue(GridElement.ReadOnlyPropertyKey);
				if (storedValue != PropertyNotSetObject)
				{
					return (bool)storedValue;
				}
				if (this.IsReadOnlyAmbient)
				{
					return this.AmbientReadOnly;
				}
				return this.DefaultReadOnly;
			}
			set
			{
				// Stores the flag locally on first assignment. Later equal values raise nothing.
				if (!this.IsPropertyDefined(GridElement.ReadOnlyPropertyKey) ||
				    !value.Equals(this.GetPropertyValue(GridElement.ReadOnlyPropertyKey)))
				{
					this.SetPropertyValue(GridElement.ReadOnlyPropertyKey, value);
					// Only a repaint follows, so editors already open are not told here beyond the
					// ReadOnlyChanged event.
					this.InvalidateSelfOrGrid();
					this.OnReadOnlyChanged(EventArgs.Empty);
				}
			}
		}

		protected virtual bool DefaultReadOnly
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Editability is inherited. A cell with no local flag follows its row or grid, and at the
		/// top of the chain it is editable.
		/// </summary>
		protected virtual bool AmbientReadOnly
		{
			get
			{
				GridElement ambientParent = this.AmbientParent;
				if (ambientParent != null)
				{
					return ambientParent.ReadOnly;
				}
				return this.DefaultReadOnly;
			}
		}

		[Browsable(false)]
		public virtual bool IsReadOnlyAmbient
		{
			get
			{
				return !this.IsPropertyDefined(GridElement.ReadOnlyPropertyKey);
			}
		}

		public void ResetReadOnly()
		{
			if (this.IsPropertyDefined(GridElement.ReadOnlyPropertyKey))
			{
				this.RemovePropertyValue(GridElement.ReadOnlyPropertyKey);
				this.InvalidateSelfOrGrid();
				this.OnReadOnlyChanged(EventArgs.Empty);
			}
		}

		internal bool ShouldSerializeReadOnly()
		{
			return this.IsPropertyDefined(GridElement.ReadOnlyPropertyKey);
		}

		[Description("Raised when the value of the ReadOnly property is changed")]
		[Category("Property Changed")]
		public event EventHandler ReadOnlyChanged
		{
			add
			{
				this.AddHandler(GridElement.ReadOnlyChangedEventKey, value);
			}
			remove
			{
				this.RemoveHandler(GridElement.ReadOnlyChangedEventKey, value);
			}
		}

		protected virtual void OnReadOnlyChanged(EventArgs e)
		{
			this.RaiseEvent(GridElement.ReadOnlyChangedEventKey, e);
		}

		[Category("Appearance")]
		[TypeConverter("Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6")]
		[Description("The report style of the grid element.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GridElementReportStyle ReportStyle
		{
			get
			{
				// Returns the stored style directly when this element already has one. A null
				// result means it has to be created.
				object reportStyle = this.GetEntryValue(GridElement.ReportStylePropertyKey);
				if (reportStyle != null)
				{
					return (GridElementReportStyle)reportStyle;
				}
				// When the template holds a report style, a clone of it is used, so editing this
				// element's style does not touch the template.
				if (this.IsTemplatePropertyDefined(GridElement.ReportStylePropertyKey))
				{
					GridElement gridElement = this.Template as GridElement;
					reportStyle = (gridElement.GetReportStyleCore().Clone() as GridElementReportStyle);
				}
				else
				{
					reportStyle = this.CreateReportStyle();
				}
				// The created style is stored, so the getter has a side effect. From the first
				// read on, IsReportStyleDefined reports true and the same instance is returned.
				this.SetPropertyValue(GridElement.ReportStylePropertyKey, reportStyle);
				return (GridElementReportStyle)reportStyle;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[StrongNameIdentityPermission(SecurityAction.LinkDemand,
			PublicKey =
				"002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2")]
		[StrongNameIdentityPermission(SecurityAction.InheritanceDemand,
			PublicKey =
				"002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2")]
		public GridElementReportStyle GetReportStyleCore()
		{
			object storedValue = this.GetPropertyValue(GridElement.ReportStylePropertyKey);
			if (storedValue != PropertyNotSetObject)
			{
				return (GridElementReportStyle)storedValue;
			}
			return null;
		}

		[Browsable(false)]
		public bool IsReportStyleDefined
		{
			get
			{
				return this.IsPropertyDefined(GridElement.ReportStylePropertyKey);
			}
		}

		/// <summary>
		/// Drops the stored style without repainting or raising an event. The next ReportStyle read
		/// builds a new one.
		/// </summary>
		public void ResetReportStyle()
		{
			if (this.IsPropertyDefined(GridElement.ReportStylePropertyKey))
			{
				this.RemovePropertyValue(GridElement.ReportStylePropertyKey);
			}
		}

		/// <summary>
		/// Factory used on first access when no template style exists; subclasses can return a
		/// derived style.
		/// </summary>
		internal virtual GridElementReportStyle CreateReportStyle()
		{
			return new GridElementReportStyle();
		}

		[Description("Indicated if the GridElement is visible.")]
		[ApplyToDesigner(false)]
		[Category("Appearance")]
		public bool Visible
		{
			// Visibility is gated, not inherited: the element's own flag (stored or default) must
			// be true and its parent must be visible. Examples: stored false gives false whatever
			// the parent; stored true under a hidden parent gives false; nothing stored gives
			// ParentVisible && DefaultVisible.
			get
			{
				object storedValue = this.GetPropertyValue(GridElement.VisiblePropertyKey);
				if (storedValue != PropertyNotSetObject)
				{
					if ((bool)storedValue)
					{
						return this.ParentVisible;
					}
				}
				else if (this.ParentVisible)
				{
					return this.DefaultVisible;
				}
				return false;
			}
			set
			{
				// The new value is compared with the stored flag, not with the effective Visible.
				// Setting true inside a hidden parent still stores true, and Visible keeps
				// returning false.
				if (!this.IsPropertyDefined(GridElement.VisiblePropertyKey) ||
				    !value.Equals(this.GetPropertyValue(GridElement.VisiblePropertyKey)))
				{
					// Goes through the virtual SetVisibleCore, so subclasses can react to the
					// change before the repaint and event.
					this.SetVisibleCore(value ? GridElement.AmbientBool.True : GridElement.AmbientBool.False);
					this.InvalidateSelfOrGrid();
					this.OnVisibleChanged(EventArgs.Empty);
				}
			}
		}

		protected virtual bool DefaultVisible
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// True and False store a bool. Ambient, or any other value, removes the entry so
		/// DefaultVisible applies again.
		/// </summary>
		protected virtual void SetVisibleCore(GridElement.AmbientBool visible)
		{
			if (visible == GridElement.AmbientBool.True)
			{
				this.SetPropertyValue(GridElement.VisiblePropertyKey, true);
				return;
			}
			if (visible != GridElement.AmbientBool.False)
			{
				this.RemovePropertyValue(GridElement.VisiblePropertyKey);
				return;
			}
			this.SetPropertyValue(GridElement.VisiblePropertyKey, false);
		}

		protected bool ParentVisible
		{
			get
			{
				return this.GetParentVisible();
			}
		}

		[StrongNameIdentityPermission(SecurityAction.InheritanceDemand,
			PublicKey =
				"002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2")]
		internal virtual bool GetParentVisible()
		{
			GridElement ambientParent = this.AmbientParent;
			return ambientParent == null || ambientParent.Visible;
		}

		/// <summary>
		/// This element's own flag without consulting any ancestor. The paintability check uses it,
		/// since that check walks the parents separately.
		/// </summary>
		internal bool MySelfVisible
		{
			get
			{
				object propertyValue = this.GetPropertyValue(GridElement.VisiblePropertyKey);
				if (propertyValue != PropertyNotSetObject)
				{
					return (bool)propertyValue;
				}
				return this.DefaultVisible;
			}
		}

		/// <summary>
		/// Clears the local flag through SetVisibleCore with Ambient, then repaints and raises
		/// VisibleChanged, only when a flag was stored.
		/// </summary>
		public void ResetVisible()
		{
			if (this.IsPropertyDefined(GridElement.VisiblePropertyKey))
			{
				this.SetVisibleCore(GridElement.AmbientBool.Ambient);
				this.InvalidateSelfOrGrid();
				this.OnVisibleChanged(EventArgs.Empty);
			}
		}

		internal bool ShouldSerializeVisible()
		{
			return this.IsPropertyDefined(GridElement.VisiblePropertyKey);
		}

		[Description("Raised when the value of the Visible property is changed")]
		[Category("Property Changed")]
		public event EventHandler VisibleChanged
		{
			add
			{
				this.AddHandler(GridElement.VisibleChangedEventKey, value);
			}
			remove
			{
				this.RemoveHandler(GridElement.VisibleChangedEventKey, value);
			}
		}

		protected virtual void OnVisibleChanged(EventArgs e)
		{
			this.RaiseEvent(GridElement.VisibleChangedEventKey, e);
		}

		protected internal Theme Theme
		{
			get
			{
				// Null when the element is not attached to a control through a master grid.
				GridControl gridControl = this.GridControl;
				if (gridControl == null)
				{
					return null;
				}
				return gridControl.Theme;
			}
		}

		[ApplyToDesigner(true)]
		[Description("The object that contains data about the grid element")]
		[Category("Data")]
		[TypeConverter(typeof (StringConverter))]
		public object Tag
		{
			get
			{
				object storedValue = this.GetPropertyValue(GridElement.TagPropertyKey);
				if (storedValue != PropertyNotSetObject)
				{
					return storedValue;
				}
				return this.DefaultTag;
			}
			set
			{
				// Null clears the tag instead of being stored.
				if (value == null)
				{
					this.ResetTag();
					return;
				}
				if (!this.IsPropertyDefined(GridElement.TagPropertyKey) ||
				    !value.Equals(this.GetPropertyValue(GridElement.TagPropertyKey)))
				{
					// Tag has no event key here and no effect on drawing, so storing it triggers
					// no repaint and no event.
					this.SetPropertyValue(GridElement.TagPropertyKey, value);
				}
			}
		}

		protected virtual object DefaultTag
		{
			get
			{
				return null;
			}
		}

		public void ResetTag()
		{
			if (this.IsPropertyDefined(GridElement.TagPropertyKey))
			{
				this.RemovePropertyValue(GridElement.TagPropertyKey);
			}
		}

		internal bool ShouldSerializeTag()
		{
			return this.IsPropertyDefined(GridElement.TagPropertyKey);
		}

		[Description("Indicates whether the content of cells can be edited.")]
		[Category("Behavior")]
		public bool OverrideUIStyle
		{
			get
			{
				object storedValue = this.GetPropertyValue(GridElement.OverrideUIStylePropertyKey);
				if (storedValue != PropertyNotSetObject)
				{
					return (bool)storedValue;
				}
				if (this.IsOverrideUIStyleAmbient)
				{
					return this.AmbientOverrideUIStyle;
				}
				return this.DefaultOverrideUIStyle;
			}
			set
			{
				// Compares by casting the stored value to bool. A first assignment always stores
				// and raises OverrideUIStyleChanged.
				if (!this.IsPropertyDefined(GridElement.OverrideUIStylePropertyKey) ||
				    (bool)this.GetPropertyValue(GridElement.OverrideUIStylePropertyKey) != value)
				{
					this.SetPropertyValue(GridElement.OverrideUIStylePropertyKey, value);
					this.InvalidateSelfOrGrid();
					this.OnOverrideUIStyleChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Inherited from the parent like the appearance settings. With no parent it is false.
		/// </summary>
		protected virtual bool AmbientOverrideUIStyle
		{
			get
			{
				GridElement ambientParent = this.AmbientParent;
				if (ambientParent != null)
				{
					return ambientParent.OverrideUIStyle;
				}
				return this.DefaultOverrideUIStyle;
			}
		}

		[Browsable(false)]
		public virtual bool IsOverrideUIStyleAmbient
		{
			get
			{
				return !this.IsPropertyDefined(GridElement.OverrideUIStylePropertyKey);
			}
		}

		protected virtual bool DefaultOverrideUIStyle
		{
			get
			{
				return false;
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool IsOverrideUIStyleDefined
		{
			// Same test as ShouldSerializeOverrideUIStyle, exposed publicly and left out of XML
			// serialization.
			get
			{
				return this.IsPropertyDefined(GridElement.OverrideUIStylePropertyKey);
			}
		}

		public void ResetOverrideUIStyle()
		{
			if (this.IsPropertyDefined(GridElement.OverrideUIStylePropertyKey))
			{
				this.RemovePropertyValue(GridElement.OverrideUIStylePropertyKey);
				this.InvalidateSelfOrGrid();
				this.OnOverrideUIStyleChanged(EventArgs.Empty);
			}
		}

		internal bool ShouldSerializeOverrideUIStyle()
		{
			return this.IsPropertyDefined(GridElement.OverrideUIStylePropertyKey);
		}

		[Category("Property Changed")]
		[Description("Raised when the value of the OverrideUIStyle property is changed")]
		public event EventHandler OverrideUIStyleChanged
		{
			add
			{
				this.AddHandler(GridElement.OverrideUIStyleChangedEventKey, value);
			}
			remove
			{
				this.RemoveHandler(GridElement.OverrideUIStyleChangedEventKey, value);
			}
		}

		protected virtual void OnOverrideUIStyleChanged(EventArgs e)
		{
			this.RaiseEvent(GridElement.OverrideUIStyleChangedEventKey, e);
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public GridControl GridControl
		{
			get
			{
				// Reaches the control through the top master grid. The result is null when the
				// element is detached or its topmost grid is not a MasterGrid.
				MasterGrid rootGrid = this.GetRootGrid();
				if (rootGrid != null)
				{
					return rootGrid.InternalGridControl;
				}
				return null;
			}
		}

		/// <summary>
		/// Clears only the appearance settings. ReadOnly, Visible, Tag and ReportStyle keep their
		/// values. Each Reset call repaints or relayouts and raises its event only if that setting
		/// was stored.
		/// </summary>
		public virtual void ResetStyle()
		{
			this.ResetFont();
			this.ResetForeColor();
			this.ResetBackColor();
			this.ResetClipPartialLine();
			this.ResetWordWrap();
			this.ResetHorizontalAlignment();
			this.ResetVerticalAlignment();
			this.ResetTrimming();
			this.ResetOverrideUIStyle();
		}

		[StrongNameIdentityPermission(SecurityAction.InheritanceDemand,
			PublicKey =
				"002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2")]
		internal virtual bool GetCanBePaintable()
		{
			if (!this.GetCanBePaintableAssumingParentIsPaintable())
			{
				return false;
			}
			GridElement ambientParent = this.AmbientParent;
			return !(ambientParent == null) && ambientParent.GetCanBePaintable();
		}

		[StrongNameIdentityPermission(SecurityAction.InheritanceDemand,
			PublicKey =
				"002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2")]
		internal virtual bool GetCanBePaintableAssumingParentIsPaintable()
		{
			return true;
		}

		[StrongNameIdentityPermission(SecurityAction.InheritanceDemand,
			PublicKey =
				"002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2")]
		internal virtual bool GetPaintable()
		{
			if (!this.GetPaintableAssumingParentIsPaintable())
			{
				return false;
			}
			GridElement ambientParent = this.AmbientParent;
			return !(ambientParent == null) && ambientParent.GetPaintable();
		}

		[StrongNameIdentityPermission(SecurityAction.InheritanceDemand,
			PublicKey =
				"002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2")]
		internal virtual bool GetPaintableAssumingParentIsPaintable()
		{
			return this.MySelfVisible;
		}

		[StrongNameIdentityPermission(SecurityAction.InheritanceDemand,
			PublicKey =
				"002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2")]
		internal virtual MasterGrid GetRootGrid()
		{
			DetailGrid detailGrid = this.ParentGrid;
			DetailGrid topGrid = this as DetailGrid;
			while (detailGrid != null)
			{
				topGrid = detailGrid;
				detailGrid = detailGrid.ParentGrid;
			}
			return topGrid as MasterGrid;
		}

		internal void MakeVisible()
		{
			// When the parent is visible and the default is visible, clearing the local flag is
			// tried first, so the element goes back to following the default rather than pinning
			// true.
			if (this.ParentVisible && this.DefaultVisible)
			{
				this.ResetVisible();
				// If clearing did not make the element visible, for example because a subclass
				// overrides the visibility hooks, true is stored explicitly.
				if (!this.Visible)
				{
					this.Visible = true;
					return;
				}
			}
			else
			{
				// Under a hidden parent, true is stored, but Visible stays false until the parent
				// shows.
				this.Visible = true;
			}
		}

		internal void SmartInvalidate(bool affectsMinimum, bool affectsAllContents)
		{
			// For elements that are neither rows nor cells, either flag is enough to require a
			// relayout.
			bool needsLayout = affectsMinimum || affectsAllContents;
			Row row = this as Row;
			if (row == null)
			{
				Cell cell = this as Cell;
				if (cell != null)
				{
					row = cell.ParentRow;
				}
			}
			// For rows and cells, the row's auto-height mode decides. Example: WordWrap passes
			// (false, true); a row in Minimum mode just repaints, while a row in AllContent mode
			// gets a relayout. Font passes (true, true) and relayouts in either of those modes.
			if (row != null)
			{
				AutoHeightMode autoHeightMode = row.AutoHeightMode;
				needsLayout = ((autoHeightMode == AutoHeightMode.Minimum && affectsMinimum) ||
				        (autoHeightMode == AutoHeightMode.AllContent && affectsAllContents));
			}
			if (needsLayout)
			{
				// The relayout is requested from the parent grid. If a relayout is needed but
				// there is no parent grid, nothing is invalidated at all.
				DetailGrid detailGrid = this.ParentGrid;
				if (detailGrid != null)
				{
					detailGrid.UpdateRectangles();
					return;
				}
			}
			else
			{
				this.InvalidateSelfOrGrid();
			}
		}

		/// <summary>
		/// Visual elements repaint only their own area. Other elements repaint the whole control,
		/// and detached elements repaint nothing.
		/// </summary>
		private void InvalidateSelfOrGrid()
		{
			VisualGridElement visualGridElement = this as VisualGridElement;
			if (visualGridElement != null)
			{
				visualGridElement.Invalidate();
				return;
			}
			GridControl gridControl = this.GridControl;
			if (gridControl != null)
			{
				gridControl.Invalidate();
			}
		}

		[StrongNameIdentityPermission(SecurityAction.InheritanceDemand,
			PublicKey =
				"002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2")]
		internal virtual GridElementAccessibleObject CreateAccessibilityInstance()
		{
			// Default factory result. Subclasses that support accessibility return their own
			// object.
			return null;
		}

		internal GridElementAccessibleObject AccessibilityObject
		{
			get
			{
				// Created lazily through the virtual factory on first access and then kept in the
				// store, so later reads return the same instance.
				object propertyValue = this.GetPropertyValue(GridElement.AccessibilityObjectPropertyKey);
				if (propertyValue == PropertyNotSetObject)
				{
					propertyValue = this.CreateAccessibilityInstance();
					this.SetPropertyValue(GridElement.AccessibilityObjectPropertyKey, propertyValue);
				}
				return propertyValue as GridElementAccessibleObject;
			}
		}

		internal static string GenerateAccessibleName(string unformatedText)
		{
			StringBuilder stringBuilder = new StringBuilder(64);
			bool first = true;
			bool lastIsSpace = false;
			for (int i = 0; i < unformatedText.Length; i++)
			{
				char c = unformatedText[i];
				if (c >='A' && c <='Z' && !first)
				{
					if (!lastIsSpace)
					{
						stringBuilder.Append(' ');
					}
					stringBuilder.Append(c.ToString().ToLower(CultureInfo.InvariantCulture));
				}
				else if (c >='0' && c <='9' && !first)
				{
					if (!lastIsSpace)
					{
						stringBuilder.Append(' ');
					}
					stringBuilder.Append(c);
				}
				else
				{
					stringBuilder.Append(c);
				}
				// Tracks only a literal space from the input. Spaces inserted by this method are
				// not seen here, which is fine because an insertion is always followed by the
				// appended character.
				lastIsSpace = (c == ' ');
				first = false;
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Handlers given to the Disposed event are not kept, so it is never raised.
		/// </summary>
		event EventHandler IComponent.Disposed
		{
			add
			{
			}
			remove
			{
			}
		}

		ISite IComponent.Site
		{
			get
			{
				// The site is read back from the property store; the cast yields null when none
				// was set.
				return (this.GetPropertyValue(GridElement.SiteFieldKey) as ISite);
			}
			set
			{
				this.SetPropertyValue(GridElement.SiteFieldKey, value);
			}
		}

		void IDisposable.Dispose()
		{
		}
	}
}
