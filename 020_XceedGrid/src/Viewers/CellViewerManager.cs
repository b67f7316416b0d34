using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Runtime.InteropServices;
using Xceed.Grid.Editors;
using Xceed.UI;
using Xceed.Utils;
using Xceed.Utils.Collections;
using Xceed.Utils.Data;
using Xceed.Utils.Drawing;
using Xceed.Utils.Exceptions;
using Xceed.Utils.Win32;

namespace Xceed.Grid.Viewers
{
	/// <summary>
	/// Use to display custom forms in cells.
	/// </summary>
	[ToolboxItem( false ), DesignTimeVisible( false )]
	public class CellViewerManager : IComponent, IDisposable
	{
		// this delegate is used to make controls dispose asynchronously.
		private delegate void voidDelegate();
		private System.Windows.Forms.Control m_control = null;
		private string m_propertyName = null;
		private ICellViewer m_cellViewer = null;
		private PropertyInfo m_property = null;
		private Xceed.Grid.Collections.EventHandlerTable m_events = null;
		private Xceed.Utils.Collections.LightHashtable m_properties = null;

		/// <summary>
		/// A single shared instance with all defaults is used where no manager is assigned, so
		/// changing its properties affects every user of it.
		/// </summary>
		internal static readonly CellViewerManager DefaultCellViewerManager = new DefaultCellViewerManagerClass();

		#region Constructor

		public CellViewerManager()
		{
		}

		/// <summary>
		/// Instantiates a new CellViewerManager with a Control and Property.
		/// </summary>
		/// <param name="control">The Control.</param>
		/// <param name="propertyName">The Property name.</param>
		public CellViewerManager( System.Windows.Forms.Control control, string propertyName )
		{
			if( control == null )
				throw new ArgumentNullException( "control" );

			if( propertyName == null )
				throw new ArgumentNullException( "propertyName" );

			// An empty property name is allowed and binds no property. A non-empty name must be a
			// public property of the control's runtime type, or the constructor throws.
			if( propertyName.Length > 0 )
			{
				m_property = control.GetType().GetProperty( propertyName );

				if( m_property == null )
					throw new ArgumentException( "A property of the specified name does not exist on the control.", "propertyName" );
			}

			m_control = control;
			m_propertyName = propertyName;

			// The control is given its own BindingContext when it has none, so data bindings on it
			// can work while it has no parent form.
			if( control.BindingContext == null )
				control.BindingContext = new System.Windows.Forms.BindingContext();
		}

		/// <summary>
		/// Instantiates a CellViewerManager from a ICellViewer.
		/// </summary>
		/// <param name="cellViewer">The ICellViewer.</param>
		internal CellViewerManager( ICellViewer cellViewer )
		{
			if( cellViewer == null )
				throw new ArgumentNullException( "cellViewer" );

			m_cellViewer = cellViewer;

			System.Windows.Forms.Control control = cellViewer as System.Windows.Forms.Control;

			if( control != null )
			{
				if( control.BindingContext == null )
					control.BindingContext = new System.Windows.Forms.BindingContext();
			}
			else
			{
				// For a viewer that is not itself a control, a wrapped ControlViewer control gets
				// the same BindingContext guarantee.
				ControlViewer controlViewer = cellViewer as ControlViewer;

				if( controlViewer != null && controlViewer.Control.BindingContext == null )
					controlViewer.Control.BindingContext = new System.Windows.Forms.BindingContext();
			}
		}

		#endregion Constructor

		#region Destructor

		/// <summary>
		/// Called when the CellViewerManager is to be garbage collected.
		/// </summary>
		~CellViewerManager()
		{
			this.Dispose( false );
		}

		#endregion Destructor

		#region IComponent & IDisposable Members
		public void Dispose()
		{
			this.Dispose( true );
			GC.SuppressFinalize( this );
		}

		/// <summary>
		/// Releases all resources used by the object.
		/// </summary>
		/// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected virtual void Dispose( bool disposing )
		{
			// The finalizer path passes false and does nothing, because the control and container
			// are managed objects that may already be finalized.
			if( disposing )
			{
				lock( this )
				{
					IContainer container = this.Container;

					if( container != null )
						container.Remove( this );

					if( m_control != null )
					{
						// A control must be disposed on the thread that created its handle, so
						// from another thread the disposal is posted to that thread and finishes
						// later.
						if( m_control.InvokeRequired )
							m_control.BeginInvoke( new voidDelegate( m_control.Dispose ) );
						else
							m_control.Dispose();

						// The field is cleared right away, even when disposal was only posted, so
						// this manager stops painting through the control.
						m_control = null;
					}

					// Disposed is raised on every explicit Dispose call; nothing guards against a
					// second call.
					this.RaiseEvent( DisposedEventKey, EventArgs.Empty );
				}
			}
		}

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public virtual System.ComponentModel.ISite Site
		{
			get
			{
				return GetPropertyValue( SitePropertyKey ) as ISite;
			}
			set
			{
				if( value == null )
				{
					RemovePropertyValue( SitePropertyKey );
				}
				else
				{
					Properties[ SitePropertyKey ] = value;
				}
			}
		}

		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public System.ComponentModel.IContainer Container
		{
			get
			{
				ISite site = this.Site;
				return( site != null ) ? site.Container : null;
			}
		}

		/// <summary>
		/// Occurs when the component is disposed by a call to the <see cref="Dispose"/> method.
		/// </summary>
		/// 
		/// <value>Event handler is of type <see cref="System.EventHandler">System.EventHandler</see></value>
		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public event EventHandler Disposed
		{
			add
			{
				this.Events.AddHandler( DisposedEventKey, value );
			}
			remove
			{
				this.Events.RemoveHandler( DisposedEventKey, value );
			}
		}

		/// <summary>
		/// Gets a value indicating whether the component is currently hosted in a designer.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		protected bool DesignMode
		{
			get
			{
				ISite site = this.Site;
				return( site != null && site.DesignMode );
			}
		}

		/// <summary>
		/// 
		/// Returns an optional service exposed by the component.
		/// </summary>
		/// <param name="service">The type of the service to look for.</param>
		/// <see cref="System.IServiceProvider">System.IServiceProvider</see>
		protected virtual object GetService( Type service )
		{
			ISite site = this.Site;
			return( site != null ) ? site.GetService( service ) : null;
		}

		#endregion IComponent & IDisposable Members

		#region Public Properties

		/// <summary>
		/// Gets the Control that is bound to the property.
		/// </summary>
		/// <value><see cref="System.Windows.Forms.Control">System.Windows.Forms.Control</see></value>
		[Browsable( false )]
		public System.Windows.Forms.Control Control
		{
			get
			{
				return m_control;
			}
		}
		/// <summary>
		/// Gets the name of the property that the CellViewerManager is attached.
		/// </summary>
		/// <value>string</value>
		[Browsable( false )]
		public string PropertyName
		{
			get
			{
				return m_propertyName;
			}
		}

		#region ImageAlignment

