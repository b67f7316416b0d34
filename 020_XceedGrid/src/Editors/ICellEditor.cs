/*
 * Connects grid cells to the WinForms controls that edit them. CellEditorManager runs in one of
 * two modes. In the first it wraps a template control and, optionally, one of that control's
 * properties found by reflection. In the second it forwards to an ICellEditor. Each grid-facing
 * operation (value in and out, appearance, activation, key and char queries, fitted size, bounds,
 * validation) first calls a virtual Core method, then raises a matching event only when a handler
 * is registered, and the event arguments can replace the Core result. SetControlValueCore records
 * whether the cell was empty and GetControlValueCore reads that flag back, so a value must be set
 * before it is read.
 */
using System;
using System.Collections;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Drawing;

using Xceed.Editors;

namespace Xceed.Grid.Editors
{
  /// <summary>
  /// Carries the control and cell passed to the SettingControlValue, SettingControlAppearance,
  /// ActivatingControl and DeactivatingControl events.
  /// </summary>
  public class CellEditorEventArgs : EventArgs
  {
    /// <summary>
    /// Chains to the protected constructor first, so a null cell is reported before a null control.
    /// The control check then runs, so public callers must always supply a control.
    /// </summary>
    public CellEditorEventArgs( Control control, Cell cell )
      : this(control, cell, false)
    {
      if (control == null)
        throw new ArgumentNullException("control");
    }

    /// <summary>
    /// Derived argument types can reach this constructor directly, and it accepts a null control;
    /// only the cell is checked.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    protected CellEditorEventArgs( Control control, Cell cell, bool allowNullControl )
    {
      if (cell == null)
        throw new ArgumentNullException("cell");

      m_control = control;
      m_cell = cell;
    }

    /// <summary>
    /// Can be null only when the arguments were built through the protected constructor.
    /// </summary>
    public Control Control
    {
      get
      {
        return m_control;
      }
    }

    public Cell Cell
    {
      get
      {
        return m_cell;
      }
    }

    private Control m_control;
    private Cell m_cell;
  }

  /// <summary>
  /// The attributes keep it out of the designer toolbox. It still implements IComponent so it can
  /// be sited in a container, and Site, Container, DesignMode and GetService all read through the
  /// stored site.
  /// </summary>
  [System.ComponentModel.DesignTimeVisible( false )]
  [System.ComponentModel.ToolboxItem( false )]
  public class CellEditorManager : System.ComponentModel.IComponent, System.IDisposable
  {
    /// <summary>
    /// The chained constructor runs first, so a null templateControl is rejected before
    /// propertyName is looked at.
    /// </summary>
    public CellEditorManager(
      Control templateControl,
      string propertyName,
      bool inPlace,
      bool handleActivationClick )
      : this(templateControl, inPlace, handleActivationClick)
    {
      if( propertyName == null )
        throw new ArgumentNullException( "propertyName" );

      // An empty name is allowed and leaves m_property null. SetControlValueCore then writes
      // nothing, and GetControlValueCore returns the cell's NullValue.
      if( propertyName.Length > 0 )
      {
        // Type.GetProperty(string) finds public properties only, so a non-public or misspelled
        // name, e.g. "Txt" on a TextBox, throws ArgumentException here.
        m_property = templateControl.GetType().GetProperty( propertyName );
        if( m_property == null )
          throw new ArgumentException( "A property of the specified name does not exist on the control.", "propertyName" );
      }
    }

    /// <summary>
    /// Shared by the public constructor and derived managers. It leaves m_property null, so only
    /// subclasses that override the Core methods move values in and out.
    /// </summary>
    protected CellEditorManager(
      Control templateControl,
      bool inPlace,
      bool handleActivationClick )
    {
      if (templateControl == null)
        throw new ArgumentNullException("templateControl");

      // A control with no BindingContext of its own or from a parent gets a fresh one, so it has a
      // context while it is detached from any form.
      if (templateControl.BindingContext == null)
      {
        templateControl.BindingContext = new BindingContext();
      }

      m_templateControl = templateControl;
      m_inPlace = inPlace;
      m_handleActivationClick = handleActivationClick;
    }
    
    /// <summary>
    /// Wraps an ICellEditor and stores no template control. TemplateControl therefore returns null,
    /// and Dispose leaves the editor's control alone. Most Core methods forward to the editor;
    /// validation does not.
    /// </summary>
    internal CellEditorManager( ICellEditor cellEditor )
    {
      if (cellEditor == null)
        throw new ArgumentNullException("cellEditor");
      
      // The BindingContext goes on the editor itself when it is a Control, otherwise on the
      // control it exposes.
      Control templateControl = cellEditor as Control;

      if (templateControl != null && templateControl.BindingContext == null)
      {
        templateControl.BindingContext = new BindingContext();
      }
      
      if (templateControl == null && cellEditor.Control != null && cellEditor.Control.BindingContext == null)
      {
        cellEditor.Control.BindingContext = new BindingContext();
      }
            
      m_cellEditor = cellEditor;      
    }    

