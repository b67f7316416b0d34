using System;
using Xceed.Grid;
using Xceed.Grid.Collections;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Xceed.Grid.Reporting;
using System.Reflection;
using System.IO;
using System.ComponentModel;
using System.Security.Permissions;
using Xceed.Utils.Drawing;

namespace Xceed.Grid
{
	/// <summary>
	/// Per-row selector element; a selector built with the public constructor has no row and serves
	/// as a template, while CreateInstance produces row-bound copies.
	/// </summary>
	public class RowSelector : VisualGridElement
	{
		#region Internal class data

		/// <summary>
		/// Cached type whose Assembly is the source PaintForeground uses for the embedded .ico
		/// resources drawn when an image index is -2.
		/// </summary>
		internal static readonly Type RowSelectorType = typeof( RowSelector );

		#endregion

		#region Private static class data

		/// <summary>
		/// Each key is a distinct object reference used to look up one value or handler list in the
		/// inherited property store; a selector carries only the entries actually set, not a field
		/// per property.
		/// </summary>
		private static readonly object HotTrackingPropertyKey = new object();
		private static readonly object CurrentImageIndexPropertyKey = new object();
		private static readonly object CurrentImageIndexChangedEventKey = new object();
		private static readonly object DefaultImageIndexPropertyKey = new object();
		private static readonly object DefaultImageIndexChangedEventKey = new object();
		private static readonly object SelectedImageIndexPropertyKey = new object();
		private static readonly object SelectedImageIndexChangedEventKey = new object();
		private static readonly object ErrorImageIndexPropertyKey = new object();
		private static readonly object ErrorImageIndexChangedEventKey = new object();
		private static readonly object EditImageIndexPropertyKey = new object();
		private static readonly object EditImageIndexChangedEventKey = new object();
		private static readonly object InsertImageIndexPropertyKey = new object();
		private static readonly object InsertImageIndexChangedEventKey = new object();
		/// <summary>
		/// Holds the drag state; when the key is absent MouseState reads as Idle, because
		/// SetMouseState removes it instead of storing Idle.
		/// </summary>
		private static readonly object MouseStatePropertyKey = new object();
		/// <summary>
		/// Holds the ToolTip that SetErrorToolTips creates lazily; RemoveErrorToolTips disposes it
		/// and removes the key, so the selector owns that tooltip's lifetime.
		/// </summary>
		private static readonly object ToolTipPropertyKey = new object();

		#endregion

		#region Private Fields

		/// <summary>
		/// Owning row; null on a template, and AmbientParent, ParentGrid, painting and the mouse
		/// handlers all reach the grid through it.
		/// </summary>
		private Row m_row;
		/// <summary>
		/// Pixel floor combined with the row's own MinHeight through Math.Max in dragging and
		/// double-click fitting; a row with MinHeight 2 still cannot go below 4.
		/// </summary>
		private const int ResizeRowMinHeight = 4;
		/// <summary>
		/// Height in pixels of the grab band near a row edge; with a bottom limit of 119,
		/// SetRowState treats Y values 117 to 119 as the bottom band.
		/// </summary>
		private const int MouseMoveThreshold = 3;

		#endregion Private Fields

		#region AccessibleDefaultActionDescription Property

		private static readonly object AccessibleDefaultActionDescriptionPropertyKey = new object();

		/// <summary>
		/// The store's PropertyNotSetObject sentinel separates "never set" from any stored string,
		/// so an explicit empty string is kept and returned instead of falling back to the default.
		/// </summary>
		[Description( "The default action description of the element for use by accessibility client applications." )]
		[Localizable( true )]
		[Category( "Accessibility" )]
		public string AccessibleDefaultActionDescription
		{
			get
			{
				object value = this.GetPropertyValue( AccessibleDefaultActionDescriptionPropertyKey );

				if( value != RowSelector.PropertyNotSetObject )
					return ( string )value;

				return this.DefaultAccessibleDefaultActionDescription;
			}
			set
			{
				// Assigning null resets the local value, so the getter falls back to
				// DefaultAccessibleDefaultActionDescription rather than returning null.
				if( value == null )
				{
					this.ResetAccessibleDefaultActionDescription();
					return;
				}

				// Skips the store write when the same string is already defined locally; string
				// equality, not reference identity, decides.
				if( this.IsPropertyDefined( AccessibleDefaultActionDescriptionPropertyKey ) && value.Equals( this.GetPropertyValue( AccessibleDefaultActionDescriptionPropertyKey ) ) )
					return;

				this.SetPropertyValue( AccessibleDefaultActionDescriptionPropertyKey, value );
			}
		}

		/// <summary>
		/// Virtual so a subclass can supply another fallback text without storing a value on every
		/// instance.
		/// </summary>
		protected virtual string DefaultAccessibleDefaultActionDescription
		{
			get
			{
				return "Double Click";
			}
		}

		/// <summary>
		/// Unlike the appearance resets further down, the accessibility resets do not invalidate,
		/// since none of these texts is used by painting.
		/// </summary>
		public void ResetAccessibleDefaultActionDescription()
		{
			if( this.IsPropertyDefined( AccessibleDefaultActionDescriptionPropertyKey ) )
			{
				this.RemovePropertyValue( AccessibleDefaultActionDescriptionPropertyKey );
			}
		}

		/// <summary>
		/// Lets the designer serializer write the value only when it was set on this element.
		/// </summary>
		internal bool ShouldSerializeAccessibleDefaultActionDescription()
		{
			return this.IsPropertyDefined( AccessibleDefaultActionDescriptionPropertyKey );
		}

		#endregion AccessibleDefaultActionDescription Property

		#region AccessibleDescription Property

		private static readonly object AccessibleDescriptionPropertyKey = new object();

		[Description( "The description of the element used by accessibility client applications." )]
		[Localizable( true )]
		[Category( "Accessibility" )]
		public string AccessibleDescription
		{
			get
			{
				object value = this.GetPropertyValue( AccessibleDescriptionPropertyKey );

				if( value != RowSelector.PropertyNotSetObject )
					return ( string )value;

				return this.DefaultAccessibleDescription;
			}
			set
			{
				if( value == null )
				{
					this.ResetAccessibleDescription();
					return;
				}

				if( this.IsPropertyDefined( AccessibleDescriptionPropertyKey ) && value.Equals( this.GetPropertyValue( AccessibleDescriptionPropertyKey ) ) )
					return;

				this.SetPropertyValue( AccessibleDescriptionPropertyKey, value );
			}
		}

		/// <summary>
		/// Fallback is the empty string, so an unset description reads as empty rather than null.
		/// </summary>
		protected virtual string DefaultAccessibleDescription
		{
			get
			{
				return string.Empty;
			}
		}

		public void ResetAccessibleDescription()
		{
			if( this.IsPropertyDefined( AccessibleDescriptionPropertyKey ) )
			{
				this.RemovePropertyValue( AccessibleDescriptionPropertyKey );
			}
		}

		internal bool ShouldSerializeAccessibleDescription()
		{
			return this.IsPropertyDefined( AccessibleDescriptionPropertyKey );
		}

		#endregion AccessibleDescription Property

		#region AccessibleName Property

		private static readonly object AccessibleNamePropertyKey = new object();

		[Description( "The name of the element used by accessibility client applications." )]
		[Localizable( true )]
		[Category( "Accessibility" )]
		public string AccessibleName
		{
			get
			{
				object value = this.GetPropertyValue( AccessibleNamePropertyKey );

				if( value != RowSelector.PropertyNotSetObject )
					return ( string )value;

				return this.DefaultAccessibleName;
			}
			set
			{
				if( value == null )
				{
					this.ResetAccessibleName();
					return;
				}

				if( this.IsPropertyDefined( AccessibleNamePropertyKey ) && value.Equals( this.GetPropertyValue( AccessibleNamePropertyKey ) ) )
					return;

				this.SetPropertyValue( AccessibleNamePropertyKey, value );
			}
		}

		/// <summary>
		/// Built from the runtime type name, so a subclass gets a name derived from its own class
		/// rather than from RowSelector.
		/// </summary>
		protected virtual string DefaultAccessibleName
		{
			get
			{
				return GridElement.GenerateAccessibleName( this.GetType().Name );
			}
		}

		public void ResetAccessibleName()
		{
			if( this.IsPropertyDefined( AccessibleNamePropertyKey ) )
			{
				this.RemovePropertyValue( AccessibleNamePropertyKey );
			}
		}

		internal bool ShouldSerializeAccessibleName()
		{
			return this.IsPropertyDefined( AccessibleNamePropertyKey );
		}

		#endregion AccessibleName Property

		#region QueryAccessibilityHelp Event

		private static readonly object QueryAccessibilityHelpEventKey = new object();

		/// <summary>
		/// Handlers are kept in the element's handler list under QueryAccessibilityHelpEventKey
		/// rather than in a delegate field.
		/// </summary>
		[Description( "Raised when an Accessibility client invokes help for that element" )]
		[Category( "Behavior" )]
		public event QueryAccessibilityHelpEventHandler QueryAccessibilityHelp
		{
			add
			{
				this.AddHandler( QueryAccessibilityHelpEventKey, value );
			}
			remove
			{
				this.RemoveHandler( QueryAccessibilityHelpEventKey, value );
			}
		}

		/// <summary>
		/// Raises the event through the stored handler list; overriding without calling this
		/// suppresses the event.
		/// </summary>
		protected internal virtual void OnQueryAccessibilityHelp( QueryAccessibilityHelpEventArgs e )
		{
			this.RaiseEvent( QueryAccessibilityHelpEventKey, e );
		}

		#endregion QueryAccessibilityHelp Event

		#region RowSelectorMouseState Enumeration

		/// <summary>
		/// Mouse interaction states; stored as a byte in the property store and read back through
		/// MouseState.
		/// </summary>
		protected enum RowSelectorMouseState : byte
		{
			/// <summary>
			/// Nothing in progress; SetRowState may move from here to ResizerReady when the pointer
			/// nears a resizable edge.
			/// </summary>
			Idle = 0,
			/// <summary>
			/// Pointer sits in a grab band and the pane's RowToResize names the row to resize; a
			/// left press starts ResizingRow.
			/// </summary>
			ResizerReady = 1,
			/// <summary>
			/// A drag is under way; OnMouseMove updates ValidResizedHeight and the resize line,
			/// OnMouseUp applies the height.
			/// </summary>
			ResizingRow = 2,
			/// <summary>
			/// Entered on a left press from Idle; SetRowState leaves it untouched until OnMouseUp
			/// or OnMouseLeave sets Idle again.
			/// </summary>
			SelectingRows = 3
		}