		/// <summary>
		/// Gets or sets a value indicating the alignment of the image 
		/// when it is displayed inside the area reserved for the image.
		/// </summary>
		/// 
		/// <value>The value specified is one of the members of the 
		/// <see cref="ViewerImageAlignment"/> enumeration. See
		/// this enumeration's documentation for the list of values.</value>
		[Category( "Appearance" )]
		[Description( "The alignment of the image in the ImageArea." )]
		[Localizable( true )]
		public ViewerImageAlignment ImageAlignment
		{
			get
			{
				object val = this.GetPropertyValue( ImageAlignmentPropertyKey );

				if( val != null )
				{
					return( ViewerImageAlignment )val;
				}
				else
				{
					return this.DefaultImageAlignment;
				}
			}
			set
			{
				// The new value is compared with the stored value, not with the effective value.
				// Setting a value equal to the default on an instance with nothing stored
				// therefore still stores it and raises the changed event. The other property
				// setters follow the same rule.
				if( value.Equals( this.GetPropertyValue( ImageAlignmentPropertyKey ) ) )
					return;

				this.Properties[ ImageAlignmentPropertyKey ] = value;
				this.OnImageAlignmentChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Gets or sets the default value for the <see cref="ImageAlignment"/> property.
		/// </summary>
		/// 
		/// <value>The value specified is one of the members of the 
		/// <see cref="ViewerImageAlignment"/> enumeration. See
		/// this enumeration's documentation for the list of values.</value>
		protected virtual ViewerImageAlignment DefaultImageAlignment
		{
			get
			{
				return ViewerImageAlignment.CellAmbient;
			}
		}

		/// <summary>
		/// Resets the value of the <see cref="ImageAlignment"/> property to its 
		/// class default.
		/// </summary>
		public void ResetImageAlignment()
		{
			// Reset raises the changed event only when a value was actually stored.
			if( this.IsPropertyDefined( ImageAlignmentPropertyKey ) )
			{
				this.RemovePropertyValue( ImageAlignmentPropertyKey );
				this.OnImageAlignmentChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeImageAlignment()
		{
			return this.IsPropertyDefined( ImageAlignmentPropertyKey );
		}

		/// <summary>
		/// Raised after the value of the <see cref="ImageAlignment"/> property has been changed
		/// with a call the <see cref="ImageAlignment"/> property set method.
		/// </summary>
		[Category( "Property Changed" )]
		[Description( "Raised when the value of the ImageAlignment property is changed." )]
		public event EventHandler ImageAlignmentChanged
		{
			add
			{
				this.Events.AddHandler( ImageAlignmentChangedEventKey, value );
			}
			remove
			{
				this.Events.RemoveHandler( ImageAlignmentChangedEventKey, value );
			}
		}

		/// <summary>
		/// Raises the <see cref="ImageAlignmentChanged"/> event.
		/// </summary>
		/// <param name="e">An EventArgs that contains the event data.</param>
		protected virtual void OnImageAlignmentChanged( EventArgs e )
		{
			this.RaiseEvent( ImageAlignmentChangedEventKey, e );
		}

		#endregion ImageAlignment

		#region ImageArea

		/// <summary>
		/// Gets or sets the area where the image should be displayed.
		/// </summary>
		/// 
		/// <value>The value specified is one of the members of the 
		/// <see cref="ImageArea"/> enumeration. See
		/// this enumeration's documentation for the list of values.</value>
		[Category( "Appearance" )]
		[Description( "The area where the viewer's image is displayed." )]
		public ImageArea ImageArea
		{
			get
			{
				object val = this.GetPropertyValue( ImageAreaPropertyKey );

				if( val != null )
				{
					return( ImageArea )val;
				}
				else
				{
					return this.DefaultImageArea;
				}
			}
			set
			{
				if( value.Equals( this.GetPropertyValue( ImageAreaPropertyKey ) ) )
					return;

				this.Properties[ ImageAreaPropertyKey ] = value;
				this.OnImageAreaChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Gets or sets the default value for the <see cref="ImageArea"/> property.
		/// </summary>
		/// 
		/// <value><see cref="ImageArea">ImageArea</see></value>
		protected virtual ImageArea DefaultImageArea
		{
			get
			{
				return ImageArea.None;
			}
		}

		/// <summary>
		/// Resets the value of the <see cref="ImageArea"/> property to its 
		/// class default.
		/// </summary>
		public void ResetImageArea()
		{
			if( this.IsPropertyDefined( ImageAreaPropertyKey ) )
			{
				this.RemovePropertyValue( ImageAreaPropertyKey );
				this.OnImageAreaChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeImageArea()
		{
			return this.IsPropertyDefined( ImageAreaPropertyKey );
		}

		/// <summary>
		/// Raised after the value of the <see cref="ImageArea"/> property 
		/// has been changed with a call to the ImageArea property set method.
		/// </summary>
		[Category( "Property Changed" )]
		[Description( "Raised when the value of the ImageArea property is changed." )]
		public event EventHandler ImageAreaChanged
		{
			add
			{
				this.Events.AddHandler( ImageAreaChangedEventKey, value );
			}
			remove
			{
				this.Events.RemoveHandler( ImageAreaChangedEventKey, value );
			}
		}

		/// <summary>
		/// Raises the <see cref="ImageAreaChanged"/> event.
		/// </summary>
		/// <param name="e">An EventArgs that contains the event data.</param>
		protected virtual void OnImageAreaChanged( EventArgs e )
		{
			this.RaiseEvent( ImageAreaChangedEventKey, e );
		}

		#endregion ImageArea

		#region ImagePadding

		/// <summary>
		/// Gets or sets the padding that surrounds the image area.
		/// </summary>
		/// 
		/// <value>An instance of the <see cref="Margins"/> class.</value>
		[Category( "Appearance" )]
		[Description( "The padding surrounding the viewer's image." )]
		public Margins ImagePadding
		{
			get
			{
				object val = this.GetPropertyValue( ImagePaddingPropertyKey );

				if( val != null )
				{
					return( Margins )val;
				}
				else
				{
					return this.DefaultImagePadding;
				}
			}
			set
			{
				if( value.Equals( this.GetPropertyValue( ImagePaddingPropertyKey ) ) )
					return;

				this.Properties[ ImagePaddingPropertyKey ] = value;
				this.OnImagePaddingChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Gets or sets the default value for the <see cref="ImagePadding"/> property.
		/// </summary>
		/// 
		/// <value><see cref="Margins">Margins</see></value>
		protected virtual Margins DefaultImagePadding
		{
			get
			{
				return CellViewerManager.StaticDefaultImagePadding;
			}
		}

		/// <summary>
		/// Resets the value of the <see cref="ImagePadding"/> property to its 
		/// class default.
		/// </summary>
		public void ResetImagePadding()
		{
			if( this.IsPropertyDefined( ImagePaddingPropertyKey ) )
			{
				this.RemovePropertyValue( ImagePaddingPropertyKey );
				this.OnImagePaddingChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeImagePadding()
		{
			// Padding is serialized when it differs from the default, not when it is stored, so an
			// explicitly set padding equal to the default is not written.
			return( this.ImagePadding != this.DefaultImagePadding );
		}

		/// <summary>
		/// Raised after the value of the <see cref="ImagePadding"/> property has 
		/// been changed with a call to the ImagePadding set method.
		/// </summary>
		[Category( "Property Changed" )]
		[Description( "Raised when the value of the ImagePadding property is changed." )]
		public event EventHandler ImagePaddingChanged
		{
			add
			{
				this.Events.AddHandler( ImagePaddingChangedEventKey, value );
			}
			remove
			{
				this.Events.RemoveHandler( ImagePaddingChangedEventKey, value );
			}
		}

		/// <summary>
		/// Raises the <see cref="ImagePaddingChanged"/> event.
		/// </summary>
		/// <param name="e">An EventArgs that contains the event data.</param>
		protected virtual void OnImagePaddingChanged( EventArgs e )
		{
			this.RaiseEvent( ImagePaddingChangedEventKey, e );
		}

		#endregion ImagePadding

		#region ImageSize

		/// <summary>
		/// Gets or sets the size of the image when it is displayed inside the area reserved for the image.
		/// This property has no effect when the Image style is Tile, None or MultiView.
		/// </summary>
		/// 
		/// <value>A value identifying the size of the image.</value>
		/// <remarks>
		/// An empty value specifies that the image's original size should be used.
		/// </remarks>
		[Category( "Appearance" )]
		[Description( "The size of the viewer's image." )]
		public System.Drawing.Size ImageSize
		{
			get
			{
				object val = this.GetPropertyValue( ImageSizePropertyKey );

				if( val != null )
				{
					return ( System.Drawing.Size )val;
				}
				else
				{
					return this.DefaultImageSize;
				}
			}
			set
			{
				if( value.Equals( this.GetPropertyValue( ImageSizePropertyKey ) ) )
					return;

				this.Properties[ ImageSizePropertyKey ] = value;
				this.OnImageSizeChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Gets or sets the default value for the <see cref="ImageSize"/> property.
		/// </summary>
		/// 
		/// <value><see cref="System.Drawing.Size">System.Drawing.Size</see></value>
		protected virtual System.Drawing.Size DefaultImageSize
		{
			get
			{
				return System.Drawing.Size.Empty;
			}
		}

		/// <summary>
		/// Resets the value of the <see cref="ImageSize"/> property to its 
		/// class default.
		/// </summary>
		public void ResetImageSize()
		{
			if( this.IsPropertyDefined( ImageSizePropertyKey ) )
			{
				this.RemovePropertyValue( ImageSizePropertyKey );
				this.OnImageSizeChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeImageSize()
		{
			return this.IsPropertyDefined( ImageSizePropertyKey );
		}

		/// <summary>
		/// Raised when the value of the <see cref="ImageSize"/> property has 
		/// been changed with a call to the ImageSize's set method.
		/// </summary>
		[Category( "Property Changed" )]
		[Description( "Raised when the value of the ImageSize property is changed." )]
		public event EventHandler ImageSizeChanged
		{
			add
			{
				this.Events.AddHandler( ImageSizeChangedEventKey, value );
			}
			remove
			{
				this.Events.RemoveHandler( ImageSizeChangedEventKey, value );
			}
		}

		/// <summary>
		/// Raises the <see cref="ImageSizeChanged"/> event.
		/// </summary>
		/// <param name="e">An EventArgs that contains the event data.</param>
		protected virtual void OnImageSizeChanged( EventArgs e )
		{
			this.RaiseEvent( ImageSizeChangedEventKey, e );
		}

		#endregion ImageSize

		#region ImageStyle

		/// <summary>
		/// Gets or sets a value indicating the style with which the image is displayed.
		/// </summary>
		/// 
		/// <value>The value specified is one of the members of the 
		/// <see cref="ImageStyle"/> enumeration. See
		/// this enumeration's documentation for the list of values.</value>
		[Category( "Appearance" )]
		[Description( "Indicates the style with which the image is displayed." )]
		[Localizable( true )]
		public ImageStyle ImageStyle
		{
			get
			{
				object val = this.GetPropertyValue( ImageStylePropertyKey );

				if( val != null )
				{
					return( ImageStyle )val;
				}
				else
				{
					return this.DefaultImageStyle;
				}
			}
			set
			{
				if( value.Equals( this.GetPropertyValue( ImageStylePropertyKey ) ) )
					return;

				this.Properties[ ImageStylePropertyKey ] = value;
				this.OnImageStyleChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Gets or sets the default value for the <see cref="ImageStyle"/> property.
		/// </summary>
		/// 
		/// <value>The value specified is one of the members of the 
		/// <see cref="ImageStyle"/> enumeration. See
		/// this enumeration's documentation for the list of values.</value>
		protected virtual ImageStyle DefaultImageStyle
		{
			get
			{
				return ImageStyle.Align;
			}
		}

		/// <summary>
		/// Resets the value of the <see cref="ImageStyle"/> property to its 
		/// class default.
		/// </summary>
		public void ResetImageStyle()
		{
			if( this.IsPropertyDefined( ImageStylePropertyKey ) )
			{
				this.RemovePropertyValue( ImageStylePropertyKey );
				this.OnImageStyleChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeImageStyle()
		{
			return this.IsPropertyDefined( ImageStylePropertyKey );
		}

		/// <summary>
		/// Raised when the value of <see cref="ImageStyle"/> property has been 
		/// changed with a call to the ImageStyle's set method.
		/// </summary>
		[Category( "Property Changed" )]
		[Description( "Raised when the value of the ImageStyle property is changed." )]
		public event EventHandler ImageStyleChanged
		{
			add
			{
				this.Events.AddHandler( ImageStyleChangedEventKey, value );
			}
			remove
			{
				this.Events.RemoveHandler( ImageStyleChangedEventKey, value );
			}
		}

		/// <summary>
		/// Raises the <see cref="ImageStyleChanged" /> event.
		/// </summary>
		/// <param name="e">An EventArgs that contains the event data.</param>
		protected virtual void OnImageStyleChanged( EventArgs e )
		{
			this.RaiseEvent( ImageStyleChangedEventKey, e );
		}

		#endregion ImageStyle

		#region PreserveImageAspectRatio

		/// <summary>
		/// Gets or sets a value indicating if the image should be
		/// re-sized proportionately when it is displayed inside
		/// the area reserved for the image.
		/// </summary>
		/// 
		/// <value><c>True</c> if the image should preserve its aspect ratio; <c>False</c> otherwise.</value>
		[Category( "Appearance" )]
		[Description( "Indicates if the image should preserve its aspect ratio." )]
		public bool PreserveImageAspectRatio
		{
			get
			{
				object val = this.GetPropertyValue( PreserveImageAspectRatioPropertyKey );

				if( val != null )
				{
					return( bool )val;
				}
				else
				{
					return this.DefaultPreserveImageAspectRatio;
				}
			}
			set
			{
				if( value.Equals( this.GetPropertyValue( PreserveImageAspectRatioPropertyKey ) ) )
					return;

				this.Properties[ PreserveImageAspectRatioPropertyKey ] = value;
				this.OnPreserveImageAspectRatioChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Gets or sets the default value for the <see cref="PreserveImageAspectRatio"/> property.
		/// </summary>
		/// 
		/// <value><c>True</c> if the image should preserve its aspect ratio; <c>False</c> otherwise.</value>
		protected internal virtual bool DefaultPreserveImageAspectRatio
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Resets the value of the <see cref="PreserveImageAspectRatio"/> property to its 
		/// class default.
		/// </summary>
		public void ResetPreserveImageAspectRatio()
		{
			if( this.IsPropertyDefined( PreserveImageAspectRatioPropertyKey ) )
			{
				this.RemovePropertyValue( PreserveImageAspectRatioPropertyKey );
				this.OnPreserveImageAspectRatioChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializePreserveImageAspectRatio()
		{
			return this.IsPropertyDefined( PreserveImageAspectRatioPropertyKey );
		}

		/// <summary>
		/// Raised when the value of the <see cref="PreserveImageAspectRatio"/> property 
		/// has been changed with a call to the PreserveImageAspectRatio set method.
		/// </summary>
		[Category( "Property Changed" )]
		[Description( "Raised when the value of the PreserveImageAspectRatio property is changed." )]
		public event EventHandler PreserveImageAspectRatioChanged
		{
			add
			{
				this.Events.AddHandler( PreserveImageAspectRatioChangedEventKey, value );
			}
			remove
			{
				this.Events.RemoveHandler( PreserveImageAspectRatioChangedEventKey, value );
			}
		}

		/// <summary>
		/// Raises the <see cref="PreserveImageAspectRatioChanged" /> event.
		/// </summary>
		/// <param name="e">An EventArgs that contains the event data.</param>
		protected virtual void OnPreserveImageAspectRatioChanged( EventArgs e )
		{
			this.RaiseEvent( PreserveImageAspectRatioChangedEventKey, e );
		}

		#endregion PreserveImageAspectRatio

		#region ReportStyle

		/// <summary>
		/// Gets or sets the report style of the viewer.
		/// </summary>
		/// 
		/// <value>The report style of the viewer.</value>
		[Category( "Appearance" )]
		[Description( "The report style of the viewer." )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		[TypeConverter( @"Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
		public Reporting.CellViewerManagerReportStyle ReportStyle
		{
			get
			{
				// Reading ReportStyle creates and stores a style on first access. After any read,
				// IsReportStyleDefined returns true.
				if( this.Properties.Contains( ReportStylePropertyKey ) )
					return this.Properties[ ReportStylePropertyKey ] as Reporting.CellViewerManagerReportStyle;

				Reporting.CellViewerManagerReportStyle val = new Xceed.Grid.Reporting.CellViewerManagerReportStyle();
				this.Properties[ ReportStylePropertyKey ] = val;
				return val;
			}
		}

		/// <summary>
		/// Gets a value that indicates whether a ReportStyle has been defined.
		/// </summary>
		/// 
		/// <value><c>True</c> if a report style has been defined; <c>False</c> otherwise.</value>
		[Browsable( false )]
		public bool IsReportStyleDefined
		{
			get
			{
				return this.IsPropertyDefined( ReportStylePropertyKey );
			}
		}

		/// <summary>
		/// Resets the value of the <see cref="ReportStyle"/> property to its 
		/// class default.
		/// </summary>
		public void ResetReportStyle()
		{
			// Unlike the other resets, this raises no change event.
			if( this.IsPropertyDefined( ReportStylePropertyKey ) )
			{
				this.RemovePropertyValue( ReportStylePropertyKey );
			}
		}

		#endregion ReportStyle

		#region TextPadding

		/// <summary>
		/// Gets or sets the padding that surrounds the text area.
		/// </summary>
		/// 
		/// <value>An instance of the <see cref="Margins">Margins</see> class.</value>
		[Category( "Appearance" )]
		[Description( "The padding surrounding the viewer's text." )]
		[Localizable( true )]
		public Margins TextPadding
		{
			get
			{
				object val = this.GetPropertyValue( TextPaddingPropertyKey );

				if( val != null )
				{
					return ( Margins )val;
				}
				else
				{
					return this.DefaultTextPadding;
				}
			}
			set
			{
				if( value.Equals( this.GetPropertyValue( TextPaddingPropertyKey ) ) )
					return;

				this.Properties[ TextPaddingPropertyKey ] = value;
				this.OnTextPaddingChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Gets or sets the default value for the <see cref="TextPadding"/> property.
		/// </summary>
		/// 
		/// <value><see cref="Margins">Margins</see></value>
		protected virtual Margins DefaultTextPadding
		{
			get
			{
				return CellViewerManager.StaticDefaultTextPadding;
			}
		}

		/// <summary>
		/// Resets the value of the <see cref="TextPadding"/> property to its 
		/// class default.
		/// </summary>
		public void ResetTextPadding()
		{
			if( this.IsPropertyDefined( TextPaddingPropertyKey ) )
			{
				this.RemovePropertyValue( TextPaddingPropertyKey );
				this.OnTextPaddingChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeTextPadding()
		{
			return( this.TextPadding != this.DefaultTextPadding );
		}

		/// <summary>
		/// Raised after the <see cref="TextPadding"/> property value has been 
		/// changed with a call to the TextPadding set method.
		/// </summary>
		[Category( "Property Changed" )]
		[Description( "Raised when the value of the TextPadding property is changed." )]
		public event EventHandler TextPaddingChanged
		{
			add
			{
				this.Events.AddHandler( TextPaddingChangedEventKey, value );
			}
			remove
			{
				this.Events.RemoveHandler( TextPaddingChangedEventKey, value );
			}
		}

		/// <summary>
		/// Raises the <see cref="TextPaddingChanged" /> event.
		/// </summary>
		/// <param name="e">An EventArgs that contains the event data.</param>
		protected virtual void OnTextPaddingChanged( EventArgs e )
		{
			this.RaiseEvent( TextPaddingChangedEventKey, e );
		}

		#endregion TextPadding

		#endregion Public Properties

		#region SetControlValue Members

		/// <summary>
		/// Sets the Cell's value on the Control.
		/// </summary>
		/// <param name="cell">The Cell.</param>
		protected internal void SetControlValue( Cell cell )
		{
			this.SetControlValueCore( cell );

			// The handler runs after the Core step, so subscribers see and can override what the
			// Core step did. The same pattern is used by the other Query and Setting wrappers.
			Delegate handler = this.GetEventHandler( SettingControlValueEventKey );

			if( handler != null )
			{
				this.RaiseEvent( handler, new CellViewerEventArgs( m_control, cell ) );
			}
		}

		protected virtual void SetControlValueCore( Cell cell )
		{
			// With no bound property, which is the case when an empty property name was given,
			// nothing is pushed to the control.
			if( m_property != null )
			{
				object val = cell.Value;
				Type propertyType = m_property.PropertyType;

				// A value counts as null when it is a null reference, DBNull, or equal to the
				// cell's NullValue, so a placeholder such as a sentinel date is shown as empty
				// rather than as its own value.
				bool isNull = ( val == null || val == System.DBNull.Value || val.Equals( cell.NullValue ) );

				// String properties get an empty string instead of null, so a text-based control
				// is cleared rather than given a null.
				if( isNull && ( propertyType == SystemTypes.StringType ) )
				{
					m_property.SetValue( m_control, string.Empty, new object[] { } );
					return;
				}
				else if( isNull )
				{
					m_property.SetValue( m_control, null, new object[] { } );
					return;
				}

				// A value whose type the property already accepts is assigned as is. Only other
				// types go through the conversion below, which uses the cell's format provider and
				// may throw if no conversion exists.
				if( propertyType.IsAssignableFrom( val.GetType() ) )
				{
					m_property.SetValue( m_control, val, new object[] { } );
					return;
				}

				m_property.SetValue( m_control, XceedConvert.ChangeType( val, propertyType, cell.FormatProvider ), new object[] { } );
			}
		}

		/// <summary>
		/// Occurs when the value of a cell is being assigned to the underlining Control.
		/// </summary>
		/// 
		/// <value>Event handler is of type <see cref="CellViewerEventHandler" /></value>
		[Category( "Data" )]
		[Description( "Raised when the value of a cell is being assigned to the underlining Control." )]
		public event CellViewerEventHandler SettingControlValue
		{
			add
			{
				this.Events.AddHandler( SettingControlValueEventKey, value );
			}
			remove
			{
				this.Events.RemoveHandler( SettingControlValueEventKey, value );
			}
		}
		#endregion SetControlValue Members

		#region CalculateControlBounds Members
		/// <summary>
		/// Calculates the bounds of the Control.
		/// </summary>
		/// <param name="cell">The Cell.</param>
		/// <param name="bounds">The bounds of the Control.</param>
		protected internal void CalculateControlBounds( Cell cell, ref System.Drawing.Rectangle bounds )
		{
			this.CalculateControlBoundsCore( cell, ref bounds );

			Delegate handler = this.GetEventHandler( QueryControlBoundsEventKey );

			if( handler != null )
			{
				QueryViewerControlBoundsEventArgs val = new QueryViewerControlBoundsEventArgs( m_control, cell, bounds );

				this.RaiseEvent( handler, val );
				// The handler may replace the bounds, and the replaced value is what the caller
				// receives.
				bounds = val.Bounds;
			}
		}

		protected virtual void CalculateControlBoundsCore( Cell cell, ref System.Drawing.Rectangle bounds )
		{
		}

		/// <summary>
		/// Occurs when the CellViewerManager has calculated the bounds of the Control.
		/// </summary>
		/// 
		/// <value>Event handler is of type <see cref="QueryViewerControlBoundsEventHandler" /></value>
		[Category( "Appearance" )]
		[Description( "Raised when calculating the bounds of the control." )]
		public event QueryViewerControlBoundsEventHandler QueryControlBounds
		{
			add
			{
				this.Events.AddHandler( QueryControlBoundsEventKey, value );
			}
			remove
			{
				this.Events.RemoveHandler( QueryControlBoundsEventKey, value );
			}
		}
		#endregion CalculateControlBounds Members

		#region SetControlAppearance Members
		/// <summary>
		/// Sets the appearance of the Control.
		/// </summary>
		/// <param name="cell">The Cell.</param>
		protected internal void SetControlAppearance( Cell cell )
		{
			this.SetControlAppearanceCore( cell );

			Delegate handler = this.GetEventHandler( SettingControlAppearanceEventKey );

			if( handler != null )
			{
				this.RaiseEvent( handler, new CellViewerEventArgs( m_control, cell ) );
			}
		}

		protected virtual void SetControlAppearanceCore( Cell cell )
		{
			// The outer catch covers the retries and style lookup too, so a color the control
			// refuses even when opaque leaves its previous colors in place instead of failing the
			// paint.
			try
			{
				StatelessVisualGridElementStyle style = cell.GetMergedDisplayVisualStyle();

				Color backColor = style.BackColor;

				try
				{
					// Some controls reject a back color with partial transparency by throwing
					// ArgumentException. The retry forces alpha to 255, so the control at least
					// gets the opaque form of the style color.
					m_control.BackColor = backColor;
				}
				catch( ArgumentException )
				{
					m_control.BackColor = Color.FromArgb( 255, backColor );
				}

				Color foreColor = style.ForeColor;

				try
				{
					m_control.ForeColor = foreColor;
				}
				catch( ArgumentException )
				{
					m_control.ForeColor = Color.FromArgb( 255, foreColor );
				}
			}
			catch( ArgumentException )
			{
			}
		}

		/// <summary>
		/// Occurs when the CellViewerManager is about to set the appearance of the control.
		/// </summary>
		/// 
		/// <value>Event handler is of type <see cref="CellViewerEventHandler" /></value>
		[Category( "Appearance" )]
		[Description( "Raised when the appearance of the underlining is about to be set." )]
		public event CellViewerEventHandler SettingControlAppearance
		{
			add
			{
				this.Events.AddHandler( SettingControlAppearanceEventKey, value );
			}
			remove
			{
				this.Events.RemoveHandler( SettingControlAppearanceEventKey, value );
			}
		}
		#endregion SetControlAppearance Members

		#region PaintCell Methods

		/// <summary>
		/// Paints the background of the specified cell using the supplied GridPaintEventArgs and CellPainter class.
		/// </summary>
		/// <param name="e">The GridPaintEventArgs.</param>
		/// <param name="cell">The Cell.</param>
		/// <param name="handled">True to indicate that the CellViewerManager handled the paint event; false otherwise</param>
		protected internal virtual void PaintCellBackground( Cell cell, GridPaintEventArgs e, ref bool handled )
		{
			// The cell viewer manager does not paint the cell background.
		}

		/// <summary>
		/// Paints the foreground of the specified cell using the supplied GridPaintEventArgs and CellPainter class.
		/// </summary>
		/// <param name="e">The GridPaintEventArgs.</param>
		/// <param name="cell">The Cell.</param>
		/// <param name="handled">True to indicate that the CellViewerManager handled the paint event; false otherwise</param>
		protected internal virtual void PaintCellForeground( Cell cell, GridPaintEventArgs e, ref bool handled )
		{
			// A cell viewer, when present, takes full charge of painting. The control path and the
			// text/image path are skipped and "handled" is whatever the viewer reports.
			ICellViewer cellViewer = m_cellViewer;

			if( cellViewer != null )
			{
				handled = cellViewer.PaintCellValue( e, cell );
				return;
			}

			if( m_control != null )
			{
				// The order matters: the value is pushed first, then the bounds are computed and
				// applied, then the colors. This way the control is rendered with this cell's
				// content, size and appearance and not with those of the previously painted cell.
				this.SetControlValue( cell );

				// Bounds start as the cell's display rectangle at its location (Y below 0 for a cell
				// cut off at the top). Only the size is applied to the control; the location is used
				// as the drawing offset in PaintControl.
				Rectangle oldControlBounds = e.DisplayRectangle;
				Rectangle controlBounds = oldControlBounds;

				this.CalculateControlBounds( cell, ref controlBounds );

				m_control.Size =  controlBounds.Size;

				this.SetControlAppearance( cell );

				// A control without a parent is moved into a single zero-sized, non-tab-stop
				// container held by the grid. It then has a parent while staying invisible inside
				// the grid, and all such controls share one container.
				if( m_control.Parent == null )
				{
					GridControl grid = cell.GridControl;

					if( grid != null )
					{
						System.Windows.Forms.ContainerControl container = grid.ViewerContainer;

						if( container == null )
						{
							container = new System.Windows.Forms.ContainerControl();
							container.Size = new Size( 0, 0 );
							container.TabStop = false;
							grid.ViewerContainer = container;
						}

						m_control.Parent = container;
					}
				}

				// If the query handler shrank or moved the bounds, part of the cell would not be
				// covered by the control picture, so that part is filled with the cell's back
				// color first.
				if( oldControlBounds != controlBounds )
				{
					// Make sure the background gets filled
					using( SolidBrush background = new SolidBrush( e.DisplayVisualStyle.BackColor ) )
						e.Graphics.FillRectangle( background, oldControlBounds );
				}

				this.PaintControl( m_control, e.Graphics, controlBounds.Location );

				handled = true;
				return;
			}

			object val = cell.Value;

			CellImageFormatInfo imageFormat = CellImageFormatInfo.CreateFromCell( cell );
			// GetImage, including its QueryImage event, is not called at all when ImageArea is
			// None.
			Image image = this.ImageArea == ImageArea.None ? null : this.GetImage( val, imageFormat, cell );

			Rectangle textArea;
			Rectangle imageArea;

			// With no image, the width 0 makes Left and Right fall back to a full padded text
			// area. AllContent still returns an image area and an empty text area, so nothing is
			// drawn.
			if( image == null )
				this.CalculateAreas( 0, Margins.Empty, this.TextPadding, e.DisplayRectangle, out textArea, out imageArea );
			else
			{
				// Determine the areas where the image and the text should be displayed.
				this.CalculateAreas(
					image.Size.Width, this.ImagePadding, this.TextPadding,
					e.DisplayRectangle, out textArea, out imageArea );

				// Paint the image.
				if( imageArea.Width > 0 && imageArea.Height > 0 )
				{
					Size imageSize = this.ImageSize;
					Size imageDisplaySize = image.Size;

					Xceed.Grid.ImageStyle imageStyle = this.ImageStyle;
					bool preserveImageAspectRatio = this.PreserveImageAspectRatio;
					ViewerImageAlignment viewerImageAlignment = this.ImageAlignment;

					// The container scopes the clip to the image area and restores the previous
					// clip and state in the finally block, even if drawing throws.
					GraphicsContainer state = e.Graphics.BeginContainer();

					try
					{
						e.Graphics.SetClip( imageArea, System.Drawing.Drawing2D.CombineMode.Intersect );

						// A custom ImageSize is ignored for Tile, which always uses the image's
						// own size. With aspect ratio preserved, the custom size is treated as a
						// bounding box for the image's proportions.
						if( ( !imageSize.IsEmpty ) && ( imageStyle != ImageStyle.Tile ) )
						{
							// If the custom image size's aspect ratio should be preserved.
							if( preserveImageAspectRatio )
								imageDisplaySize = DrawTool.GetAspectRatioSize( imageSize, image.Size );
							else
							{
								// Use the specified image size.
								imageDisplaySize = imageSize;
							}
						}

						ContentAlignment cellAlignment;

						// CellAmbient follows the cell's own alignment. Any other value is cast
						// straight to ContentAlignment, so those enum members must keep the same
						// numeric values as ContentAlignment.
						if( viewerImageAlignment == ViewerImageAlignment.CellAmbient )
							cellAlignment = cell.Alignment;
						else
							cellAlignment = ( ContentAlignment )viewerImageAlignment;

						DrawTool.DrawImage(
							e.Graphics, imageArea, image, cellAlignment, ( Xceed.Utils.Drawing.ImageStyle )imageStyle,
							true, 1, preserveImageAspectRatio, imageDisplaySize );
					}
					finally
					{
						e.Graphics.EndContainer( state );
					}
				}
			}

			// Print the text
			if( textArea.Width > 0 && textArea.Height > 0 )
			{
				string text = this.GetText( val, imageFormat, cell );

				// A null or empty text draws nothing, but the cell is still reported as handled.
				if( ( text != null ) && ( text.Length > 0 ) )
				{
					StatelessVisualGridElementStyle style = e.DisplayVisualStyle;

					using( SolidBrush brush = new SolidBrush( style.ForeColor ) )
					{
						using( System.Drawing.StringFormat sf = cell.GetStringFormat( style.HorizontalAlignment, style.VerticalAlignment, style.WordWrap, style.ClipPartialLine, style.Trimming ) )
							e.Graphics.DrawString( text, style.Font, brush, textArea, sf );
					}
				}
			}

			// Reaching here always marks the paint as handled, even when neither text nor image
			// was drawn.
			handled = true;
		}

		/// <summary>
		/// Occurs when the cell's background and foreground have been painted.
		/// </summary>
		/// 
		/// <value>Event handler is of type <see cref="CellViewerPaintEventHandler">CellViewerPaintEventHandler</see></value>
		[Category( "Appearance" )]
		[Description( "Raised after the cell's background and foreground have been painted." )]
		public event CellViewerPaintEventHandler Paint
		{
			add
			{
				this.Events.AddHandler( PaintEventKey, value );
			}
			remove
			{
				this.Events.RemoveHandler( PaintEventKey, value );
			}
		}

		/// <summary>
		/// Raises the Paint event.
		/// </summary>
		/// <param name="cell">The cell that is being painted, can be null if the element is not a <see cref="Cell"/></param>
		/// <param name="e">A <see cref="GridPaintEventArgs"/> object that provides information about the event.</param>
		internal void RaisePaint( Cell cell, GridPaintEventArgs e )
		{
			Delegate handler = this.GetEventHandler( PaintEventKey );

			if( handler != null )
			{
				this.RaiseEvent( handler, new CellViewerPaintEventArgs(
					cell, e.Graphics, e.ClientPosition, e.ClientRectangle, e.DisplayRectangle, e.DisplayVisualStyle, e.BottomBorderWidth, e.Printing ) );
			}
		}

		#endregion PaintCell Methods

		#region GetFittedWidth Members

		/// <summary>
		/// Returns the fitted width of the CellViewerManager.
		/// </summary>
		/// <param name="cell">The Cell.</param>
		/// <param name="printing"><c>True</c> if printing; otherwise, <c>False</c>.</param>
		protected internal int GetFittedWidth( Cell cell, AutoWidthMode mode, System.Drawing.Graphics graphics, bool printing )
		{
			// Calculate the fitted width.
			int fittedWidth = this.GetFittedWidthCore( cell, mode, graphics, printing );

			Delegate handler = this.GetEventHandler( QueryFittedWidthEventKey );

			if( handler != null )
			{
				QueryViewerFittedWidthEventArgs eventArgs = new QueryViewerFittedWidthEventArgs(
					cell, mode, graphics, printing, fittedWidth );

				this.RaiseEvent( handler, eventArgs );
				// The event can overwrite the computed width. The computed width is only its
				// starting value.
				fittedWidth = eventArgs.FittedWidth;
			}

			return fittedWidth;
		}

		protected virtual int GetFittedWidthCore( Cell cell, AutoWidthMode mode, System.Drawing.Graphics graphics, bool printing )
		{
			if( m_cellViewer != null )
				return m_cellViewer.GetFittedWidth( cell );

			ImageArea imageArea = this.ImageArea;

			// The fitted width is the image width plus the text width, since the image and text
			// sit side by side. For example, a 16 px image with padding 1+1 gives 18, a text
			// measured at 40.3 px with padding 1+1 gives 41+2=43, and the total is 61.
			int fittedImageWidth = 0;

			if( imageArea != ImageArea.None )
			{
				// Any failure while getting or sizing the image is swallowed and leaves the image
				// width at 0, so autosizing never throws because of an image.
				try
				{
					Size displaySize = this.ImageSize;

					// An explicit ImageSize wins. The image itself is only fetched when no size is
					// set.
					if( displaySize.IsEmpty )
					{
						Image val = this.GetImage( cell.Value, CellImageFormatInfo.CreateFromCell( cell ), cell );

						if( val != null )
							displaySize = val.Size;
					}

					if( !displaySize.IsEmpty )
					{
						Margins imagePadding = this.ImagePadding;
						fittedImageWidth = displaySize.Width + imagePadding.Left + imagePadding.Right;
					}
				}
				catch
				{
				}
			}

			int fittedTextWidth = 0;

			// With AllContent the cell shows only the image, so no text width is added.
			if( imageArea != ImageArea.AllContent )
			{
				string val = this.GetText( cell.Value, CellTextFormatInfo.CreateFromCell( cell ), cell );

				if( val.Length > 0 )
				{
					Margins textPadding = this.TextPadding;

					StatelessVisualGridElementStyle style = cell.GetMergedDisplayVisualStyle();

					using( System.Drawing.StringFormat sf = cell.GetStringFormat( style.HorizontalAlignment, style.VerticalAlignment, style.WordWrap, style.ClipPartialLine, style.Trimming ) )
						fittedTextWidth = ( int )Math.Ceiling( graphics.MeasureString( val, style.Font, System.Drawing.PointF.Empty, sf ).Width ) + textPadding.Left + textPadding.Right;
				}
			}

			return fittedTextWidth + fittedImageWidth;
		}

		/// <summary>
		/// Occurs when the CellViewerManager calculates the fitted width of the Cell.
		/// </summary>
		/// 
		/// <value>Event handler is of type <see cref="QueryViewerFittedWidthEventHandler" /></value>
		[Category( "Appearance" )]
		[Description( "Raised to calculate the fitted width of the viewer in pixels." )]
		public event QueryViewerFittedWidthEventHandler QueryFittedWidth
		{
			add
			{
				this.Events.AddHandler( QueryFittedWidthEventKey, value );
			}
			remove
			{
				this.Events.RemoveHandler( QueryFittedWidthEventKey, value );
			}
		}
		#endregion GetFittedWidth Members

		#region GetFittedHeight Members
		protected internal int GetFittedHeight( Cell cell, AutoHeightMode mode, int cellDisplayWidth, System.Drawing.Graphics graphics, bool printing )
		{
			// Calculate the preferred height.
			int fittedHeight = this.GetFittedHeightCore( cell, mode, cellDisplayWidth, graphics, printing );

			Delegate handler = this.GetEventHandler( QueryFittedHeightEventKey );

			if( handler != null )
			{
				QueryViewerFittedHeightEventArgs eventArgs = new QueryViewerFittedHeightEventArgs(
					cell, mode, cellDisplayWidth, graphics, printing, fittedHeight );

				this.RaiseEvent( handler, eventArgs );
				fittedHeight = eventArgs.FittedHeight;
			}

			return fittedHeight;
		}

		protected virtual int GetFittedHeightCore( Cell cell, AutoHeightMode mode, int cellDisplayWidth, System.Drawing.Graphics graphics, bool printing )
		{
			if( m_cellViewer != null )
				return m_cellViewer.GetFittedHeight( cell, mode );

			ImageArea imageArea = this.ImageArea;

			int fittedImageHeight = 0;

			System.Drawing.Size imageDisplaySize = System.Drawing.Size.Empty;

			// Calculate the image's area, its height and its displayed height.
			if( imageArea != ImageArea.None )
			{
				imageDisplaySize = this.ImageSize;

				try
				{
					if( imageDisplaySize.IsEmpty )
					{
						Image val = this.GetImage( cell.Value, CellImageFormatInfo.CreateFromCell( cell ), cell );

						if( val != null ) imageDisplaySize = val.Size;
					}

					if( !imageDisplaySize.IsEmpty )
					{
						Margins imagePadding = this.ImagePadding;

						fittedImageHeight = imageDisplaySize.Height + imagePadding.Top + imagePadding.Bottom;
					}
				}
				catch
				{
				}
			}

			// Calculate the text area, its height and its displayed height.
			int fittedTextHeight = 0;

			if( imageArea != ImageArea.AllContent )
			{
				Margins textPadding = this.TextPadding;

				// Minimum mode reserves one line of the cell font, whatever the text is.
				// AllContent mode measures the actual text wrapped to the available width.
				if( mode == AutoHeightMode.Minimum )
				{
					fittedTextHeight = ( int )Math.Ceiling( cell.Font.GetHeight( graphics ) ) +
						textPadding.Top + textPadding.Bottom;
				}
				else if( mode == AutoHeightMode.AllContent )
				{
					string text = this.GetText( cell.Value, CellTextFormatInfo.CreateFromCell( cell ), cell );
					StatelessVisualGridElementStyle style = cell.GetMergedDisplayVisualStyle();

					if( text.Length > 0 )
					{
						using( System.Drawing.StringFormat sf = cell.GetStringFormat( style.HorizontalAlignment, style.VerticalAlignment, style.WordWrap, style.ClipPartialLine, style.Trimming ) )
						{
							Margins imagePadding = this.ImagePadding;

							// The available text width is the cell width minus the text padding
							// and, if there is an image, minus the image and its padding. For
							// example, a 100 px cell with text padding 1+1 and a 16 px image with
							// padding 1+1 gives 100-2-18=80.
							int defaultTextWidth = cellDisplayWidth - textPadding.Left - textPadding.Right;
							if( imageDisplaySize.Width > 0 )
								defaultTextWidth -= imageDisplaySize.Width + imagePadding.Left + imagePadding.Right;

							fittedTextHeight = ( int )Math.Ceiling( graphics.MeasureString( text, style.Font, new System.Drawing.SizeF( defaultTextWidth, -1f ), sf ).Height ) + textPadding.Top + textPadding.Bottom;
						}
					}
					else
						fittedTextHeight = ( int )Math.Ceiling( style.Font.GetHeight( graphics ) ) + textPadding.Top + textPadding.Bottom;
				}
				else
				{
					// Only Minimum and AllContent are supported. Any other AutoHeightMode throws,
					// even though the image height was already computed.
					throw new GridInternalException(
						@"An unexpected value was passed as the AutoHeightMode parameter : " + mode.ToString() + @"." );
				}
			}

			// The image and text are side by side, so the fitted height is the larger of the two,
			// not their sum.
			if( fittedImageHeight > fittedTextHeight )
				return fittedImageHeight;

			return fittedTextHeight;
		}

		/// <summary>
		/// Occurs when the CellViewerManager calculates the fitted height of the Cell.
		/// </summary>
		/// 
		/// <value>Event handler is of type <see cref="QueryViewerFittedHeightEventHandler" /></value>
		[Category( "Appearance" )]
		[Description( "Raised to calculate the fitted height of the viewer in pixels." )]
		public event QueryViewerFittedHeightEventHandler QueryFittedHeight
		{
			add
			{
				this.Events.AddHandler( QueryFittedHeightEventKey, value );
			}
			remove
			{
				this.Events.RemoveHandler( QueryFittedHeightEventKey, value );
			}
		}
		#endregion GetFittedHeight Members

		#region GetAccessibleText Members
		protected internal string GetAccessibleText( object value, CellTextFormatInfo formatInfo, GridElement gridElement )
		{
			string text = this.GetAccessibleTextCore( value, formatInfo, gridElement );

			Delegate handler = this.GetEventHandler( QueryAccessibleTextEventKey );

			if( handler != null )
			{
				QueryViewerTextEventArgs eventArgs = new QueryViewerTextEventArgs( value, formatInfo, gridElement, text );

				this.RaiseEvent( handler, eventArgs );
				text = eventArgs.Text;
			}

			return text;
		}

		protected virtual string GetAccessibleTextCore( object value, CellTextFormatInfo formatInfo, GridElement gridElement )
		{
			return this.GetText( value, formatInfo, gridElement );
		}

		/// <summary>
		/// Occurs when the CellViewerManager is retrieving a cell's accessibility text.
		/// </summary>
		/// 
		/// <value>Event handler is of type <see cref="QueryViewerTextEventHandler" /></value>
		[Category( "Behavior" )]
		[Description( "Raised when retrieving a cell's accessibility text." )]
		public event QueryViewerTextEventHandler QueryAccessibleText
		{
			add
			{
				this.Events.AddHandler( QueryAccessibleTextEventKey, value );
			}
			remove
			{
				this.Events.RemoveHandler( QueryAccessibleTextEventKey, value );
			}
		}
		#endregion GetAccessibleText Members

		#region GetText Members
		public string GetText( object value )
		{
			return this.GetText( value, CellTextFormatInfo.Empty, null );
		}

		public string GetText( object value, CellTextFormatInfo formatInfo )
		{
			return this.GetText( value, formatInfo, null );
		}

		public string GetText( object value, CellTextFormatInfo formatInfo, GridElement gridElement )
		{
			string text = this.GetTextCore( value, formatInfo, gridElement );

			Delegate handler = this.GetEventHandler( QueryTextEventKey );

			if( handler != null )
			{
				QueryViewerTextEventArgs eventArgs = new QueryViewerTextEventArgs( value, formatInfo, gridElement, text );

				this.RaiseEvent( handler, eventArgs );
				text = eventArgs.Text;
			}

			return text;
		}

		protected virtual string GetTextCore( object value, CellTextFormatInfo formatInfo, GridElement gridElement )
		{
			return VisualGridElement.FormatValue( value, formatInfo );
		}

		/// <summary>
		/// Occurs when the CellViewerManager is retrieving the text displayed by the CellViewerManager.
		/// </summary>
		/// 
		/// <value>Event handler is of type <see cref="QueryViewerTextEventHandler" /></value>
		[Category( "Appearance" )]
		[Description( "Raised when retrieving the text displayed by the cell viewer." )]
		public event QueryViewerTextEventHandler QueryText
		{
			add
			{
				this.Events.AddHandler( QueryTextEventKey, value );
			}
			remove
			{
				this.Events.RemoveHandler( QueryTextEventKey, value );
			}
		}
		#endregion GetText Members

		#region GetImage Members
		public Image GetImage( object value )
		{
			return this.GetImage( value, CellImageFormatInfo.Empty, null );
		}

		public Image GetImage( object value, CellImageFormatInfo formatInfo )
		{
			return this.GetImage( value, formatInfo, null );
		}
		
		public Image GetImage( object value, CellImageFormatInfo formatInfo, GridElement gridElement )
		{
			Image image = this.GetImageCore( value, formatInfo, gridElement );

			Delegate getImageHandler = this.GetEventHandler( QueryImageEventKey );

			if( getImageHandler != null )
			{
				QueryViewerImageEventArgs eventArgs = new QueryViewerImageEventArgs(
					value, formatInfo, gridElement, image );

				this.RaiseEvent( getImageHandler, eventArgs );
				image = eventArgs.Image;
			}

			return image;
		}

		protected virtual System.Drawing.Image GetImageCore( object value, CellImageFormatInfo formatInfo, GridElement gridElement )
		{
			return null;
		}
		/// <summary>
		/// Occurs when the CellViewerManager is retrieving the image displayed by the CellViewerManager.
		/// </summary>
		/// 
		/// <value>Event handler is of type <see cref="QueryViewerImageEventHandler" /></value>
		[Category( "Appearance" )]
		[Description( "Raised when retrieving the image displayed by the cell viewer." )]
		public event QueryViewerImageEventHandler QueryImage
		{
			add
			{
				this.Events.AddHandler( QueryImageEventKey, value );
			}
			remove
			{
				this.Events.RemoveHandler( QueryImageEventKey, value );
			}
		}
		#endregion GetImage Members

		#region Protected Properties

		protected Xceed.Grid.Collections.EventHandlerTable Events
		{
			get
			{
				// The table is created lazily on the first handler added. Raising events before
				// then is a no-op, because RaiseEvent and GetEventHandler check for null and never
				// create it.
				if( m_events == null )
				{
					m_events = new Xceed.Grid.Collections.EventHandlerTable();
				}

				return m_events;
			}
		}

		/// <summary>
		/// Called to invoke all the event handlers attached to the specified entry.
		/// </summary>
		/// <param name="eventKey">An identifier indicating which event list to use</param>
		/// <param name="e">An EventArgs that contains the event data.</param>
		protected void RaiseEvent( Object eventKey, EventArgs e )
		{
			if( m_events == null )
			{
				return;
			}

			Delegate handler = m_events[ eventKey ];

			if( handler != null )
				handler.DynamicInvoke( new object[] { this, e } );
		}

		private void RaiseEvent( Delegate handler, EventArgs e )
		{
			// Handlers are called through DynamicInvoke with this manager as sender, so every
			// handler signature must take (sender, EventArgs-derived) arguments.
			handler.DynamicInvoke( new object[] { this, e } );
		}

		private Delegate GetEventHandler( object eventKey )
		{
			if( m_events == null )
			{
				return null;
			}

			return m_events[ eventKey ];
		}

		protected System.Collections.IDictionary Properties
		{
			get
			{
				if( m_properties == null )
				{
					m_properties = new Xceed.Utils.Collections.LightHashtable();
				}

				return m_properties;
			}
		}

		protected object GetPropertyValue( object key )
		{
			if( m_properties == null )
			{
				return null;
			}

			return m_properties[ key ];
		}

		protected void RemovePropertyValue( object key )
		{
			if( m_properties == null )
				return;

			m_properties.Remove( key );

			// The property table is dropped once its last entry is removed. All readers treat a
			// null table as "nothing defined".
			if( m_properties.Count == 0 )
			{
				m_properties = null;
			}
		}

		/// <summary>
		/// Checks if the specified key is a defined property.
		/// </summary>
		/// <param name="key">The property key to check.</param>
		/// <returns><c>True</c> if the specified property is defined; <c>False</c> otherwise.</returns>
		protected bool IsPropertyDefined( object key )
		{
			if( m_properties == null )
				return false;

			// Presence is checked by key rather than by value, so a stored value that equals the
			// default still counts as defined and is serialized.
			return( m_properties.IndexOf( key ) != -1 );
		}

		#endregion Protected Properties

		#region Public Methods & Protected Methods

		/// <summary>
		/// Returns a System.String representing the value of this instance.
		/// </summary>
		/// <returns>A string.</returns>
		public override string ToString()
		{
			ISite site = this.Site;

			if( site != null )
			{
				return site.Name + " [" + this.GetType().FullName + "]";
			}

			return this.GetType().FullName;
		}

		/// <summary>
		/// Calculates the Rectangle in which the image needs to be drawn and the Rectangle in which
		/// the text needs to be drawn using the display cell's location and size.
		/// </summary>
		/// <param name="defaultImageWidth">The default image width.</param>
		/// <param name="imagePadding">The ImagePadding.</param>
		/// <param name="textPadding">the TextPadding.</param>
		/// <param name="cellDisplayRectangle">The cell's display rectangle.</param>
		/// <param name="textArea">Out parameter returns the Rectangle for the text</param>
		/// <param name="imageArea">Out parameter returns the Rectangle for the image</param>
		protected void CalculateAreas( int defaultImageWidth, Margins imagePadding,
			Margins textPadding, Rectangle cellDisplayRectangle, out Rectangle textArea, out Rectangle imageArea )
		{
			switch( this.ImageArea )
			{
				case ImageArea.Left:
					int imageWidth;

					Size size = this.ImageSize;

					// An empty ImageSize means the caller's width is used. That width is the
					// actual image width when painting, or 0 when there is no image.
					if( size == Size.Empty )
						imageWidth = defaultImageWidth;
					else
						imageWidth = size.Width;

					if( imageWidth == 0 )
					{
						imageArea = Rectangle.Empty;
						textArea = textPadding.RemoveFrom( cellDisplayRectangle );
						return;
					}

					// Determine position and size of the image.
					textArea = cellDisplayRectangle;
					// Example for Left with cell (0,0,100,20), padding 1 on all sides and a 16 px
					// image: the image area is (1,1,16,18), and the text area is X=1+16+1+1=19,
					// Y=1, W=100-(16+2+2)=80, H=18.
					imageArea = new Rectangle(
						cellDisplayRectangle.X + imagePadding.Left,
						cellDisplayRectangle.Y + imagePadding.Top,
						imageWidth,
						cellDisplayRectangle.Height - imagePadding.Top - imagePadding.Bottom );

					// Position and resize the text rectangle based on the image size.
					textArea.Y += textPadding.Top;
					textArea.Height -= ( textPadding.Top + textPadding.Bottom );
					textArea.X = imageArea.Right + imagePadding.Right + textPadding.Left;
					textArea.Width -= ( imageWidth + imagePadding.Left + imagePadding.Right
						+ textPadding.Left + textPadding.Right );
					break;

				case ImageArea.Right:
					int imageWidth2;
					Size size2 = this.ImageSize;

					if( size2 == Size.Empty )
						imageWidth2 = defaultImageWidth;
					else
						imageWidth2 = size2.Width;

					if( imageWidth2 == 0 )
					{
						imageArea = Rectangle.Empty;
						textArea = textPadding.RemoveFrom( cellDisplayRectangle );
						return;
					}

					// Determine position and size of the image.
					textArea = cellDisplayRectangle;
					// For Right with the same numbers, the image starts at X=100-16-1=83, and the
					// text width is likewise reduced by 20 to 80.
					imageArea = new Rectangle(
						cellDisplayRectangle.Right - imageWidth2 - imagePadding.Right,
						cellDisplayRectangle.Y + imagePadding.Top,
						imageWidth2,
						cellDisplayRectangle.Height - imagePadding.Top - imagePadding.Bottom );

					// Size the text rectangle based on the image size.
					textArea.Y += textPadding.Top;
					textArea.Height -= ( textPadding.Top + textPadding.Bottom );
					textArea.Width -= ( imageWidth2 + imagePadding.Left + imagePadding.Right
						+ textPadding.Left + textPadding.Right );
					break;

				case ImageArea.AllContent:
					// The image fills the whole padded cell and no text area is produced.
					imageArea = imagePadding.RemoveFrom( cellDisplayRectangle );
					textArea = Rectangle.Empty;
					break;

				// This covers None and any other value: the cell is text only, inside the text
				// padding.
				default:
					imageArea = Rectangle.Empty;
					textArea = textPadding.RemoveFrom( cellDisplayRectangle );
					break;
			}
		}

		#endregion Public Methods

		#region Internal Properties

		internal ICellViewer CellViewer
		{
			get
			{
				return m_cellViewer;
			}
		}

		#endregion Internal Properties

		#region Private Methods

		/// <summary>
		/// Helper method that will paint the specified control on the graphics object
		/// </summary>
		/// <param name="graphics">Graphics object where the control must be painted</param>
		/// <param name="control">Control that must be painted</param>
		/// <param name="controlLocation">Location of the control</param>
		private void PaintControl( System.Windows.Forms.Control control, System.Drawing.Graphics graphics, System.Drawing.Point controlLocation )
		{
			// A Bitmap cannot be created with a zero or negative size, so controls with no area
			// are skipped.
			if( control.Width <= 0 || control.Height <= 0 )
				return;

			// Paint Control on an image
			using( System.Drawing.Bitmap image = new System.Drawing.Bitmap( control.Width, control.Height ) )
			{
				using( System.Drawing.Graphics imageGraphics = System.Drawing.Graphics.FromImage( image ) )
				{
					IntPtr imageHdc = imageGraphics.GetHdc();

					try
					{
						// WM_PRINT asks the control to render itself, including the non-client
						// area, children and background, into the bitmap's device context. This
						// works even though the control sits in a zero-sized container.
						Messages.SendMessage( control.Handle, (uint)Messages.WM_PRINT, (int)imageHdc, (int)( Messages.PRF_CHILDREN | Messages.PRF_CLIENT | Messages.PRF_ERASEBKGND | Messages.PRF_NONCLIENT ) );
					}
					finally
					{
						// The HDC must be released before the Graphics is disposed or the bitmap
						// is drawn, and the finally block ensures that.
						imageGraphics.ReleaseHdc( imageHdc );
					}
				}

				graphics.DrawImage( image, controlLocation );
			}
		}

		#endregion

		#region EventKeys

		private static readonly object SitePropertyKey = new object();
		private static readonly object DisposedEventKey = new object();

		private static readonly object ImageAlignmentPropertyKey = new object();
		private static readonly object ImageAlignmentChangedEventKey = new object();
		private static readonly object ImageAreaPropertyKey = new object();
		private static readonly object ImageAreaChangedEventKey = new object();
		private static readonly object ImagePaddingPropertyKey = new object();
		private static readonly object ImagePaddingChangedEventKey = new object();
		/// <summary>
		/// The default padding of 1 on all sides is one shared instance. DefaultImagePadding
		/// returns that same object each time.
		/// </summary>
		private static readonly Margins StaticDefaultImagePadding = new Xceed.UI.Margins( 1 );
		private static readonly object ImageSizePropertyKey = new object();
		private static readonly object ImageSizeChangedEventKey = new object();
		private static readonly object ImageStylePropertyKey = new object();
		private static readonly object ImageStyleChangedEventKey = new object();
		private static readonly object PreserveImageAspectRatioPropertyKey = new object();
		private static readonly object PreserveImageAspectRatioChangedEventKey = new object();
		private static readonly object ReportStylePropertyKey = new object();
		private static readonly object ReportStyleChangedEventKey = new object();
		private static readonly object TextPaddingPropertyKey = new object();
		private static readonly object TextPaddingChangedEventKey = new object();
		private static readonly Margins StaticDefaultTextPadding = new Xceed.UI.Margins( 1 );

		// CellEditor Events
		private static readonly object SettingControlValueEventKey = new object();
		private static readonly object QueryControlBoundsEventKey = new object();
		private static readonly object SettingControlAppearanceEventKey = new object();
		private static readonly object PaintEventKey = new object();

		// CellViewerManager Events
		private static readonly object QueryFittedWidthEventKey = new object();
		private static readonly object QueryFittedHeightEventKey = new object();
		private static readonly object QueryAccessibleTextEventKey = new object();
		private static readonly object QueryTextEventKey = new object();
		private static readonly object QueryImageEventKey = new object();

		#endregion EventKeys

		#region DefaultCellViewerManagerClass Class

		private class DefaultCellViewerManagerClass
			: Xceed.Grid.Viewers.CellViewerManager
		{
			public DefaultCellViewerManagerClass()
			{
			}
		}

		#endregion DefaultCellViewerManagerClass Class
	}
}