    /// <summary>
    /// Reached from DefaultCellEditorManagerClass. Every mode field stays at its default: no
    /// control, no property, no editor.
    /// </summary>
    private CellEditorManager()
    {
    }

    /// <summary>
    /// Calls Dispose(false), which does nothing, because all cleanup sits inside the disposing
    /// branch.
    /// </summary>
    ~CellEditorManager()
    {
      this.Dispose( false );
    }

    public void Dispose()
    {
      this.Dispose( true );
      // After a full dispose the finalizer has nothing left to do, so it is suppressed.
      GC.SuppressFinalize( this );
    }

    protected virtual void Dispose( bool disposing )
    {
      if (disposing)
      {
        // Locks the manager instance so that concurrent Dispose calls do not interleave container
        // removal and control disposal.
        lock(this)
        {
          System.ComponentModel.IContainer container = this.Container;
          if( container != null )
          {
            // Container is null when the manager is unsited, so only sited managers are removed.
            container.Remove( this );
          }
                    
          // Only the template-control mode disposes a control here; an ICellEditor's control is
          // never touched.
          if (m_templateControl != null)
          {
            // Dispose the Control on its thread (MT issues)
            if( m_templateControl.InvokeRequired )
              m_templateControl.BeginInvoke( new voidDelegate( m_templateControl.Dispose ) );
            else
              m_templateControl.Dispose();
            // Clearing the field makes a repeated Dispose skip disposing the control.
            m_templateControl = null;
          }
          
          // Handlers get the manager as sender with EventArgs.Empty, after the control has been
          // disposed or queued for disposal.
          this.RaiseEvent( CellEditorManager.DisposedEventKey, EventArgs.Empty );
        }
      }
    }
    