		#endregion RowSelectorMouseState Enumeration

		#region Constructors

		/// <summary>
		/// Creates a selector with no row, usable as the template passed to the protected copy
		/// constructor.
		/// </summary>
		public RowSelector()
		{
		}

		/// <summary>
		/// Virtual factory, so a subclass template yields instances of its own type; this selector
		/// is passed as the template whose settings the base copy constructor takes.
		/// </summary>
		protected internal virtual RowSelector CreateInstance( Row parentRow )
		{
			return new RowSelector( this, parentRow );
		}

		/// <summary>
		/// Copies style state from the template through the base constructor, then binds the row; a
		/// null parentRow leaves m_row null.
		/// </summary>
		protected RowSelector( RowSelector template, Row parentRow )
			: base( template )
		{
			if( parentRow != null )
			{
				m_row = parentRow;
			}
		}

		#endregion Constructors

		#region Public Properties

		// Override the Font to define attributes
		[Description( "The font of the grid element." )]
		[Category( "Appearance" )]
		[AmbientValue( null )]
		[Localizable( true )]
		[ApplyToDesigner( true )]
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public new Font Font
		{
			get
			{
				return base.Font;
			}
			set
			{
				base.Font = value;
			}
		}

		// Override the ForeColor to define attributes
		[Description( "The foreground color of the grid element." )]
		[Category( "Appearance" )]
		[ApplyToDesigner( true )]
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public new Color ForeColor
		{
			get
			{
				return base.ForeColor;
			}
			set
			{
				base.ForeColor = value;
			}
		}

		// Override the HorizontalAlignment to define attributes
		[Description( "The horizontal alignment of the grid element's content." )]
		[Category( "Appearance" )]
		[AmbientValue( HorizontalAlignment.Default )]
		[Localizable( true )]
		[ApplyToDesigner( true )]
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public new HorizontalAlignment HorizontalAlignment
		{
			get
			{
				return base.HorizontalAlignment;
			}
			set
			{
				base.HorizontalAlignment = value;
			}
		}

		// Override the VerticalAlignment to define attributes
		[Description( "The vertical alignment of the grid element's content." )]
		[Category( "Appearance" )]
		[AmbientValue( VerticalAlignment.Default )]
		[Localizable( true )]
		[ApplyToDesigner( true )]
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public new VerticalAlignment VerticalAlignment
		{
			get
			{
				return base.VerticalAlignment;
			}
			set
			{
				base.VerticalAlignment = value;
			}
		}

		// Override the ClipPartialLine to define attributes
		[Description( "Indicates if partial lines should be clipped." )]
		[Category( "Appearance" )]
		[ApplyToDesigner( true )]
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public new bool ClipPartialLine
		{
			get
			{
				return base.ClipPartialLine;
			}
			set
			{
				base.ClipPartialLine = value;
			}
		}

		// Override the Trimming to define attributes
		[Description( "Indicates how text displayed in the cell will be trimmed when it exceeds the edges of the layout rectangle." )]
		[Category( "Appearance" )]
		[ApplyToDesigner( true )]
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public new StringTrimming Trimming
		{
			get
			{
				return base.Trimming;
			}
			set
			{
				base.Trimming = value;
			}
		}

		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public new bool IsReportStyleDefined
		{
			get
			{
				return base.IsReportStyleDefined;
			}
		}

		// Override the VisualGridElementReportStyle to specify how the element
		// will be styled when it is used in a report.
		[Description( "The report style of the row selector." )]
		[Category( "Appearance" )]
		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public new VisualGridElementReportStyle ReportStyle
		{
			get
			{
				return base.ReportStyle;
			}
		}

		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		public new void ResetReportStyle()
		{
			base.ResetReportStyle();
		}

		// Override the WordWrap to define attributes
		[Description( "Indicates if the text of the grid element should be wrapped." )]
		[Category( "Appearance" )]
		[ApplyToDesigner( true )]
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public new bool WordWrap
		{
			get
			{
				return base.WordWrap;
			}
			set
			{
				base.WordWrap = value;
			}
		}

		// Override the ReadOnly to specify attributes
		[Description( "Indicates if the content of the grid element can be edited." )]
		[Category( "Behavior" )]
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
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

		#region HotTracking Property

		/// <summary>
		/// Hot tracking controls whether PaintBackground adds the Hot flag when the pointer is over
		/// the selector with no button held.
		/// </summary>
		[Description( "Indicates if hot tracking is enabled for the grid element." )]
		[Category( "Behavior" )]
		// Note the AmbientValue attribute is not present since false
		// is a valid value for this property.
		public bool HotTracking
		{
			// Resolution order: local value, then the pane's value while IsHotTrackingAmbient is
			// true, else DefaultHotTracking; e.g. unset locally with the pane set to false gives
			// false, and with no grid gives true.
			get
			{
				//Retrieve the property value
				object value = this.GetPropertyValue( HotTrackingPropertyKey );

				//If the property value is not defined at this level
				if( value == PropertyNotSetObject )
				{
					//Calculate the ambient value if the property is ambient at this level
					if( this.IsHotTrackingAmbient )
						return this.AmbientHotTracking;

					//Retrieve the property default value if the value is not ambient
					return this.DefaultHotTracking;
				}
				//Otherwise return the value
				else
				{
					return ( bool )value;
				}
			}
			// Only the local value is compared, so setting true while the effective value is
			// already true through the pane still stores it and stops the selector following the
			// pane.
			set
			{
				//Only set the value, if it is different than
				//the current value at this level
				if( this.IsPropertyDefined( HotTrackingPropertyKey )
					&& value.Equals( this.GetPropertyValue( HotTrackingPropertyKey ) ) )
					return;

				this.SetPropertyValue( HotTrackingPropertyKey, value );

				//The appearance of the grid element may need to be updated
				this.Invalidate();
			}
		}

		/// <summary>
		/// Reads the pane of the grid this selector belongs to; a detached selector gets
		/// DefaultHotTracking instead.
		/// </summary>
		protected virtual bool AmbientHotTracking
		{
			get
			{
				GridControl grid = this.GridControl;
				if( grid != null )
					return grid.RowSelectorPane.HotTracking;

				return this.DefaultHotTracking;
			}
		}

		/// <summary>
		/// Virtual: a subclass returning false while nothing is set makes the getter use
		/// DefaultHotTracking and ignore the pane.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public virtual bool IsHotTrackingAmbient
		{
			get
			{
				return !IsPropertyDefined( HotTrackingPropertyKey );
			}
		}

		protected virtual bool DefaultHotTracking
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Removes the local value and repaints only when one existed, so resetting an unset value
		/// costs nothing.
		/// </summary>
		public void ResetHotTracking()
		{
			if( this.IsPropertyDefined( HotTrackingPropertyKey ) )
			{
				this.RemovePropertyValue( HotTrackingPropertyKey );
				this.Invalidate();
			}
		}

		/// <summary>
		/// Private ShouldSerialize method found by the designer by naming convention; it persists
		/// the value only when set locally.
		/// </summary>
		private bool ShouldSerializeHotTracking()
		{
			return this.IsPropertyDefined( HotTrackingPropertyKey );
		}

		#endregion HotTracking Property

		#region CurrentImageIndex Property

