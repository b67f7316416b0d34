/*
 * Hosts the per-cell presentation logic that a grid delegates to when it measures, paints or
 * describes a cell. It works in one of three ways. With a wrapped ICellViewer, painting and sizing
 * are handed to that viewer. With a Control and a property name, each cell value is pushed into
 * that property, and the control is sized, styled and copied into the cell as a bitmap. With
 * neither, text and an optional image are laid out by CalculateAreas and drawn directly.
 * Appearance settings live in a lazily created key/value table, and every computed result passes
 * through a matching event whose handler may replace it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using Xceed.Grid.Collections;
using Xceed.Grid.Editors;
using Xceed.Grid.Reporting;
using Xceed.UI;
using Xceed.Utils;
using Xceed.Utils.Collections;
using Xceed.Utils.Drawing;
using Xceed.Utils.Win32;
using System.Windows.Forms;

namespace Xceed.Grid.Viewers
{
  /// <summary>
  /// Implements IComponent by hand, so it can be sited and disposed like a designer component
  /// without deriving from Component. Its site, appearance settings and event handlers all sit in
  /// sparse tables that are only created when something is stored.
  /// </summary>
  [DesignTimeVisible( false )]
  [ToolboxItem( false )]
  public class CellViewerManager : IComponent
  {
    /// <summary>
    /// Leaves both the control and the wrapped viewer null, so painting falls through to the text
    /// and image drawing path.
    /// </summary>
    public CellViewerManager()
    {
    }
    
    /// <summary>
    /// Binds this manager to a control whose named property receives each cell's value. An empty
    /// name is accepted: no property is looked up, and SetControlValueCore then leaves the
    /// control's value untouched.
    /// </summary>
    public CellViewerManager( Control control, string propertyName )
    {
      if( control == null )
        throw new ArgumentNullException( "control" );

      if( propertyName == null )
        throw new ArgumentNullException( "propertyName" );

      // The name is resolved once against the control's runtime type, not a declared type. A name
      // that matches nothing fails here rather than later during painting.
      if( propertyName.Length > 0 )
      {
        m_property = control.GetType().GetProperty( propertyName );

        if( m_property == null )
          throw new ArgumentException( "A property of the specified name does not exist on the control.", "propertyName" );
      }

      m_control = control;
      m_propertyName = propertyName;

      // Gives the control a BindingContext when it has none, so data bindings on it can resolve
      // even though it is never placed on a form.
      if( control.BindingContext == null )
        control.BindingContext = new BindingContext();
    }

    /// <summary>
    /// Wraps a viewer that does its own painting and measuring. m_control stays null on this path,
    /// so every paint and fit request goes to the viewer instead.
    /// </summary>
    internal CellViewerManager( ICellViewer cellViewer )
    {
      if( cellViewer == null )
        throw new ArgumentNullException( "cellViewer" );

      m_cellViewer = cellViewer;

      // A viewer that is itself a Control gets its BindingContext ensured and the method returns,
      // so the ControlViewer check below is skipped for it.
      Control malleableControl = cellViewer as Control;

      if( malleableControl != null )
      {
        if( malleableControl.BindingContext == null )
          malleableControl.BindingContext = new BindingContext();

        return;
      }

      // For a viewer that hosts a separate control, that inner control is given a BindingContext
      // instead.
      ControlViewer controlViewer = cellViewer as ControlViewer;

      if( controlViewer != null )
      {
        if( controlViewer.Control.BindingContext == null )
          controlViewer.Control.BindingContext = new BindingContext();
      }
    }

    /// <summary>
    /// Runs only when Dispose was never called, because Dispose suppresses finalization.
    /// Dispose(false) does nothing in this class.
    /// </summary>
    ~CellViewerManager()
    {
      this.Dispose( false );
    }



    public void Dispose()
    {
      this.Dispose( true );
      GC.SuppressFinalize( this );
    }

    private delegate void voidDelegate();

    /// <summary>
    /// Does work only for an explicit Dispose. It leaves the site's container, releases the hosted
    /// control and finally raises Disposed. The body runs under a lock on this instance.
    /// </summary>
    protected virtual void Dispose( bool disposing )
    {
      if( disposing == true )
      {
        lock( this )
        {
          // Removing the manager from its container keeps the container from holding or disposing
          // it again.
          IContainer container = this.Container;

          if( container != null )
            container.Remove( this );
          
          // A control created on another thread is disposed through BeginInvoke on its own thread.
          // The call returns before that disposal has run.
          if( m_control != null )
          {
            if( m_control.InvokeRequired == true )
              m_control.BeginInvoke( new voidDelegate( m_control.Dispose ) );
            else
              m_control.Dispose();

            // Clearing the field means a second Dispose skips the control, while Disposed is still
            // raised again.
            m_control = null;
          }
          
          // Handlers run while the lock is still held.
          RaiseEvent( DisposedEventKey, EventArgs.Empty );
        }
      }
    }



    /// <summary>
    /// Each property or event is identified by one of these private object keys. Identity, not
    /// value, selects the entry in the property and event tables.
    /// </summary>
    private static readonly object SitePropertyKey = new object();

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    public virtual ISite Site
    {
      get
      {
        return this.GetPropertyValue( CellViewerManager.SitePropertyKey ) as ISite;
      }
      set
      {
        if( value == null )
        {
          this.RemovePropertyValue( CellViewerManager.SitePropertyKey );

          return;
        }

        // Storing null removes the entry rather than keeping a null value. This lets the table
        // shrink back to nothing.
        this.Properties[ CellViewerManager.SitePropertyKey ] = value;
      }
    }
    
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public IContainer Container
    {
      // Unsited managers report no container, so Dispose has nothing to remove them from.
      get
      {
        ISite site = this.Site;

        if( site != null )
          return site.Container;

        return null;
      }
    }



    private static readonly object DisposedEventKey = new object();

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Advanced )]
    public event EventHandler Disposed
    {
      add
      {
        this.Events.AddHandler( CellViewerManager.DisposedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( CellViewerManager.DisposedEventKey, value );
      }
    }
    
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    protected bool DesignMode
    {
      get
      {
        ISite site = this.Site;

        return ( ( site != null ) && ( site.DesignMode == true ) );
      }
    }
    
    /// <summary>
    /// Forwards to the site's service provider and returns null when the manager has no site.
    /// </summary>
    protected virtual object GetService( Type service )
    {
      ISite site = this.Site;

      if( site != null )
        return site.GetService( service );

      return null;
    }



    [Browsable( false )]
    public Control Control
    {
      get
      {
        return m_control;
      }
    }
    
    [Browsable( false )]
    public string PropertyName
    {
      get
      {
        return m_propertyName;
      }
    }



    private static readonly object ImageAlignmentPropertyKey = new object();
    private static readonly object ImageAlignmentChangedEventKey = new object();

    [Description( "The alignment of the image in the ImageArea." )]
    [Category( "Appearance" )]
    [Localizable( true )]
    public ViewerImageAlignment ImageAlignment
    {
      get
      {
        object imageAlignment = this.GetPropertyValue( CellViewerManager.ImageAlignmentPropertyKey );
        
        if( imageAlignment != null )
          return ( ViewerImageAlignment )imageAlignment;
          
        return this.DefaultImageAlignment;
      }
      // Before a first assignment the stored value is null, so the Equals check fails. Even
      // assigning the default therefore stores it, raises ImageAlignmentChanged and makes
      // ShouldSerializeImageAlignment true. The other appearance setters below follow the same
      // rule.
      set
      {
        if( value.Equals( this.GetPropertyValue( CellViewerManager.ImageAlignmentPropertyKey ) ) == true )
          return;
      
        this.Properties[ CellViewerManager.ImageAlignmentPropertyKey ] = value;
        
        this.OnImageAlignmentChanged( EventArgs.Empty );
      }
    }
    
    /// <summary>
    /// CellAmbient makes the image follow the cell's own alignment. See the resolution step in
    /// PaintCellForeground.
    /// </summary>
    protected virtual ViewerImageAlignment DefaultImageAlignment
    {
      get
      {
        return ViewerImageAlignment.CellAmbient;
      }
    }
    
    /// <summary>
    /// Raises the changed event only when a value was actually stored. Resetting an unset property
    /// is silent.
    /// </summary>
    public void ResetImageAlignment()
    {
      if( this.IsPropertyDefined( CellViewerManager.ImageAlignmentPropertyKey ) == true )
      {
        this.RemovePropertyValue( CellViewerManager.ImageAlignmentPropertyKey );
        
        this.OnImageAlignmentChanged( EventArgs.Empty );
      }
    }
    
    /// <summary>
    /// Serialization depends on whether a value is stored, not on whether it differs from the
    /// default.
    /// </summary>
    private bool ShouldSerializeImageAlignment()
    {
      return this.IsPropertyDefined( CellViewerManager.ImageAlignmentPropertyKey );
    }
    
    [Description( "Raised when the value of the ImageAlignment property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler ImageAlignmentChanged
    {
      add
      {
        this.Events.AddHandler( CellViewerManager.ImageAlignmentChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( CellViewerManager.ImageAlignmentChangedEventKey, value );
      }
    }
    
    protected virtual void OnImageAlignmentChanged( EventArgs e )
    {
      this.RaiseEvent( CellViewerManager.ImageAlignmentChangedEventKey, e );
    }
    
    
    
    private static readonly object ImageAreaPropertyKey = new object();
    private static readonly object ImageAreaChangedEventKey = new object();

    [Description( "The area where the viewer's image is displayed." )]
    [Category( "Appearance" )]
    public ImageArea ImageArea
    {
      get
      {
        object imageArea = this.GetPropertyValue( CellViewerManager.ImageAreaPropertyKey );
        
        if( imageArea != null )
          return ( ImageArea )imageArea;
          
        return this.DefaultImageArea;
      }
      set
      {
        if( value.Equals( this.GetPropertyValue( CellViewerManager.ImageAreaPropertyKey ) ) == true )
          return;
      
        this.Properties[ CellViewerManager.ImageAreaPropertyKey ] = value;
        
        this.OnImageAreaChanged( EventArgs.Empty );
      }
    }
    
    protected virtual ImageArea DefaultImageArea
    {
      get
      {
        // None keeps images out of both drawing and fitted-size calculations. GetImage is not even
        // called while painting in that case.
        return ImageArea.None;
      }
    }
    
    public void ResetImageArea()
    {
      if( this.IsPropertyDefined( CellViewerManager.ImageAreaPropertyKey ) == true )
      {
        this.RemovePropertyValue( CellViewerManager.ImageAreaPropertyKey );
        
        this.OnImageAreaChanged( EventArgs.Empty );
      }
    }
    
    private bool ShouldSerializeImageArea()
    {
      return this.IsPropertyDefined( CellViewerManager.ImageAreaPropertyKey );
    }
    
    [Description( "Raised when the value of the ImageArea property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler ImageAreaChanged
    {
      add
      {
        this.Events.AddHandler( CellViewerManager.ImageAreaChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( CellViewerManager.ImageAreaChangedEventKey, value );
      }
    }
    
    protected virtual void OnImageAreaChanged( EventArgs e )
    {
      this.RaiseEvent( CellViewerManager.ImageAreaChangedEventKey, e );
    }
    
    
    
    private static readonly object ImagePaddingPropertyKey = new object();
    private static readonly object ImagePaddingChangedEventKey = new object();
    /// <summary>
    /// Shared default of one pixel on every side. The same instance is returned to every caller of
    /// DefaultImagePadding.
    /// </summary>
    private static readonly Margins StaticDefaultImagePadding = new Margins( 1 );

    [Description( "The padding surrounding the viewer's image." )]
    [Category( "Appearance" )]
    public Margins ImagePadding
    {
      get
      {
        object imagePadding = this.GetPropertyValue( CellViewerManager.ImagePaddingPropertyKey );
        
        if( imagePadding != null )
          return ( Margins )imagePadding;
          
        return this.DefaultImagePadding;
      }
      set
      {
        if( value.Equals( this.GetPropertyValue( CellViewerManager.ImagePaddingPropertyKey ) ) == true )
          return;
      
        this.Properties[ CellViewerManager.ImagePaddingPropertyKey ] = value;
        
        this.OnImagePaddingChanged( EventArgs.Empty );
      }
    }
    
    protected virtual Margins DefaultImagePadding
    {
      get
      {
        return CellViewerManager.StaticDefaultImagePadding;
      }
    }
    
    public void ResetImagePadding()
    {
      if( this.IsPropertyDefined( CellViewerManager.ImagePaddingPropertyKey ) == true )
      {
        this.RemovePropertyValue( CellViewerManager.ImagePaddingPropertyKey );
        
        this.OnImagePaddingChanged( EventArgs.Empty );
      }
    }
    
    /// <summary>
    /// Unlike the other ShouldSerialize methods, this one compares the effective value with the
    /// default instead of checking whether a value is stored.
    /// </summary>
    private bool ShouldSerializeImagePadding()
    {
      return ( this.ImagePadding != this.DefaultImagePadding );
    }
    
    [Description( "Raised when the value of the ImagePadding property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler ImagePaddingChanged
    {
      add
      {
        this.Events.AddHandler( CellViewerManager.ImagePaddingChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( CellViewerManager.ImagePaddingChangedEventKey, value );
      }
    }
    
    protected virtual void OnImagePaddingChanged( EventArgs e )
    {
      this.RaiseEvent( CellViewerManager.ImagePaddingChangedEventKey, e );
    }
    
    
    
    private static readonly object ImageSizePropertyKey = new object();
    private static readonly object ImageSizeChangedEventKey = new object();

    [Description( "The size of the viewer's image." )]
    [Category( "Appearance" )]
    public Size ImageSize
    {
      get
      {
        object imageSize = this.GetPropertyValue( CellViewerManager.ImageSizePropertyKey );
        
        if( imageSize != null )
          return ( Size )imageSize;
          
        return this.DefaultImageSize;
      }
      set
      {
        if( value.Equals( this.GetPropertyValue( CellViewerManager.ImageSizePropertyKey ) ) == true )
          return;
      
        this.Properties[ CellViewerManager.ImageSizePropertyKey ] = value;
        
        this.OnImageSizeChanged( EventArgs.Empty );
      }
    }
    
    protected virtual Size DefaultImageSize
    {
      get
      {
        // An empty size means the image's own size is used. In CalculateAreas it means the
        // supplied default width is used.
        return Size.Empty;
      }
    }
    
    public void ResetImageSize()
    {
      if( this.IsPropertyDefined( CellViewerManager.ImageSizePropertyKey ) == true )
      {
        this.RemovePropertyValue( CellViewerManager.ImageSizePropertyKey );
        
        this.OnImageSizeChanged( EventArgs.Empty );
      }
    }
    
    private bool ShouldSerializeImageSize()
    {
      return this.IsPropertyDefined( CellViewerManager.ImageSizePropertyKey );
    }
    
    [Description( "Raised when the value of the ImageSize property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler ImageSizeChanged
    {
      add
      {
        this.Events.AddHandler( CellViewerManager.ImageSizeChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( CellViewerManager.ImageSizeChangedEventKey, value );
      }
    }
    
    protected virtual void OnImageSizeChanged( EventArgs e )
    {
      this.RaiseEvent( CellViewerManager.ImageSizeChangedEventKey, e );
    }
    
    
    
    private static readonly object ImageStylePropertyKey = new object();
    private static readonly object ImageStyleChangedEventKey = new object();

    [Description( "Indicates the style with which the image is displayed." )]
    [Category( "Appearance" )]
    [Localizable( true )]
    public ImageStyle ImageStyle
    {
      get
      {
        object imageStyle = this.GetPropertyValue( CellViewerManager.ImageStylePropertyKey );
        
        if( imageStyle != null )
          return ( ImageStyle )imageStyle;
          
        return this.DefaultImageStyle;
      }
      set
      {
        if( value.Equals( this.GetPropertyValue( CellViewerManager.ImageStylePropertyKey ) ) == true )
          return;
      
        this.Properties[ CellViewerManager.ImageStylePropertyKey ] = value;
        
        this.OnImageStyleChanged( EventArgs.Empty );
      }
    }
    
    protected virtual ImageStyle DefaultImageStyle
    {
      get
      {
        return ImageStyle.Align;
      }
    }
    
    public void ResetImageStyle()
    {
      if( this.IsPropertyDefined( CellViewerManager.ImageStylePropertyKey ) == true )
      {
        this.RemovePropertyValue( CellViewerManager.ImageStylePropertyKey );
        
        this.OnImageStyleChanged( EventArgs.Empty );
      }
    }
    
    private bool ShouldSerializeImageStyle()
    {
      return this.IsPropertyDefined( CellViewerManager.ImageStylePropertyKey );
    }
    
    [Description( "Raised when the value of the ImageStyle property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler ImageStyleChanged
    {
      add
      {
        this.Events.AddHandler( CellViewerManager.ImageStyleChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( CellViewerManager.ImageStyleChangedEventKey, value );
      }
    }
    
    protected virtual void OnImageStyleChanged( EventArgs e )
    {
      this.RaiseEvent( CellViewerManager.ImageStyleChangedEventKey, e );
    }
    
    
    
    private static readonly object PreserveImageAspectRatioPropertyKey = new object();
    private static readonly object PreserveImageAspectRatioChangedEventKey = new object();

    [Description( "Indicates if the image should preserve its aspect ratio." )]
    [Category( "Appearance" )]
    public bool PreserveImageAspectRatio
    {
      get
      {
        object preserveImageAspectRatio = this.GetPropertyValue( CellViewerManager.PreserveImageAspectRatioPropertyKey );
        
        if( preserveImageAspectRatio != null )
          return ( bool )preserveImageAspectRatio;
          
        return this.DefaultPreserveImageAspectRatio;
      }
      set
      {
        if( value.Equals( this.GetPropertyValue( CellViewerManager.PreserveImageAspectRatioPropertyKey ) ) == true )
          return;
      
        this.Properties[ CellViewerManager.PreserveImageAspectRatioPropertyKey ] = value;
        
        this.OnPreserveImageAspectRatioChanged( EventArgs.Empty );
      }
    }
    
    /// <summary>
    /// Also overridable from inside the assembly. When true, an explicit ImageSize acts as a
    /// bounding box that keeps the image's proportions.
    /// </summary>
    protected internal virtual bool DefaultPreserveImageAspectRatio
    {
      get
      {
        return true;
      }
    }
    
    public void ResetPreserveImageAspectRatio()
    {
      if( this.IsPropertyDefined( CellViewerManager.PreserveImageAspectRatioPropertyKey ) == true )
      {
        this.RemovePropertyValue( CellViewerManager.PreserveImageAspectRatioPropertyKey );
        
        this.OnPreserveImageAspectRatioChanged( EventArgs.Empty );
      }
    }
    
    private bool ShouldSerializePreserveImageAspectRatio()
    {
      return this.IsPropertyDefined( CellViewerManager.PreserveImageAspectRatioPropertyKey );
    }
    
    [Description( "Raised when the value of the PreserveImageAspectRatio property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler PreserveImageAspectRatioChanged
    {
      add
      {
        this.Events.AddHandler( CellViewerManager.PreserveImageAspectRatioChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( CellViewerManager.PreserveImageAspectRatioChangedEventKey, value );
      }
    }
    
    protected virtual void OnPreserveImageAspectRatioChanged( EventArgs e )
    {
      this.RaiseEvent( CellViewerManager.PreserveImageAspectRatioChangedEventKey, e );
    }
    
    
    
    private static readonly object ReportStylePropertyKey = new object();
    private static readonly object ReportStyleChangedEventKey = new object();

    /// <summary>
    /// No setter is exposed. The designer serializes the object's content in place.
    /// </summary>
    [Description( "The report style of the viewer." )]
    [Category( "Appearance" )]
    [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    public CellViewerManagerReportStyle ReportStyle
    {
      // Any read of ReportStyle creates and stores an instance. After that IsReportStyleDefined
      // returns true, even if nothing on the object was changed.
      get
      {
        // This can't be done in the OnXxx methods because this property can be
        // reference without the OnXxx methods being called first.

        if( this.Properties.Contains( CellViewerManager.ReportStylePropertyKey ) == false )
        {
          // Create the object.
          CellViewerManagerReportStyle reportStyle = new CellViewerManagerReportStyle();

          // Store the new object in the Properties dictionary.
          this.Properties[ CellViewerManager.ReportStylePropertyKey ] = reportStyle;

          // Return the object.
          return reportStyle;
        }

        // Return the object from the Properties dictionary.
        return ( CellViewerManagerReportStyle )this.Properties[ CellViewerManager.ReportStylePropertyKey ];
      }
    }

    /// <summary>
    /// Checks without creating. Reading ReportStyle here would create the object and make the
    /// answer always true.
    /// </summary>
    [Browsable( false )]
    public bool IsReportStyleDefined
    {
      get
      {
        return this.IsPropertyDefined( CellViewerManager.ReportStylePropertyKey );
      }
    }

    /// <summary>
    /// Drops the stored object, so the next read of ReportStyle creates a fresh one. No changed
    /// event exists for this property.
    /// </summary>
    public void ResetReportStyle()
    {
      if( this.IsPropertyDefined( CellViewerManager.ReportStylePropertyKey ) == true )
        this.RemovePropertyValue( CellViewerManager.ReportStylePropertyKey );
    }
    
    
    
    private static readonly object TextPaddingPropertyKey = new object();
    private static readonly object TextPaddingChangedEventKey = new object();
    private static readonly Margins StaticDefaultTextPadding = new Margins( 1 );

    [Description( "The padding surrounding the viewer's text." )]
    [Category( "Appearance" )]
    [Localizable( true )]
    public Margins TextPadding
    {
      get
      {
        object textPadding = this.GetPropertyValue( CellViewerManager.TextPaddingPropertyKey );
        
        if( textPadding != null )
          return ( Margins )textPadding;
          
        return this.DefaultTextPadding;
      }
      set
      {
        if( value.Equals( this.GetPropertyValue( CellViewerManager.TextPaddingPropertyKey ) ) == true )
          return;
      
        this.Properties[ CellViewerManager.TextPaddingPropertyKey ] = value;
        
        this.OnTextPaddingChanged( EventArgs.Empty );
      }
    }
    
    protected virtual Margins DefaultTextPadding
    {
      get
      {
        return CellViewerManager.StaticDefaultTextPadding;
      }
    }
    
    public void ResetTextPadding()
    {
      if( this.IsPropertyDefined( CellViewerManager.TextPaddingPropertyKey ) == true )
      {
        this.RemovePropertyValue( CellViewerManager.TextPaddingPropertyKey );
        
        this.OnTextPaddingChanged( EventArgs.Empty );
      }
    }
    
    private bool ShouldSerializeTextPadding()
    {
      // Like ShouldSerializeImagePadding, this compares with the default instead of checking the
      // stored value.
      return ( this.TextPadding != this.DefaultTextPadding );
    }
    
    [Description( "Raised when the value of the TextPadding property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler TextPaddingChanged
    {
      add
      {
        this.Events.AddHandler( CellViewerManager.TextPaddingChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( CellViewerManager.TextPaddingChangedEventKey, value );
      }
    }
    
    protected virtual void OnTextPaddingChanged( EventArgs e )
    {
      this.RaiseEvent( CellViewerManager.TextPaddingChangedEventKey, e );
    }
    
    
    
    private static readonly object SettingControlValueEventKey = new object();

    /// <summary>
    /// Writes the cell value into the control first and only then raises SettingControlValue. A
    /// handler therefore sees, and may override, what was already assigned. When no handler is
    /// registered, no event arguments are allocated.
    /// </summary>
    protected internal void SetControlValue( Cell cell )
    {
      this.SetControlValueCore( cell );
      
      Delegate settingControlValueHandler = this.GetEventHandler( CellViewerManager.SettingControlValueEventKey );
      
      if( settingControlValueHandler != null )
        this.RaiseEvent( settingControlValueHandler, new CellViewerEventArgs( m_control, cell ) );
    }
    
    /// <summary>
    /// Converts a cell value to the control property's type before assigning it. It does nothing
    /// when the manager has no property, either through the ICellViewer constructor or an empty
    /// property name.
    /// </summary>
    protected virtual void SetControlValueCore( Cell cell )
    {
      if( m_property != null )
      {
        object value = cell.Value;
        
        Type propertyType = m_property.PropertyType;
        
        // Null, DBNull and the cell's own NullValue all count as empty. The reference null check
        // comes first, so Equals is never called on a null value.
        bool isNullValue = ( ( value == null ) || ( value == DBNull.Value ) || value.Equals( cell.NullValue ) );
        
        // An empty value becomes an empty string for string properties and null otherwise.
        // Example: value 5 with an int property is assigned directly, while 5 with a string
        // property goes through ChangeType using the cell's FormatProvider.
        if( ( isNullValue == true ) && ( propertyType == SystemTypes.StringType ) )
          m_property.SetValue( m_control, string.Empty, new object[] {} );
        else if( isNullValue == true )
          m_property.SetValue( m_control, null, new object[] {} );
        else if( propertyType.IsAssignableFrom( value.GetType() ) == true )
          m_property.SetValue( m_control, value, new object[] {} );
        else
          m_property.SetValue( m_control, XceedConvert.ChangeType( value, propertyType, cell.FormatProvider ), new object[] {} );
      }
    }
    
    [Description( "Raised when the value of a cell is being assigned to the underlining Control." )]
    [Category( "Data" )]
    public event CellViewerEventHandler SettingControlValue
    {
      add
      {
        this.Events.AddHandler( CellViewerManager.SettingControlValueEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( CellViewerManager.SettingControlValueEventKey, value );
      }
    }
    
    
    
    private static readonly object QueryControlBoundsEventKey = new object();

    /// <summary>
    /// Starts from the bounds the caller passes in, lets CalculateControlBoundsCore adjust them,
    /// and then lets a QueryControlBounds handler replace them.
    /// </summary>
    protected internal void CalculateControlBounds( Cell cell, ref Rectangle bounds )
    {
      this.CalculateControlBoundsCore( cell, ref bounds );
      
      Delegate queryControlBoundsHandler = this.GetEventHandler( CellViewerManager.QueryControlBoundsEventKey );
      
      if( queryControlBoundsHandler != null )
      {
        QueryViewerControlBoundsEventArgs e = new QueryViewerControlBoundsEventArgs( m_control, cell, bounds );
        
        this.RaiseEvent( queryControlBoundsHandler, e );
        
        // Whatever the handler leaves in e.Bounds, size and location alike, becomes the result.
        bounds = e.Bounds;
      }
    }
    
    /// <summary>
    /// Leaves the bounds unchanged by default, so the control covers the whole display rectangle
    /// unless a subclass or handler narrows it.
    /// </summary>
    protected virtual void CalculateControlBoundsCore( Cell cell, ref Rectangle bounds )
    {
    }

    [Description( "Raised when calculating the bounds of the control." )]
    [Category( "Appearance" )]
    public event QueryViewerControlBoundsEventHandler QueryControlBounds
    {
      add
      {
        this.Events.AddHandler( CellViewerManager.QueryControlBoundsEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( CellViewerManager.QueryControlBoundsEventKey, value );
      }
    }
    
    
    
    private static readonly object SettingControlAppearanceEventKey = new object();

    /// <summary>
    /// Same order as SetControlValue: colors are applied by the core method, then a handler may
    /// adjust the control further.
    /// </summary>
    protected internal void SetControlAppearance( Cell cell )
    {
      this.SetControlAppearanceCore( cell );

      Delegate settingControlAppearanceHandler = this.GetEventHandler( CellViewerManager.SettingControlAppearanceEventKey );
      
      if( settingControlAppearanceHandler != null )
        this.RaiseEvent( settingControlAppearanceHandler, new CellViewerEventArgs( m_control, cell ) );
    }
    
    /// <summary>
    /// Copies the cell's merged display colors onto the control. Failures are absorbed, so a color
    /// the control rejects never stops painting.
    /// </summary>
    protected virtual void SetControlAppearanceCore( Cell cell )
    {
      try
      {
        StatelessVisualGridElementStyle displayVisualStyle = cell.GetMergedDisplayVisualStyle();
  
        Color backColor = displayVisualStyle.BackColor;
        
        try
        {
          // Setting a color the control rejects, such as a translucent back color, throws
          // ArgumentException.
          m_control.BackColor = backColor;
        }
        catch( ArgumentException )
        {
          // Retries with the same RGB at full opacity, alpha 255.
          m_control.BackColor = Color.FromArgb( 255, backColor );
        }
  
        Color foreColor = displayVisualStyle.ForeColor;
        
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
      {}
    }
    
    [Description( "Raised when the appearance of the underlining is about to be set." )]
    [Category( "Appearance" )]
    public event CellViewerEventHandler SettingControlAppearance
    {
      add
      {
        this.Events.AddHandler( CellViewerManager.SettingControlAppearanceEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( CellViewerManager.SettingControlAppearanceEventKey, value );
      }
    }



    /// <summary>
    /// Does nothing by default, leaving the background to the caller. Subclasses can paint it and
    /// set handled.
    /// </summary>
    protected internal virtual void PaintCellBackground( Cell cell, GridPaintEventArgs e, ref bool handled )
    {
    }

    /// <summary>
    /// Paints a cell's content in one of three ways, chosen by which field is set. In every branch,
    /// handled reports whether the caller should skip its own drawing.
    /// </summary>
    protected internal virtual void PaintCellForeground( Cell cell, GridPaintEventArgs e, ref bool handled )
    {
      // A wrapped viewer takes precedence, and its return value decides handled.
      if( m_cellViewer != null )
      {
        handled = m_cellViewer.PaintCellValue( e, cell );

        return;
      }
    
      // Control path: load the value, size the control and apply its colors, make sure it has a
      // parent, then copy its rendered image into the cell.
      if( m_control != null )
      {
        // The value goes in before sizing, so a handler of QueryControlBounds sees the control as
        // it will be drawn.
        this.SetControlValue( cell );

        Rectangle controlBounds = e.DisplayRectangle;
        Rectangle cellDisplayBounds = controlBounds;

        // Bounds start as the whole display rectangle at its location. A handler may change
        // both size and location, and the location is later used as the drawing offset for the
        // snapshot.
        this.CalculateControlBounds( cell, ref controlBounds );

        // Only the size is applied to the control. The location stays in controlBounds and serves
        // as the drawing offset.
        m_control.Size = controlBounds.Size;

        // Appearance is set after sizing and before the snapshot, so the captured image uses the
        // cell's colors.
        this.SetControlAppearance( cell );

        // Verify that the control's parent is set to a container.
        if( m_control.Parent == null )
        {
          // A control with no parent is placed in a container on the grid. Controls that already
          // have a parent are left where they are.
          GridControl gridControl = cell.GridControl;

          if( gridControl != null )
          {
            if( gridControl.ViewerContainer == null )
            {
              // Create a Control that can act as a container for our ControlViewers.
              gridControl.ViewerContainer = new System.Windows.Forms.ContainerControl();
              // The container is created once per grid with zero size, and is then reused by every
              // control viewer of that grid.
              gridControl.ViewerContainer.Size = new Size( 0, 0 );
              // Avoid problems with higher level application message filters that trap Tab and Arrow keys
              // for navigation between controls.
              gridControl.ViewerContainer.TabStop = false;
            }

            // Set the Grid as the ViewerControl's ContainerControl.
            m_control.Parent = gridControl.ViewerContainer;
          }
        }

        // When the control covers less than the cell, or sits elsewhere, the whole cell is filled
        // first. This keeps the uncovered part from showing stale pixels.
        if( cellDisplayBounds != controlBounds )
        {
          using( SolidBrush backgroundBrush = new SolidBrush( e.DisplayVisualStyle.BackColor ) )
            e.Graphics.FillRectangle( backgroundBrush, cellDisplayBounds );
        }

        // The control's image is drawn unscaled at its bounds' location. PaintControl draws
        // nothing when the width or height is zero or less.
        this.PaintControl( m_control, e.Graphics, controlBounds.Location );

        handled = true;
      }
      else
      {
        // Text and image path: get the image if any, split the cell into image and text
        // rectangles, then draw each one that has a positive size.
        object cellValue = cell.Value;
        CellImageFormatInfo formatInfo = CellImageFormatInfo.CreateFromCell( cell );

        Image image;

        // Skips the image lookup, and with it any QueryImage handler, when no image area is
        // configured.
        if( this.ImageArea == ImageArea.None )
          image = null;
        else
          image = this.GetImage( cellValue, formatInfo, cell );

        Rectangle textArea;
        Rectangle imageArea;

        // Without an image, the zero width and empty image padding make CalculateAreas give the
        // text the full padded cell, or nothing at all when ImageArea is AllContent.
        if( image == null )
        {
          this.CalculateAreas( 0, Margins.Empty, this.TextPadding, e.DisplayRectangle, out textArea, out imageArea );
        }
        else
        {
          // The image's natural width is only the fallback. CalculateAreas uses ImageSize.Width
          // instead when ImageSize is set.
          this.CalculateAreas( image.Size.Width, this.ImagePadding, this.TextPadding, e.DisplayRectangle, out textArea, out imageArea );
        
          // A cell too small for its image padding gives an empty or negative area, and the image
          // is skipped.
          if( ( imageArea.Width > 0 ) && ( imageArea.Height > 0 ) )
          {
            Size viewerImageSize = this.ImageSize;
            Size imageSize = image.Size;
            ImageStyle imageStyle = this.ImageStyle;
            bool preserveImageAspectRatio = this.PreserveImageAspectRatio;
            ContentAlignment resolvedImageAlignment;
            ViewerImageAlignment imageAlignment = this.ImageAlignment;

            // The container isolates the clip change, so EndContainer restores the caller's clip
            // even if drawing throws.
            GraphicsContainer state = e.Graphics.BeginContainer();
            
            try
            {
              // This prevents the image from being displayed outside the boundaries
              // imposed by the viewer, which is important when the image size has
              // been manually set within the viewer.
              e.Graphics.SetClip( imageArea, CombineMode.Intersect );

              // An explicit ImageSize applies only when the style is not Normal. It is used as-is
              // when aspect ratio is off, and otherwise is reduced by GetAspectRatioSize to the
              // largest size that fits while keeping the image's proportions.
              if( viewerImageSize.IsEmpty == false && imageStyle != ImageStyle.Normal )
              {
                if( preserveImageAspectRatio == false )
                  imageSize = viewerImageSize;
                else
                  imageSize = DrawTool.GetAspectRatioSize( viewerImageSize, image.Size );
              }

              // CellAmbient takes the cell's alignment. Any other value is cast to
              // ContentAlignment by its numeric value.
              if( imageAlignment == ViewerImageAlignment.CellAmbient )
                resolvedImageAlignment = cell.Alignment;
              else
                resolvedImageAlignment = ( System.Drawing.ContentAlignment )imageAlignment;

              DrawTool.DrawImage( e.Graphics, imageArea, image, resolvedImageAlignment,
                ( Xceed.Utils.Drawing.ImageStyle )this.ImageStyle, true, 1, 
                preserveImageAspectRatio, imageSize );
            }
            finally
            {
              e.Graphics.EndContainer( state );
            }
          }
        }
        
        // With ImageArea AllContent, textArea is empty and no text is drawn.
        if( ( textArea.Width > 0 ) && ( textArea.Height > 0 ) )
        {
          string text = this.GetText( cellValue, formatInfo, cell );
          
          // An empty string from GetText, or a QueryText handler returning null, leaves the text
          // area unpainted.
          if( ( text != null ) && ( text.Length > 0 ) )
          {
            StatelessVisualGridElementStyle displayStyle = e.DisplayVisualStyle;
            
            using( Brush foreBrush = new SolidBrush( displayStyle.ForeColor ) )
            {
              using( StringFormat format = cell.GetStringFormat( displayStyle.HorizontalAlignment,
                         displayStyle.VerticalAlignment,
                         displayStyle.WordWrap,
                         displayStyle.ClipPartialLine,
                         displayStyle.Trimming ) )
              {
                e.Graphics.DrawString( text, displayStyle.Font, foreBrush, textArea, format );
              }
            }
          }
        }

        // Handled is set even when neither text nor image was drawn.
        handled = true;
      }
    }


    
    private static readonly object PaintEventKey = new object();

    [Description( "Raised after the cell's background and foreground have been painted." )]
    [Category( "Appearance" )]
    public event CellViewerPaintEventHandler Paint
    {
      add
      {
        this.Events.AddHandler( CellViewerManager.PaintEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( CellViewerManager.PaintEventKey, value );
      }
    }

    /// <summary>
    /// Not called by the paint methods themselves. The caller raises it separately once painting is
    /// done, and nothing is allocated when no Paint handler is registered.
    /// </summary>
    internal void RaisePaint( Cell cell, GridPaintEventArgs e )
    {
      Delegate paintEventHandler = this.GetEventHandler( CellViewerManager.PaintEventKey );
      
      if( paintEventHandler != null )
      {
        this.RaiseEvent( paintEventHandler,
          new CellViewerPaintEventArgs( cell, e.Graphics, e.ClientPosition, e.ClientRectangle, e.DisplayRectangle, e.DisplayVisualStyle, e.BottomBorderWidth, e.Printing ) );
      }
    }

    
    
    private static readonly object QueryFittedWidthEventKey = new object();
    
    /// <summary>
    /// Core width first, then QueryFittedWidth may replace it. The value is in pixels and includes
    /// padding.
    /// </summary>
    protected internal int GetFittedWidth( Cell cell, AutoWidthMode mode, Graphics graphics, bool printing )
    {
      int fittedWidth = this.GetFittedWidthCore( cell, mode, graphics, printing );
      
      Delegate queryFittedWidthHandler = this.GetEventHandler( CellViewerManager.QueryFittedWidthEventKey );
      
      if( queryFittedWidthHandler != null )
      {
        QueryViewerFittedWidthEventArgs e = new QueryViewerFittedWidthEventArgs( cell, mode, graphics, printing, fittedWidth );

        this.RaiseEvent( queryFittedWidthHandler, e );

        fittedWidth = e.FittedWidth;
      }
      
      return fittedWidth;
    }
    
    /// <summary>
    /// Sums the padded image width and the padded width of the text measured on one line. A wrapped
    /// viewer answers alone.
    /// </summary>
    protected virtual int GetFittedWidthCore( Cell cell, AutoWidthMode mode, Graphics graphics, bool printing )
    {
      if( m_cellViewer != null )
        return m_cellViewer.GetFittedWidth( cell );

      ImageArea imageArea = this.ImageArea;
      
      int imageFittedWidth = 0;
      
      // Any exception while getting or measuring the image is swallowed, and the image then adds
      // no width.
      if( imageArea != ImageArea.None )
      {
        // Calculate the image's size.
        try
        {
          Size imageSize = this.ImageSize;

          if( imageSize.IsEmpty == true )
          {
            Image image = this.GetImage( cell.Value, CellImageFormatInfo.CreateFromCell( cell ), cell );
            
            if( image != null )
              imageSize = image.Size;
          }
          
          if( imageSize.IsEmpty == false )
          {
            Margins imagePadding = this.ImagePadding;
            
            // Example: a 16-pixel image with the default one-pixel padding gives 16 + 1 + 1 = 18.
            imageFittedWidth = imageSize.Width + imagePadding.Left + imagePadding.Right;
          }
        }
        catch {}
      }

      int contentFittedWidth = 0;
      
      // Text is measured unless the image fills the whole cell. Example: text measuring 40.2
      // pixels becomes 41 + 2 = 43, and with the 18-pixel image the result is 61.
      if( imageArea != ImageArea.AllContent )
      {
        // Calculate the text's size.
        string text = this.GetText( cell.Value, CellTextFormatInfo.CreateFromCell( cell ), cell );
        
        if( text.Length != 0 )
        {
          Margins textPadding = this.TextPadding;
          
          StatelessVisualGridElementStyle style = cell.GetMergedDisplayVisualStyle();

          using( StringFormat format = cell.GetStringFormat( style.HorizontalAlignment, style.VerticalAlignment, style.WordWrap, style.ClipPartialLine, style.Trimming ) )
          {
            contentFittedWidth = ( int )Math.Ceiling( graphics.MeasureString( text, 
              style.Font, PointF.Empty, format ).Width ) + textPadding.Left + textPadding.Right;
          }
        }
      }

      return contentFittedWidth + imageFittedWidth;
    }

    [Description( "Raised to calculate the fitted width of the viewer in pixels." )]
    [Category( "Appearance" )]
    public event QueryViewerFittedWidthEventHandler QueryFittedWidth
    {
      add
      {
        this.Events.AddHandler( CellViewerManager.QueryFittedWidthEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( CellViewerManager.QueryFittedWidthEventKey, value );
      }
    }
    
    
    
    private static readonly object QueryFittedHeightEventKey = new object();
    
    /// <summary>
    /// Height counterpart of GetFittedWidth. cellDisplayWidth matters only for AllContent mode,
    /// where text wraps.
    /// </summary>
    protected internal int GetFittedHeight( Cell cell, AutoHeightMode mode, int cellDisplayWidth, Graphics graphics, bool printing )
    {
      int fittedHeight = this.GetFittedHeightCore( cell, mode, cellDisplayWidth, graphics, printing );
      
      Delegate queryFittedHeightHandler = this.GetEventHandler( CellViewerManager.QueryFittedHeightEventKey );
      
      if( queryFittedHeightHandler != null )
      {
        QueryViewerFittedHeightEventArgs e = new QueryViewerFittedHeightEventArgs( cell, mode, cellDisplayWidth, graphics, printing, fittedHeight );

        this.RaiseEvent( queryFittedHeightHandler, e );

        fittedHeight = e.FittedHeight;
      }
      
      return fittedHeight;
    }
    
    /// <summary>
    /// Returns the larger of the padded image height and the padded text height, because image and
    /// text sit side by side rather than stacked.
    /// </summary>
    protected virtual int GetFittedHeightCore( Cell cell, AutoHeightMode mode, int cellDisplayWidth, Graphics graphics, bool printing )
    {
      if( m_cellViewer != null )
        return m_cellViewer.GetFittedHeight( cell, mode );

      ImageArea imageArea = this.ImageArea;
      
      int imageFittedHeight = 0;

      // Declared outside the image block so the text measurement can later subtract the image's
      // width. It stays empty when ImageArea is None.
      Size imageSize = Size.Empty;

      if( imageArea != ImageArea.None )
      {
        // Calculate the image's size.
        imageSize = this.ImageSize;

        try
        {
          if( imageSize.IsEmpty == true )
          {
            Image image = this.GetImage( cell.Value, CellImageFormatInfo.CreateFromCell( cell ), cell );
            
            if( image != null )
              imageSize = image.Size;
          }
          
          if( imageSize.IsEmpty == false )
          {
            Margins imagePadding = this.ImagePadding;
            
            imageFittedHeight = imageSize.Height + imagePadding.Top + imagePadding.Bottom;
          }
        }
        catch {}
      }

      int contentFittedHeight = 0;
      
      if( imageArea != ImageArea.AllContent )
      {
        // Calculate the text's size.

        Margins textPadding = this.TextPadding;

        // Minimum mode reserves one line of the cell's font plus padding, whatever the text.
        if( mode == AutoHeightMode.Minimum )
        {
          contentFittedHeight = ( int )Math.Ceiling( cell.Font.GetHeight( graphics ) ) +
            textPadding.Top + textPadding.Bottom;
        }
        else if( mode == AutoHeightMode.AllContent )
        {
          string text = this.GetText( cell.Value, CellTextFormatInfo.CreateFromCell( cell ), cell );
          StatelessVisualGridElementStyle style = cell.GetMergedDisplayVisualStyle();
        
          if( text.Length != 0 )
          {
            using( StringFormat format = cell.GetStringFormat( style.HorizontalAlignment, style.VerticalAlignment, style.WordWrap, style.ClipPartialLine, style.Trimming ) )
            {
              Margins imagePadding = this.ImagePadding;

              // Example: a 100-pixel cell with one-pixel text padding and a 16-pixel image padded
              // by one pixel per side leaves 100 - 2 - 18 = 80 pixels of wrapping width.
              int width = cellDisplayWidth - textPadding.Left - textPadding.Right;

              if( imageSize.Width > 0 )
              {
                //When this stage of the code is started, the width that was given is the width
                //of the entire cell. The width therefore needs to be subtracted from the image
                //size (image padding) to obtain the available width that the image will
                //take to display properly.
                width -= imageSize.Width + imagePadding.Left + imagePadding.Right;
              }

              contentFittedHeight = ( int )Math.Ceiling( graphics.MeasureString( text, style.Font,
                new SizeF( ( float )width, -1 ), format ).Height ) + textPadding.Top + textPadding.Bottom;
            }
          }
          else
          {
            // Empty text still reserves one line of the style's font, so the row does not
            // collapse.
            contentFittedHeight = ( int )Math.Ceiling( style.Font.GetHeight( graphics ) ) +
              textPadding.Top + textPadding.Bottom;
          }
        }
        else
        {
          // Only Minimum and AllContent are handled. Any other mode with text measurement enabled
          // throws.
          throw new GridInternalException( "An unexpected value was passed as the AutoHeightMode parameter : "
            + mode.ToString() + "." );
        }
      }

      return Math.Max( imageFittedHeight, contentFittedHeight );
    }

    [Description( "Raised to calculate the fitted height of the viewer in pixels." )]
    [Category( "Appearance" )]
    public event QueryViewerFittedHeightEventHandler QueryFittedHeight
    {
      add
      {
        this.Events.AddHandler( CellViewerManager.QueryFittedHeightEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( CellViewerManager.QueryFittedHeightEventKey, value );
      }
    }

    
    
    private static readonly object QueryAccessibleTextEventKey = new object();
    
    /// <summary>
    /// Same compute-then-override pattern as GetText, but raised through QueryAccessibleText. A
    /// QueryText handler also runs first, because the core calls GetText.
    /// </summary>
    protected internal string GetAccessibleText( object value, CellTextFormatInfo formatInfo, GridElement gridElement )
    {
      string text = this.GetAccessibleTextCore( value, formatInfo, gridElement );
      
      Delegate queryTextHandler = this.GetEventHandler( CellViewerManager.QueryAccessibleTextEventKey );
      
      if( queryTextHandler != null )
      {
        QueryViewerTextEventArgs e = new QueryViewerTextEventArgs( value, formatInfo, gridElement, text );
        
        this.RaiseEvent( queryTextHandler, e );
        
        text = e.Text;
      }
      
      return text;
    }
    
    protected virtual string GetAccessibleTextCore( object value, CellTextFormatInfo formatInfo, GridElement gridElement )
    {
      return this.GetText( value, formatInfo, gridElement );
    }

    [Description( "Raised when retrieving a cell's accessibility text." )]
    [Category( "Behavior" )]
    public event QueryViewerTextEventHandler QueryAccessibleText
    {
      add
      {
        this.Events.AddHandler( CellViewerManager.QueryAccessibleTextEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( CellViewerManager.QueryAccessibleTextEventKey, value );
      }
    }


    
    private static readonly object QueryTextEventKey = new object();
    
    /// <summary>
    /// Shortcut overloads pass empty format info and no grid element to the three-argument GetText.
    /// </summary>
    public string GetText( object value )
    {
      return this.GetText( value, CellTextFormatInfo.Empty, null );
    }
    
    public string GetText( object value, CellTextFormatInfo formatInfo )
    {
      return this.GetText( value, formatInfo, null );
    }
    
    /// <summary>
    /// Formats the value and then lets a QueryText handler replace the string. The handler's
    /// result, even null, is returned as-is.
    /// </summary>
    public string GetText( object value, CellTextFormatInfo formatInfo, GridElement gridElement )
    {
      string text = this.GetTextCore( value, formatInfo, gridElement );
      
      Delegate queryTextHandler = this.GetEventHandler( CellViewerManager.QueryTextEventKey );
      
      if( queryTextHandler != null )
      {
        QueryViewerTextEventArgs e = new QueryViewerTextEventArgs( value, formatInfo, gridElement, text );
        
        this.RaiseEvent( queryTextHandler, e );
        
        text = e.Text;
      }
      
      return text;
    }
    
    /// <summary>
    /// Default formatting comes from the shared grid element formatter, using the supplied format
    /// info.
    /// </summary>
    protected virtual string GetTextCore( object value, CellTextFormatInfo formatInfo, GridElement gridElement )
    {
      return VisualGridElement.FormatValue( value, formatInfo );
    }

    [Description( "Raised when retrieving the text displayed by the cell viewer." )]
    [Category( "Appearance" )]
    public event QueryViewerTextEventHandler QueryText
    {
      add
      {
        this.Events.AddHandler( CellViewerManager.QueryTextEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( CellViewerManager.QueryTextEventKey, value );
      }
    }
    
    
    
    private static readonly object QueryImageEventKey = new object();
    
    public Image GetImage( object value )
    {
      return this.GetImage( value, CellImageFormatInfo.Empty, null );
    }
    
    public Image GetImage( object value, CellImageFormatInfo formatInfo )
    {
      return this.GetImage( value, formatInfo, null );
    }
    
    /// <summary>
    /// Gets the core image, then lets a QueryImage handler supply or replace it. This is the only
    /// source of an image in the base class.
    /// </summary>
    public Image GetImage( object value, CellImageFormatInfo formatInfo, GridElement gridElement )
    {
      Image image = this.GetImageCore( value, formatInfo, gridElement );
      
      Delegate queryImageHandler = this.GetEventHandler( CellViewerManager.QueryImageEventKey );
      
      if( queryImageHandler != null )
      {
        QueryViewerImageEventArgs e = new QueryViewerImageEventArgs( value, formatInfo, gridElement, image );
        
        this.RaiseEvent( queryImageHandler, e );
        
        image = e.Image;
      }
      
      return image;
    }
    
    /// <summary>
    /// Returns no image, so without a subclass override or a QueryImage handler nothing
    /// image-related is drawn or measured.
    /// </summary>
    protected virtual Image GetImageCore( object value, CellImageFormatInfo formatInfo, GridElement gridElement )
    {
      return null;
    }

    [Description( "Raised when retrieving the image displayed by the cell viewer." )]
    [Category( "Appearance" )]
    public event QueryViewerImageEventHandler QueryImage
    {
      add
      {
        this.Events.AddHandler( CellViewerManager.QueryImageEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( CellViewerManager.QueryImageEventKey, value );
      }
    }
    
    
    
    /// <summary>
    /// Created on first access. Registering a handler is therefore what allocates the table.
    /// </summary>
    protected EventHandlerTable Events
    {
      get
      {
        if( m_events == null )
          m_events = new EventHandlerTable();

        return m_events;
      }
    }
    
    /// <summary>
    /// Reads the field directly, not Events, so raising with no handlers never allocates a table.
    /// </summary>
    protected void RaiseEvent( object eventKey, EventArgs e )
    {
      if( m_events == null )
        return;

      Delegate eventHandler = m_events[ eventKey ];
      
      if( eventHandler != null )
        eventHandler.DynamicInvoke( new object[] { this, e } );
    }
    
    /// <summary>
    /// DynamicInvoke calls through reflection with a sender and arguments. This lets one helper
    /// raise every handler type declared here.
    /// </summary>
    private void RaiseEvent( Delegate handler, EventArgs e )
    {
      handler.DynamicInvoke( new object[] { this, e } );
    }

    /// <summary>
    /// Lets callers skip building event arguments when nothing is registered.
    /// </summary>
    private Delegate GetEventHandler( object eventKey )
    {
      if( m_events == null )
        return null;

      return m_events[ eventKey ];
    }


    
    /// <summary>
    /// Lazily creates the property table. Readers that must not allocate use GetPropertyValue or
    /// IsPropertyDefined instead.
    /// </summary>
    protected IDictionary Properties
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
    /// Drops the table once its last entry is removed. Properties recreates it on the next write.
    /// </summary>
    protected void RemovePropertyValue( object key )
    {
      if( m_properties == null )
        return;

      m_properties.Remove( key );

      if( m_properties.Count == 0 )
        m_properties = null;
    }
    
    /// <summary>
    /// Presence, not value, decides the answer. This is what the ShouldSerialize and Reset methods
    /// rely on.
    /// </summary>
    protected bool IsPropertyDefined( object key )
    {
      if( m_properties == null )
        return false;

      return ( m_properties.IndexOf( key ) != -1 );
    }



    /// <summary>
    /// A sited manager shows its site name followed by the bracketed full type name.
    /// </summary>
    public override string ToString()
    {
      ISite site = this.Site;

      if( site != null )
        return site.Name + " [" + this.GetType().FullName + "]";

      return this.GetType().FullName;
    }



    /// <summary>
    /// Splits the cell rectangle into image and text rectangles according to ImageArea. Padding is
    /// subtracted on every side, and for Left and Right the image's width plus its horizontal
    /// padding is taken from the text width.
    /// </summary>
    protected void CalculateAreas( int defaultImageWidth, Margins imagePadding, Margins textPadding,
      Rectangle cellDisplayRectangle, out Rectangle textArea, out Rectangle imageArea )
    {
      ImageArea currentImageArea = this.ImageArea;

      switch( currentImageArea )
      {
        case ImageArea.Left:
        {
          int imageWidth;
          Size viewerImageSize = this.ImageSize;

          // An explicit ImageSize overrides the width given by the caller.
          if( viewerImageSize == Size.Empty )
            imageWidth = defaultImageWidth;
          else
            imageWidth = viewerImageSize.Width;

          // A zero width means no image space. The text gets the whole cell minus its padding.
          if( imageWidth == 0 )
          {
            imageArea = Rectangle.Empty;
            textArea = textPadding.RemoveFrom( cellDisplayRectangle );

            break;
          }

          textArea = cellDisplayRectangle;
          // Example: a cell at (0,0,100,20) with a 16-pixel image and one-pixel padding on both
          // gives an image area of (1,1,16,18).
          imageArea = new Rectangle( cellDisplayRectangle.X + imagePadding.Left, cellDisplayRectangle.Y + imagePadding.Top,
            imageWidth, cellDisplayRectangle.Height - imagePadding.Top - imagePadding.Bottom );

          textArea.Y      += textPadding.Top;
          textArea.Height -= textPadding.Top + textPadding.Bottom;

          // Continuing the example, the text starts at 17 + 1 + 1 = 19, and its width is 100 - (16
          // + 1 + 1 + 1 + 1) = 80.
          textArea.X      = imageArea.Right + imagePadding.Right + textPadding.Left;
          textArea.Width -= imageWidth + imagePadding.Left + imagePadding.Right + textPadding.Left + textPadding.Right;

          break;
        }

        case ImageArea.Right:
        {
          int imageWidth;
          Size viewerImageSize = this.ImageSize;

          if( viewerImageSize == Size.Empty )
            imageWidth = defaultImageWidth;
          else
            imageWidth = viewerImageSize.Width;

          if( imageWidth == 0 )
          {
            imageArea = Rectangle.Empty;
            textArea = textPadding.RemoveFrom( cellDisplayRectangle );

            break;
          }

          textArea = cellDisplayRectangle;
          // The image is placed against the right edge: 100 - 16 - 1 = 83 for the same example,
          // and the text width is reduced by the same 20 pixels.
          imageArea = new Rectangle( cellDisplayRectangle.Right - imageWidth - imagePadding.Right, cellDisplayRectangle.Y + imagePadding.Top,
            imageWidth, cellDisplayRectangle.Height - imagePadding.Top - imagePadding.Bottom );

          textArea.Y      += textPadding.Top;
          textArea.Height -= textPadding.Top + textPadding.Bottom;

          textArea.Width  -= imageWidth + imagePadding.Left + imagePadding.Right + textPadding.Left + textPadding.Right;
        
          break;
        }

        // The image takes the whole padded cell and the text area is empty, which callers use to
        // skip text drawing.
        case ImageArea.AllContent:
        {
          textArea = Rectangle.Empty;
          imageArea = imagePadding.RemoveFrom( cellDisplayRectangle );
          
          break;
        }
      
        // None, and any other value, gives the text the whole padded cell.
        default:
        {
          imageArea = Rectangle.Empty;
          textArea = textPadding.RemoveFrom( cellDisplayRectangle );
          
          break;
        }
      }
    }

    /// <summary>
    /// A single shared instance. Settings or handlers attached to it apply to every caller that
    /// uses this field.
    /// </summary>
    internal static readonly CellViewerManager DefaultCellViewerManager = new DefaultCellViewerManagerClass();

    internal ICellViewer CellViewer
    {
      get
      {
        return m_cellViewer;
      }
    }




    /// <summary>
    /// Renders the control into a bitmap the size of the control, then draws that bitmap onto the
    /// grid's graphics at the given point.
    /// </summary>
    private void PaintControl( Control control, Graphics graphics, Point controlLocation )
    {
      if( ( control.Width <= 0 ) || ( control.Height <= 0 ) )
        return;

      // The bitmap and its Graphics are disposed after each paint, so each call allocates a new
      // control-sized bitmap.
      using( Bitmap controlBitmap = new Bitmap( control.Width, control.Height ) )
      {
        using( Graphics controlBitmapGraphics = Graphics.FromImage( controlBitmap ) )
        {
          // The device context must be released before the bitmap is drawn. The finally block
          // makes sure this happens even if the message fails.
          IntPtr hDC = controlBitmapGraphics.GetHdc();

          try
          {
            // WM_PRINT with PRF_NONCLIENT | PRF_CLIENT | PRF_ERASEBKGND | PRF_CHILDREN.
            Messages.SendMessage( control.Handle, 0x0317, ( int )hDC, 0x1E );
          }
          finally
          {
            controlBitmapGraphics.ReleaseHdc( hDC );
          }
        }

        // Drawn at the control's pixel size with no scaling, so bounds smaller than the cell leave
        // the rest to the earlier background fill.
        graphics.DrawImage( controlBitmap, controlLocation );
      }
    }

    
    
    /// <summary>
    /// Set only by the Control constructor and cleared by Dispose. When non-null and there is no
    /// wrapped viewer, it selects the control painting path.
    /// </summary>
    private Control m_control = null;
    private string m_propertyName = null;
    /// <summary>
    /// Set only by the internal constructor, where it takes precedence over every other painting
    /// and sizing path.
    /// </summary>
    private ICellViewer m_cellViewer = null;
    
    /// <summary>
    /// Resolved once in the constructor and null when no property name was given.
    /// SetControlValueCore then does nothing.
    /// </summary>
    private PropertyInfo m_property = null;
    
    private EventHandlerTable m_events = null;
    /// <summary>
    /// Sparse storage for appearance settings and the site. It is null while nothing is stored.
    /// </summary>
    private LightHashtable m_properties = null;

    /// <summary>
    /// Adds nothing to the base class. It exists so the shared DefaultCellViewerManager instance
    /// can be created from inside this class.
    /// </summary>
    private class DefaultCellViewerManagerClass : CellViewerManager
    {
      public DefaultCellViewerManagerClass()
      {
      }
    }
  }
}