    [System.ComponentModel.Browsable( false )]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    public virtual System.ComponentModel.ISite Site
    {
      get
      {
        return GetPropertyValue( SitePropertyKey ) as System.ComponentModel.ISite;
      }

      set
      {
        // Assigning null removes the entry, and RemovePropertyValue drops the whole table once it
        // is empty.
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

    [System.ComponentModel.Browsable( false )]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    public System.ComponentModel.IContainer Container
    {
      get
      {
        // An unsited manager has no container.
        System.ComponentModel.ISite site = this.Site;
        if( site != null )
        {
          return site.Container;
        }

        return null;
      }
    }

    [System.ComponentModel.Browsable( false )]
    [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Advanced )]
    public event EventHandler Disposed
    {
      add
      {
        this.Events.AddHandler(  CellEditorManager.DisposedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler(  CellEditorManager.DisposedEventKey, value );
      }
    }

    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    [System.ComponentModel.Browsable( false )]
    protected bool DesignMode
    {
      get
      {
        System.ComponentModel.ISite site = this.Site;
        // False whenever there is no site.
        return (site != null) && site.DesignMode;
      }
    }

    /// <summary>
    /// Without a site every service lookup returns null.
    /// </summary>
    protected virtual object GetService( Type service )
    {
      System.ComponentModel.ISite site = this.Site;
      if( site != null )
      {
        return site.GetService( service );
      }

      return null;
    }

    public Control TemplateControl
    {
      get
      {
        return m_templateControl;
      }
    }

    [System.ComponentModel.Browsable( false )]
    public bool InPlace
    {
      // The wrapped editor's answer overrides the constructor flag. The default manager reports
      // false.
      get
      {
        if( m_cellEditor != null )
          return m_cellEditor.InPlace;

        return m_inPlace;
      }
    }
    
    /// <summary>
    /// The base always reports SingleInstance, which matches CreateControl handing back the same
    /// instance on every call.
    /// </summary>
    protected internal virtual CreateControlMode CreateControlMode
    {
      get
      {
        return CreateControlMode.SingleInstance;
      }
    }

    /// <summary>
    /// The base ignores the control, cell and mouse position; only the editor's setting or the
    /// constructor flag decides.
    /// </summary>
    protected internal virtual bool HandleActivationClick( Control control, Cell cell, Point mousePosition )
    {
      if( m_cellEditor != null )
        return m_cellEditor.HandleActivationClick;

      return m_handleActivationClick;
    }

    /// <summary>
    /// Returns an existing control rather than building one: either the editor's control or the
    /// template control. The default manager returns null.
    /// </summary>
    protected internal virtual Control CreateControl()
    {
      if (m_cellEditor != null)
      return m_cellEditor.Control;

      return m_templateControl;
    }

    /// <summary>
    /// The Core step runs first, so SettingControlValue handlers see the control already holding
    /// the cell's value and can adjust it. The argument object is only built when a handler exists.
    /// </summary>
    protected internal void SetControlValue(Control control, Cell cell)
    {
      this.SetControlValueCore(control, cell);

      Delegate eventHandler = this.GetEventHandler(CellEditorManager.SettingControlValueEventKey);
      if (eventHandler != null)
        this.RaiseEvent(eventHandler, new CellEditorEventArgs(control, cell));
    }

    protected virtual void SetControlValueCore(Control control, Cell cell)
    {
      // An ICellEditor gets the raw value and format provider and does its own conversion.
      // m_valueWasNull is not updated on this path.
      if (m_cellEditor != null) {
       m_cellEditor.SetControlValue(cell.Value, cell.FormatProvider);
       return;
      }
      
      // Without a bound property nothing is written to the control.
      if (m_property != null)
      {
        object value = cell.Value;
        Type propertyType = m_property.PropertyType;

        // Null, DBNull and a value equal to the cell's NullValue all count as empty. The flag is
        // kept so GetControlValueCore can read it after editing.
        m_valueWasNull = (value == null) || (value == DBNull.Value) || value.Equals(cell.NullValue);

        // A string property shows an empty cell as "", while any other property type receives
        // null.
        if( m_valueWasNull && ( propertyType == Xceed.Utils.SystemTypes.StringType ) )
        {
          m_property.SetValue( control, string.Empty, new object[0] );
        }
        else if (m_valueWasNull)
        {
          m_property.SetValue(control, null, new object[0]);
        }
        else if (propertyType.IsAssignableFrom(value.GetType()))
        {
          // A value whose runtime type already fits the property is assigned unchanged, e.g. a
          // string cell value into a Text property.
          m_property.SetValue(control, value, new object[0]);
        }
        else
        {
          // Example: an Int32 cell value for a Decimal property is not assignable, so it goes
          // through XceedConvert.ChangeType with the cell's format provider before assignment.
          m_property.SetValue(control, Xceed.Utils.XceedConvert.ChangeType(value, propertyType, cell.FormatProvider), new object[0]);
        }
      }
    }

    [System.ComponentModel.Category("Data")]
    [System.ComponentModel.Description("Raised when the value of a cell is about to be assigned to the control used to edit its content.")]
    public event CellEditorEventHandler SettingControlValue
    {
      add
      {
        this.Events.AddHandler(CellEditorManager.SettingControlValueEventKey, value);
      }
      remove
      {
        this.Events.RemoveHandler(CellEditorManager.SettingControlValueEventKey, value);
      }
    }

    /// <summary>
    /// Handlers receive the Core result in CellValue, and whatever they leave there is returned, so
    /// a handler can substitute or convert the value.
    /// </summary>
    protected internal object GetControlValue(Control control, Cell cell, Type returnDataType)
    {
      object cellValue = this.GetControlValueCore(control, cell, returnDataType);

      Delegate eventHandler = this.GetEventHandler(CellEditorManager.GettingControlValueEventKey);

      if (eventHandler != null)
      {
        GettingEditorControlValueEventArgs e = new GettingEditorControlValueEventArgs(control, cell, returnDataType, cellValue);

        this.RaiseEvent(eventHandler, e);

        cellValue = e.CellValue;
      }

      return cellValue;
    }

    protected virtual object GetControlValueCore(Control control, Cell cell, Type returnDataType)
    {
      object value;
      // Every path that finds no usable value returns the cell's NullValue.
      object returnValue = cell.NullValue;

      if( m_cellEditor != null )
      {
        value = m_cellEditor.GetControlValue();
      }
      else if( m_property != null )
      {
        // Pairs with SetControlValueCore. If the cell was empty and the control showed "", an
        // untouched "" reads back as NullValue rather than an empty string. Example: a DBNull cell
        // with a TextBox left blank returns NullValue, while typing "abc" returns "abc".
        if( m_valueWasNull && ( m_property.PropertyType == Xceed.Utils.SystemTypes.StringType ) )
        {
          object item = m_property.GetValue( control, new object[0] );
          if( (string) item == string.Empty )
            return returnValue;
          else
            value = item;
        }
        else
        {
          value = m_property.GetValue( control, new object[0] );
        }
      }
      else
        return returnValue;
        
      // A null from the editor or the property also maps to NullValue.
      if (value == null)
        return returnValue;

      // Example: a TextBox Text of "42" read for an Int32 column is a string that is not
      // assignable to Int32, so it is converted with the cell's format provider. A value of a
      // matching type is returned as is.
      if (!returnDataType.IsAssignableFrom(value.GetType()))
      {
        return Xceed.Utils.XceedConvert.ChangeType(value, returnDataType, cell.FormatProvider);
      }

      return value;
    }

    [System.ComponentModel.Description( "Raised when retrieving the value assigned to the editor." )]
    [System.ComponentModel.Category( "Data" )]
    public event GettingEditorControlValueEventHandler GettingControlValue
    {
      add
      {
        this.Events.AddHandler( CellEditorManager.GettingControlValueEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( CellEditorManager.GettingControlValueEventKey, value );
      }
    }

    /// <summary>
    /// Handlers run after the Core step, so they can override the colors and font it copied from
    /// the cell style.
    /// </summary>
    protected internal void SetControlAppearance( Control control, Cell cell )
    {
      this.SetControlAppearanceCore( control, cell );

      Delegate eventHandler = this.GetEventHandler( CellEditorManager.SettingControlAppearanceEventKey );
      if( eventHandler != null )
        this.RaiseEvent( eventHandler, new CellEditorEventArgs( control, cell ) );
    }

    protected virtual void SetControlAppearanceCore( Control control, Cell cell )
    {
      // With an ICellEditor this step calls its ActivateControl with the cell and skips the style
      // copying below.
      if( m_cellEditor != null )
      {
        m_cellEditor.ActivateControl( cell );
        return;
      }
      
      // Colors and font come from the cell's merged display style, so the editor looks like the
      // cell it covers.
      StatelessVisualGridElementStyle mergedStyle = cell.GetMergedDisplayVisualStyle();

      Color backColor = mergedStyle.BackColor;

      try
      {
        control.BackColor = backColor;
      }
      catch
      {
        // Some controls reject a transparent BackColor by throwing. The retry keeps the same RGB
        // at full alpha, e.g. a half-transparent red becomes opaque red.
        control.BackColor = Color.FromArgb( 255, backColor );
      }

      Color foreColor = mergedStyle.ForeColor;

      try
      {
        control.ForeColor = foreColor;
      }
      catch
      {
        // The fore color gets the same fallback: alpha is forced to 255 when the control rejects
        // the original.
        control.ForeColor = Color.FromArgb( 255, foreColor );
      }

      // The font is assigned without a fallback.
      control.Font = mergedStyle.Font;
    }

    [System.ComponentModel.Description( "Raised to set the appearance of the control that will be used to edit the content of its corresponding cell." )]
    [System.ComponentModel.Category("Appearance")]
    public event CellEditorEventHandler SettingControlAppearance
    {
      add
      {
        this.Events.AddHandler( CellEditorManager.SettingControlAppearanceEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( CellEditorManager.SettingControlAppearanceEventKey, value );
      }
    }

    /// <summary>
    /// The base Core step is empty, so unless a subclass overrides it, ActivatingControl handlers
    /// are the only effect.
    /// </summary>
    protected internal void ActivateControl( Control control, Cell cell )
    {
      this.ActivateControlCore( control, cell );

      Delegate eventHandler = this.GetEventHandler( CellEditorManager.ActivatingControlEventKey );
      if( eventHandler != null )
        this.RaiseEvent( eventHandler, new CellEditorEventArgs( control, cell ) );
    }

    protected virtual void ActivateControlCore( Control control, Cell cell )
    {
    }

    [System.ComponentModel.Description( "Raised to activate the control that will be used to edit the content of its corresponding cell." )]
    [System.ComponentModel.Category("Behavior")]
    public event CellEditorEventHandler ActivatingControl
    {
      add
      {
        this.Events.AddHandler( CellEditorManager.ActivatingControlEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( CellEditorManager.ActivatingControlEventKey, value );
      }
    }

    /// <summary>
    /// As with activation, the base Core step is empty and DeactivatingControl handlers do the
    /// work.
    /// </summary>
    protected internal void DeactivateControl( Control control, Cell cell )
    {
      this.DeactivateControlCore( control, cell );

      Delegate eventHandler = this.GetEventHandler( CellEditorManager.DeactivatingControlEventKey );
      if( eventHandler != null )
        this.RaiseEvent( eventHandler, new CellEditorEventArgs( control, cell ) );
    }

    protected virtual void DeactivateControlCore( Control control, Cell cell )
    {
    }

    [System.ComponentModel.Description( "Raised to deactivate the control that was used to edit the content of its corresponding cell." )]
    [System.ComponentModel.Category("Behavior")]
    public event CellEditorEventHandler DeactivatingControl
    {
      add
      {
        this.Events.AddHandler( CellEditorManager.DeactivatingControlEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( CellEditorManager.DeactivatingControlEventKey, value );
      }
    }

    /// <summary>
    /// Without an editor the base answer is false, so in template mode a key activates editing only
    /// when a QueryActivationKey handler sets IsActivationKey.
    /// </summary>
    protected internal bool IsActivationKey( Cell cell, Keys keyData )
    {
      bool isActivationKey = this.IsActivationKeyCore( cell, keyData );

      Delegate eventHandler = this.GetEventHandler( CellEditorManager.QueryActivationKeyEventKey );

      if( eventHandler != null )
      {
        QueryEditorActivationKeyEventArgs e =
          new QueryEditorActivationKeyEventArgs( cell, keyData, isActivationKey );

        this.RaiseEvent( eventHandler, e );

        isActivationKey = e.IsActivationKey;
      }

      return isActivationKey;
    }

    protected virtual bool IsActivationKeyCore( Cell cell, Keys keyData )
    {
      if (m_cellEditor != null)
      {
        return m_cellEditor.IsActivationKey(keyData);
      }
      return false;
    }

    [System.ComponentModel.Description( "Raised when a key is pressed to determine if it the editor is activated by the key." )]
    [System.ComponentModel.Category("Behavior")]
    public event QueryEditorActivationKeyEventHandler QueryActivationKey
    {
      add
      {
        this.Events.AddHandler( CellEditorManager.QueryActivationKeyEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( CellEditorManager.QueryActivationKeyEventKey, value );
      }
    }

    /// <summary>
    /// Follows IsActivationKey for characters: false in template mode unless a QueryActivationChar
    /// handler changes it.
    /// </summary>
    protected internal bool IsActivationChar( Cell cell, char charCode )
    {
      bool isActivationChar = this.IsActivationCharCore( cell, charCode );

      Delegate eventHandler = this.GetEventHandler( CellEditorManager.QueryActivationCharEventKey );
      if( eventHandler != null )
      {
        QueryEditorActivationCharEventArgs e =
          new QueryEditorActivationCharEventArgs( cell, charCode, isActivationChar );

        this.RaiseEvent( eventHandler, e );

        isActivationChar = e.IsActivationChar;
      }

      return isActivationChar;
    }

    protected virtual bool IsActivationCharCore( Cell cell, char charCode )
    {
      if (m_cellEditor != null)
      {
        return m_cellEditor.IsActivationChar(charCode);
      }
      
      return false;
    }

    [System.ComponentModel.Description( "Raised when a character is pressed to determine if it the editor is activated by the character." )]
    [System.ComponentModel.Category("Behavior")]
    public event QueryEditorActivationCharEventHandler QueryActivationChar
    {
      add
      {
        this.Events.AddHandler( CellEditorManager.QueryActivationCharEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( CellEditorManager.QueryActivationCharEventKey, value );
      }
    }
    
    /// <summary>
    /// Handlers see the Core answer and can flip it, e.g. to let the grid handle a key the control
    /// would otherwise consume.
    /// </summary>
    protected internal bool IsInputKey( Control control, Cell cell, Keys keyData )
    {
      bool isInputKey = this.IsInputKeyCore( control, cell, keyData );

      Delegate eventHandler = this.GetEventHandler( CellEditorManager.QueryInputKeyEventKey );
      if( eventHandler != null )
      {
        QueryEditorInputKeyEventArgs e =
          new QueryEditorInputKeyEventArgs( control, cell, keyData, isInputKey );

        this.RaiseEvent( eventHandler, e );

        isInputKey = e.IsInputKey;
      }

      return isInputKey;
    }

    protected virtual bool IsInputKeyCore( Control control, Cell cell, Keys keyData )
    {
      if( m_cellEditor != null )
      {
        return m_cellEditor.IsInputKey(keyData);
      }
      
      // When focus is outside the editing control, no key is claimed as input.
      if( control.ContainsFocus )
      {
        // Finds the innermost focused control, which may be a child nested inside the editing
        // control.
        Control activeControl = GetActiveControl( control );
        
        if( activeControl != null )
        {
          // Controls that implement IKeyboardHandling answer directly, without reflection.
          Xceed.UI.IKeyboardHandling keyHandler = activeControl as Xceed.UI.IKeyboardHandling;
          if (keyHandler != null)
            return keyHandler.IsInputKey(keyData);

          if (activeControl == control)
          {
            // The method is looked up once from the first control's type and then reused, so later
            // calls pass a control of that type or a derived one.
            if (m_isInputKeyMethod == null)
            {
              // Control.IsInputKey is protected, hence the NonPublic instance lookup followed by
              // Invoke.
              m_isInputKeyMethod = (control.GetType().GetMethod("IsInputKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic));
            }

            if (m_isInputKeyMethod != null)
              return (bool)m_isInputKeyMethod.Invoke(control, new object[] { keyData } );

            // If no such method exists, the key is treated as input.
            return true;
          }
    
          // Get the internal methods and invoke it
          // using reflection
          System.Reflection.MethodInfo method =
            activeControl.GetType().GetMethod("IsInputKey", System.Reflection.BindingFlags.Instance
              | System.Reflection.BindingFlags.NonPublic);

          // For a nested child the lookup happens on every call and nothing is cached, since child
          // types can vary.
          if (method != null)
            return (bool)method.Invoke(activeControl, new object[] { keyData });

          return true;
        }

        {
          // Reached when the control holds focus but no innermost active control was found, so the
          // control itself is asked.
          System.Reflection.MethodInfo method =
            control.GetType().GetMethod("IsInputKey", System.Reflection.BindingFlags.Instance
              | System.Reflection.BindingFlags.NonPublic);

          if (method != null)
            return (bool)method.Invoke(control, new object[] { keyData });
        }

        // Focused but with no method found: the key counts as input.
        return true;
      }

      return false;
    }

    [System.ComponentModel.Description( "Raised to determine whether the specified key is a regular input key or a special key that requires preprocessing." )]
    [System.ComponentModel.Category("Behavior")]
    public event QueryEditorInputKeyEventHandler QueryInputKey
    {
      add
      {
        this.Events.AddHandler( CellEditorManager.QueryInputKeyEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( CellEditorManager.QueryInputKeyEventKey, value );
      }
    }

    protected internal bool IsInputChar( Control control, Cell cell, char charCode )
    {
      bool isInputChar = this.IsInputCharCore( control, cell, charCode );

      Delegate eventHandler = this.GetEventHandler( CellEditorManager.QueryInputCharEventKey );
      if( eventHandler != null )
      {
        QueryEditorInputCharEventArgs e =
          new QueryEditorInputCharEventArgs( control, cell, charCode, isInputChar );

        this.RaiseEvent( eventHandler, e );

        isInputChar = e.IsInputChar;
      }

      return isInputChar;
    }

    /// <summary>
    /// Works like IsInputKeyCore for characters: editor first, then IKeyboardHandling, then a
    /// reflected IsInputChar, with m_isInputCharMethod cached the same way for the control itself.
    /// </summary>
    protected virtual bool IsInputCharCore( Control control, Cell cell, char charCode )
    {
      if (m_cellEditor != null)
      {
        return m_cellEditor.IsInputChar(charCode);
      }

      // An unfocused control claims no characters.
      if( control.ContainsFocus )
      {
        Control activeControl = GetActiveControl( control );

        if( activeControl != null )
        
        {
          Xceed.UI.IKeyboardHandling keyHandler = activeControl as Xceed.UI.IKeyboardHandling;
          if (keyHandler != null)
            return keyHandler.IsInputChar(charCode);

          if (activeControl == control)
          {
            if (m_isInputCharMethod == null)
            {
              m_isInputCharMethod = (control.GetType().GetMethod("IsInputChar", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic));
            }

            if( m_isInputCharMethod != null )
              return (bool)m_isInputCharMethod.Invoke(control, new object[] { charCode } );

            return true;
          }
          // Get the internal methods and invoke it
          // using reflection
          System.Reflection.MethodInfo method =
            activeControl.GetType().GetMethod(
              "IsInputChar",
              System.Reflection.BindingFlags.Instance
              | System.Reflection.BindingFlags.NonPublic );

          if( method != null )
            return (bool)method.Invoke( activeControl, new object[] { charCode } );

          return true;
        }

        {
          System.Reflection.MethodInfo method =
            control.GetType().GetMethod(
              "IsInputChar",
              System.Reflection.BindingFlags.Instance
              | System.Reflection.BindingFlags.NonPublic );

          if( method != null )
            return (bool)method.Invoke( control, new object[] { charCode } );
        }

        // With focus but no reflected method, the character is treated as input.
        return true;
      }

      return false;
    }

    [System.ComponentModel.Description( "Raised to determine if a character is an input character that the editor recognizes." )]
    [System.ComponentModel.Category("Behavior")]
    public event QueryEditorInputCharEventHandler QueryInputChar
    {
      add
      {
        this.Events.AddHandler( CellEditorManager.QueryInputCharEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( CellEditorManager.QueryInputCharEventKey, value );
      }
    }

    /// <summary>
    /// QueryFittedWidth handlers receive the Core width, including the -1 the base returns without
    /// an editor, and their FittedWidth is what the caller gets.
    /// </summary>
    protected internal int GetFittedWidth(Control control, Cell cell, AutoWidthMode mode, Graphics graphics, bool printing)
    {
      int fittedWidth = this.GetFittedWidthCore(control, cell, mode, graphics, printing);

      Delegate eventHandler = this.GetEventHandler(CellEditorManager.QueryFittedWidthEventKey);

      if (eventHandler != null)
      {
        QueryEditorFittedWidthEventArgs e =
          new QueryEditorFittedWidthEventArgs(control, cell, mode, graphics, printing, fittedWidth);

        this.RaiseEvent(eventHandler, e);

        fittedWidth = e.FittedWidth;
      }

      return fittedWidth;
    }

    protected virtual int GetFittedWidthCore(Control control, Cell cell, AutoWidthMode mode, Graphics graphics, bool printing)
    {
      if (m_cellEditor != null)
      {
        return m_cellEditor.GetFittedWidth();
      }
      
      return -1;
    }

    [System.ComponentModel.Description( "Raised to calculate the fitted width of the editor in pixels." )]
    [System.ComponentModel.Category("Appearance")]
    public event QueryEditorFittedWidthEventHandler QueryFittedWidth
    {
      add
      {
        this.Events.AddHandler( CellEditorManager.QueryFittedWidthEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( CellEditorManager.QueryFittedWidthEventKey, value );
      }
    }

    /// <summary>
    /// The editor is given only the mode. The display width, graphics and printing flag reach
    /// handlers alone.
    /// </summary>
    protected internal int GetFittedHeight(Control control, Cell cell, AutoHeightMode mode, int cellDisplayWidth, Graphics graphics, bool printing)
    {
      int fittedHeight = this.GetFittedHeightCore(control, cell, mode, cellDisplayWidth, graphics, printing);

      Delegate eventHandler = this.GetEventHandler(CellEditorManager.QueryFittedHeightEventKey);

      if (eventHandler != null)
      {
        QueryEditorFittedHeightEventArgs e =
          new QueryEditorFittedHeightEventArgs(control, cell, mode, cellDisplayWidth, graphics, printing, fittedHeight);

        this.RaiseEvent(eventHandler, e);

        fittedHeight = e.FittedHeight;
      }

      return fittedHeight;
    }

    protected virtual int GetFittedHeightCore(Control control, Cell cell, AutoHeightMode mode, int cellDisplayWidth, Graphics graphics, bool printing)
    {
      if (m_cellEditor != null)
      {
        return m_cellEditor.GetFittedHeight( mode );
      }
      
      return -1;
    }

    [System.ComponentModel.Description( "Raised to calculate the fitted height of the editor in pixels." )]
    [System.ComponentModel.Category("Appearance")]
    public event QueryEditorFittedHeightEventHandler QueryFittedHeight
    {
      add
      {
        this.Events.AddHandler( CellEditorManager.QueryFittedHeightEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( CellEditorManager.QueryFittedHeightEventKey, value );
      }
    }
    
    /// <summary>
    /// bounds is refined in place, first by the Core step and then by handlers, whose Bounds is
    /// copied back. Example: a handler that reduces Width by 2 leaves the caller's rectangle 2
    /// pixels narrower.
    /// </summary>
    protected internal void CalculateEditorBounds(Control control, Cell cell, ref Rectangle bounds)
    {
      this.CalculateEditorBoundsCore(control, cell, ref bounds);

      Delegate eventHandler = this.GetEventHandler(CellEditorManager.QueryEditorBoundsEventKey);

      if (eventHandler != null)
      {
        QueryEditorBoundsEventArgs e = new QueryEditorBoundsEventArgs(control, cell, bounds);

        this.RaiseEvent(eventHandler, e);

        bounds = e.Bounds;
      }
    }

    protected virtual void CalculateEditorBoundsCore(Control control, Cell cell, ref Rectangle bounds)
    {
      // Only editors that implement ICellEditorPositioning move the rectangle; otherwise it is
      // left exactly as passed.
      ICellEditorPositioning cellEditorPositioning = m_cellEditor as ICellEditorPositioning;

      if (cellEditorPositioning != null)
      {
        cellEditorPositioning.CalculateEditorBounds(cell, ref bounds);
      }      
    }

    [System.ComponentModel.Description( "Raised when calculating the bounds of the editor." )]
    [System.ComponentModel.Category("Appearance")]
    public event QueryEditorBoundsEventHandler QueryEditorBounds
    {
      add
      {
        this.Events.AddHandler( CellEditorManager.QueryEditorBoundsEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( CellEditorManager.QueryEditorBoundsEventKey, value );
      }
    }

    /// <summary>
    /// Handlers see the result of the control-tree check in Valid and may overturn it either way.
    /// </summary>
    protected internal bool Validate( Control control, Cell cell )
    {
      bool valid = this.ValidateCore( control, cell );

      Delegate eventHandler = this.GetEventHandler( CellEditorManager.ValidatingEditorEventKey );
      if( eventHandler != null )
      {
        ValidatingEditorEventArgs e = new ValidatingEditorEventArgs( control, cell, valid );

        this.RaiseEvent( eventHandler, e );

        valid = e.Valid;
      }

      return valid;
    }

    /// <summary>
    /// The cell is ignored and a wrapped editor is not asked; validation runs on the control tree
    /// alone.
    /// </summary>
    protected virtual bool ValidateCore( Control control, Cell cell )
    {
      return this.ValidateControl( control );
    }

    [System.ComponentModel.Description( "Raised when validating the editor's value to determine if it can be assigned to its underlying cell." )]
    [System.ComponentModel.Category("Data")]
    public event ValidatingEditorEventHandler Validating
    {
      add
      {
        this.Events.AddHandler( CellEditorManager.ValidatingEditorEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( CellEditorManager.ValidatingEditorEventKey, value );
      }
    }

    /// <summary>
    /// Depth-first: every descendant is validated before its parent, and the first failure stops
    /// the walk.
    /// </summary>
    private bool ValidateControl( Control parentControl )
    {
      Control.ControlCollection controls = parentControl.Controls;
      int numChildren = controls.Count;

      for( int i = 0; i < numChildren; i++ )
      {
        Control child = controls[i];
        if( ! this.ValidateControl( child ) )
          return false;
      }

      // A control with CausesValidation false is skipped, but its children have already been
      // checked above.
      if( ! parentControl.CausesValidation )
        return true;

      // OnValidating is protected on Control. Invoking it raises the control's Validating event,
      // so that event's handlers can cancel through the shared CancelEventArgs.
      System.Reflection.MethodInfo mi =
        parentControl.GetType().GetMethod( "OnValidating",
        System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic );

      if( mi != null )
      {
        try
        {
          System.ComponentModel.CancelEventArgs args = new System.ComponentModel.CancelEventArgs();
          mi.Invoke( parentControl, new object[] { args } );
          if( args.Cancel )
            return false;
        }
        catch
        {
          // Any exception counts as invalid, including the TargetInvocationException that wraps a
          // handler's own exception.
          return false;
        }
      }

      return true;
    }
    
    /// <summary>
    /// Created on first subscription. GetEventHandler and RaiseEvent never create it, so raising
    /// with no subscribers costs nothing.
    /// </summary>
    protected Xceed.Grid.Collections.EventHandlerTable Events
    {
      get
      {
        if( m_events == null )
          m_events = new Xceed.Grid.Collections.EventHandlerTable();

        return m_events;
      }
    }

    /// <summary>
    /// Handlers are called late-bound with the manager as sender. An exception thrown inside one
    /// reaches the caller wrapped in TargetInvocationException.
    /// </summary>
    protected void RaiseEvent( object eventKey, EventArgs e )
    {
      if( m_events == null )
        return;

      Delegate handler = m_events[ eventKey ];

      if ( handler != null )
      {
        handler.DynamicInvoke( new object[] { this, e } );
      }
    }

    /// <summary>
    /// Used once GetEventHandler has returned a non-null delegate, so no null check is repeated.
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

    /// <summary>
    /// A lazily created sparse store keyed by the static objects below; here it holds the site.
    /// </summary>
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

    /// <summary>
    /// Returns null both for an absent key and when no table exists yet.
    /// </summary>
    protected object GetPropertyValue( object key )
    {
      if( m_properties == null )
        return null;

      return m_properties[ key ];
    }

    /// <summary>
    /// Dropping the empty table lets later lookups short-circuit on the null check.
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
    /// True when IndexOf on the table finds the key.
    /// </summary>
    protected bool IsPropertyDefined( object key )
    {
      if( m_properties == null )
        return false;

      return ( m_properties.IndexOf( key ) != -1 );
    }

    /// <summary>
    /// Example: a manager sited as "editor1" prints "editor1 [" followed by its full type name and
    /// "]"; an unsited one prints only the type name.
    /// </summary>
    public override string ToString()
    {
      System.ComponentModel.ISite site = this.Site;
      if( site != null )
      {
        return (site.Name + " [" + base.GetType().FullName + "]");
      }

      return base.GetType().FullName;
    }
    
    /// <summary>
    /// A shared fallback instance with no template control, property or editor. It creates no
    /// control, reports false for InPlace, activation clicks, activation keys and activation chars,
    /// and reports -1 for fitted sizes unless handlers say otherwise.
    /// </summary>
    internal static readonly CellEditorManager DefaultCellEditorManager = new CellEditorManager.DefaultCellEditorManagerClass();
    
    internal ICellEditor CellEditor
    {
      get{ return m_cellEditor;}
    }

    /// <summary>
    /// Gives the static default instance a way to reach the private parameterless constructor.
    /// </summary>
    private class DefaultCellEditorManagerClass : CellEditorManager
    {
      public DefaultCellEditorManagerClass()
      {
      }
    }

    /// <summary>
    /// Each key is a distinct object identity, so entries in the event and property tables cannot
    /// collide.
    /// </summary>
    private static readonly object SitePropertyKey = new object();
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
    
    /// <summary>
    /// Example: a form whose active control is a UserControl containing a focused TextBox. The
    /// UserControl is an IContainerControl, so the walk continues into it and returns the TextBox.
    /// </summary>
    private Control GetActiveControl( Control parentControl )
    {
      Control activeControl;
      IContainerControl containerControl = parentControl.GetContainerControl();

      while( containerControl != null )
      {
        activeControl = containerControl.ActiveControl;
        containerControl = activeControl as IContainerControl;
        // The walk stops at the first active control that is not itself a container. A null
        // ActiveControl makes the next container null, ending the loop with a null result.
        if( activeControl != null && containerControl == null )
          return activeControl;
      }

      return null;
    }
    
    Control m_templateControl;
    /// <summary>
    /// Set only by the internal constructor. When it is non-null, most Core methods forward to it
    /// instead of using the template control.
    /// </summary>
    ICellEditor m_cellEditor;
    bool m_inPlace;
    bool m_handleActivationClick;
    /// <summary>
    /// The control property bound to the cell value. It is null when the name was empty, in editor
    /// mode, and in the default manager.
    /// </summary>
    System.Reflection.PropertyInfo m_property;
    /// <summary>
    /// Written by SetControlValueCore and read by GetControlValueCore; it reflects only the most
    /// recently set cell.
    /// </summary>
    bool m_valueWasNull;
    /// <summary>
    /// Cached IsInputKey lookup for the editing control itself; the IsInputChar field below plays
    /// the same role for characters.
    /// </summary>
    System.Reflection.MethodInfo m_isInputKeyMethod;
    System.Reflection.MethodInfo m_isInputCharMethod;
    Xceed.Grid.Collections.EventHandlerTable m_events;
    Xceed.Utils.Collections.LightHashtable m_properties;
    
    /// <summary>
    /// Lets Dispose marshal Control.Dispose to the control's own thread through BeginInvoke.
    /// </summary>
    private delegate void voidDelegate();
  }
}