		/// <summary>
		/// Image index rules used by PaintForeground: -1 draws no image, -2 draws a built-in image,
		/// other values index into ImageList, and int.MinValue is the reset marker that the setter
		/// turns into ResetCurrentImageIndex.
		/// </summary>
		[TypeConverter( "Xceed.Grid.Design.RowSelectorPaneImageIndexConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
		[Editor( "System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof( UITypeEditor ) )]
		[Description( "The index of the image used when a Row is current." )]
		[AmbientValue( int.MinValue )]
		[Localizable( true )]
		[Category( "Appearance" )]
		public int CurrentImageIndex
		{
			// Same three-level resolution as HotTracking: local value, then the pane's
			// CurrentImageIndex, then -2.
			get
			{
				//Retrieve the property value
				object value = this.GetPropertyValue( CurrentImageIndexPropertyKey );

				//If the property value is not defined at this level
				if( value == PropertyNotSetObject )
				{
					//Calculate the ambient value if the property is ambient at this level
					if( this.IsCurrentImageIndexAmbient )
						return this.AmbientCurrentImageIndex;

					//Retrieve the property default value if the value is not ambient
					return this.DefaultCurrentImageIndex;
				}
				else
				{
					return ( int )value;
				}
			}
			set
			{
				// If it is reset, Ambient value will be in effect.
				if( value == int.MinValue )
				{
					// Reset instead of storing int.MinValue, so the getter goes back to the
					// ambient pane value.
					ResetCurrentImageIndex();
					return;
				}

				//Only set the value, if it is different than
				//the current value at this level
				if( this.IsPropertyDefined( CurrentImageIndexPropertyKey )
					&& value.Equals( this.GetPropertyValue( CurrentImageIndexPropertyKey ) ) )
					return;

				// The duplicate check above looks only at the local value: with the pane at 3 and
				// nothing local, setting 3 still stores it and raises CurrentImageIndexChanged
				// although the effective index stays 3.
				this.SetPropertyValue( CurrentImageIndexPropertyKey, value );

				//The appearance of the grid element may need to be updated
				this.Invalidate();

				// Raised after the store and the invalidation, so handlers read the new value.
				this.OnCurrentImageIndexChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Pane value for the grid reached through this element; a detached selector uses -2.
		/// </summary>
		protected virtual int AmbientCurrentImageIndex
		{
			get
			{
				GridControl grid = this.GridControl;
				if( grid != null )
					return grid.RowSelectorPane.CurrentImageIndex;

				return this.DefaultCurrentImageIndex;
			}
		}

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool IsCurrentImageIndexAmbient
		{
			get
			{
				return !IsPropertyDefined( CurrentImageIndexPropertyKey );
			}
		}

		/// <summary>
		/// -2 makes PaintForeground draw the embedded Current.ico for a current row that is not
		/// being edited.
		/// </summary>
		protected virtual int DefaultCurrentImageIndex
		{
			get
			{
				return -2;
			}
		}

		/// <summary>
		/// Raises CurrentImageIndexChanged only when a local value was actually removed.
		/// </summary>
		public void ResetCurrentImageIndex()
		{
			if( this.IsPropertyDefined( CurrentImageIndexPropertyKey ) )
			{
				this.RemovePropertyValue( CurrentImageIndexPropertyKey );
				this.Invalidate();
				this.OnCurrentImageIndexChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeCurrentImageIndex()
		{
			return this.IsPropertyDefined( CurrentImageIndexPropertyKey );
		}

		[Description( "Raised when the value of the CurrentImageIndex property is changed." )]
		[Category( "Property Changed" )]
		public event System.EventHandler CurrentImageIndexChanged
		{
			add
			{
				this.AddHandler( CurrentImageIndexChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( CurrentImageIndexChangedEventKey, value );
			}
		}

		protected virtual void OnCurrentImageIndexChanged( EventArgs e )
		{
			this.RaiseEvent( CurrentImageIndexChangedEventKey, e );
		}

		#endregion CurrentImageIndex Property

		#region DefaultImageIndex Property

		/// <summary>
		/// Index used when no row state matches in PaintForeground; for it a value of -2 has no
		/// built-in resource name, so nothing is drawn.
		/// </summary>
		[TypeConverter( "Xceed.Grid.Design.RowSelectorPaneImageIndexConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
		[Editor( "System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof( UITypeEditor ) )]
		[Description( "The index of the image to use by default." )]
		[AmbientValue( int.MinValue )]
		[Localizable( true )]
		[Category( "Appearance" )]
		public int DefaultImageIndex
		{
			get
			{
				//Retrieve the property value
				object value = this.GetPropertyValue( DefaultImageIndexPropertyKey );

				//If the property value is not defined at this level
				if( value == PropertyNotSetObject )
				{
					//Calculate the ambient value if the property is ambient at this level
					if( this.IsDefaultImageIndexAmbient )
						return this.AmbientDefaultImageIndex;

					//Retrieve the property default value if the value is not ambient
					return this.DefaultDefaultImageIndex;
				}
				else
				{
					return ( int )value;
				}
			}
			// int.MinValue resets; any other value is stored if it differs from the local one,
			// then the selector repaints and raises the change event.
			set
			{
				// If it is reset, Ambient value will be in effect.
				if( value == int.MinValue )
				{
					ResetDefaultImageIndex();
					return;
				}

				//Only set the value, if it is different than
				//the current value at this level
				if( this.IsPropertyDefined( DefaultImageIndexPropertyKey )
					&& value.Equals( this.GetPropertyValue( DefaultImageIndexPropertyKey ) ) )
					return;

				this.SetPropertyValue( DefaultImageIndexPropertyKey, value );

				//The appearance of the grid element may need to be updated
				this.Invalidate();

				this.OnDefaultImageIndexChanged( EventArgs.Empty );
			}
		}

		protected virtual int AmbientDefaultImageIndex
		{
			get
			{
				GridControl grid = this.GridControl;
				if( grid != null )
					return grid.RowSelectorPane.DefaultImageIndex;

				return this.DefaultDefaultImageIndex;
			}
		}

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool IsDefaultImageIndexAmbient
		{
			get
			{
				return !IsPropertyDefined( DefaultImageIndexPropertyKey );
			}
		}

		protected virtual int DefaultDefaultImageIndex
		{
			get
			{
				return -2;
			}
		}

		/// <summary>
		/// Unlike the other image index resets this one is protected, so outside code resets it by
		/// assigning int.MinValue through the public setter.
		/// </summary>
		protected void ResetDefaultImageIndex()
		{
			if( this.IsPropertyDefined( DefaultImageIndexPropertyKey ) )
			{
				this.RemovePropertyValue( DefaultImageIndexPropertyKey );
				this.Invalidate();
				this.OnDefaultImageIndexChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeDefaultImageIndex()
		{
			return this.IsPropertyDefined( DefaultImageIndexPropertyKey );
		}

		/// <summary>
		/// The change event for DefaultImageIndex is protected, so only subclasses can subscribe to
		/// it.
		/// </summary>
		[Description( "Raised when the value of the DefaultImageIndex property is changed." )]
		[Category( "Property Changed" )]
		protected event System.EventHandler DefaultImageIndexChanged
		{
			add
			{
				this.AddHandler( DefaultImageIndexChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( DefaultImageIndexChangedEventKey, value );
			}
		}

		protected virtual void OnDefaultImageIndexChanged( EventArgs e )
		{
			this.RaiseEvent( DefaultImageIndexChangedEventKey, e );
		}

		#endregion DefaultImageIndex Property

		#region SelectedImageIndex Property

		/// <summary>
		/// Used for a selected row that is neither current nor an insertion row; -2 draws nothing
		/// here because PaintForeground gives selection no built-in resource name.
		/// </summary>
		[TypeConverter( "Xceed.Grid.Design.RowSelectorPaneImageIndexConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
		[Editor( "System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof( UITypeEditor ) )]
		[Description( "The index of the image to use to represent the selected row." )]
		[AmbientValue( int.MinValue )]
		[Localizable( true )]
		[Category( "Appearance" )]
		public int SelectedImageIndex
		{
			get
			{
				//Retrieve the property value
				object value = this.GetPropertyValue( SelectedImageIndexPropertyKey );

				//If the property value is not defined at this level
				if( value == PropertyNotSetObject )
				{
					//Calculate the ambient value if the property is ambient at this level
					if( this.IsSelectedImageIndexAmbient )
						return this.AmbientSelectedImageIndex;

					//Retrieve the property default value if the value is not ambient
					return this.DefaultSelectedImageIndex;
				}
				else
				{
					return ( int )value;
				}
			}
			set
			{
				// If it is reset, Ambient value will be in effect.
				if( value == int.MinValue )
				{
					ResetSelectedImageIndex();
					return;
				}

				//Only set the value, if it is different than
				//the current value at this level
				if( this.IsPropertyDefined( SelectedImageIndexPropertyKey )
					&& value.Equals( this.GetPropertyValue( SelectedImageIndexPropertyKey ) ) )
					return;

				this.SetPropertyValue( SelectedImageIndexPropertyKey, value );

				//The appearance of the grid element may need to be updated
				this.Invalidate();

				this.OnSelectedImageIndexChanged( EventArgs.Empty );
			}
		}

		protected virtual int AmbientSelectedImageIndex
		{
			get
			{
				GridControl grid = this.GridControl;
				if( grid != null )
					return grid.RowSelectorPane.SelectedImageIndex;

				return this.DefaultSelectedImageIndex;
			}
		}

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool IsSelectedImageIndexAmbient
		{
			get
			{
				return !IsPropertyDefined( SelectedImageIndexPropertyKey );
			}
		}

		protected virtual int DefaultSelectedImageIndex
		{
			get
			{
				return -2;
			}
		}

		public void ResetSelectedImageIndex()
		{
			if( this.IsPropertyDefined( SelectedImageIndexPropertyKey ) )
			{
				this.RemovePropertyValue( SelectedImageIndexPropertyKey );
				this.Invalidate();
				this.OnSelectedImageIndexChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeSelectedImageIndex()
		{
			return this.IsPropertyDefined( SelectedImageIndexPropertyKey );
		}

		[Description( "Raised when the value of the SelectedImageIndex property is changed." )]
		[Category( "Property Changed" )]
		public event System.EventHandler SelectedImageIndexChanged
		{
			add
			{
				this.AddHandler( SelectedImageIndexChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( SelectedImageIndexChangedEventKey, value );
			}
		}

		protected virtual void OnSelectedImageIndexChanged( EventArgs e )
		{
			this.RaiseEvent( SelectedImageIndexChangedEventKey, e );
		}

		#endregion SelectedImageIndex Property

		#region ErrorImageIndex Property

		/// <summary>
		/// Used whenever HaveToPaintErrorIcon returns true; -2 draws the root grid's
		/// GetDefaultErrorImage result instead of an embedded resource.
		/// </summary>
		[TypeConverter( "Xceed.Grid.Design.RowSelectorPaneImageIndexConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
		[Editor( "System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof( UITypeEditor ) )]
		[Description( "The index of the image to use to represent the row which contains errors." )]
		[AmbientValue( int.MinValue )]
		[Localizable( true )]
		[Category( "Appearance" )]
		public int ErrorImageIndex
		{
			get
			{
				//Retrieve the property value
				object value = this.GetPropertyValue( ErrorImageIndexPropertyKey );

				//If the property value is not defined at this level
				if( value == PropertyNotSetObject )
				{
					//Calculate the ambient value if the property is ambient at this level
					if( this.IsErrorImageIndexAmbient )
						return this.AmbientErrorImageIndex;

					//Retrieve the property default value if the value is not ambient
					return this.DefaultErrorImageIndex;
				}
				else
				{
					return ( int )value;
				}
			}
			set
			{
				// If it is reset, Ambient value will be in effect.
				if( value == int.MinValue )
				{
					ResetErrorImageIndex();
					return;
				}

				//Only set the value, if it is different than
				//the current value at this level
				if( this.IsPropertyDefined( ErrorImageIndexPropertyKey )
					&& value.Equals( this.GetPropertyValue( ErrorImageIndexPropertyKey ) ) )
					return;

				this.SetPropertyValue( ErrorImageIndexPropertyKey, value );

				//The appearance of the grid element may need to be updated
				this.Invalidate();

				this.OnErrorImageIndexChanged( EventArgs.Empty );
			}
		}

		protected virtual int AmbientErrorImageIndex
		{
			get
			{
				GridControl grid = this.GridControl;
				if( grid != null )
					return grid.RowSelectorPane.ErrorImageIndex;

				return this.DefaultErrorImageIndex;
			}
		}

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool IsErrorImageIndexAmbient
		{
			get
			{
				return !IsPropertyDefined( ErrorImageIndexPropertyKey );
			}
		}

		protected virtual int DefaultErrorImageIndex
		{
			get
			{
				return -2;
			}
		}

		public void ResetErrorImageIndex()
		{
			if( this.IsPropertyDefined( ErrorImageIndexPropertyKey ) )
			{
				this.RemovePropertyValue( ErrorImageIndexPropertyKey );
				this.Invalidate();
				this.OnErrorImageIndexChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeErrorImageIndex()
		{
			return this.IsPropertyDefined( ErrorImageIndexPropertyKey );
		}

		[Description( "Raised when the value of the ErrorImageIndex property is changed." )]
		[Category( "Property Changed" )]
		public event System.EventHandler ErrorImageIndexChanged
		{
			add
			{
				this.AddHandler( ErrorImageIndexChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( ErrorImageIndexChangedEventKey, value );
			}
		}

		protected virtual void OnErrorImageIndexChanged( EventArgs e )
		{
			this.RaiseEvent( ErrorImageIndexChangedEventKey, e );
		}

		#endregion ErrorImageIndex Property

		#region EditImageIndex Property

		/// <summary>
		/// Used when the current row, plain or insertion, is being edited; -2 draws the embedded
		/// Edition.ico.
		/// </summary>
		[TypeConverter( "Xceed.Grid.Design.RowSelectorPaneImageIndexConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
		[Editor( "System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof( UITypeEditor ) )]
		[Description( "The index of the image to use to represent the row being edited." )]
		[AmbientValue( int.MinValue )]
		[Localizable( true )]
		[Category( "Appearance" )]
		public int EditImageIndex
		{
			get
			{
				//Retrieve the property value
				object value = this.GetPropertyValue( EditImageIndexPropertyKey );

				//If the property value is not defined at this level
				if( value == PropertyNotSetObject )
				{
					//Calculate the ambient value if the property is ambient at this level
					if( this.IsEditImageIndexAmbient )
						return this.AmbientEditImageIndex;

					//Retrieve the property default value if the value is not ambient
					return this.DefaultEditImageIndex;
				}
				else
				{
					return ( int )value;
				}
			}
			set
			{
				// If it is reset, Ambient value will be in effect.
				if( value == int.MinValue )
				{
					ResetEditImageIndex();
					return;
				}


				//Only set the value, if it is different than
				//the current value at this level
				if( this.IsPropertyDefined( EditImageIndexPropertyKey )
					&& value.Equals( this.GetPropertyValue( EditImageIndexPropertyKey ) ) )
					return;

				this.SetPropertyValue( EditImageIndexPropertyKey, value );

				//The appearance of the grid element may need to be updated
				this.Invalidate();

				this.OnEditImageIndexChanged( EventArgs.Empty );
			}
		}

		protected virtual int AmbientEditImageIndex
		{
			get
			{
				GridControl grid = this.GridControl;
				if( grid != null )
					return grid.RowSelectorPane.EditImageIndex;

				return this.DefaultEditImageIndex;
			}
		}

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool IsEditImageIndexAmbient
		{
			get
			{
				return !IsPropertyDefined( EditImageIndexPropertyKey );
			}
		}

		protected virtual int DefaultEditImageIndex
		{
			get
			{
				return -2;
			}
		}

		public void ResetEditImageIndex()
		{
			if( this.IsPropertyDefined( EditImageIndexPropertyKey ) )
			{
				this.RemovePropertyValue( EditImageIndexPropertyKey );
				this.Invalidate();
				this.OnEditImageIndexChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeEditImageIndex()
		{
			return this.IsPropertyDefined( EditImageIndexPropertyKey );
		}

		[Description( "Raised when the value of the EditImageIndex property is changed." )]
		[Category( "Property Changed" )]
		public event System.EventHandler EditImageIndexChanged
		{
			add
			{
				this.AddHandler( EditImageIndexChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( EditImageIndexChangedEventKey, value );
			}
		}

		protected virtual void OnEditImageIndexChanged( EventArgs e )
		{
			this.RaiseEvent( EditImageIndexChangedEventKey, e );
		}

		#endregion EditImageIndex Property

		#region InsertImageIndex Property

		/// <summary>
		/// Used for an insertion row that is not being edited, whether current or not; -2 draws the
		/// embedded Insertion.ico.
		/// </summary>
		[TypeConverter( "Xceed.Grid.Design.RowSelectorPaneImageIndexConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
		[Editor( "System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof( UITypeEditor ) )]
		[Description( "The index of the image to use to represent the insertion row." )]
		[AmbientValue( int.MinValue )]
		[Localizable( true )]
		[Category( "Appearance" )]
		public int InsertImageIndex
		{
			get
			{
				//Retrieve the property value
				object value = this.GetPropertyValue( InsertImageIndexPropertyKey );

				//If the property value is not defined at this level
				if( value == PropertyNotSetObject )
				{
					//Calculate the ambient value if the property is ambient at this level
					if( this.IsInsertImageIndexAmbient )
						return this.AmbientInsertImageIndex;

					//Retrieve the property default value if the value is not ambient
					return this.DefaultInsertImageIndex;
				}
				else
				{
					return ( int )value;
				}
			}
			set
			{
				// If it is reset, Ambient value will be in effect.
				if( value == int.MinValue )
				{
					ResetInsertImageIndex();
					return;
				}

				//Only set the value, if it is different than
				//the current value at this level
				if( this.IsPropertyDefined( InsertImageIndexPropertyKey )
					&& value.Equals( this.GetPropertyValue( InsertImageIndexPropertyKey ) ) )
					return;

				this.SetPropertyValue( InsertImageIndexPropertyKey, value );

				//The appearance of the grid element may need to be updated
				this.Invalidate();

				this.OnInsertImageIndexChanged( EventArgs.Empty );
			}
		}

		protected virtual int AmbientInsertImageIndex
		{
			get
			{
				GridControl grid = this.GridControl;
				if( grid != null )
					return grid.RowSelectorPane.InsertImageIndex;

				return this.DefaultInsertImageIndex;
			}
		}

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool IsInsertImageIndexAmbient
		{
			get
			{
				return !IsPropertyDefined( InsertImageIndexPropertyKey );
			}
		}

		protected virtual int DefaultInsertImageIndex
		{
			get
			{
				return -2;
			}
		}

		public void ResetInsertImageIndex()
		{
			if( this.IsPropertyDefined( InsertImageIndexPropertyKey ) )
			{
				this.RemovePropertyValue( InsertImageIndexPropertyKey );
				this.Invalidate();
				this.OnInsertImageIndexChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeInsertImageIndex()
		{
			return this.IsPropertyDefined( InsertImageIndexPropertyKey );
		}

		[Description( "Raised when the value of the InsertImageIndex property is changed." )]
		[Category( "Property Changed" )]
		public event System.EventHandler InsertImageIndexChanged
		{
			add
			{
				this.AddHandler( InsertImageIndexChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( InsertImageIndexChangedEventKey, value );
			}
		}

		protected virtual void OnInsertImageIndexChanged( EventArgs e )
		{
			this.RaiseEvent( InsertImageIndexChangedEventKey, e );
		}

		#endregion InsertImageIndex Property

		/// <summary>
		/// Hidden from the designer; the list always comes from the root grid's pane, and
		/// PaintForeground draws nothing for non-default indexes when it is null.
		/// </summary>
		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public ImageList ImageList
		{
			get
			{
				// Even if the row selector can find an ambient image list without a root grid,
				// we chose to force the presence of a root grid in order to set the image list.
				// This is done to prevent modifications while the styles are being cloned 
				// for a group. In addition, this is done for better design consistency among
				// all the ambiant properties.
				MasterGrid root = this.GetRootGrid();
				if( root != null )
					return root.RowSelectorPane.ImageList;

				return null;
			}
		}

		#region Row Property

		/// <summary>
		/// Read-only; the binding is set at construction or through SetParentRow.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public Row Row
		{
			get
			{
				return m_row;
			}
		}

		/// <summary>
		/// Rules: binding when unbound, rebinding to the same row and unbinding with null all
		/// succeed; binding to a different row while one is set throws, e.g. row A bound then
		/// SetParentRow(B) fails but SetParentRow(null) then SetParentRow(B) works.
		/// </summary>
		internal void SetParentRow( Row row )
		{
			if( row != null && m_row != null && row != m_row )
			{
				throw new InvalidOperationException(
					"An attempt was made to associate a RowSelector to a parent row while the row selector already has a parent row." );
			}

			m_row = row;
		}

		#endregion Row Property

		#endregion Public Properties

		#region Protected Internal Properties

		#region MouseState

		/// <summary>
		/// Protected so subclasses can read the drag state; only SetMouseState, private, changes
		/// it.
		/// </summary>
		protected RowSelectorMouseState MouseState
		{
			get
			{
				if( this.IsPropertyDefined( MouseStatePropertyKey ) )
					return ( RowSelectorMouseState )this.GetPropertyValue( MouseStatePropertyKey );

				return RowSelectorMouseState.Idle;
			}
		}

		/// <summary>
		/// Idle is represented by the absence of the key, which keeps the store empty for selectors
		/// that are not being dragged.
		/// </summary>
		private void SetMouseState( RowSelectorMouseState mouseState )
		{
			if( mouseState == RowSelectorMouseState.Idle )
			{
				this.RemovePropertyValue( MouseStatePropertyKey );
				return;
			}

			this.SetPropertyValue( MouseStatePropertyKey, mouseState );
		}

		#endregion MouseState

		#endregion Protected Internal Properties

		#region Public Methods

		/// <summary>
		/// Requires both a row and a grid; scrolls the row into view first, then the selector pane,
		/// then this element.
		/// </summary>
		public sealed override void BringIntoView()
		{
			GridControl grid = this.GridControl;

			if( (m_row == null) || ( grid == null) )
			{
				throw new InvalidOperationException( "An attempt was made to bring into view a RowSelector that does not belong to a grid." );
			}

			m_row.BringIntoView();
			grid.RowSelectorPane.BringIntoView();
			this.MakeVisible();
		}

		#endregion Public Methods

		#region Protected Class Properties

		/// <summary>
		/// The inheritance demand requires any assembly that overrides this to be signed with the
		/// strong name whose public key is given.
		/// </summary>
		[StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
		internal override GridElementAccessibleObject CreateAccessibilityInstance()
		{
			return new RowSelectorAccessibleObject( this );
		}

		#region ValidResizedHeight

		/// <summary>
		/// Height computed by dragging or double-click fitting and applied by OnMouseUp; 0 means
		/// unset because assigning 0 removes the key.
		/// </summary>
		private int ValidResizedHeight
		{
			get
			{
				if( IsPropertyDefined( ValidResizedHeightPropertyKey ) )
				{
					return ( int )GetPropertyValue( ValidResizedHeightPropertyKey );
				}
				else
				{
					return 0;
				}
			}
			set
			{
				if( value == 0 )
				{
					RemovePropertyValue( ValidResizedHeightPropertyKey );
				}
				else
				{
					SetPropertyValue( ValidResizedHeightPropertyKey, value );
				}
			}
		}

		private static readonly object ValidResizedHeightPropertyKey = new object();

		#endregion ValidResizedHeight

		#region StartingLineForResizing

		/// <summary>
		/// Grid Y coordinate of the dragged edge when the drag began;
		/// SetResizingRowHeightToMousePosition measures the height change from it.
		/// </summary>
		private int StartingLineForResizing
		{
			get
			{
				if( IsPropertyDefined( StartingLineForResizingPropertyKey ) )
				{
					return ( int )GetPropertyValue( StartingLineForResizingPropertyKey );
				}
				else
				{
					return 0;
				}
			}
			set
			{
				if( value == 0 )
				{
					RemovePropertyValue( StartingLineForResizingPropertyKey );
				}
				else
				{
					SetPropertyValue( StartingLineForResizingPropertyKey, value );
				}
			}
		}

		private static readonly object StartingLineForResizingPropertyKey = new object();

		#endregion StartingLineForResizing

		#region IsMouseDown

		/// <summary>
		/// True between a left press and the release or leave; PaintBackground and PaintForeground
		/// use it for the pressed look.
		/// </summary>
		private bool IsMouseDown
		{
			get
			{
				return ( IsPropertyDefined( IsMouseDownPropertyKey ) && ( bool )GetPropertyValue( IsMouseDownPropertyKey ) );
			}
			set
			{
				if( value == false )
				{
					RemovePropertyValue( IsMouseDownPropertyKey );
				}
				else
				{
					SetPropertyValue( IsMouseDownPropertyKey, value );
				}
			}
		}

		private static readonly object IsMouseDownPropertyKey = new object();

		#endregion

		#region LineDifferenceAfterResizing

		/// <summary>
		/// Offset added to the pointer Y so the resize line tracks the row edge rather than the
		/// pointer; e.g. pressing at Y 118 on an edge at 119 stores 1.
		/// </summary>
		private int LineDifferenceAfterResizing
		{
			get
			{
				if( IsPropertyDefined( LineDifferenceAfterResizingPropertyKey ) )
				{
					return ( int )GetPropertyValue( LineDifferenceAfterResizingPropertyKey );
				}
				else
				{
					return 0;
				}
			}
			set
			{
				if( value == 0 )
				{
					RemovePropertyValue( LineDifferenceAfterResizingPropertyKey );
				}
				else
				{
					SetPropertyValue( LineDifferenceAfterResizingPropertyKey, value );
				}
			}
		}

		private static readonly object LineDifferenceAfterResizingPropertyKey = new object();

		#endregion LineDifferenceAfterResizing

		#region ErrorBlinkingRemaining

		/// <summary>
		/// Blink counter read by HaveToPaintErrorIcon: odd values show the error icon, even ones
		/// hide it, and 0 lets the steady icon show when RowSelectorIcon is enabled.
		/// </summary>
		internal int ErrorBlinkingRemaining
		{
			get
			{
				if( IsPropertyDefined( ErrorBlinkingRemainingPropertyKey ) )
				{
					return ( int )GetPropertyValue( ErrorBlinkingRemainingPropertyKey );
				}
				else
				{
					return 0;
				}
			}
			set
			{
				if( value == 0 )
				{
					RemovePropertyValue( ErrorBlinkingRemainingPropertyKey );
				}
				else
				{
					SetPropertyValue( ErrorBlinkingRemainingPropertyKey, value );
				}
			}
		}

		private static readonly object ErrorBlinkingRemainingPropertyKey = new object();

		#endregion ErrorBlinkingRemaining

		#endregion Protected Class Properties

		#region Protected Class Methods

		#region Borders Property

		/// <summary>
		/// Returns a new zero-width Borders on every get, so selectors never reserve border space.
		/// </summary>
		public override Borders Borders
		{
			get
			{
				return new Borders( 0 );
			}
		}

		#endregion Borders Property

		#region AmbientParent Property

		/// <summary>
		/// Ambient properties of this element resolve against the RowSelectorPane of the row's
		/// grid; with no row or no grid there is no ambient parent.
		/// </summary>
		public override GridElement AmbientParent
		{
			get
			{
				GridControl grid = null;

				if( m_row != null )
				{
					grid = m_row.GridControl;
				}

				if( grid == null )
				{
					return null;
				}

				return grid.RowSelectorPane;
			}
		}

		#endregion AmbientParent Property

		#region ParentGrid Property

		/// <summary>
		/// Sealed: the parent grid is always the owning row's, or null when the selector is
		/// unbound.
		/// </summary>
		public sealed override DetailGrid ParentGrid
		{
			get
			{
				if( m_row != null )
				{
					return m_row.ParentGrid;
				}
				else
				{
					return null;
				}
			}
		}

		#endregion ParentGrid

		#region AmbientBackColor Property

		/// <summary>
		/// Returns Transparent when the pane has a background image or any gradient stops, so the
		/// pane's own background shows through every selector.
		/// </summary>
		protected override Color AmbientBackColor
		{
			get
			{
				RowSelectorPane rowSelectorPane = this.GridControl.RowSelectorPane;

				if( ( rowSelectorPane.BackgroundImage != null ) || 
					( rowSelectorPane.GetGradientMapCore().GradientStops.Count != 0 ) )
				{
					return Color.Transparent;
				}
				else
				{
					return base.AmbientBackColor;
				}
			}
		}

		#endregion AmbientBackColor

		#region SetVisibleCore

		/// <summary>
		/// Visibility affects layout, so the parent grid recomputes its rectangles after the base
		/// change.
		/// </summary>
		protected sealed override void SetVisibleCore( GridElement.AmbientBool visible )
		{
			base.SetVisibleCore( visible );

			DetailGrid parentGrid = this.ParentGrid;
			if( parentGrid != null )
			{
				parentGrid.UpdateRectangles();
			}
		}

		#endregion SetVisibleCore

		#region OnMouseDown Method

		/// <summary>
		/// Handles a left press either by starting a row selection or by starting a row resize,
		/// depending on the state SetRowState computes for the press position.
		/// </summary>
		protected internal override void OnMouseDown( MouseEventArgs e )
		{
			GridControl gridControl = GridControl;

			try
			{
				// Acts only on the left button with no other button held, checked against the live
				// button state, and only when the selector is bound to a grid that has a pane.
				if( (m_row != null) && 
					(gridControl != null) && 
					( gridControl.RowSelectorPane != null ) &&
					(e.Button == MouseButtons.Left) &&
					( ( Control.MouseButtons & ~MouseButtons.Left ) == 0 ) )
				{
					// Mouse capture keeps move and up messages coming to this selector when the
					// pointer leaves it during a drag or selection.
					this.Capture = true;
					this.IsMouseDown = true;

					// Refreshes the hover state at the exact press position, since the last mouse
					// move may not have reached the grab band.
					this.SetRowState( this.ClientPointToGrid( new Point( e.X, e.Y ) ) );

					RowSelectorMouseState state = this.MouseState;
					switch( state )
					{
						case RowSelectorMouseState.Idle:
							{
								// SelectingRows makes SetRowState ignore later moves, so no resize
								// cursor appears while selecting.
								this.SetMouseState( RowSelectorMouseState.SelectingRows );

								// If the grid can take focus but focusing on this press failed,
								// selection is skipped; a grid that cannot focus or select still
								// selects.
								if( gridControl.CanFocus && gridControl.CanSelect && gridControl.MouseDownFocusSucceeded == false )
								{
									break;
								}

								// Notify the root grid that the row has been clicked
								// to give it the opportunity to select according to
								// the mouse.
								Point screenMousePoint = this.PointToScreen( new Point( e.X, e.Y ) );
								// Selection is delegated to the root grid with the screen position
								// and whether focusing succeeded.
								gridControl.RootGrid.SelectWithMouse( m_row, e.Button, screenMousePoint, gridControl.MouseDownFocusSucceeded );
							}
							break;

						case RowSelectorMouseState.ResizerReady:
							{
								// The pane's RowToResize is shared by all selectors of the grid
								// and may name another row, e.g. the previous row when the top
								// band was hit.
								Row rowToResize = gridControl.RowSelectorPane.RowToResize;
								if( rowToResize != null )
								{
									// Seeds the pending height with the current one, so a press
									// and release without movement reapplies the same height.
									this.ValidResizedHeight = rowToResize.Height;
									this.SetMouseState( RowSelectorMouseState.ResizingRow );
									Cursor.Current = Cursors.HSplit;

									this.Capture = true;

									Point mousePoint = this.ClientPointToGrid( new Point( e.X, e.Y ) );

									//THe bounds of this row selector
									Rectangle bounds = this.Bounds;


									//The rowselector visible rectangle limited to the this.RowSelectorPane.
									Rectangle paneVisibleBounds = this.ClientRectangleToGrid( gridControl.PaintManager.GetRowSelectorVisibleRectangle( this ) );

									// Fixed footer rows resize in the opposite direction: they
									// grow when their top edge is dragged up.
									bool isFixedFooterRow = ( rowToResize.ContainingList.ListType == StructuredListType.FixedFooter );
									// The bottom edge used for grab detection is clipped to the
									// visible pane; e.g. bounds bottom 120 and pane bottom 200
									// give 119.
									int limitToStartResizing = Math.Min( bounds.Bottom - 1, paneVisibleBounds.Bottom - 1 );

									// Bottom band: the edge starts at bounds.Bottom - 1; pressing
									// at Y 118 with bottom 120 stores start 119 and offset 1, so a
									// move to Y 130 puts the line at 131.
									if( mousePoint.Y > limitToStartResizing - MouseMoveThreshold )
									{
										int startingLineForResizing = bounds.Bottom - 1;
										this.StartingLineForResizing = startingLineForResizing;
										// When the row's bottom is clipped by the pane no offset
										// is used, so the line follows the pointer directly.
										if( bounds.Bottom - 1 > limitToStartResizing )
										{
											this.LineDifferenceAfterResizing = 0;
										}
										else
										{
											this.LineDifferenceAfterResizing = startingLineForResizing - mousePoint.Y;
										}
									}
									else
									{
										// Top band: footer rows use their own top, other rows the
										// line just above it; if the row's top is hidden above the
										// pane, the offset is 0 as in the clipped bottom case.
										int startingLineForResizing = ( isFixedFooterRow ) ? ( bounds.Top ) : ( bounds.Top - 1 );
										this.StartingLineForResizing = startingLineForResizing;
										if( bounds.Top < paneVisibleBounds.Top )
										{
											this.LineDifferenceAfterResizing = 0;
										}
										else
										{
											this.LineDifferenceAfterResizing = startingLineForResizing - mousePoint.Y;
										}
									}

									// Draws the resize line and computes the clamped height at
									// once, before any mouse move.
									this.SetResizingRowHeightToMousePosition( mousePoint );
								}
							}
							break;
					}
				}
			}
			finally
			{
				// Runs even when the press was ignored or the handler threw, so base processing
				// and the repaint of the pressed look always happen.
				base.OnMouseDown( e );
				this.Invalidate();
			}
		}

		#endregion OnMouseDown Method

		#region OnMouseUp Method

		/// <summary>
		/// Ends any resize or selection: applies a pending height, removes the line, releases
		/// capture, and returns to Idle.
		/// </summary>
		protected internal override void OnMouseUp( MouseEventArgs e )
		{
			try
			{
				GridControl grid = this.GridControl;
				// Cleared before the grid check so the pressed look ends even for a detached
				// selector.
				this.IsMouseDown = false;

				if( grid != null )
				{
					// The height is applied only for a left release during ResizingRow with a
					// target row; a release while selecting only resets the state.
					if( ( e.Button == MouseButtons.Left ) && 
						( this.MouseState == RowSelectorMouseState.ResizingRow ) && 
						( grid.RowSelectorPane.RowToResize != null ) )
					{
						grid.RowSelectorPane.RowToResize.Height = this.ValidResizedHeight;
					}

					// Called on every release with -1, whether or not a resize was in progress.
					this.PaintResizingLine( -1 );
					this.Capture = false;
					this.SetMouseState( RowSelectorMouseState.Idle );
					// The shared target is cleared so no selector keeps offering a resize for it.
					grid.RowSelectorPane.RowToResize = null;

					// When no button is still held, the state is recomputed at the release point
					// so a resize cursor reappears at once if the pointer is still on an edge.
					if( Control.MouseButtons == MouseButtons.None )
					{
						this.SetRowState( this.ClientPointToGrid( new Point( e.X, e.Y ) ) );
					}
				}
			}
			finally
			{
				base.OnMouseUp( e );
				this.Invalidate();
			}
		}

		#endregion OnMouseUp Method

		#region OnMouseEnter Method

		/// <summary>
		/// Shows the error tooltip of a cell row as the pointer enters; checkMouse is false because
		/// entering already means the pointer is over the selector.
		/// </summary>
		protected internal override void OnMouseEnter( EventArgs e )
		{
			try
			{
				CellRow cellRow = this.Row as CellRow;
				if( cellRow != null )
				{
					this.SetErrorToolTips( cellRow.ErrorDescription, false );
				}
			}
			finally
			{
				base.OnMouseEnter( e );
				this.Invalidate();
			}
		}

		#endregion OnMouseEnter Method

		#region OnMouseMove Method( MouseEventArgs )

		/// <summary>
		/// Grid coordinates are needed because StartingLineForResizing and the grab-band limits are
		/// in grid space.
		/// </summary>
		protected internal override void OnMouseMove( MouseEventArgs e )
		{
			try
			{
				// We need the coordinates to be absolute points on the grid.
				Point mousePoint = this.ClientPointToGrid( new Point( e.X, e.Y ) );

				GridControl grid = this.GridControl;
				if( grid != null )
				{
					// SelectingRows is not handled here; the root grid selection started in
					// OnMouseDown needs nothing from moves.
					switch( this.MouseState )
					{
						case RowSelectorMouseState.ResizingRow:
							{
								if( grid.RowSelectorPane.RowToResize != null )
								{
									this.SetResizingRowHeightToMousePosition( mousePoint );
								}
							}
							break;

						case RowSelectorMouseState.Idle:
						case RowSelectorMouseState.ResizerReady:
							{
								// Hover detection runs only with no button held, so dragging in
								// from elsewhere does not arm a resize.
								if( e.Button == MouseButtons.None )
								{
									this.SetRowState( mousePoint );
								}
							}
							break;
					}
				}
			}
			finally
			{
				base.OnMouseMove( e );
			}
		}

		#endregion OnMouseMove Method

		#region OnMouseLeave Method

		/// <summary>
		/// Leaving wipes all drag data, so a drag cannot continue after the pointer leaves without
		/// a release here.
		/// </summary>
		protected internal override void OnMouseLeave( EventArgs e )
		{
			try
			{
				this.IsMouseDown = false;
				this.SetMouseState( RowSelectorMouseState.Idle );

				this.LineDifferenceAfterResizing = 0;
				this.StartingLineForResizing = 0;
				this.ValidResizedHeight = 0;
			}
			finally
			{
				try
				{
					// An empty description makes SetErrorToolTips remove and dispose the tooltip;
					// the nested finally still runs the base handler and the repaint if that
					// throws.
					this.SetErrorToolTips( "", false );
				}
				finally
				{
					base.OnMouseLeave( e );
					this.Invalidate();
				}
			}
		}

		#endregion OnMouseLeave Method

		#region OnDoubleClick Method( EventArgs )

		/// <summary>
		/// On a resize band, double-click computes a fitted height; otherwise it is passed to the
		/// root grid as a selection click.
		/// </summary>
		protected internal override void OnDoubleClick( EventArgs e )
		{
			try
			{
				GridControl gridControl = this.GridControl;
				if( gridControl == null )
				{
					return;
				}

				Row rowToResize = gridControl.RowSelectorPane.RowToResize;
				RowSelectorMouseState state = this.MouseState;

				// Fitting needs row resizing enabled on the pane, a target row, and a state
				// showing the pointer is on an edge.
				if( gridControl.RowSelectorPane.AllowRowResize
					&& rowToResize != null
					&& ( state == RowSelectorMouseState.ResizerReady
					 || state == RowSelectorMouseState.ResizingRow ) )
				{
					// The borrowed Graphics is released in the inner finally even when a return
					// fires early.
					Graphics g = gridControl.PaintManager.GetGraphics();
					Cursor.Current = Cursors.WaitCursor;

					try
					{
						Borders rowBorders = rowToResize.Borders;
						// Fitted height counts every content line plus the top and bottom borders,
						// e.g. 18 pixels of content and 1-pixel borders give 20.
						int height = rowToResize.GetFittedDisplayHeight( AutoHeightMode.AllContent, g, false ) + ( rowBorders.Top + rowBorders.Bottom );
						// Clamp rule: with MinHeight 2 the floor is 4; a MaxHeight of -1 means no
						// upper bound, otherwise e.g. a 30 fit with MaxHeight 25 stores 25.
						int minHeight = Math.Max( rowToResize.MinHeight, RowSelector.ResizeRowMinHeight );
						int maxHeight = rowToResize.MaxHeight;

						if( height < minHeight )
						{
							this.ValidResizedHeight = minHeight;
							return;
						}

						if( ( maxHeight != -1 ) && ( height > maxHeight ) )
						{
							this.ValidResizedHeight = maxHeight;
							return;
						}

						this.ValidResizedHeight = height;
						// Only ValidResizedHeight changes here; OnMouseUp applies it when the left
						// button is released in ResizingRow state, and the selection call below is
						// skipped.
						return;
					}
					finally
					{
						gridControl.PaintManager.ReleaseGraphics();
						Cursor.Current = Cursors.Default;
					}
				}

				// If a row resize is not applicable, notify the
				// root grid that the row has been double clicked
				// to give it the opportunity to select according 
				// to the mouse.
				MouseEventArgs mouseEvent = e as MouseEventArgs;
				Point screenMousePoint = this.PointToScreen( new Point( mouseEvent.X, mouseEvent.Y ) );

				// Passes false for focus success, unlike OnMouseDown, which forwards the grid's
				// MouseDownFocusSucceeded.
				gridControl.RootGrid.SelectWithMouse( this.Row, mouseEvent.Button, screenMousePoint, false );
			}
			finally
			{
				base.OnDoubleClick( e );
			}
		}

		#endregion OnDoubleClick Method

		#region PaintBackground Method

		/// <summary>
		/// Builds row-header state flags from footer membership and pointer state, then paints
		/// either classic 3D lines or the current theme's row header.
		/// </summary>
		protected internal override void PaintBackground( GridPaintEventArgs e )
		{
			StatelessVisualGridElementStyle visualStyle = e.DisplayVisualStyle;
			Graphics g = e.Graphics;

			int flags = 0;
			Rectangle imageRect = Rectangle.Empty;
			GridControl gridControl = e.GridControl;
			Color backColor = visualStyle.BackColor;

			// Falls back to this element's grid when the paint arguments carry none; with neither
			// there is nothing to paint.
			if( gridControl == null )
			{
				gridControl = this.GridControl;
				if( gridControl == null )
				{
					return;
				}
			}

			// Set Style specific values
			if( gridControl.FixedFooterRows.Contains( m_row ) )
			{
				// Fixed footer rows are painted with the Alone and Last flags, which select the
				// grooved top edge in the classic branch.
				flags |= Xceed.UI.RowHeaderUIState.Alone | Xceed.UI.RowHeaderUIState.Last;
			}

			// Printing skips pointer-based states so printouts never show pressed or hot headers.
			if( !e.Printing )
			{
				Rectangle clientRect = e.ClientRectangle;

				// Define boundaries in our client window (and not entire screen)
				if( clientRect.Contains( this.PointToClient( Cursor.Position ) ) )
				{
					// Pressed requires a left-only press that began on this selector and no
					// resize; with no button and hot tracking on, the header shows Hot instead.
					if( ( IsMouseDown ) && ( Control.MouseButtons == MouseButtons.Left ) && ( MouseState != RowSelectorMouseState.ResizingRow ) )
					{
						flags |= Xceed.UI.RowHeaderUIState.Down;
					}
					else if( ( Control.MouseButtons == MouseButtons.None ) && ( HotTracking ) )
					{
						flags |= Xceed.UI.RowHeaderUIState.Hot;
					}
				}
			}

			Rectangle rect = e.DisplayRectangle;
			Xceed.UI.RowHeaderUIState state = new Xceed.UI.RowHeaderUIState( flags );

			// OverrideUIStyle paints the style's own background, then draws Windows Classic style
			// highlight and shadow lines over it instead of using the theme.
			if( visualStyle.OverrideUIStyle )
			{
				base.PaintBackground( e );

				ThemeCache.WindowsClassic.CalculateRowHeaderRectangle( rect, state, ( gridControl.RightToLeft == RightToLeft.Yes ), 8, ref imageRect );

				// The light and dark colors keep the back color's alpha; when that alpha is 0,
				// e.g. a Transparent ambient back color, they are made opaque so the lines stay
				// visible.
				Color lightColor = Color.FromArgb( backColor.A, System.Windows.Forms.ControlPaint.LightLight( backColor ) );
				if( lightColor.A == 0 )
					lightColor = Color.FromArgb( 255, lightColor );

				Color darkColor = Color.FromArgb( backColor.A, System.Windows.Forms.ControlPaint.Dark( backColor ) );
				if( darkColor.A == 0 )
					darkColor = Color.FromArgb( 255, darkColor );

				// Corners of the display rectangle: bottom-left, top-left, top-right,
				// bottom-right, each inset by one pixel on the far sides.
				Point firstPoint = new Point( rect.X, rect.Y + rect.Height - 1 );
				Point secondPoint = new Point( rect.X, rect.Y );
				Point thirdPoint = new Point( rect.X + rect.Width - 1, rect.Y );
				Point fourthPoint = new Point( rect.X + rect.Width - 1, rect.Y + rect.Height - 1 );

				// Pressed state draws only the dark right edge, giving a sunken look together with
				// the 1-pixel image offset in PaintForeground.
				if( state.IsDown )
				{
					DrawTool.DrawSolidColorLines( g, thirdPoint, fourthPoint, darkColor );
				}
				else
				{
					// Footer rows get a light left edge and dark right edge, then a dark top line
					// with a light line one pixel below it, forming a groove along the top.
					if( state.IsAlone && state.IsLast )
					{
						DrawTool.DrawSolidColorLines( g, firstPoint, secondPoint, lightColor );
						DrawTool.DrawSolidColorLines( g, thirdPoint, fourthPoint, darkColor );

						secondPoint.X += 2;
						thirdPoint.X -= 3;
						DrawTool.DrawSolidColorLines( g, secondPoint, thirdPoint, darkColor );

						firstPoint.X = rect.X + 2;
						firstPoint.Y = rect.Y + 1;
						fourthPoint.X = rect.X + rect.Width - 4;
						fourthPoint.Y = rect.Y + 1;
						DrawTool.DrawSolidColorLines( g, firstPoint, fourthPoint, lightColor );
					}
					else
					{
						// Ordinary rows get a raised look: light left and top lines, dark right
						// and bottom lines, with the horizontal lines inset from the corners.
						DrawTool.DrawSolidColorLines( g, firstPoint, secondPoint, lightColor );
						DrawTool.DrawSolidColorLines( g, thirdPoint, fourthPoint, darkColor );

						secondPoint.X += 2;
						thirdPoint.X -= 3;
						DrawTool.DrawSolidColorLines( g, secondPoint, thirdPoint, lightColor );

						firstPoint.X += 2;
						fourthPoint.X -= 3;
						DrawTool.DrawSolidColorLines( g, firstPoint, fourthPoint, darkColor );
					}
				}
			}
			else
			{
				// Theme path: the theme computes the image area and paints the header with the
				// style's colors and background image.
				Theme.CalculateRowHeaderRectangle( rect, state, ( this.GridControl.RightToLeft == RightToLeft.Yes ), 8, ref imageRect );
				Theme.PaintRowHeader( e.Graphics, rect, state, visualStyle.ForeColor, backColor, visualStyle.BackgroundImage,
					visualStyle.BackgroundImageAlignment, visualStyle.BackgroundImageStyle, 1, imageRect );
			}
		}

		#endregion PaintBackground Method

		#region PaintHotState Method

		protected internal override void PaintHotState( GridPaintEventArgs e )
		{
			// Hot highlighting from the base class is added only with OverrideUIStyle or when
			// IndexOf finds "Classic" past the first character of the theme name; other themes
			// carry the hot look in the Hot flag.
			if( e.DisplayVisualStyle.OverrideUIStyle || Theme.Name.IndexOf( "Classic" ) > 0 )
			{
				base.PaintHotState( e );
			}
		}

		#endregion PaintHotState Method

		#region PaintForeground Method

		/// <summary>
		/// Chooses one icon for the row's state and draws it either from embedded resources, from
		/// the root grid's error image, or from the pane's ImageList.
		/// </summary>
		protected internal override void PaintForeground( GridPaintEventArgs e )
		{
			Graphics g = e.Graphics;
			Rectangle rect = e.DisplayRectangle;

			// Shifting the image one pixel right and down during a press matches the sunken
			// background.
			if( IsMouseDown && MouseState != RowSelectorMouseState.ResizingRow )
			{
				rect.Offset( 1, 1 );
			}

			// Priority: error icon, then current row (edit, insertion or current image), then
			// non-current insertion row, then selected row; DefaultImageIndex applies only when
			// none match.
			int imageIndex = this.DefaultImageIndex;
			string defaultImageName = string.Empty;

			// Determine which image must be displayed
			bool haveToPaintErrorIcon = HaveToPaintErrorIcon();

			if( haveToPaintErrorIcon )
			{
				// Errors outrank every other state, including being current or edited.
				imageIndex = ErrorImageIndex;
			}
			else if( m_row.IsCurrent )
			{
				// A current insertion row shows the edit image while edited and the insertion
				// image otherwise.
				InsertionRow insertionRow = m_row as InsertionRow;
				if( insertionRow != null )
				{
					if( insertionRow.IsBeingEdited )
					{
						imageIndex = EditImageIndex;
						defaultImageName = "Xceed.Grid.Bitmaps.Edition.ico";
					}
					else
					{
						imageIndex = InsertImageIndex;
						defaultImageName = "Xceed.Grid.Bitmaps.Insertion.ico";
					}
				}
				else
				{
					// A current cell row shows the edit image while being edited; any other
					// current row shows the current image.
					CellRow cellRow = m_row as CellRow;
					if( cellRow != null )
					{
						if( cellRow.IsBeingEdited )
						{
							imageIndex = EditImageIndex;
							defaultImageName = "Xceed.Grid.Bitmaps.Edition.ico";
						}
						else
						{
							imageIndex = CurrentImageIndex;
							defaultImageName = "Xceed.Grid.Bitmaps.Current.ico";
						}
					}
					else
					{
						imageIndex = CurrentImageIndex;
						defaultImageName = "Xceed.Grid.Bitmaps.Current.ico";
					}
				}
			}
			else if( m_row is InsertionRow )
			{
				// A non-current insertion row still shows the insertion image, so the row stays
				// recognizable.
				imageIndex = InsertImageIndex;
				defaultImageName = "Xceed.Grid.Bitmaps.Insertion.ico";
			}
			else if( m_row.IsSelected )
			{
				// No built-in resource name is set for selection, so -2 draws nothing here.
				imageIndex = SelectedImageIndex;
			}

			// An image must be displayed
			if( imageIndex != -1 )
			{
				// The default image must be used
				if( imageIndex == -2 )
				{
					// Tracks whether the image was loaded here and must be disposed after drawing.
					bool releaseDefaultBitmap = false;
					Image bitmapDefault = null;

					if( haveToPaintErrorIcon )
					{
						GridControl gridControl = e.GridControl;
						if( gridControl == null )
						{
							gridControl = this.GridControl;
							if( gridControl == null )
							{
								return;
							}
						}

						// The root grid's error image is not owned here and is not disposed.
						bitmapDefault = gridControl.RootGrid.GetDefaultErrorImage();
					}

					Stream imageStream = null;
					try
					{
						// Embedded resources are tried only when no error image was found and a
						// resource name was chosen; -2 with an empty name draws nothing.
						if( ( bitmapDefault == null ) && ( defaultImageName != string.Empty ) )
						{
							imageStream = RowSelector.RowSelectorType.Assembly.GetManifestResourceStream( defaultImageName );

							if( imageStream != null )
							{
								releaseDefaultBitmap = true;
								bitmapDefault = Image.FromStream( imageStream );
							}
						}

						if( bitmapDefault != null )
						{
							StatelessVisualGridElementStyle visualStyle = e.DisplayVisualStyle;
							Xceed.Utils.Drawing.DrawTool.DrawImage( e.Graphics, rect, bitmapDefault, visualStyle.BackgroundImageAlignment, ( Xceed.Utils.Drawing.ImageStyle )visualStyle.BackgroundImageStyle, true, 1 );
							// Only images created from the resource stream are disposed; the
							// stream itself is closed in the finally block.
							if( releaseDefaultBitmap )
								bitmapDefault.Dispose();
						}
					}
					finally
					{
						if( imageStream != null )
							imageStream.Close();
					}
				}
				else
				{
					// Indexes outside the list's range, and any index when there is no list, draw
					// nothing instead of throwing.
					ImageList imgList = ImageList;
					if( imgList != null )
					{
						ImageList.ImageCollection imgCollection = imgList.Images;
						int imageCount = imgCollection.Count;

						if( ( imageCount > 0 ) && ( imageIndex >= 0 ) && ( imageIndex < imageCount ) )
						{
							Image bitmap = imgCollection[ imageIndex ];
							if( bitmap != null )
							{
								StatelessVisualGridElementStyle visualStyle = e.DisplayVisualStyle;
								Xceed.Utils.Drawing.DrawTool.DrawImage( e.Graphics, rect, bitmap, visualStyle.BackgroundImageAlignment, ( Xceed.Utils.Drawing.ImageStyle )visualStyle.BackgroundImageStyle, true, 1 );
							}
						}
					}
				}
			}
		}

		#endregion PaintForeground Method

		#endregion Protected Class Methods

		#region Internal Methods

		#region SetErrorToolTips Method

		/// <summary>
		/// Keeps the grid control's tooltip in step with a cell row's error: shown when there is an
		/// error and the grid enables RowSelectorToolTip, removed otherwise.
		/// </summary>
		internal void SetErrorToolTips( string errorDescription, bool checkMouse )
		{
			// Only cell rows carry an ErrorDescription, so other rows are left untouched.
			if( !( this.Row is CellRow ) )
				return;

			GridControl gridControl = this.GridControl;
			DetailGrid ownerGrid = this.ParentGrid;

			// Without a created window handle or an owning grid the tooltip cannot be shown, so
			// any existing one is disposed.
			if( ( gridControl == null ) || ( gridControl.IsHandleCreated == false ) || ( ownerGrid == null ) )
			{
				RemoveErrorToolTips();
				return;
			}

			// Both a non-empty description and the RowSelectorToolTip flag are required; an empty
			// string removes the tooltip.
			if( ( errorDescription != string.Empty ) && ( ( gridControl.ErrorBehaviors & ErrorBehaviors.RowSelectorToolTip ) != 0 ) )
			{
				// Before assigning the tooltips, checks if the the mouse is
				// really over this squareimage (used to find squareimges facing
				// error on inserted row when the mouse is gone).
				if( checkMouse )
				{
					// With checkMouse set, the tooltip is kept only if the pointer is inside this
					// selector's visible rectangle in client coordinates.
					Rectangle visibleRect = gridControl.PaintManager.GetVisualElementVisibleRectangle( this );
					if( !visibleRect.Contains( this.PointToClient( Control.MousePosition ) ) )
					{
						RemoveErrorToolTips();
						return;
					}
				}

				// Gets the tooltip from the permanent storage
				ToolTip toolTip;
				// Reuses the tooltip held in the property store, so repeated calls do not create
				// new ToolTip objects.
				if( this.IsPropertyDefined( ToolTipPropertyKey ) )
				{
					toolTip = this.GetPropertyValue( ToolTipPropertyKey ) as ToolTip;
				}
				else
				{
					toolTip = new ToolTip();
					// Short 80 ms delay, no automatic pop-down, and display even when the form is
					// inactive.
					toolTip.InitialDelay = 80;
					toolTip.AutoPopDelay = 0;
					toolTip.ShowAlways = true;

					this.SetPropertyValue( ToolTipPropertyKey, toolTip );
				}

				// Constructs the new tool tip
				if( toolTip.GetToolTip( gridControl ) != errorDescription )
				{
					// The text is attached to the whole grid control, and is only replaced when it
					// differs, so the visible tooltip is not reset on every pointer entry.
					toolTip.SetToolTip( gridControl, errorDescription );
				}
			}
			else
			{
				RemoveErrorToolTips();
			}
		}

		#endregion SetErrorToolTips Method

		#region GetPaintable Method

		/// <summary>
		/// Same inheritance demand as CreateAccessibilityInstance; the selector is paintable only
		/// when both its row and the base element are.
		/// </summary>
		[StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
		internal override bool GetPaintable()
		{
			return ( this.Row.GetPaintable() && base.GetPaintable() );
		}

		#endregion GetPaintable Method

		#endregion Internal Methods

		#region Private Methods

		#region HaveToPaintErrorIcon Method

		/// <summary>
		/// Decides whether PaintForeground should use ErrorImageIndex for this paint; true only for
		/// a cell row with an error that belongs to a grid, under icon or blink behavior.
		/// </summary>
		private bool HaveToPaintErrorIcon()
		{
			GridControl controlGrid = this.GridControl;

			if( controlGrid != null )
			{
				ErrorBehaviors errorBehaviors = controlGrid.ErrorBehaviors;

				// Neither behavior flag set means errors never change the selector image.
				if( ( errorBehaviors & ( ErrorBehaviors.RowSelectorBlink | ErrorBehaviors.RowSelectorIcon ) ) != 0 )
				{
					CellRow rowWithError = ( m_row as CellRow );
					if( ( rowWithError != null ) && ( rowWithError.ErrorDescription != string.Empty ) )
					{
						// Examples: counter 0 with RowSelectorIcon shows the icon steadily;
						// counter 3 with RowSelectorBlink shows it; counter 2 hides it for this
						// paint.
						int remainingError = this.ErrorBlinkingRemaining;
						// Customer wants to see an error icon
						if( ( ( errorBehaviors & ErrorBehaviors.RowSelectorIcon ) != 0 ) && ( remainingError == 0 ) )
						{
							// The icon is shown only when the selector belongs to a grid.
							DetailGrid ownerGrid = this.ParentGrid;

							// Let's make sure the row is visible
							if( ownerGrid != null )
							{
								return true;
							}
						}

						// Customer wants to see the image blinking due to error
						if( ( ( errorBehaviors & ErrorBehaviors.RowSelectorBlink ) != 0 ) && ( ( remainingError % 2 ) == 1 ) )
						{
							// Blinking has the same grid requirement as the steady icon.
							DetailGrid ownerGrid = this.ParentGrid;

							// Let's make sure the square image is visible
							if( ownerGrid != null )
							{
								return true;
							}
						}
					}
				}
			}

			return false;
		}

		#endregion HaveToPaintErrorIcon Method

		#region Internal Methods

		#region RemoveErrorToolTips Method

		/// <summary>
		/// Clears all tooltip texts, disposes the ToolTip and removes the key, so a later error
		/// creates a fresh one.
		/// </summary>
		private void RemoveErrorToolTips()
		{
			if( this.IsPropertyDefined( ToolTipPropertyKey ) )
			{
				ToolTip toolTip = this.GetPropertyValue( ToolTipPropertyKey ) as ToolTip;

				toolTip.RemoveAll();
				toolTip.Dispose();

				this.RemovePropertyValue( ToolTipPropertyKey );
			}
		}

		#endregion RemoveErrorToolTips Method

		#endregion Internal Methods

		#region SetResizingRowHeightToResizingLine* Methods

		/// <summary>
		/// Converts the pointer position into a clamped row height stored in ValidResizedHeight,
		/// and draws the resize line where that height puts the edge.
		/// </summary>
		private void SetResizingRowHeightToMousePosition( Point mousePoint )
		{
			// Assumes a grid and a target row; both callers check RowToResize before calling.
			Row row = this.GridControl.RowSelectorPane.RowToResize;

			// Pointer Y plus the offset recorded on press gives where the edge line would sit.
			int currentResizingLineHeight = ( mousePoint.Y + this.LineDifferenceAfterResizing );
			int modifiedRowHeight = row.Height;

			bool rowIsFixedFooter = ( row.ContainingList.ListType == StructuredListType.FixedFooter );

			if( rowIsFixedFooter )
			{
				modifiedRowHeight = row.Height - ( currentResizingLineHeight - this.StartingLineForResizing );
			}
			else
			{
				modifiedRowHeight = row.Height + ( currentResizingLineHeight - this.StartingLineForResizing );
			}

			int maxHeight = row.MaxHeight;
			int minHeight = Math.Max( row.MinHeight, RowSelector.ResizeRowMinHeight );

			// MaxHeight -1 means unbounded; otherwise a 32 request with MaxHeight 25 becomes 25
			// and the line moves back 7 pixels, from 131 to 124.
			if( ( modifiedRowHeight > maxHeight ) && ( maxHeight != -1 ) )
			{
				int heightDifference = ( modifiedRowHeight - maxHeight );
				modifiedRowHeight = maxHeight;

				if( rowIsFixedFooter )
				{
					currentResizingLineHeight += heightDifference;
				}
				else
				{
					currentResizingLineHeight -= heightDifference;
				}
			}
			else if( modifiedRowHeight < minHeight )
			{
				// Raising to the minimum also moves the line, so the line always matches the
				// height that will be applied.
				int heightDifference = ( minHeight - modifiedRowHeight );
				modifiedRowHeight = minHeight;

				if( rowIsFixedFooter )
				{
					currentResizingLineHeight -= heightDifference;
				}
				else
				{
					currentResizingLineHeight += heightDifference;
				}
			}

			// Only this value reaches the row, in OnMouseUp; the row itself is not resized while
			// dragging.
			this.ValidResizedHeight = modifiedRowHeight;
			this.PaintResizingLine( currentResizingLineHeight );
		}

		/// <summary>
		/// Forwards the line position to the grid's paint manager; does nothing when the grid or
		/// its paint manager is missing.
		/// </summary>
		private void PaintResizingLine( int positionY )
		{
			GridControl controlGrid = this.GridControl;
			if( controlGrid == null )
			{
				return;
			}

			PaintManager paintManager = controlGrid.PaintManager;
			if( paintManager == null )
			{
				return;
			}

			// Because we paint according to the correct width.
			paintManager.PaintResizingLine( positionY, 1, true );
		}

		#endregion SetResizingRowHeightToResizingLine* Methods

		#region SetRowState Method

		/// <summary>
		/// Sets the hover state from a grid-coordinate pointer position: near a resizable edge it
		/// names the pane's RowToResize and enters ResizerReady; in the middle it clears the target
		/// and returns to Idle.
		/// </summary>
		private void SetRowState( Point mousePoint )
		{
			// An ongoing resize or selection must not be replaced by hover detection.
			if( ( this.MouseState == RowSelectorMouseState.ResizingRow ) || ( this.MouseState == RowSelectorMouseState.SelectingRows ) )
			{
				// No need to check for the resize cursor since these are
				// already the states of the row selector and we don't
				// want to change the state.
				return;
			}

			GridControl gridControl = this.GridControl;
			// Footer membership flips which row each edge resizes.
			bool isFixedFooterRow = ( m_row.ContainingList.ListType == StructuredListType.FixedFooter );

			// With resizing disabled on the pane, the target is cleared and the state set to Idle
			// at the end.
			if( gridControl.RowSelectorPane.AllowRowResize )
			{
				// We need the visible grid row rectangle to detect
				// the spot which starts the resize and to make sure about
				// the state we have to assign.
				Rectangle cursorRect = this.Bounds;
				Row resizableRow = null;

				//The rowselector visible rectangle limited to the this.RowSelectorPane.
				Rectangle paneVisibleBounds = this.ClientRectangleToGrid( gridControl.PaintManager.GetRowSelectorVisibleRectangle( this ) );
				// Bottom limit clipped to the visible pane, as in OnMouseDown, so a partly hidden
				// row is grabbed at its last visible pixel.
				int limitToStartResizing = Math.Min( cursorRect.Bottom - 1, paneVisibleBounds.Bottom - 1 );

				// Top band: with the pane's visible top at 100, Y below 102 counts; a normal row
				// then resizes the previous visible row, a footer row resizes itself.
				if( mousePoint.Y < ( paneVisibleBounds.Top - 1 + RowSelector.MouseMoveThreshold ) )
				{
					// Resize by the top.

					if( isFixedFooterRow )
					{
						resizableRow = m_row;
					}
					else
					{
						resizableRow = gridControl.PaintManager.GetPreviousVisibleRowFromRow( m_row );
					}
				}
				else if( mousePoint.Y > limitToStartResizing - RowSelector.MouseMoveThreshold )
				{
					// Resize by the bottom.

					if( isFixedFooterRow )
					{
						// Bottom band of a footer row resizes the next paintable row, because
						// footer rows are sized from their top edge.
						int i = 0;
						resizableRow = m_row.GetNextRow( RowState.Paintable, ref i );
					}
					else
					{
						// Bottom band of an ordinary row resizes the row itself.
						resizableRow = m_row;
					}
				}
				else
				{
					// We are not near the bottom. Tell the grid that we
					// are not able to resize. Also revert to normal cursor
					// if it was changed.
					gridControl.RowSelectorPane.RowToResize = null;
					// The middle of the selector is neither band, so the state returns to Idle.
					this.SetMouseState( RowSelectorMouseState.Idle );
					return;
				}

				// A row whose MaxHeight equals MinHeight cannot change size; in that case, or with
				// no row found, RowToResize and the state are left as they were.
				if( ( resizableRow != null ) && ( resizableRow.MaxHeight != resizableRow.MinHeight ) )
				{
					gridControl.RowSelectorPane.RowToResize = resizableRow;

					// We are ready to resize
					this.SetMouseState( RowSelectorMouseState.ResizerReady );
					// The split cursor shows the pointer is on a grab band; OnMouseDown sets it
					// again when the drag starts.
					Cursor.Current = Cursors.HSplit;
					return;
				}
			}
			else
			{
				// Tell the grid that we are not able to resize.
				// Also revert to normal cursor if it was changed.
				gridControl.RowSelectorPane.RowToResize = null;
				// Resizing is disabled on the pane, so any hover state drops back to Idle.
				this.SetMouseState( RowSelectorMouseState.Idle );
			}
		}

		#endregion SetRowState Method

		#endregion Private Methods
	}
}
