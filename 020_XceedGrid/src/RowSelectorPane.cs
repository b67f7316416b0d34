/*
 * Represents the row selector pane: a group margin that keeps its appearance and behavior settings
 * in the base element's sparse property store, keyed by static objects. Most settings follow one
 * pattern. The getter falls back to an overridable default when nothing is stored. The setter
 * stores the value, repaints and raises a changed event. Reset removes the stored value, and
 * ShouldSerialize reports whether one is stored. Painting defers to the theme unless the UI style
 * is overridden. GetDefaultImageList builds an image list from embedded icons, and CreateInstance
 * clones the pane through its template constructor.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using Xceed.Grid.Collections;

namespace Xceed.Grid
{
  /// <summary>
  /// Declares no instance fields of its own; every setting lives in the base property store under
  /// one of the keys below, so an unset setting holds nothing and reads the matching Default
  /// member, which subclasses can override.
  /// </summary>
  public class RowSelectorPane : GroupMargin
  {
    /// <summary>
    /// Each key is a fresh object compared by identity, so no property or event key can collide
    /// with another, even though the keys carry no name or value.
    /// </summary>
    private static readonly object CurrentImageIndexPropertyKey = new object();
    private static readonly object CurrentImageIndexChangedEventKey = new object();

    private static readonly object DefaultImageIndexPropertyKey = new object();
    private static readonly object DefaultImageIndexChangedEventKey = new object();

    private static readonly object EditImageIndexPropertyKey = new object();
    private static readonly object EditImageIndexChangedEventKey = new object();

    private static readonly object SelectedImageIndexPropertyKey = new object();
    private static readonly object SelectedImageIndexChangedEventKey = new object();

    private static readonly object ErrorImageIndexPropertyKey = new object();
    private static readonly object ErrorImageIndexChangedEventKey = new object();

    private static readonly object InsertImageIndexPropertyKey = new object();
    private static readonly object InsertImageIndexChangedEventKey = new object();

    private static readonly object AllowRowResizePropertyKey = new object();
    private static readonly object AllowRowResizeChangedEventKey = new object();

    /// <summary>
    /// HotTracking has a property key but no changed-event key, so changing it only repaints.
    /// </summary>
    private static readonly object HotTrackingPropertyKey = new object();

    private static readonly object ImageListPropertyKey = new object();
    private static readonly object ImageListChangedEventKey = new object();

    /// <summary>
    /// Holds internal resize state with no event key; it is read and written only through the
    /// internal RowToResize property.
    /// </summary>
    private static readonly object RowToResizePropertyKey = new object();

    [Editor( "System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof( System.Drawing.Design.UITypeEditor ) )]
    [TypeConverter( "Xceed.Grid.Design.RowSelectorPaneImageIndexConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [Description( "The index of the image to use to represent the current row." )]
    [Category( "Appearance" )]
    [AmbientValue( Int32.MinValue )]
    [Localizable( true )]
    public int CurrentImageIndex
    {
      get
      {
        // The result is compared with GridElementBase.PropertyNotSetObject rather than null to
        // tell an unset property from a stored value; a stored int comes back boxed and is unboxed
        // by the cast.
        object objValue = this.GetPropertyValue( RowSelectorPane.CurrentImageIndexPropertyKey );

        if( objValue != GridElementBase.PropertyNotSetObject )
          return ( int )objValue;

        // With nothing stored, the value comes from the overridable DefaultCurrentImageIndex,
        // which is -2 here.
        return this.DefaultCurrentImageIndex;
      }
      set
      {
        // Int32.MinValue matches the AmbientValue attribute and acts as a reset request: it
        // removes the stored value through ResetCurrentImageIndex instead of being stored, so the
        // getter returns the default again.
        if( value == Int32.MinValue )
        {
          this.ResetCurrentImageIndex();
          return;
        }

        // Skips the work when the same value is already stored: value.Equals compares the int with
        // the boxed stored value, so assigning 3 twice repaints and raises the event once. When
        // nothing is stored this check fails even if value equals the default, so assigning -2 to
        // an unset property stores it and makes ShouldSerializeCurrentImageIndex return true.
        if( this.IsPropertyDefined( RowSelectorPane.CurrentImageIndexPropertyKey )
          && value.Equals( this.GetPropertyValue( RowSelectorPane.CurrentImageIndexPropertyKey ) ) )
          return;

        // The value is stored before the repaint request and the event, so
        // CurrentImageIndexChanged handlers already read the new value through the getter.
        this.SetPropertyValue( RowSelectorPane.CurrentImageIndexPropertyKey, value );
        this.Invalidate();
        this.OnCurrentImageIndexChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Returned only while nothing is stored; an override changes the fallback without storing
    /// anything, so the new default is not serialized.
    /// </summary>
    protected virtual int DefaultCurrentImageIndex
    {
      get
      {
        return -2;
      }
    }

    /// <summary>
    /// Does nothing when no value is stored, so a second reset raises no event. After removal the
    /// getter falls back to DefaultCurrentImageIndex.
    /// </summary>
    public void ResetCurrentImageIndex()
    {
      if( this.IsPropertyDefined( RowSelectorPane.CurrentImageIndexPropertyKey ) )
      {
        this.RemovePropertyValue( RowSelectorPane.CurrentImageIndexPropertyKey );
        this.Invalidate();
        this.OnCurrentImageIndexChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// The Windows Forms designer finds this through the ShouldSerialize naming pattern; only an
    /// explicitly stored value is written, never a value read from DefaultCurrentImageIndex.
    /// </summary>
    private bool ShouldSerializeCurrentImageIndex()
    {
      return this.IsPropertyDefined( RowSelectorPane.CurrentImageIndexPropertyKey );
    }

    /// <summary>
    /// Handlers are kept in the base element's handler store under CurrentImageIndexChangedEventKey
    /// rather than in a delegate field, so a pane with no subscribers holds nothing for this event.
    /// </summary>
    [Category( "Property Changed" )]
    [Description( "Raised when the value of the CurrentImageIndex property is changed." )]
    public event EventHandler CurrentImageIndexChanged
    {
      add
      {
        this.AddHandler( RowSelectorPane.CurrentImageIndexChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( RowSelectorPane.CurrentImageIndexChangedEventKey, value );
      }
    }

    /// <summary>
    /// Called by both the setter and ResetCurrentImageIndex after the stored value changes; an
    /// override that skips this base call stops CurrentImageIndexChanged from reaching subscribers.
    /// </summary>
    protected virtual void OnCurrentImageIndexChanged( EventArgs e )
    {
      this.RaiseEvent( RowSelectorPane.CurrentImageIndexChangedEventKey, e );
    }

    [Editor( "System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof( System.Drawing.Design.UITypeEditor ) )]
    [TypeConverter( "Xceed.Grid.Design.RowSelectorPaneImageIndexConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [Category( "Appearance" )]
    [AmbientValue( Int32.MinValue )]
    [Description( "The index of the image to use by default." )]
    [Localizable( true )]
    public int DefaultImageIndex
    {
      get
      {
        // Same lookup as CurrentImageIndex: a stored value first, otherwise
        // DefaultDefaultImageIndex.
        object objValue = this.GetPropertyValue( RowSelectorPane.DefaultImageIndexPropertyKey );

        if( objValue != GridElementBase.PropertyNotSetObject )
          return ( int )objValue;

        return this.DefaultDefaultImageIndex;
      }
      set
      {
        // Int32.MinValue resets instead of being stored, as for every image index on this pane.
        if( value == Int32.MinValue )
        {
          this.ResetDefaultImageIndex();
          return;
        }

        // An equal stored value ends the call with no repaint and no DefaultImageIndexChanged; an
        // unset property always stores, even when the value equals the default.
        if( this.IsPropertyDefined( RowSelectorPane.DefaultImageIndexPropertyKey )
          && value.Equals( this.GetPropertyValue( RowSelectorPane.DefaultImageIndexPropertyKey ) ) )
          return;

        this.SetPropertyValue( RowSelectorPane.DefaultImageIndexPropertyKey, value );
        this.Invalidate();
        this.OnDefaultImageIndexChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Fallback of -2 while DefaultImageIndex is unset; override it to change what an unset pane
    /// reports.
    /// </summary>
    protected virtual int DefaultDefaultImageIndex
    {
      get
      {
        return -2;
      }
    }

    /// <summary>
    /// Raises DefaultImageIndexChanged only when a value was actually removed.
    /// </summary>
    public void ResetDefaultImageIndex()
    {
      if( this.IsPropertyDefined( RowSelectorPane.DefaultImageIndexPropertyKey ) )
      {
        this.RemovePropertyValue( RowSelectorPane.DefaultImageIndexPropertyKey );
        this.Invalidate();
        this.OnDefaultImageIndexChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// True only for an explicitly stored DefaultImageIndex.
    /// </summary>
    private bool ShouldSerializeDefaultImageIndex()
    {
      return this.IsPropertyDefined( RowSelectorPane.DefaultImageIndexPropertyKey );
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the DefaultImageIndex property is changed." )]
    public event EventHandler DefaultImageIndexChanged
    {
      add
      {
        this.AddHandler( RowSelectorPane.DefaultImageIndexChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( RowSelectorPane.DefaultImageIndexChangedEventKey, value );
      }
    }

    /// <summary>
    /// Raised from both the setter and ResetDefaultImageIndex.
    /// </summary>
    protected virtual void OnDefaultImageIndexChanged( EventArgs e )
    {
      this.RaiseEvent( RowSelectorPane.DefaultImageIndexChangedEventKey, e );
    }

    [Editor( "System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof( System.Drawing.Design.UITypeEditor ) )]
    [TypeConverter( "Xceed.Grid.Design.RowSelectorPaneImageIndexConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [Description( "The index of the image to use to represent the row being edited." )]
    [Category( "Appearance" )]
    [AmbientValue( Int32.MinValue )]
    [Localizable( true )]
    public int EditImageIndex
    {
      get
      {
        // Stored EditImageIndex first, otherwise DefaultEditImageIndex.
        object objValue = this.GetPropertyValue( RowSelectorPane.EditImageIndexPropertyKey );

        if( objValue != GridElementBase.PropertyNotSetObject )
          return ( int )objValue;

        return this.DefaultEditImageIndex;
      }
      set
      {
        // Assigning Int32.MinValue is the same as calling ResetEditImageIndex.
        if( value == Int32.MinValue )
        {
          this.ResetEditImageIndex();
          return;
        }

        // Repeating the stored value is ignored; any other value, including the default on an
        // unset pane, is stored, repaints and raises EditImageIndexChanged.
        if( this.IsPropertyDefined( RowSelectorPane.EditImageIndexPropertyKey )
          && value.Equals( this.GetPropertyValue( RowSelectorPane.EditImageIndexPropertyKey ) ) )
          return;

        this.SetPropertyValue( RowSelectorPane.EditImageIndexPropertyKey, value );
        this.Invalidate();
        this.OnEditImageIndexChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Fallback of -2 while EditImageIndex is unset.
    /// </summary>
    protected virtual int DefaultEditImageIndex
    {
      get
      {
        return -2;
      }
    }

    /// <summary>
    /// No-op when nothing is stored; otherwise removes the value, repaints and notifies.
    /// </summary>
    public void ResetEditImageIndex()
    {
      if( this.IsPropertyDefined( RowSelectorPane.EditImageIndexPropertyKey ) )
      {
        this.RemovePropertyValue( RowSelectorPane.EditImageIndexPropertyKey );
        this.Invalidate();
        this.OnEditImageIndexChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeEditImageIndex()
    {
      return this.IsPropertyDefined( RowSelectorPane.EditImageIndexPropertyKey );
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the EditImageIndex property is changed." )]
    public event EventHandler EditImageIndexChanged
    {
      add
      {
        this.AddHandler( RowSelectorPane.EditImageIndexChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( RowSelectorPane.EditImageIndexChangedEventKey, value );
      }
    }

    protected virtual void OnEditImageIndexChanged( EventArgs e )
    {
      this.RaiseEvent( RowSelectorPane.EditImageIndexChangedEventKey, e );
    }

    [Editor( "System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof( System.Drawing.Design.UITypeEditor ) )]
    [TypeConverter( "Xceed.Grid.Design.RowSelectorPaneImageIndexConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [Description( "Gets or sets the index of the image displayed when a Row is selected." )]
    [Category( "Appearance" )]
    [AmbientValue( Int32.MinValue )]
    [Localizable( true )]
    public int SelectedImageIndex
    {
      get
      {
        // Stored SelectedImageIndex first, otherwise DefaultSelectedImageIndex.
        object objValue = this.GetPropertyValue( RowSelectorPane.SelectedImageIndexPropertyKey );

        if( objValue != GridElementBase.PropertyNotSetObject )
          return ( int )objValue;

        return this.DefaultSelectedImageIndex;
      }
      set
      {
        // Int32.MinValue resets SelectedImageIndex rather than being stored.
        if( value == Int32.MinValue )
        {
          this.ResetSelectedImageIndex();
          return;
        }

        // Skips storage, repaint and SelectedImageIndexChanged only when the identical value is
        // already stored.
        if( this.IsPropertyDefined( RowSelectorPane.SelectedImageIndexPropertyKey )
          && value.Equals( this.GetPropertyValue( RowSelectorPane.SelectedImageIndexPropertyKey ) ) )
          return;

        this.SetPropertyValue( RowSelectorPane.SelectedImageIndexPropertyKey, value );
        this.Invalidate();
        this.OnSelectedImageIndexChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Fallback of -2 while SelectedImageIndex is unset.
    /// </summary>
    protected virtual int DefaultSelectedImageIndex
    {
      get
      {
        return -2;
      }
    }

    /// <summary>
    /// Raises SelectedImageIndexChanged only when a stored value existed.
    /// </summary>
    public void ResetSelectedImageIndex()
    {
      if( this.IsPropertyDefined( RowSelectorPane.SelectedImageIndexPropertyKey ) )
      {
        this.RemovePropertyValue( RowSelectorPane.SelectedImageIndexPropertyKey );
        this.Invalidate();
        this.OnSelectedImageIndexChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeSelectedImageIndex()
    {
      return this.IsPropertyDefined( RowSelectorPane.SelectedImageIndexPropertyKey );
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the SelectedImageIndex property is changed." )]
    public event EventHandler SelectedImageIndexChanged
    {
      add
      {
        this.AddHandler( RowSelectorPane.SelectedImageIndexChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( RowSelectorPane.SelectedImageIndexChangedEventKey, value );
      }
    }

    protected virtual void OnSelectedImageIndexChanged( EventArgs e )
    {
      this.RaiseEvent( RowSelectorPane.SelectedImageIndexChangedEventKey, e );
    }

    [Editor( "System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof( System.Drawing.Design.UITypeEditor ) )]
    [TypeConverter( "Xceed.Grid.Design.RowSelectorPaneImageIndexConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [Category( "Appearance" )]
    [AmbientValue( Int32.MinValue )]
    [Localizable( true )]
    [Description( "Gets or sets the index of the image displayed when a row contains an error." )]
    public int ErrorImageIndex
    {
      get
      {
        // Stored ErrorImageIndex first, otherwise DefaultErrorImageIndex.
        object objValue = this.GetPropertyValue( RowSelectorPane.ErrorImageIndexPropertyKey );

        if( objValue != GridElementBase.PropertyNotSetObject )
          return ( int )objValue;

        return this.DefaultErrorImageIndex;
      }
      set
      {
        // Int32.MinValue resets ErrorImageIndex rather than being stored.
        if( value == Int32.MinValue )
        {
          this.ResetErrorImageIndex();
          return;
        }

        // An identical stored value ends the call; otherwise the value is stored, the pane
        // repaints and ErrorImageIndexChanged is raised, in that order.
        if( this.IsPropertyDefined( RowSelectorPane.ErrorImageIndexPropertyKey )
          && value.Equals( this.GetPropertyValue( RowSelectorPane.ErrorImageIndexPropertyKey ) ) )
          return;

        this.SetPropertyValue( RowSelectorPane.ErrorImageIndexPropertyKey, value );
        this.Invalidate();
        this.OnErrorImageIndexChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Fallback of -2 while ErrorImageIndex is unset.
    /// </summary>
    protected virtual int DefaultErrorImageIndex
    {
      get
      {
        return -2;
      }
    }

    /// <summary>
    /// No-op when nothing is stored.
    /// </summary>
    public void ResetErrorImageIndex()
    {
      if( this.IsPropertyDefined( RowSelectorPane.ErrorImageIndexPropertyKey ) )
      {
        this.RemovePropertyValue( RowSelectorPane.ErrorImageIndexPropertyKey );
        this.Invalidate();
        this.OnErrorImageIndexChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeErrorImageIndex()
    {
      return this.IsPropertyDefined( RowSelectorPane.ErrorImageIndexPropertyKey );
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the ErrorImageIndex property is changed." )]
    public event EventHandler ErrorImageIndexChanged
    {
      add
      {
        this.AddHandler( RowSelectorPane.ErrorImageIndexChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( RowSelectorPane.ErrorImageIndexChangedEventKey, value );
      }
    }

    protected virtual void OnErrorImageIndexChanged( EventArgs e )
    {
      this.RaiseEvent( RowSelectorPane.ErrorImageIndexChangedEventKey, e );
    }

    [Editor( "System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof( System.Drawing.Design.UITypeEditor ) )]
    [TypeConverter( "Xceed.Grid.Design.RowSelectorPaneImageIndexConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [Description( "The index of the image to use to represent the insertion row." )]
    [Category( "Appearance" )]
    [AmbientValue( Int32.MinValue )]
    [Localizable( true )]
    public int InsertImageIndex
    {
      get
      {
        // Stored InsertImageIndex first, otherwise DefaultInsertImageIndex.
        object objValue = this.GetPropertyValue( RowSelectorPane.InsertImageIndexPropertyKey );

        if( objValue != GridElementBase.PropertyNotSetObject )
          return ( int )objValue;

        return this.DefaultInsertImageIndex;
      }
      set
      {
        // Int32.MinValue resets InsertImageIndex rather than being stored.
        if( value == Int32.MinValue )
        {
          this.ResetInsertImageIndex();
          return;
        }

        // An identical stored value ends the call before any repaint or InsertImageIndexChanged.
        if( this.IsPropertyDefined( RowSelectorPane.InsertImageIndexPropertyKey )
          && value.Equals( this.GetPropertyValue( RowSelectorPane.InsertImageIndexPropertyKey ) ) )
          return;

        this.SetPropertyValue( RowSelectorPane.InsertImageIndexPropertyKey, value );
        this.Invalidate();
        this.OnInsertImageIndexChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Fallback of -2 while InsertImageIndex is unset.
    /// </summary>
    protected virtual int DefaultInsertImageIndex
    {
      get
      {
        return -2;
      }
    }

    /// <summary>
    /// No-op when nothing is stored.
    /// </summary>
    public void ResetInsertImageIndex()
    {
      if( this.IsPropertyDefined( RowSelectorPane.InsertImageIndexPropertyKey ) )
      {
        this.RemovePropertyValue( RowSelectorPane.InsertImageIndexPropertyKey );
        this.Invalidate();
        this.OnInsertImageIndexChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeInsertImageIndex()
    {
      return this.IsPropertyDefined( RowSelectorPane.InsertImageIndexPropertyKey );
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the InsertImageIndex property is changed." )]
    public event EventHandler InsertImageIndexChanged
    {
      add
      {
        this.AddHandler( RowSelectorPane.InsertImageIndexChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( RowSelectorPane.InsertImageIndexChangedEventKey, value );
      }
    }

    protected virtual void OnInsertImageIndexChanged( EventArgs e )
    {
      this.RaiseEvent( RowSelectorPane.InsertImageIndexChangedEventKey, e );
    }

    [Category( "Behavior" )]
    [Description( "Indicates if the rows can be resized using the row selectors." )]
    public bool AllowRowResize
    {
      get
      {
        // A stored bool is unboxed; otherwise DefaultAllowRowResize is returned.
        object objValue = this.GetPropertyValue( RowSelectorPane.AllowRowResizePropertyKey );

        if( objValue != GridElementBase.PropertyNotSetObject )
          return ( bool )objValue;

        return this.DefaultAllowRowResize;
      }
      set
      {
        // Unlike the image indexes, there is no reset sentinel and no Invalidate call: a change
        // only stores the value and raises AllowRowResizeChanged. Assigning true to an unset pane
        // still stores it, so it becomes serialized.
        if( this.IsPropertyDefined( RowSelectorPane.AllowRowResizePropertyKey )
          && value.Equals( this.GetPropertyValue( RowSelectorPane.AllowRowResizePropertyKey ) ) )
          return;

        this.SetPropertyValue( RowSelectorPane.AllowRowResizePropertyKey, value );
        this.OnAllowRowResizeChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Row resizing is allowed while nothing is stored.
    /// </summary>
    protected virtual bool DefaultAllowRowResize
    {
      get
      {
        return true;
      }
    }

    /// <summary>
    /// Removes a stored value and notifies, without requesting a repaint.
    /// </summary>
    public void ResetAllowRowResize()
    {
      if( this.IsPropertyDefined( RowSelectorPane.AllowRowResizePropertyKey ) )
      {
        this.RemovePropertyValue( RowSelectorPane.AllowRowResizePropertyKey );
        this.OnAllowRowResizeChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeAllowRowResize()
    {
      return this.IsPropertyDefined( RowSelectorPane.AllowRowResizePropertyKey );
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the AllowRowResize property is changed." )]
    public event EventHandler AllowRowResizeChanged
    {
      add
      {
        this.AddHandler( RowSelectorPane.AllowRowResizeChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( RowSelectorPane.AllowRowResizeChangedEventKey, value );
      }
    }

    protected virtual void OnAllowRowResizeChanged( EventArgs e )
    {
      this.RaiseEvent( RowSelectorPane.AllowRowResizeChangedEventKey, e );
    }

    [Category( "Behavior" )]
    [Description( "Indicates if hot tracking is enabled for the grid element." )]
    public bool HotTracking
    {
      get
      {
        // Resolution order: a stored value, then AmbientHotTracking, then DefaultHotTracking. With
        // the members shown, IsHotTrackingAmbient is true exactly when nothing is stored, so the
        // last return is reached only if a subclass overrides IsHotTrackingAmbient.
        object objValue = this.GetPropertyValue( RowSelectorPane.HotTrackingPropertyKey );

        if( objValue != GridElementBase.PropertyNotSetObject )
          return ( bool )objValue;

        if( this.IsHotTrackingAmbient )
          return this.AmbientHotTracking;

        return this.DefaultHotTracking;
      }
      set
      {
        // There is no HotTrackingChanged event; a new value is only stored and the pane repainted.
        if( this.IsPropertyDefined( RowSelectorPane.HotTrackingPropertyKey )
          && value.Equals( this.GetPropertyValue( RowSelectorPane.HotTrackingPropertyKey ) ) )
          return;

        this.SetPropertyValue( RowSelectorPane.HotTrackingPropertyKey, value );

        this.Invalidate();
      }
    }

    /// <summary>
    /// Returns DefaultHotTracking here, so an unset pane reports true; an override can supply the
    /// unset value from elsewhere.
    /// </summary>
    protected virtual bool AmbientHotTracking
    {
      get
      {
        return this.DefaultHotTracking;
      }
    }

    /// <summary>
    /// Hidden from the property grid and from designer serialization; it reports whether
    /// HotTracking is currently taken from AmbientHotTracking.
    /// </summary>
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    public virtual bool IsHotTrackingAmbient
    {
      get
      {
        return ( !this.IsPropertyDefined( RowSelectorPane.HotTrackingPropertyKey ) );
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
    /// Removes a stored value and repaints, raising no event.
    /// </summary>
    public void ResetHotTracking()
    {
      if( this.IsPropertyDefined( RowSelectorPane.HotTrackingPropertyKey ) )
      {
        this.RemovePropertyValue( RowSelectorPane.HotTrackingPropertyKey );
        this.Invalidate();
      }
    }

    private bool ShouldSerializeHotTracking()
    {
      return this.IsPropertyDefined( RowSelectorPane.HotTrackingPropertyKey );
    }

    [RefreshProperties(RefreshProperties.All)]
    [Category( "Appearance" )]
    [Description( "The list of images that will be used by each RowSelector when needed." )]
    public ImageList ImageList
    {
      get
      {
        // A stored null comes back as null, and with nothing stored DefaultImageList also yields
        // null, so both cases read alike but only the stored one is serialized.
        object objValue = this.GetPropertyValue( RowSelectorPane.ImageListPropertyKey );

        if( objValue != GridElementBase.PropertyNotSetObject )
          return ( ImageList )objValue;

        return this.DefaultImageList;
      }
      set
      {
        // Compares references, not contents: assigning the same ImageList instance again is
        // ignored, while a different instance holding identical images is still stored, repaints
        // and raises ImageListChanged.
        if( this.IsPropertyDefined( RowSelectorPane.ImageListPropertyKey )
          && ( this.GetPropertyValue( RowSelectorPane.ImageListPropertyKey ) == value ) )
          return;

        this.SetPropertyValue( RowSelectorPane.ImageListPropertyKey, value );
        this.Invalidate();
        this.OnImageListChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// No image list while ImageList is unset.
    /// </summary>
    protected virtual ImageList DefaultImageList
    {
      get
      {
        return null;
      }
    }

    /// <summary>
    /// Removes a stored list, repaints and raises ImageListChanged; a list that was never set
    /// raises nothing.
    /// </summary>
    public void ResetImageList()
    {
      if( this.IsPropertyDefined( RowSelectorPane.ImageListPropertyKey ) )
      {
        this.RemovePropertyValue( RowSelectorPane.ImageListPropertyKey );
        this.Invalidate();
        this.OnImageListChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeImageList()
    {
      return this.IsPropertyDefined( RowSelectorPane.ImageListPropertyKey );
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the ImageList property is changed." )]
    public event EventHandler ImageListChanged
    {
      add
      {
        this.AddHandler( RowSelectorPane.ImageListChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( RowSelectorPane.ImageListChangedEventKey, value );
      }
    }

    protected virtual void OnImageListChanged( EventArgs e )
    {
      this.RaiseEvent( RowSelectorPane.ImageListChangedEventKey, e );
    }

    /// <summary>
    /// Starts with nothing stored, so every setting reads its default until assigned.
    /// </summary>
    public RowSelectorPane()
    {
    }

    /// <summary>
    /// Template constructor used by CreateInstance; it passes the template and parent group to
    /// GroupMargin and does nothing further itself.
    /// </summary>
    protected RowSelectorPane( RowSelectorPane template, GroupBase parentGroup )
      : base( template, parentGroup )
    {
    }

    /// <summary>
    /// Builds a new ImageList from three icons embedded in the assembly of
    /// RowSelector.RowSelectorType, added in the order insertion, edition, current. A resource that
    /// cannot be found is skipped instead of failing, so positions shift: with all three present
    /// the current icon sits at index 2, but without the edition icon it moves to index 1. Each
    /// call returns a new list owned by the caller; this method does not assign it to ImageList.
    /// </summary>
    public static ImageList GetDefaultImageList()
    {
      ImageList imgImageList = new ImageList();
      string sResource = String.Empty;

      sResource = "Xceed.Grid.Bitmaps.Insertion.ico";
      // The image is copied into a new Bitmap while the stream is still open, because an Image
      // from Image.FromStream needs its stream for its lifetime, and the stream is disposed when
      // the using block ends.
      using( System.IO.Stream imgStream = RowSelector.RowSelectorType.Assembly.GetManifestResourceStream( sResource ) )
      {
        if( imgStream != null )
          imgImageList.Images.Add( new Bitmap( Image.FromStream( imgStream ) ) );
      }

      sResource = "Xceed.Grid.Bitmaps.Edition.ico";
      using( System.IO.Stream imgStream = RowSelector.RowSelectorType.Assembly.GetManifestResourceStream( sResource ) )
      {
        if( imgStream != null )
          imgImageList.Images.Add( new Bitmap( Image.FromStream( imgStream ) ) );
      }

      sResource = "Xceed.Grid.Bitmaps.Current.ico";
      using( System.IO.Stream imgStream = RowSelector.RowSelectorType.Assembly.GetManifestResourceStream( sResource ) )
      {
        if( imgStream != null )
          imgImageList.Images.Add( new Bitmap( Image.FromStream( imgStream ) ) );
      }

      return imgImageList;
    }

    /// <summary>
    /// Always reports Borders.Empty, whatever the base would return.
    /// </summary>
    public override Borders Borders
    {
      get
      {
        return Borders.Empty;
      }
    }

    /// <summary>
    /// The back colour used while none is set is the system control colour, which follows the
    /// Windows colour scheme.
    /// </summary>
    protected override Color DefaultBackColor
    {
      get
      {
        return SystemColors.Control;
      }
    }

    /// <summary>
    /// Returns a new pane for the given parent group, built through the protected template
    /// constructor with this pane as template.
    /// </summary>
    protected internal override GroupMargin CreateInstance( GroupBase parentGroup )
    {
      return new RowSelectorPane( this, parentGroup );
    }

    /// <summary>
    /// Always false, so the back colour is never reported as ambient for this pane.
    /// </summary>
    public override bool IsBackColorAmbient
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// When OverrideUIStyle is set, the GroupMargin background painting is used as is; otherwise
    /// the theme draws a row header pane in the display rectangle with the display style's fore and
    /// back colours, and the base background is not painted.
    /// </summary>
    protected internal override void PaintBackground( GridPaintEventArgs e )
    {
      if( this.OverrideUIStyle )
      {
        base.PaintBackground( e );
        return;
      }

      this.Theme.PaintRowHeaderPane( e.Graphics, e.DisplayRectangle, e.DisplayVisualStyle.ForeColor, e.DisplayVisualStyle.BackColor, 1 );
    }

    /// <summary>
    /// Hot-state painting is passed to the base only when the display style overrides the UI style;
    /// with themed drawing this method paints nothing.
    /// </summary>
    protected internal override void PaintHotState( GridPaintEventArgs e )
    {
      if( !e.DisplayVisualStyle.OverrideUIStyle )
        return;

      base.PaintHotState( e );
    }

    /// <summary>
    /// Internal holder for the row being resized; unlike the public settings, it raises no event,
    /// requests no repaint and has no designer support.
    /// </summary>
    internal Row RowToResize
    {
      get
      {
        // Uses IsPropertyDefined rather than the not-set sentinel and returns null when nothing is
        // stored.
        if( this.IsPropertyDefined( RowSelectorPane.RowToResizePropertyKey ) )
          return ( Row )this.GetPropertyValue( RowSelectorPane.RowToResizePropertyKey );

        return null;
      }
      set
      {
        // Assigning null removes the entry instead of storing null, so IsPropertyDefined is false
        // again and the getter returns null.
        if( value == null )
        {
          this.RemovePropertyValue( RowSelectorPane.RowToResizePropertyKey );
          return;
        }

        this.SetPropertyValue( RowSelectorPane.RowToResizePropertyKey, value );
      }
    }
  }
}
