/*
 * Lets a grid cell be edited either by a Windows Forms template control or by a wrapped
 * ICellEditor. It pushes cell values into that control, reads them back converted to the requested
 * type, styles it, decides which keys and characters it consumes, sizes it and validates it. Each
 * protected internal entry point runs a virtual ...Core method for the default result. If a
 * handler is registered under the matching static key in the lazily created event table, it then
 * raises an event whose arguments carry that result and adopts whatever the handler leaves in
 * them. SetControlValue must run before GetControlValue for the same edit, because the null flag
 * it records changes how a string value is read back.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xceed.Grid.Collections;
using Xceed.UI;
using Xceed.Utils;
using Xceed.Utils.Collections;

namespace Xceed.Grid.Editors
{
  [ToolboxItem( false )]
  [DesignTimeVisible( false )]
  public class CellEditorManager : IComponent, IDisposable
  {
    #region Constructors

    /// <summary>
    /// The chained constructor checks the template control first. An empty propertyName leaves
    /// m_property null, so no value is pushed into the control and GetControlValueCore returns the
    /// cell's NullValue. A non-empty name must match a public property of the control's runtime
    /// type, or an ArgumentException is thrown.
    /// </summary>
    public CellEditorManager( Control templateControl, string propertyName, bool inPlace, bool handleActivationClick )
      : this( templateControl, inPlace, handleActivationClick )
    {
      if( propertyName == null )
        throw new ArgumentNullException( "propertyName" );

      if( propertyName.Length > 0 )
      {
        m_property = templateControl.GetType().GetProperty( propertyName );

        if( m_property == null )
          throw new ArgumentException( "A property of the specified name does not exist on the control.", "propertyName" );
      }
    }

    /// <summary>
    /// Gives the template control a fresh BindingContext only when it has none; an existing context
    /// is kept.
    /// </summary>
    protected CellEditorManager( Control templateControl, bool inPlace, bool handleActivationClick )
    {
      if( templateControl == null )
        throw new ArgumentNullException( "templateControl" );

      if( templateControl.BindingContext == null )
      {
        templateControl.BindingContext = new BindingContext();
      }

      m_templateControl = templateControl;
      m_inPlace = inPlace;
      m_handleActivationClick = handleActivationClick;
    }

    /// <summary>
    /// Wraps an ICellEditor, leaving m_templateControl null, so TemplateControl returns null and
    /// Dispose has no control to dispose. If the editor is itself a Control, that control receives
    /// a binding context when it lacks one. Otherwise the control exposed by its Control property
    /// receives one.
    /// </summary>
    internal CellEditorManager( ICellEditor cellEditor )
    {
      if( cellEditor == null )
        throw new ArgumentNullException( "cellEditor" );

      Control cellEditorControl = cellEditor as Control;

      if( cellEditorControl != null && cellEditorControl.BindingContext == null )
      {
        cellEditorControl.BindingContext = new BindingContext();
      }

      else if( cellEditorControl == null && cellEditor.Control != null && cellEditor.Control.BindingContext == null )
      {
        cellEditor.Control.BindingContext = new BindingContext();
      }

      m_cellEditor = cellEditor;
    }

    /// <summary>
    /// Used only by the nested default manager class. It leaves every field null, so each Core
    /// method takes its fallback path: no value transfer, no activation keys or characters, and
    /// fitted sizes of -1.
    /// </summary>
    private CellEditorManager()
    {
    }

    #endregion

    #region Private fields
    
    private Control   m_templateControl;
    private ICellEditor m_cellEditor;
    private bool      m_inPlace;
    private bool      m_handleActivationClick;
    /// <summary>
    /// Null when no property name was given or the manager wraps an ICellEditor; each value
    /// transfer then skips the reflection path.
    /// </summary>
    private PropertyInfo m_property;
    /// <summary>
    /// Written by SetControlValueCore and read by GetControlValueCore. For example, a DBNull cell
    /// edited through a string Text property is shown as "". If the text is still "" when read
    /// back, the cell's NullValue is returned instead of "".
    /// </summary>
    private bool      m_valueWasNull;
    /// <summary>
    /// Caches the non-public IsInputKey/IsInputChar lookups, but only for the case where the active
    /// control is the edited control itself. They are resolved from the type of the first control
    /// seen and reused afterwards.
    /// </summary>
    private MethodInfo m_isInputKeyMethod;
    private MethodInfo m_isInputCharMethod;
    /// <summary>
    /// Both are created on first write; while null, reads short-circuit to "no handler" or "no
    /// value".
    /// </summary>
    private EventHandlerTable m_events;
    private LightHashtable m_properties;

    #endregion

    #region Protected Destructor

    /// <summary>
    /// Dispose(false) does nothing, because all cleanup is inside the disposing branch.
    /// </summary>
    ~CellEditorManager()
    {
      this.Dispose( false );
    }

    #endregion

    #region IDisposable Members

    public void Dispose()
    {
      this.Dispose( true );
      GC.SuppressFinalize( this );
    }

    /// <summary>
    /// Runs under a lock on this instance. It removes the manager from its site's container and
    /// disposes the template control. It nulls that field so a later call skips it, then notifies
    /// Disposed subscribers.
    /// </summary>
    protected virtual void Dispose( bool disposing )
    {
      if( disposing )
      {
        lock( this )
        {
          IContainer container = this.Container;

          if( container != null )
            container.Remove( this );

          if( m_templateControl != null )
          {
            // Windows Forms controls must be disposed on the thread that owns their handle. From
            // another thread the Dispose call is queued with BeginInvoke, so the control may still
            // be alive when this method returns.
            if( m_templateControl.InvokeRequired )
              m_templateControl.BeginInvoke( new voidDelegate( m_templateControl.Dispose ) );
            else
              m_templateControl.Dispose();

            m_templateControl = null;
          }

          // Inform whoever subscribed to our Disposed event 
          this.RaiseEvent( DisposedEventKey, EventArgs.Empty );
        }
      }
    }

    #endregion

    #region IComponent Members

    /// <summary>
    /// The site is kept in the property store rather than in a field. Assigning null removes the
    /// entry, which discards the whole store once it is empty.
    /// </summary>
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public virtual ISite Site
    {
      get
      {
        return this.GetPropertyValue( SitePropertyKey ) as ISite;
      }
      set
      {
        if( value == null )
        {
          this.RemovePropertyValue( SitePropertyKey );
        }
        else
        {
          this.Properties[ SitePropertyKey ] = value;
        }
      }
    }

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    public IContainer Container
    {
      // Null whenever the manager is not sited; Dispose relies on this to skip container removal.
      get
      {
        ISite site = this.Site;

        if( site != null )
          return site.Container;

        return null;
      }
    }

    [EditorBrowsable( EditorBrowsableState.Advanced )]
    [Browsable( false )]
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

    #endregion

    #region Protected properties

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    protected bool DesignMode
    {
      get
      {
        ISite site = this.Site;
        return ( site != null && site.DesignMode );
      }
    }

    #endregion

    #region Protected methods

    /// <summary>
    /// Returns null for every service when the manager is unsited.
    /// </summary>
    protected virtual object GetService( Type service )
    {
      ISite site = this.Site;

      if( site != null )
        return site.GetService( service );

      return null;
    }

    #endregion

    #region Public properties

    public Control TemplateControl
    {
      get
      {
        return m_templateControl;
      }
    }

    [Browsable( false )]
    public bool InPlace
    {
      // A wrapped editor's own InPlace setting takes precedence over the constructor flag.
      get
      {
        if( m_cellEditor != null )
          return m_cellEditor.InPlace;

        return m_inPlace;
      }
    }

    #endregion

    #region Protected properties

    protected internal virtual Xceed.Grid.CreateControlMode CreateControlMode
    {
      get
      {
        return Xceed.Grid.CreateControlMode.SingleInstance;
      }
    }

    #endregion

    #region Protected methods

    /// <summary>
    /// The base version ignores the control, cell and mouse position; a wrapped editor's setting
    /// wins over the constructor flag.
    /// </summary>
    protected internal virtual bool HandleActivationClick( Control control, Cell cell, Point mousePosition )
    {
      if( m_cellEditor != null )
        return m_cellEditor.HandleActivationClick;

      else
        return m_handleActivationClick;
    }
    
    /// <summary>
    /// Returns an existing instance, not a new one: the wrapped editor's control, or the template
    /// control itself.
    /// </summary>
    protected internal virtual Control CreateControl()
    {
      if( m_cellEditor != null )
        return m_cellEditor.Control;

      return m_templateControl;
    }

    /// <summary>
    /// Handlers run after the core assignment, so they can overwrite what it put in the control.
    /// Event arguments are only built when a handler exists, and building them throws if control is
    /// null.
    /// </summary>
    protected internal void SetControlValue( Control control, Cell cell )
    {
      this.SetControlValueCore( control, cell );

      Delegate handler = GetEventHandler( SettingControlValueEventKey );
      if( handler != null )
        this.RaiseEvent( handler, new CellEditorEventArgs( control, cell ) );
    }

    /// <summary>
    /// Uses the wrapped editor when there is one, otherwise the reflected property. With neither,
    /// nothing is assigned, and m_valueWasNull is only updated on the property path.
    /// </summary>
    protected virtual void SetControlValueCore( Control control, Cell cell )
    {
      if( m_cellEditor != null )
      {
        m_cellEditor.SetControlValue( cell.Value, cell.FormatProvider );
      }

      else if( m_property != null )
      {
        object cellValue = cell.Value;
        Type returnDataType = m_property.PropertyType;

        // A value counts as null when it is null, DBNull, or equal to the cell's NullValue. Equals
        // is only reached for a non-null value because || short-circuits.
        m_valueWasNull = ( cellValue == null ) || ( cellValue == System.DBNull.Value ) || ( cellValue.Equals( cell.NullValue ) );

        // A string property receives "" rather than null, which lets GetControlValueCore recognise
        // an untouched empty value later.
        if( m_valueWasNull && ( returnDataType == typeof(string) ) )
        {
          m_property.SetValue( control, string.Empty, new object[] {} );
        }
        else if( m_valueWasNull )
        {
          // Non-string properties receive a plain null for a null cell value.
          m_property.SetValue( control, null, new object[] {} );
        }
        else if( returnDataType.IsAssignableFrom( cellValue.GetType() ) )
        {
          // Values already assignable to the property type are set unchanged, e.g. a string cell
          // value into a Text property.
          m_property.SetValue( control, cellValue, new object[] {} );
        }
        else
        {
          // Other values are converted with the cell's format provider. For example, an int cell
          // value 42 is not assignable to string, so it is converted before being set on Text.
          m_property.SetValue( control, XceedConvert.ChangeType( cellValue, returnDataType, cell.FormatProvider ), new object[] {} );
        }
      }
    }

    #endregion

    #region SettingControlValue event

    [Category( "Data" )]
    [Description( "Raised when the value of a cell is about to be assigned to the control used to edit its content." )]
    public event CellEditorEventHandler SettingControlValue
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

    #endregion

    #region Methods

    /// <summary>
    /// Handlers receive the core result as CellValue and may replace it; the handler's final value
    /// is returned.
    /// </summary>
    protected internal object GetControlValue( Control control, Cell cell, Type returnDataType )
    {
      object value = this.GetControlValueCore( control, cell, returnDataType );

      Delegate handler = this.GetEventHandler( GettingControlValueEventKey );
      if( handler != null )
      {
        GettingEditorControlValueEventArgs e = new GettingEditorControlValueEventArgs( control, cell, returnDataType, value );
        this.RaiseEvent( handler, e );
        value = e.CellValue;
      }

      return value;
    }

    /// <summary>
    /// Returns the wrapped editor's value, or the reflected property's value, converted to
    /// returnDataType. The early null returns hand back the cell's NullValue without any
    /// conversion.
    /// </summary>
    protected virtual object GetControlValueCore( Control control, Cell cell, Type returnDataType )
    {
      object value;

      // Read once up front, because several branches below return it directly.
      object nullValue = cell.NullValue;

      if( m_cellEditor != null )
      {
        value = m_cellEditor.GetControlValue();
      }
      else if( m_property != null )
      {
        // Only when the cell was null at set time and the property is a string does "" map back to
        // NullValue. A non-null value that the user cleared to "" comes back as "" and then goes
        // through the normal conversion.
        if( m_valueWasNull && ( m_property.PropertyType == typeof(string) ) )
        {
          //Certain control returns null values with a datatype of string, we must detect this differently.
          object controlValue = m_property.GetValue( control, new object[] {} );
          string castControlValue = controlValue as string;

          if( castControlValue == string.Empty )
            return nullValue;

          value = controlValue;
        }
        else
        {
          value = m_property.GetValue( control, new object[] {} );
        }
      }
      else
      {
        // Neither a wrapped editor nor a property: the cell's NullValue is returned unconverted.
        return nullValue;
      }

      if( value == null )
        return nullValue;

      // For example, a Text value "42" read for returnDataType int is not assignable, so it is
      // converted with the cell's format provider.
      if( !returnDataType.IsAssignableFrom( value.GetType() ) )
        return XceedConvert.ChangeType( value, returnDataType, cell.FormatProvider );

      return value;
    }

    #endregion

    #region GettingControlValue event

    [Category( "Data" )]
    [Description( "Raised when retrieving the value assigned to the editor." )]
    public event GettingEditorControlValueEventHandler GettingControlValue
    {
      add
      {
        this.Events.AddHandler( GettingControlValueEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( GettingControlValueEventKey, value );
      }
    }

    #endregion

    #region Protected Methods

    /// <summary>
    /// Core styling runs first, so SettingControlAppearance handlers can override the colors and
    /// font it applied.
    /// </summary>
    protected internal void SetControlAppearance( Control control, Cell cell )
    {
      this.SetControlAppearanceCore( control, cell );

      Delegate handler = this.GetEventHandler( SettingControlAppearanceEventKey );
      if( handler != null )
        this.RaiseEvent( handler, new CellEditorEventArgs( control, cell ) );
    }

    /// <summary>
    /// A wrapped editor is handed the cell through ActivateControl instead of being styled here.
    /// Otherwise the control takes the back color, fore color and font of the cell's merged display
    /// style.
    /// </summary>
    protected virtual void SetControlAppearanceCore( Control control, Cell cell )
    {
      if( m_cellEditor != null )
      {
        m_cellEditor.ActivateControl( cell );
      }
      else
      {
        StatelessVisualGridElementStyle style = cell.GetMergedDisplayVisualStyle();

        Color backColor = style.BackColor;
        // If the setter throws, for instance on a semi-transparent back color that the control
        // rejects, the same RGB is retried at alpha 255. For example, red at alpha 128 becomes
        // opaque red.
        try
        {
          control.BackColor = backColor;
        }
        catch
        {
          control.BackColor = Color.FromArgb( 255, backColor );
        }

        Color foreColor = style.ForeColor;
        try
        {
          control.ForeColor = foreColor;
        }
        catch
        {
          control.ForeColor = Color.FromArgb( 255, foreColor );
        }

        // The font is assigned without a fallback, so an exception here propagates.
        control.Font = style.Font;
      }
    }

    #endregion

    #region SettingControlAppearance event

    [Category( "Appearance" )]
    [Description( "Raised to set the appearance of the control that will be used to edit the content of its corresponding cell." )]
    public event CellEditorEventHandler SettingControlAppearance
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

    #endregion

    #region Methods

    /// <summary>
    /// The base core does nothing; only ActivatingControl handlers or overrides act here. A wrapped
    /// editor is activated from SetControlAppearanceCore instead.
    /// </summary>
    protected internal void ActivateControl( Control control, Cell cell )
    {
      this.ActivateControlCore( control, cell );

      Delegate handler = this.GetEventHandler( ActivatingControlEventKey );
      if( handler != null )
        this.RaiseEvent( handler, new CellEditorEventArgs( control, cell ) );
    }

    protected virtual void ActivateControlCore( Control control, Cell cell )
    {
    }

    #endregion

    #region ActivatingControl event

    [Category( "Behavior" )]
    [Description( "Raised to activate the control that will be used to edit the content of its corresponding cell." )]
    public event CellEditorEventHandler ActivatingControl
    {
      add
      {
        this.Events.AddHandler( ActivatingControlEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( ActivatingControlEventKey, value );
      }
    }

    #endregion

    #region Methods

    /// <summary>
    /// As with activation, the base core is empty, so only DeactivatingControl handlers or
    /// overrides do any work.
    /// </summary>
    protected internal void DeactivateControl( Control control, Cell cell )
    {
      this.DeactivateControlCore( control, cell );

      Delegate handler = this.GetEventHandler( DeactivatingControlEventKey );
      if( handler != null )
        this.RaiseEvent( handler, new CellEditorEventArgs( control, cell ) );
    }

    protected virtual void DeactivateControlCore( Control control, Cell cell )
    {
    }

    #endregion

    #region DeactivatingControl event

    [Category( "Behavior" )]
    [Description( "Raised to deactivate the control that was used to edit the content of its corresponding cell." )]
    public event CellEditorEventHandler DeactivatingControl
    {
      add
      {
        this.Events.AddHandler( DeactivatingControlEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( DeactivatingControlEventKey, value );
      }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Handlers start from the core answer in IsActivationKey and decide the final result.
    /// </summary>
    protected internal bool IsActivationKey( Cell cell, Keys keyData )
    {
      bool isActivationKey = this.IsActivationKeyCore( cell, keyData );

      Delegate handler = this.GetEventHandler( QueryActivationKeyEventKey );
      if( handler != null )
      {
        QueryEditorActivationKeyEventArgs e = new QueryEditorActivationKeyEventArgs( cell, keyData, isActivationKey );
        this.RaiseEvent( handler, e );
        isActivationKey = e.IsActivationKey;
      }

      return isActivationKey;
    }

    /// <summary>
    /// Managers without a wrapped editor report no activation keys unless a handler or override
    /// says otherwise.
    /// </summary>
    protected virtual bool IsActivationKeyCore( Cell cell, Keys keyData )
    {
      return ( m_cellEditor != null ) && ( m_cellEditor.IsActivationKey( keyData ) );
    }

    #endregion

    #region QueryActivationKey event

    [Category( "Behavior" )]
    [Description( "Raised when a key is pressed to determine if it the editor is activated by the key." )]
    public event QueryEditorActivationKeyEventHandler QueryActivationKey
    {
      add
      {
        this.Events.AddHandler( QueryActivationKeyEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( QueryActivationKeyEventKey, value );
      }
    }

    #endregion

    #region IsActivationChar

    /// <summary>
    /// Same pattern as IsActivationKey: the core answer is passed to QueryActivationChar handlers,
    /// which may change it.
    /// </summary>
    protected internal bool IsActivationChar( Cell cell, char charCode )
    {
      bool isActivationChar = this.IsActivationCharCore( cell, charCode );

      Delegate handler = this.GetEventHandler( QueryActivationCharEventKey );
      if( handler != null )
      {
        QueryEditorActivationCharEventArgs e = new QueryEditorActivationCharEventArgs( cell, charCode, isActivationChar );
        this.RaiseEvent( handler, e );
        isActivationChar = e.IsActivationChar;
      }

      return isActivationChar;
    }

    /// <summary>
    /// Without a wrapped editor, no character activates the editor by default.
    /// </summary>
    protected virtual bool IsActivationCharCore( Cell cell, char charCode )
    {
      return ( m_cellEditor != null ) && ( m_cellEditor.IsActivationChar( charCode ) );
    }

    #endregion

    #region QueryActivationChar event

    [Category( "Behavior" )]
    [Description( "Raised when a character is pressed to determine if it the editor is activated by the character." )]
    public event QueryEditorActivationCharEventHandler QueryActivationChar
    {
      add
      {
        this.Events.AddHandler( QueryActivationCharEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( QueryActivationCharEventKey, value );
      }
    }

    #endregion

    #region IsInputKey

    /// <summary>
    /// Handlers receive the core answer and may reverse it; their IsInputKey value is returned.
    /// </summary>
    protected internal bool IsInputKey( Control control, Cell cell, Keys keyData )
    {
      bool isInputKey = this.IsInputKeyCore( control, cell, keyData );

      Delegate handler = this.GetEventHandler( QueryInputKeyEventKey );
      if( handler != null )
      {
        QueryEditorInputKeyEventArgs e = new QueryEditorInputKeyEventArgs( control, cell, keyData, isInputKey );
        this.RaiseEvent( handler, e );
        isInputKey = e.IsInputKey;
      }

      return isInputKey;
    }

    /// <summary>
    /// A wrapped editor decides by itself. Otherwise the answer is false unless focus is inside the
    /// control. With focus, the innermost active control is asked: through IKeyboardHandling if it
    /// implements it, or else through its non-public IsInputKey invoked by reflection. When that
    /// method cannot be found, the key is treated as an input key.
    /// </summary>
    protected virtual bool IsInputKeyCore( Control control, Cell cell, Keys keyData )
    {
      bool isInputKey;
      if( m_cellEditor != null )
      {
        isInputKey = m_cellEditor.IsInputKey( keyData );
      }
      else
      {
        if( control.ContainsFocus )
        {
          // For example, with a TextBox focused inside a UserControl template, the TextBox is
          // returned. It is neither IKeyboardHandling nor the template itself, so its own
          // IsInputKey is looked up on each call.
          Control activeControl = this.GetActiveControl( control );
          if( activeControl != null )
          {
            IKeyboardHandling keyControl = activeControl as IKeyboardHandling;
            if( keyControl != null )
            {
              return keyControl.IsInputKey( keyData );
            }
            else if( activeControl == control )
            {
              if( m_isInputKeyMethod == null )
              {
                m_isInputKeyMethod = control.GetType().GetMethod( "IsInputKey",
                  BindingFlags.Instance | BindingFlags.NonPublic );
              }
              return ( m_isInputKeyMethod == null ) || ( bool )m_isInputKeyMethod.Invoke( control, new object[] { keyData } );
            }
            else
            {
              MethodInfo isInputKey2 = activeControl.GetType().GetMethod( "IsInputKey",
                BindingFlags.Instance | BindingFlags.NonPublic );
              return ( isInputKey2 == null ) || ( bool )isInputKey2.Invoke( activeControl, new object[] { keyData } );
            }
          }
          // No active control was found, so the template control itself is asked, without using
          // the cache.
          MethodInfo isInputKeyMethod = control.GetType().GetMethod( "IsInputKey",
            BindingFlags.Instance | BindingFlags.NonPublic );

          return ( isInputKeyMethod == null ) || ( bool )isInputKeyMethod.Invoke( control, new object[] { keyData } );
        }
        isInputKey = false;
      }

      return isInputKey;
    }

    #endregion

    #region QueryInputKey event

    [Category( "Behavior" )]
    [Description( "Raised to determine whether the specified key is a regular input key or a special key that requires preprocessing." )]
    public event QueryEditorInputKeyEventHandler QueryInputKey
    {
      add
      {
        this.Events.AddHandler( QueryInputKeyEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( QueryInputKeyEventKey, value );
      }
    }

    #endregion

    #region IsInputChar

    /// <summary>
    /// Handlers receive the core answer and may reverse it; their IsInputChar value is returned.
    /// </summary>
    protected internal bool IsInputChar( Control control, Cell cell, char charCode )
    {
      bool isInputChar = this.IsInputCharCore( control, cell, charCode );

      Delegate handler = this.GetEventHandler( QueryInputCharEventKey );
      if( handler != null )
      {
        QueryEditorInputCharEventArgs e = new QueryEditorInputCharEventArgs( control, cell, charCode, isInputChar );
        this.RaiseEvent( handler, e );
        isInputChar = e.IsInputChar;
      }

      return isInputChar;
    }

    /// <summary>
    /// Mirrors IsInputKeyCore for characters. The answer is false when focus is outside the
    /// control. Otherwise the innermost active control decides, and a missing IsInputChar method
    /// means the character counts as input.
    /// </summary>
    protected virtual bool IsInputCharCore( Control control, Cell cell, char charCode )
    {
      bool isInputChar;
      if( m_cellEditor != null )
      {
        isInputChar = m_cellEditor.IsInputChar( charCode );
      }
      else
      {
        if( control.ContainsFocus )
        {
          Control activeControl = this.GetActiveControl( control );
          if( activeControl != null )
          {
            IKeyboardHandling keyControl = activeControl as IKeyboardHandling;
            if( keyControl != null )
            {
              return keyControl.IsInputChar( charCode );
            }
            else if( activeControl == control )
            {
              if( m_isInputCharMethod == null )
              {
                m_isInputCharMethod = control.GetType().GetMethod( "IsInputChar",
                  BindingFlags.Instance | BindingFlags.NonPublic );
              }
              return ( m_isInputCharMethod == null ) || ( bool )m_isInputCharMethod.Invoke( control, new object[] { charCode } );
            }
            else
            {
              MethodInfo isInputChar2 = activeControl.GetType().GetMethod( "IsInputChar",
                BindingFlags.Instance | BindingFlags.NonPublic );
              return ( isInputChar2 == null ) || ( bool )isInputChar2.Invoke( activeControl, new object[] { charCode } );
            }
          }
          MethodInfo isInputCharMethod = control.GetType().GetMethod( "IsInputChar",
            BindingFlags.Instance | BindingFlags.NonPublic );
          return ( isInputCharMethod == null ) || ( bool )isInputCharMethod.Invoke( control, new object[] { charCode } );
        }
        isInputChar = false;
      }

      return isInputChar;
    }

    #endregion

    #region QueryInputChar event

    [Category( "Behavior" )]
    [Description( "Raised to determine if a character is an input character that the editor recognizes." )]
    public event QueryEditorInputCharEventHandler QueryInputChar
    {
      add
      {
        this.Events.AddHandler( QueryInputCharEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( QueryInputCharEventKey, value );
      }
    }

    #endregion

    #region GetFittedWidth event

    /// <summary>
    /// Handlers receive the core width and may replace it with their own FittedWidth.
    /// </summary>
    protected internal int GetFittedWidth( Control control, Cell cell, AutoWidthMode mode, Graphics graphics, bool printing )
    {
      int fittedWidth = this.GetFittedWidthCore( control, cell, mode, graphics, printing );

      Delegate handler = GetEventHandler( QueryFittedWidthEventKey );
      if( handler != null )
      {
        QueryEditorFittedWidthEventArgs e = new QueryEditorFittedWidthEventArgs( control, cell, mode, graphics, printing, fittedWidth );
        this.RaiseEvent( handler, e );
        fittedWidth = e.FittedWidth;
      }

      return fittedWidth;
    }

    /// <summary>
    /// The mode, graphics and printing arguments are not used here. Without a wrapped editor the
    /// result is -1.
    /// </summary>
    protected virtual int GetFittedWidthCore( Control control, Cell cell, AutoWidthMode mode, Graphics graphics, bool printing )
    {
      if( m_cellEditor != null )
      {
        return m_cellEditor.GetFittedWidth();
      }

      return -1;
    }

    [Category( "Appearance" )]
    [Description( "Raised to calculate the fitted width of the editor in pixels." )]
    public event QueryEditorFittedWidthEventHandler QueryFittedWidth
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

    #endregion

    #region GetFittedHeight event

    /// <summary>
    /// Handlers receive the core height and may replace it with their own FittedHeight.
    /// </summary>
    protected internal int GetFittedHeight( Control control, Cell cell, AutoHeightMode mode, int cellDisplayWidth, Graphics graphics, bool printing )
    {
      int fittedHeight = this.GetFittedHeightCore( control, cell, mode, cellDisplayWidth, graphics, printing );

      Delegate handler = this.GetEventHandler( QueryFittedHeightEventKey );
      if( handler != null )
      {
        QueryEditorFittedHeightEventArgs e = new QueryEditorFittedHeightEventArgs( control, cell, mode, cellDisplayWidth, graphics, printing, fittedHeight );
        this.RaiseEvent( handler, e );
        fittedHeight = e.FittedHeight;
      }

      return fittedHeight;
    }

    /// <summary>
    /// Only the mode is passed to a wrapped editor; the width, graphics and printing arguments are
    /// ignored. The result is -1 otherwise.
    /// </summary>
    protected virtual int GetFittedHeightCore( Control control, Cell cell, AutoHeightMode mode, int cellDisplayWidth, Graphics graphics, bool printing )
    {
      if( m_cellEditor != null )
      {
        return m_cellEditor.GetFittedHeight( mode );
      }

      return -1;
    }


    [Category( "Appearance" )]
    [Description( "Raised to calculate the fitted height of the editor in pixels." )]
    public event QueryEditorFittedHeightEventHandler QueryFittedHeight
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

    #endregion

    #region QueryEditorBounds event

    /// <summary>
    /// The bounds are updated in place: first by the core, then by the handler's Bounds, which is
    /// copied back to the caller's rectangle.
    /// </summary>
    protected internal void CalculateEditorBounds( Control control, Cell cell, ref Rectangle bounds )
    {
      CalculateEditorBoundsCore( control, cell, ref bounds );

      Delegate handler = this.GetEventHandler( QueryEditorBoundsEventKey );
      if( handler != null )
      {
        QueryEditorBoundsEventArgs e = new QueryEditorBoundsEventArgs( control, cell, bounds );
        this.RaiseEvent( handler, e );
        bounds = e.Bounds;
      }
    }

    /// <summary>
    /// Only a wrapped editor implementing ICellEditorPositioning adjusts the bounds; otherwise they
    /// are left unchanged.
    /// </summary>
    protected virtual void CalculateEditorBoundsCore( Control control, Cell cell, ref Rectangle bounds )
    {
      ICellEditorPositioning positioningEditor = m_cellEditor as ICellEditorPositioning;

      if( positioningEditor != null )
      {
        positioningEditor.CalculateEditorBounds( cell, ref bounds );
      }
    }

    [Category( "Appearance" )]
    [Description( "Raised when calculating the bounds of the editor." )]
    public event QueryEditorBoundsEventHandler QueryEditorBounds
    {
      add
      {
        this.Events.AddHandler( QueryEditorBoundsEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( QueryEditorBoundsEventKey, value );
      }
    }

    #endregion

    #region Validating event

    protected internal bool Validate( Control control, Cell cell )
    {
      bool valid = this.ValidateCore( control, cell );

      System.Delegate handler = this.GetEventHandler( ValidatingEditorEventKey );
      if( handler != null )
      {
        // Handlers start from the core result and have the final say on the validation outcome.
        ValidatingEditorEventArgs e = new ValidatingEditorEventArgs( control, cell, valid );
        this.RaiseEvent( handler, e );
        valid = e.Valid;
      }

      return valid;
    }

    /// <summary>
    /// Default validation walks the edited control's whole child tree.
    /// </summary>
    protected virtual bool ValidateCore( Control control, Cell cell )
    {
      return ValidateControl( control );
    }

    [Category( "Data" )]
    [Description( "Raised when validating the editor's value to determine if it can be assigned to its underlying cell." )]
    public event ValidatingEditorEventHandler Validating
    {
      add
      {
        this.Events.AddHandler( ValidatingEditorEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( ValidatingEditorEventKey, value );
      }
    }

    /// <summary>
    /// Depth-first, checking children before their parent, and stopping at the first failure. A
    /// control with CausesValidation false skips its own check, but its children are still checked.
    /// The control's non-public OnValidating is invoked with a fresh CancelEventArgs. Its
    /// Validating handlers can set Cancel, and any exception counts as invalid. For example, a
    /// child TextBox whose handler cancels makes the result false before the parent is examined.
    /// </summary>
    private bool ValidateControl( Control parentControl )
    {
      Control.ControlCollection controlCollection = parentControl.Controls;

      int count = controlCollection.Count;

      for( int i = 0; i < count; i++ )
      {
        Control control = controlCollection[ i ];

        if( !this.ValidateControl( control ) )
        {
          return false;
        }
      }

      if( !parentControl.CausesValidation )
        return true;

      //call OnValidating
      MethodInfo onValidating = parentControl.GetType().GetMethod( "OnValidating",
          BindingFlags.Instance | BindingFlags.NonPublic );

      // A control type without an OnValidating method is treated as valid.
      if( onValidating != null )
      {
        try
        {
          //with a hack to see if the validating was successful
          CancelEventArgs e = new CancelEventArgs();
          onValidating.Invoke( parentControl, new object[] { e } );

          if( e.Cancel )
            return false;
        }
        catch
        {
          return false;
        }
      }

      return true;
    }

    #endregion

    #region EventHandlerTable

    /// <summary>
    /// Created on first subscription. Readers check m_events directly instead of going through this
    /// property, so raising an event never allocates the table.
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
    /// DynamicInvoke calls any handler delegate whose parameters are (sender, args). An exception
    /// thrown by a handler surfaces wrapped in a TargetInvocationException.
    /// </summary>
    protected void RaiseEvent( object eventKey, EventArgs e )
    {
      if( m_events == null )
        return;

      Delegate handler = m_events[ eventKey ];

      if( handler != null )
        handler.DynamicInvoke( new object[] { this, e } );
    }

    /// <summary>
    /// No null check here; each caller fetches the handler first and skips the call when it is
    /// null.
    /// </summary>
    private void RaiseEvent( Delegate handler, EventArgs e )
    {
      handler.DynamicInvoke( new object[] { this, e } );
    }

    private Delegate GetEventHandler( object eventKey )
    {
      if( m_events == null )
        return null;

      return m_events[ eventKey ];
    }

    #endregion
    #region PropertyStore

    /// <summary>
    /// Allocated on first write. The read helpers below treat a null store as empty.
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
    /// Drops the whole store once its last entry is removed, returning to the unallocated state.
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
    /// Reports false while no store exists; otherwise the key is defined when IndexOf finds it.
    /// </summary>
    protected bool IsPropertyDefined( object key )
    {
      if( m_properties == null )
        return false;

      return ( m_properties.IndexOf( key ) != -1 );
    }

    #endregion PropertyStore

    #region Overridden Methods

    /// <summary>
    /// For example, a sited manager named "editor1" yields "editor1
    /// [Xceed.Grid.Editors.CellEditorManager]".
    /// </summary>
    public override string ToString()
    {
      // Get the name of our object and append the Type name if the name exists
      ISite site = this.Site;

      if( site != null )
        return site.Name + " [" + this.GetType().FullName + "]";

      return this.GetType().FullName;
    }

    #endregion

    #region Default manager

    /// <summary>
    /// A shared instance built through the private constructor. With no editor, template or
    /// property, each Core method takes its fallback path.
    /// </summary>
    static internal readonly CellEditorManager DefaultCellEditorManager = new DefaultCellEditorManagerClass();

    #region Private Classes

    /// <summary>
    /// Exists only to reach the private parameterless constructor and adds no members.
    /// </summary>
    private class DefaultCellEditorManagerClass : CellEditorManager { }

    #endregion

    #endregion

    #region CellEditor

    /// <summary>
    /// Null for managers built around a template control.
    /// </summary>
    internal ICellEditor CellEditor
    {
      get
      {
        return m_cellEditor;
      }
    }

    #endregion CellEditor

    #region Private Methods

    /// <summary>
    /// Starting from the control's container control, follows ActiveControl down while each active
    /// control is itself a container, and returns the first active control that is not. For
    /// example, Form, then UserControl, then TextBox returns the TextBox. If a container has no
    /// active control, the result is null.
    /// </summary>
    private Control GetActiveControl( Control parentControl )
    {
      IContainerControl container = parentControl.GetContainerControl();

      if( container == null )
        return null;

      while( container != null )
      {
        Control activeControl = container.ActiveControl;
        container = activeControl as IContainerControl;

        if( ( activeControl != null ) && ( container == null ) )
        {
          return activeControl;
        }
      }

      return null;
    }

    #endregion

    #region Keys

    #region Property Keys

    /// <summary>
    /// Distinct object instances serve as identity keys, so no two entries in the property store or
    /// event table can collide.
    /// </summary>
    private static readonly object SitePropertyKey = new object();

    #endregion

    #region Event Keys

    /// <summary>
    /// One key per event, used both by the add/remove accessors and when looking up handlers to
    /// raise.
    /// </summary>
    private static readonly object DisposedEventKey = new object();
    private static readonly object SettingControlValueEventKey = new object();
    private static readonly object GettingControlValueEventKey = new object();
    private static readonly object SettingControlAppearanceEventKey = new object();
    private static readonly object ActivatingControlEventKey = new object();
    private static readonly object DeactivatingControlEventKey = new object();
    private static readonly object QueryActivationKeyEventKey = new object();
    private static readonly object QueryActivationCharEventKey = new object();
    private static readonly object QueryInputKeyEventKey = new object();
    private static readonly object QueryInputCharEventKey = new object();
    private static readonly object QueryFittedWidthEventKey = new object();
    private static readonly object QueryFittedHeightEventKey = new object();
    private static readonly object QueryEditorBoundsEventKey = new object();
    private static readonly object ValidatingEditorEventKey = new object();
    #endregion

    #region Private Delegates
    /// <summary>
    /// Wraps the parameterless Control.Dispose so it can be queued with BeginInvoke onto the
    /// control's thread.
    /// </summary>
    private delegate void voidDelegate();
    #endregion Private Delegates

    #endregion Keys
  }
}
