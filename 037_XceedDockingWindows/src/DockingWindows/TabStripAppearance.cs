/*
 * Holds a DockLayoutManager's tab strip appearance settings as a sparse store. Only values that
 * have been explicitly set are kept in m_properties, keyed by per-property static objects, and
 * each getter falls back to a computed default when nothing is stored. Every property follows one
 * pattern: a setter that stores the value and signals a change, a Reset method that removes the
 * value and signals the same change, and a ShouldSerialize method reporting whether a value is
 * stored. Handlers live in a lazily created table, m_events. Each change first raises the
 * property's own event and then notifies the owning dock manager.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Xceed.Utils.Collections;


namespace Xceed.DockingWindows
{
  public sealed class TabStripAppearance
  {
    #region CONSTRUCTOR
    
    /// <summary>
    /// The owning manager receives every change notification and supplies Style for some defaults,
    /// so a null manager is rejected up front.
    /// </summary>
    internal TabStripAppearance( DockLayoutManager dockManager )
    {
      if( dockManager == null )
        throw new System.ArgumentNullException( "dockManager" );

      m_dockManager = dockManager;
    }

    #endregion
    
    #region AllowDrag PROPERTY

    /// <summary>
    /// DefaultValue(true) agrees with DefaultAllowDrag below.
    /// </summary>
    [
    Category( "Behavior" ),
    DefaultValue( true ),
    Description( "Indicates if the tabs contained in the tabstrip can be dragged to change their position in the tabstrip." )
    ]
    public bool AllowDrag
    {
      get
      {
        // A null lookup means no value is stored, either because none was ever set or because it
        // was reset, so the default is returned.
        object v = this.GetPropertyValue( TabStripAppearance.AllowDragPropertyKey );
        if( v != null )
          return( bool )v;

        return TabStripAppearance.DefaultAllowDrag;
      }
      set
      {
        // The comparison is against the stored value, not the effective one. With nothing stored,
        // value.Equals(null) is false, so assigning true still stores true, makes
        // ShouldSerializeAllowDrag return true and raises AllowDragChanged. Assigning the value
        // already stored does nothing.
        if( value.Equals( this.GetPropertyValue( TabStripAppearance.AllowDragPropertyKey ) ) )
          return;

        // The value is stored before the notification so that handlers reading AllowDrag see the
        // new value.
        this.SetPropertyValue( TabStripAppearance.AllowDragPropertyKey, value ); 
        this.OnAllowDragChanged( EventArgs.Empty );        
      }
    }

    /// <summary>
    /// Local subscribers are notified first, then the dock manager.
    /// </summary>
    void OnAllowDragChanged( EventArgs e )
    {
      this.RaiseEvent( TabStripAppearance.AllowDragChangedEventKey, e );
      m_dockManager.OnTabStripAppearancePropertyChanged();
    }

    [
    Browsable( false ),
    Category( "Property Changed" ),
    Description( "Raised when the value of the AllowDrag property is changed." )
    ]
    public event EventHandler AllowDragChanged
    {
      // Handlers are kept in the shared m_events table rather than in a delegate field, so an
      // instance with no subscribers allocates no table.
      add    { this.AddEventHandler( TabStripAppearance.AllowDragChangedEventKey, value ); }
      remove { this.RemoveEventHandler( TabStripAppearance.AllowDragChangedEventKey, value ); }
    }

    static bool DefaultAllowDrag
    {
      get
      {
        return true;
      }
    }


    /// <summary>
    /// When no value is stored this does nothing and raises no event. Otherwise the removal happens
    /// first, so handlers already see the default.
    /// </summary>
    public void ResetAllowDrag()
    {
      if( ! this.IsPropertyDefined( TabStripAppearance.AllowDragPropertyKey ) )
        return;
      
      this.RemovePropertyValue( TabStripAppearance.AllowDragPropertyKey );       
      this.OnAllowDragChanged( EventArgs.Empty );
    }

    /// <summary>
    /// This method is private, yet the designer's property machinery still finds it by name.
    /// </summary>
    bool ShouldSerializeAllowDrag()
    {
      return this.IsPropertyDefined( TabStripAppearance.AllowDragPropertyKey );
    }

    #endregion
    
    #region ShowDragHints PROPERTY

    /// <summary>
    /// Follows the same store-and-notify pattern as AllowDrag with its own keys. Unlike
    /// AllowDragChanged, its change event is not marked Browsable(false).
    /// </summary>
    [
    Category( "Appearance" ),
    DefaultValue( true ),
    Description( "Indicates if the drag-hints are displayed when reordering the tabs contained in the tabstrip." )
    ]
    public bool ShowDragHints
    {
      get
      {
        object v = this.GetPropertyValue( TabStripAppearance.ShowDragHintsPropertyKey );
        if( v != null )
          return( bool ) v;

        return TabStripAppearance.DefaultShowDragHints;
      }
      set
      {
        if( value.Equals( this.GetPropertyValue( TabStripAppearance.ShowDragHintsPropertyKey ) ) )
          return;

        this.SetPropertyValue( TabStripAppearance.ShowDragHintsPropertyKey, value ); 
        this.OnShowDragHintsChanged( EventArgs.Empty );        
      }
    }

    void OnShowDragHintsChanged( EventArgs e )
    {
      this.RaiseEvent( TabStripAppearance.ShowDragHintsChangedEventKey, e );
      m_dockManager.OnTabStripAppearancePropertyChanged();
    }

    [
    Category( "Property Changed" ),
    Description( "Raised when the value of the ShowDragHints property is changed." )
    ]
    public event EventHandler ShowDragHintsChanged
    {
      add    { this.AddEventHandler( TabStripAppearance.ShowDragHintsChangedEventKey, value ); }
      remove { this.RemoveEventHandler( TabStripAppearance.ShowDragHintsChangedEventKey, value ); }
    }

    static bool DefaultShowDragHints
    {
      get
      {
        return true;
      }
    }


    public void ResetShowDragHints()
    {
      if( ! this.IsPropertyDefined( TabStripAppearance.ShowDragHintsPropertyKey ) )
        return;
      
      this.RemovePropertyValue( TabStripAppearance.ShowDragHintsPropertyKey );       
      this.OnShowDragHintsChanged( EventArgs.Empty );
    }

    bool ShouldSerializeShowDragHints()
    {
      return this.IsPropertyDefined( TabStripAppearance.ShowDragHintsPropertyKey );
    }

    #endregion

    #region Height PROPERTY

    /// <summary>
    /// With no DefaultValue attribute, the designer relies on ShouldSerializeHeight and
    /// ResetHeight. The setter stores any int as given, including zero or negative values.
    /// </summary>
    [
    Category( "Appearance" ),
    Description( "The height, in pixels, of the tabstrips." )
    ]
    public int Height
    {
      get
      {
        object v = this.GetPropertyValue( TabStripAppearance.HeightPropertyKey );
        if( v != null )
          return( int )v;

        // An unset height reads as 24 pixels.
        return this.DefaultHeight;
      }
      set
      {
        if( value.Equals( this.GetPropertyValue( TabStripAppearance.HeightPropertyKey ) ) )
          return;

        this.SetPropertyValue( TabStripAppearance.HeightPropertyKey, value ); 
        this.OnHeightChanged( EventArgs.Empty );        
      }
    }

    int DefaultHeight
    {
      get
      {
        return 24;
      }
    }


    public void ResetHeight()
    {
      if( ! this.IsPropertyDefined( TabStripAppearance.HeightPropertyKey ) )
        return;
      
      this.RemovePropertyValue( TabStripAppearance.HeightPropertyKey );       
      this.OnHeightChanged( EventArgs.Empty );
    }

    bool ShouldSerializeHeight()
    {
      return this.IsPropertyDefined( TabStripAppearance.HeightPropertyKey );
    }

    [
    Category( "Property Changed" ),
    Description( "Raised when the value of the Height property is changed." )
    ]
    public event EventHandler HeightChanged
    {
      add    { this.AddEventHandler( TabStripAppearance.HeightChangedEventKey, value ); }
      remove { this.RemoveEventHandler( TabStripAppearance.HeightChangedEventKey, value ); }
    }

    void OnHeightChanged( EventArgs e )
    {
      this.RaiseEvent( TabStripAppearance.HeightChangedEventKey, e );
      m_dockManager.OnTabStripAppearancePropertyChanged();
    }
    #endregion

    #region BackColor PROPERTY

    [
    Category( "Appearance" ),
    Description( "The background color of the tabstrips." )
    ]
    public Color BackColor
    {
      get
      {
        object v = this.GetPropertyValue( TabStripAppearance.BackColorPropertyKey );
        if( v != null )
          return( Color )v;

        return this.DefaultBackColor;
      }
      set
      {
        if( value.Equals( this.GetPropertyValue( TabStripAppearance.BackColorPropertyKey ) ) )
          return;

        this.SetPropertyValue( TabStripAppearance.BackColorPropertyKey, value ); 
        this.OnBackColorChanged( EventArgs.Empty );        
      }
    }

    /// <summary>
    /// The default depends on the dock manager's current Style: the shared VS2003 tab strip
    /// background in VS2003, and SystemColors.Control otherwise. Because it is read on every get,
    /// an unset BackColor follows later Style changes.
    /// </summary>
    Color DefaultBackColor
    {
      get
      {
        if( m_dockManager.Style == RenderStyle.VS2003 )
          return AppearanceHelper.TabStripBackground2003;

        return SystemColors.Control;
      }
    }

    public void ResetBackColor()
    {
      if( ! this.IsPropertyDefined( TabStripAppearance.BackColorPropertyKey ) )
        return;
      
      this.RemovePropertyValue( TabStripAppearance.BackColorPropertyKey );       
      this.OnBackColorChanged( EventArgs.Empty );
    }

    bool ShouldSerializeBackColor()
    {
      return this.IsPropertyDefined( TabStripAppearance.BackColorPropertyKey );
    }

    [
    Category( "Property Changed" ),
    Description( "Raised when the value of the BackColor property is changed." )
    ]
    public event EventHandler BackColorChanged
    {
      add    { this.AddEventHandler( TabStripAppearance.BackColorChangedEventKey, value ); }
      remove { this.RemoveEventHandler( TabStripAppearance.BackColorChangedEventKey, value ); }
    }

    void OnBackColorChanged( EventArgs e )
    {
      this.RaiseEvent( TabStripAppearance.BackColorChangedEventKey, e );
      m_dockManager.OnTabStripAppearancePropertyChanged();
    }
    #endregion

    #region TabBackColor PROPERTY

    [
    Category( "Appearance" ),
    Description( "The background color of the tabs contained in the tabstrips." )
    ]
    public Color TabBackColor
    {
      get
      {
        object v = this.GetPropertyValue( TabStripAppearance.TabBackColorPropertyKey );
        if( v != null )
          return( Color )v;

        return this.DefaultTabBackColor;
      }
      set
      {
        if( value.Equals( this.GetPropertyValue( TabStripAppearance.TabBackColorPropertyKey ) ) )
          return;

        this.SetPropertyValue( TabStripAppearance.TabBackColorPropertyKey, value ); 
        this.OnTabBackColorChanged( EventArgs.Empty );        
      }
    }

    /// <summary>
    /// An unset TabBackColor uses the effective BackColor, which may itself be a style-based
    /// default. Setting BackColor therefore also changes the effective TabBackColor, but only
    /// BackColorChanged is raised.
    /// </summary>
    Color DefaultTabBackColor
    {
      get
      {
        return this.BackColor;
      }
    }


    public void ResetTabBackColor()
    {
      if( ! this.IsPropertyDefined( TabStripAppearance.TabBackColorPropertyKey ) )
        return;
      
      this.RemovePropertyValue( TabStripAppearance.TabBackColorPropertyKey );       
      this.OnTabBackColorChanged( EventArgs.Empty );
    }

    bool ShouldSerializeTabBackColor()
    {
      return this.IsPropertyDefined( TabStripAppearance.TabBackColorPropertyKey );
    }

    [
    Category( "Property Changed" ),
    Description( "Raised when the value of the TabBackColor property is changed." )
    ]
    public event EventHandler TabBackColorChanged
    {
      add    { this.AddEventHandler( TabStripAppearance.TabBackColorChangedEventKey, value ); }
      remove { this.RemoveEventHandler( TabStripAppearance.TabBackColorChangedEventKey, value ); }
    }

    void OnTabBackColorChanged( EventArgs e )
    {
      this.RaiseEvent( TabStripAppearance.TabBackColorChangedEventKey, e );
      m_dockManager.OnTabStripAppearancePropertyChanged();
    }
    #endregion
    
    #region TabForeColor PROPERTY

    [
    Category( "Appearance" ),
    Description( "The foreground color of the tabs contained in the tabstrips." )
    ]
    public Color TabForeColor
    {
      get
      {
        object v = this.GetPropertyValue( TabStripAppearance.TabForeColorPropertyKey );
        if( v != null )
          return( Color )v;

        return this.DefaultTabForeColor;
      }
      set
      {
        if( value.Equals( this.GetPropertyValue( TabStripAppearance.TabForeColorPropertyKey ) ) )
          return;

        this.SetPropertyValue( TabStripAppearance.TabForeColorPropertyKey, value ); 
        this.OnTabForeColorChanged( EventArgs.Empty );        
      }
    }

    Color DefaultTabForeColor
    {
      get
      {
        // This is a fixed system color, independent of Style.
        return SystemColors.ControlDarkDark;
      }
    }


    public void ResetTabForeColor()
    {
      if( ! this.IsPropertyDefined( TabStripAppearance.TabForeColorPropertyKey ) )
        return;
      
      this.RemovePropertyValue( TabStripAppearance.TabForeColorPropertyKey ); 
      this.OnTabForeColorChanged( EventArgs.Empty );
    }

    bool ShouldSerializeTabForeColor()
    {
      return this.IsPropertyDefined( TabStripAppearance.TabForeColorPropertyKey );
    }

    [
    Category( "Property Changed" ),
    Description( "Raised when the value of the TabForeColor property is changed." )
    ]
    public event EventHandler TabForeColorChanged
    {
      add    { this.AddEventHandler( TabStripAppearance.TabForeColorChangedEventKey, value ); }
      remove { this.RemoveEventHandler( TabStripAppearance.TabForeColorChangedEventKey, value ); }
    }

    void OnTabForeColorChanged( EventArgs e )
    {
      this.RaiseEvent( TabStripAppearance.TabForeColorChangedEventKey, e );
      m_dockManager.OnTabStripAppearancePropertyChanged();
    }
    #endregion

    #region TabBorderColor PROPERTY

    [
    Category( "Appearance" ),
    Description( "The border color of the tabs contained in the tabstrips." )
    ]
    public Color TabBorderColor
    {
      get
      {
        object v = this.GetPropertyValue( TabStripAppearance.TabBorderColorPropertyKey );
        if( v != null )
          return( Color )v;

        return this.DefaultTabBorderColor;
      }
      set
      {
        if( value.Equals( this.GetPropertyValue( TabStripAppearance.TabBorderColorPropertyKey ) ) )
          return;

        this.SetPropertyValue( TabStripAppearance.TabBorderColorPropertyKey, value ); 
        this.OnTabBorderColorChanged( EventArgs.Empty );        
      }
    }

    Color DefaultTabBorderColor
    {
      get
      {
        // This is a fixed system color, independent of Style.
        return SystemColors.ControlDark;
      }
    }


    public void ResetTabBorderColor()
    {
      if( ! this.IsPropertyDefined( TabStripAppearance.TabBorderColorPropertyKey ) )
        return;
      
      this.RemovePropertyValue( TabStripAppearance.TabBorderColorPropertyKey );       
      this.OnTabBorderColorChanged( EventArgs.Empty );
    }

    bool ShouldSerializeTabBorderColor()
    {
      return this.IsPropertyDefined( TabStripAppearance.TabBorderColorPropertyKey );
    }

    [
    Category( "Property Changed" ),
    Description( "Raised when the value of the TabBorderColor property is changed." ) 
    ]
    public event EventHandler TabBorderColorChanged
    {
      add    { this.AddEventHandler( TabStripAppearance.TabBorderColorChangedEventKey, value ); }
      remove { this.RemoveEventHandler( TabStripAppearance.TabBorderColorChangedEventKey, value ); }
    }

    void OnTabBorderColorChanged( EventArgs e )
    {
      this.RaiseEvent( TabStripAppearance.TabBorderColorChangedEventKey, e );
      m_dockManager.OnTabStripAppearancePropertyChanged();
    }
    #endregion

    #region TabFont PROPERTY

    [
    Category( "Appearance" ),
    Description( "The font of the tabs contained in the tabstrips." )
    ]
    public Font TabFont
    {
      get
      {
        object v = this.GetPropertyValue( TabStripAppearance.TabFontPropertyKey );
        if( v != null )
          return ( Font )v;

        return this.DefaultTabFont;
      }
      set
      {
        // Assigning null clears the stored font instead of storing null, so TabFont never returns
        // null.
        if( value == null )
        {
          this.ResetTabFont();
          return;
        }

        // Font.Equals compares the font's properties, so assigning an equal but separate Font
        // instance does nothing.
        if( value.Equals( this.GetPropertyValue( TabStripAppearance.TabFontPropertyKey ) ) )
          return;

        this.SetPropertyValue( TabStripAppearance.TabFontPropertyKey, value ); 
        this.OnTabFontChanged( EventArgs.Empty );        
      }
    }

    Font DefaultTabFont
    {
      get
      {
        return _DefaultTabFont;
      }
    }

    public void ResetTabFont()
    {
      if( ! this.IsPropertyDefined( TabStripAppearance.TabFontPropertyKey ) )
        return;
      
      this.RemovePropertyValue( TabStripAppearance.TabFontPropertyKey );       
      this.OnTabFontChanged( EventArgs.Empty );
    }

    bool ShouldSerializeTabFont()
    {
      return this.IsPropertyDefined( TabStripAppearance.TabFontPropertyKey );
    }

    [
    Category( "Property Changed" ),
    Description( "Raised when the value of the TabFont property is changed." )
    ]
    public event EventHandler TabFontChanged
    {
      add    { this.AddEventHandler( TabStripAppearance.TabFontChangedEventKey, value ); }
      remove { this.RemoveEventHandler( TabStripAppearance.TabFontChangedEventKey, value ); }
    }

    void OnTabFontChanged( EventArgs e )
    {
      this.RaiseEvent( TabStripAppearance.TabFontChangedEventKey, e );
      m_dockManager.OnTabStripAppearancePropertyChanged();
    }
    #endregion

    #region SelectedTabBackColor PROPERTY

    [
    Category( "Appearance" ),
    Description( "The selected tab's background color." )
    ]
    public Color SelectedTabBackColor
    {
      get
      {
        object v = this.GetPropertyValue( TabStripAppearance.SelectedTabBackColorPropertyKey );
        if( v != null )
          return( Color )v;

        return this.DefaultSelectedTabBackColor;
      }
      set
      {
        if( value.Equals( this.GetPropertyValue( TabStripAppearance.SelectedTabBackColorPropertyKey ) ) )
          return;

        this.SetPropertyValue( TabStripAppearance.SelectedTabBackColorPropertyKey, value ); 
        this.OnSelectedTabBackColorChanged( EventArgs.Empty );        
      }
    }

    /// <summary>
    /// In VS2003 style selected tabs use the control face color, otherwise the window color; the
    /// style is read from the dock manager on every get.
    /// </summary>
    Color DefaultSelectedTabBackColor
    {
      get
      {
        if( m_dockManager.Style == RenderStyle.VS2003 )
          return SystemColors.Control;

        return SystemColors.Window;
      }
    }

    public void ResetSelectedTabBackColor()
    {
      if( ! this.IsPropertyDefined( TabStripAppearance.SelectedTabBackColorPropertyKey ) )
        return;
      
      this.RemovePropertyValue( TabStripAppearance.SelectedTabBackColorPropertyKey );       
      this.OnSelectedTabBackColorChanged( EventArgs.Empty );
    }

    bool ShouldSerializeSelectedTabBackColor()
    {
      return this.IsPropertyDefined( TabStripAppearance.SelectedTabBackColorPropertyKey );
    }

    [
    Category( "Property Changed" ),
    Description( "Raised when the value of the SelectedTabBackColor property is changed." )
    ]
    public event EventHandler SelectedTabBackColorChanged
    {
      add    { this.AddEventHandler( TabStripAppearance.SelectedTabBackColorChangedEventKey, value ); }
      remove { this.RemoveEventHandler( TabStripAppearance.SelectedTabBackColorChangedEventKey, value ); }
    }

    void OnSelectedTabBackColorChanged( EventArgs e )
    {
      this.RaiseEvent( TabStripAppearance.SelectedTabBackColorChangedEventKey, e );
      m_dockManager.OnTabStripAppearancePropertyChanged();
    }
    #endregion
    
    #region SelectedTabForeColor PROPERTY

    [
    Category( "Appearance" ),
    Description( "The selected tab's foreground color." )
    ]
    public Color SelectedTabForeColor
    {
      get
      {
        object v = this.GetPropertyValue( TabStripAppearance.SelectedTabForeColorPropertyKey );
        if( v != null )
          return( Color )v;

        return this.DefaultSelectedTabForeColor;
      }
      set
      {
        if( value.Equals( this.GetPropertyValue( TabStripAppearance.SelectedTabForeColorPropertyKey ) ) )
          return;

        this.SetPropertyValue( TabStripAppearance.SelectedTabForeColorPropertyKey, value ); 
        this.OnSelectedTabForeColorChanged( EventArgs.Empty );        
      }
    }

    Color DefaultSelectedTabForeColor
    {
      get
      {
        // This follows the same Style split as the selected back color, pairing ControlText with
        // Control and WindowText with Window.
        if( m_dockManager.Style == RenderStyle.VS2003 )
          return SystemColors.ControlText;

        return SystemColors.WindowText;
      }
    }

    public void ResetSelectedTabForeColor()
    {
      if( ! this.IsPropertyDefined( TabStripAppearance.SelectedTabForeColorPropertyKey ) )
        return;
      
      this.RemovePropertyValue( TabStripAppearance.SelectedTabForeColorPropertyKey );       
      this.OnSelectedTabForeColorChanged( EventArgs.Empty );
    }

    bool ShouldSerializeSelectedTabForeColor()
    {
      return this.IsPropertyDefined( TabStripAppearance.SelectedTabForeColorPropertyKey );
    }

    [
    Category( "Property Changed" ),
    Description( "Raised when the value of the SelectedTabForeColor property is changed." )
    ]
    public event EventHandler SelectedTabForeColorChanged
    {
      add    { this.AddEventHandler( TabStripAppearance.SelectedTabForeColorChangedEventKey, value ); }
      remove { this.RemoveEventHandler( TabStripAppearance.SelectedTabForeColorChangedEventKey, value ); }
    }

    void OnSelectedTabForeColorChanged( EventArgs e )
    {
      this.RaiseEvent( TabStripAppearance.SelectedTabForeColorChangedEventKey, e );
      m_dockManager.OnTabStripAppearancePropertyChanged();
    }
    #endregion

    #region SelectedTabFont PROPERTY

    [
    Category( "Appearance" ),
    Description( "The font of the selected tab." )
    ]
    public Font SelectedTabFont
    {
      get
      {
        object v = this.GetPropertyValue( TabStripAppearance.SelectedTabFontPropertyKey );
        if( v != null )
          return ( Font )v;

        return this.DefaultSelectedTabFont;
      }
      set
      {
        // As with TabFont, null resets the property rather than being stored.
        if( value == null )
        {
          this.ResetSelectedTabFont();
          return;
        }

        if( value.Equals( this.GetPropertyValue( TabStripAppearance.SelectedTabFontPropertyKey ) ) )
          return;

        this.SetPropertyValue( TabStripAppearance.SelectedTabFontPropertyKey, value ); 
        this.OnSelectedTabFontChanged( EventArgs.Empty );        
      }
    }

    /// <summary>
    /// An unset SelectedTabFont follows the effective TabFont. Setting TabFont therefore changes
    /// the selected tab's font too, but only TabFontChanged is raised.
    /// </summary>
    Font DefaultSelectedTabFont
    {
      get
      {
        return this.TabFont;
      }
    }

    public void ResetSelectedTabFont()
    {
      if( ! this.IsPropertyDefined( TabStripAppearance.SelectedTabFontPropertyKey ) )
        return;
      
      this.RemovePropertyValue( TabStripAppearance.SelectedTabFontPropertyKey );       
      this.OnSelectedTabFontChanged( EventArgs.Empty );
    }

    bool ShouldSerializeSelectedTabFont()
    {
      return this.IsPropertyDefined( TabStripAppearance.SelectedTabFontPropertyKey );
    }

    [
    Category( "Property Changed" ),
    Description( "Raised when the value of the SelectedTabFont property is changed." )
    ]
    public event EventHandler SelectedTabFontChanged
    {
      add    { this.AddEventHandler( TabStripAppearance.SelectedTabFontChangedEventKey, value ); }
      remove { this.RemoveEventHandler( TabStripAppearance.SelectedTabFontChangedEventKey, value ); }
    }

    void OnSelectedTabFontChanged( EventArgs e )
    {
      this.RaiseEvent( TabStripAppearance.SelectedTabFontChangedEventKey, e );
      m_dockManager.OnTabStripAppearancePropertyChanged();
    }

    #endregion

    #region PROTECTED METHODS

    /// <summary>
    /// Returns null when the store has not been created yet; otherwise it returns the table's entry
    /// for the key, which every getter treats as unset when null.
    /// </summary>
    object GetPropertyValue( object key )
    {
      if( m_properties == null )
        return null;

      return m_properties[ key ];
    }

    void SetPropertyValue( object key, object value )
    {
      // The store is created on the first set, so instances using only defaults allocate nothing.
      if( m_properties == null )
        m_properties = new LightHashtable();

      m_properties[ key ] = value;
    }

    void RemovePropertyValue( object key )
    {
      if( m_properties == null )
        return;

      m_properties.Remove( key );

      // Dropping the emptied table returns the instance to the unallocated state, which every
      // helper handles through its null check.
      if( m_properties.Count == 0 )
        m_properties = null;
    }

    bool IsPropertyDefined( object key )
    {
      if( m_properties == null )
        return false;

      // A property counts as defined when IndexOf finds its key in the table.
      return ( m_properties.IndexOf( key ) != -1 );
    }

    void AddEventHandler( object eventKey, Delegate handler )
    {
      if( m_events == null )
        m_events = new LightHashtable();

      // Delegate.Combine with a null first argument returns the handler itself, so the first
      // subscription needs no special case.
      m_events[ eventKey ] = Delegate.Combine( ( Delegate )m_events[ eventKey ], handler );
    }

    void RemoveEventHandler( object eventKey, Delegate handler )
    {
      if( m_events == null )
        return;

      // Delegate.Remove returns null once the last handler is removed, and RaiseEvent skips a null
      // entry.
      m_events[ eventKey ] = Delegate.Remove( ( Delegate )m_events[ eventKey ], handler );
    }


    void RaiseEvent( object eventKey, EventArgs e )
    {
      if( m_events == null )
        return;

      // Handlers receive this appearance object as the sender. DynamicInvoke is late-bound and
      // wraps any exception thrown by a handler in a TargetInvocationException.
      Delegate ev = ( Delegate )m_events[ eventKey ];

      if( ev != null )
        ev.DynamicInvoke( new object[] { this, e } );
    }

    #endregion
    #region DATA

    /// <summary>
    /// Each property has one key for its stored value and one for its handler list. Plain objects
    /// compare by reference, so every key is distinct from all the others.
    /// </summary>
    static readonly object AllowDragPropertyKey = new object();
    static readonly object AllowDragChangedEventKey = new object();

    static readonly object ShowDragHintsPropertyKey = new object();
    static readonly object ShowDragHintsChangedEventKey = new object();

    static readonly object HeightPropertyKey = new object();
    static readonly object HeightChangedEventKey = new object();

    static readonly object BackColorPropertyKey = new object();
    static readonly object BackColorChangedEventKey = new object();

    static readonly object TabBackColorPropertyKey = new object();
    static readonly object TabBackColorChangedEventKey = new object();

    static readonly object TabForeColorPropertyKey = new object();
    static readonly object TabForeColorChangedEventKey = new object();

    static readonly object TabBorderColorPropertyKey = new object();
    static readonly object TabBorderColorChangedEventKey = new object();

    static readonly object TabFontPropertyKey = new object();
    static readonly object TabFontChangedEventKey = new object();
    /// <summary>
    /// Created once when the type is initialized and shared by every instance. It is returned by
    /// DefaultTabFont, and through TabFont also by DefaultSelectedTabFont.
    /// </summary>
    static readonly Font _DefaultTabFont = new Font( "Tahoma", 8 );

    static readonly object SelectedTabBackColorPropertyKey = new object();
    static readonly object SelectedTabBackColorChangedEventKey = new object();

    static readonly object SelectedTabForeColorPropertyKey = new object();
    static readonly object SelectedTabForeColorChangedEventKey = new object();

    static readonly object SelectedTabFontPropertyKey = new object();
    static readonly object SelectedTabFontChangedEventKey = new object();
   
    /// <summary>
    /// Both tables stay null until first needed: SetPropertyValue creates m_properties and
    /// AddEventHandler creates m_events.
    /// </summary>
    LightHashtable m_properties;
    LightHashtable m_events;

    /// <summary>
    /// This manager is notified after every change and consulted for the Style-based defaults.
    /// </summary>
    DockLayoutManager m_dockManager;

    #endregion
  }
}
