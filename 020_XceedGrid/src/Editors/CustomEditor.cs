/*
 * Adapts any Windows Forms control into a grid cell editor by reading and writing one of its
 * properties through reflection. Values come in through ICellEditor.SetControlValue, which raises
 * SettingControlValue; if no handler marks the event handled, the value is converted to the
 * property's type and assigned. GetControlValue works the same way in reverse through
 * GettingControlValue. The null flags recorded while setting are read while getting, so a set must
 * come before the matching get for null or DBNull to be restored. Key questions go to the
 * control's own non-public IsInputKey and IsInputChar methods when reflection finds them.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Xml.Serialization;
using Xceed.Editors;
using Xceed.Utils;

namespace Xceed.Grid.Editors
{
  [EditorBrowsable( EditorBrowsableState.Never )]
  public class CustomEditor : ICellEditor
  {
    #region PropertyName Property

    public string PropertyName
    {
      get
      {
        return m_propertyName;
      }
    }

    #endregion

    #region SettingControlValue Event

    public event SettingControlValueEventHandler SettingControlValue;

    /// <summary>
    /// Handlers run first. The default path runs only when no handler set Handled and a property
    /// was resolved, and it marks the event handled. So SetControlValue reports an unhandled value
    /// when no property name was given and no handler took over.
    /// </summary>
    protected virtual void OnSettingControlValue( SettingControlValueEventArgs e )
    {
      if( SettingControlValue != null )
        SettingControlValue( this, e );

      if( !e.Handled && m_property != null )
      {
        object val = e.Value;
        Type propType = m_property.PropertyType;
        // Both flags are cleared on every default set, so a null state from an earlier value
        // cannot carry into the next GetControlValue.
        valueWasDBNull = false;
        valueWasNull = false;

        if( val == null )
        {
          valueWasNull = true;
        }
        else if( val == DBNull.Value )
        {
          valueWasDBNull = true;
        }

        if( valueWasNull || valueWasDBNull )
        {
          // A string property gets String.Empty for both null and DBNull. The flags remember which
          // one it was, so OnGettingControlValue can turn the empty text back into the original
          // null kind.
          if( propType == SystemTypes.StringType )
            m_property.SetValue( m_control, String.Empty, null );
          else
            m_property.SetValue( m_control, Xceed.Utils.XceedConvert.ChangeType( e.Value, m_property.PropertyType, e.CustomFormatProvider ), null );
        }
        else
          m_property.SetValue( m_control, Xceed.Utils.XceedConvert.ChangeType( e.Value, m_property.PropertyType, e.CustomFormatProvider ), null );

        e.Handled = true;
      }
    }

    #endregion

    #region GettingControlValue Event

    public event GettingControlValueEventHandler GettingControlValue;

    /// <summary>
    /// Same order as the set path: handlers first, then the reflected property read, but only when
    /// nothing handled the event and a property exists.
    /// </summary>
    protected virtual void OnGettingControlValue( GettingControlValueEventArgs e )
    {
      if( GettingControlValue != null )
        GettingControlValue( this, e );

      if( !e.Handled && m_property != null )
      {
        if( valueWasNull || valueWasDBNull )
        {
          if( m_property.PropertyType == SystemTypes.StringType )
          {
            //Special case, to support DBNull and Null in the cell value.
            Object val = m_property.GetValue( m_control, null );
            // Example: a cell holding DBNull is set, so the control shows empty text and
            // valueWasDBNull is true. If the user leaves it empty, DBNull comes back; if they type
            // 'abc', 'abc' comes back. Non-string properties return whatever the property holds.
            if( val as string == string.Empty )
            {
              if( valueWasNull )
                e.Value = null;
              else
                e.Value = DBNull.Value;
            }
            else
            {
              e.Value = val;
            }
          }
          else
            e.Value = m_property.GetValue( m_control, null );
        }
        else
          e.Value = m_property.GetValue( m_control, null );

        e.Handled = true;
      }
    }

    #endregion

    #region ActivatingControl Event

    public event ActivatingControlEventHandler ActivatingControl;

    protected virtual void OnActivatingControl( ActivatingControlEventArgs e )
    {
      if( ActivatingControl != null )
        ActivatingControl( this, e );
    }

    #endregion

    #region IsActivationKey Method

    protected virtual bool IsActivationKey( Keys keyData )
    {
      return false;
    }

    #endregion

    #region IsActivationChar Method

    protected virtual bool IsActivationChar( char charCode )
    {
      return false;
    }

    #endregion

    #region IsInputKey Method

    /// <summary>
    /// Invokes the control's own protected IsInputKey found by the constructor, so the wrapped
    /// control decides which keys it consumes. Without that method, every key is reported as not an
    /// input key.
    /// </summary>
    protected virtual bool IsInputKey( Keys keyData )
    {
      if( m_isInputKeyMethod != null )
        return (bool) m_isInputKeyMethod.Invoke( m_control, new object[] { keyData } );

      return false;
    }

    #endregion

    #region IsInputChar Method

    /// <summary>
    /// Same delegation as IsInputKey, for characters, through the control's non-public IsInputChar.
    /// </summary>
    protected virtual bool IsInputChar( char charCode )
    {
      if( m_isInputCharMethod != null )
        return (bool) m_isInputCharMethod.Invoke( m_control, new object[] { charCode } );

      return false;
    }

    #endregion

    #region private ICellEditor Members

    /// <summary>
    /// Entry point from the grid: wraps the value and format provider, runs the event pipeline, and
    /// raises GridException when nothing handled the event.
    /// </summary>
    void ICellEditor.SetControlValue( object value, IFormatProvider customFormatProvider )
    {
      SettingControlValueEventArgs e = new SettingControlValueEventArgs( value, customFormatProvider );
      this.OnSettingControlValue( e );

      if( !e.Handled )
        throw new GridException( "The value could not be assigned to the cell's editor." );
    }

    /// <summary>
    /// Reads back through the same pipeline; Value stays null unless a handler or the default
    /// property read fills it.
    /// </summary>
    object ICellEditor.GetControlValue()
    {
      GettingControlValueEventArgs e = new GettingControlValueEventArgs();
      this.OnGettingControlValue( e );

      if( !e.Handled )
        throw new GridException( "The value could not be retrieved from the cell's editor." );

      return e.Value;
    }

    void ICellEditor.ActivateControl( Cell cell )
    {
      this.OnActivatingControl( new ActivatingControlEventArgs( cell ) );
    }

    bool ICellEditor.IsActivationKey( Keys keyData )
    {
      return this.IsActivationKey( keyData );
    }

    bool ICellEditor.IsActivationChar( char charCode )
    {
      return this.IsActivationChar( charCode );
    }

    bool ICellEditor.IsInputKey( Keys keyData )
    {
      return this.IsInputKey( keyData );
    }

    bool ICellEditor.IsInputChar( char charCode )
    {
      return this.IsInputChar( charCode );
    }

    #endregion

    #region private Fields

    /// <summary>
    /// An empty name means no property is bound, so reading and writing depend entirely on event
    /// handlers.
    /// </summary>
    private string m_propertyName = string.Empty;

    private Control m_control;
    /// <summary>
    /// Null when PropertyName is empty; both default value paths are skipped in that case.
    /// </summary>
    private PropertyInfo m_property;
    private MethodInfo m_isInputKeyMethod;
    private MethodInfo m_isInputCharMethod;

    /// <summary>
    /// Set on the default set path and read on the default get path; they describe the last value
    /// written, not what the control holds now.
    /// </summary>
    private bool valueWasDBNull;
    private bool valueWasNull;

    #endregion

    #region Constructor

    public CustomEditor( Control control, string propertyName, bool inPlace )
    {
      if( control == null )
      {
        throw new ArgumentNullException( "control" );
      }

      if( propertyName == null )
      {
        throw new ArgumentNullException( "propertyName" );
      }

      // An empty name is allowed and leaves m_property null. A non-empty name must match a
      // property found by Type.GetProperty on the control's runtime type, or ArgumentException is
      // thrown before anything is stored.
      if( propertyName.Length > 0 )
      {
        m_property = control.GetType().GetProperty( propertyName );

        if( m_property == null )
        {
          throw new ArgumentException( "A property of the specified name does not exist on the control.", "propertyName" );
        }
      }

      m_control = control;
      m_propertyName = propertyName;
      m_inPlace = inPlace;

      // Type.GetMethod throws when a name is overloaded; the empty catch then leaves any field not
      // yet assigned null, and the matching IsInputKey or IsInputChar returns false.
      try
      {
        m_isInputKeyMethod = m_control.GetType().GetMethod( "IsInputKey", BindingFlags.Instance | BindingFlags.NonPublic );
        m_isInputCharMethod = m_control.GetType().GetMethod( "IsInputChar", BindingFlags.Instance | BindingFlags.NonPublic );
      }
      catch
      {
      }
    }

    #endregion

    #region HandleActivationClick Property

    private bool m_handleActivationClick = true;

    [Description( "Indicates if the control should activate on the mouse click." )]
    [Category( "Behavior" )]
    [DefaultValue( true )]
    public bool HandleActivationClick
    {
      get
      {
        return m_handleActivationClick;
      }
      set
      {
        if( m_handleActivationClick == value )
          return;

        m_handleActivationClick = value;
      }
    }

    #endregion

    #region HandleActivationClickChanged Event

    [Description( "Raised when the value of the HandleActivationClick property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler HandleActivationClickChanged;

    protected virtual void OnHandleActivationClickChanged( EventArgs e )
    {
      if( this.HandleActivationClickChanged != null )
        this.HandleActivationClickChanged( this, e );
    }

    #endregion

    #region Control Property

    public Control Control
    {
      get
      {
        return m_control;
      }
    }

    #endregion

    #region InPlace Property

    /// <summary>
    /// Starts as true, but the constructor always overwrites it with its inPlace argument.
    /// </summary>
    private bool m_inPlace = true;

    public bool InPlace
    {
      get
      {
        return m_inPlace;
      }
    }

    #endregion

    #region ICellEditor Members

    /// <summary>
    /// Both fitted sizes return -1; this editor computes no size from its control's content.
    /// </summary>
    int Xceed.Grid.ICellEditor.GetFittedWidth() { return -1; }
    int Xceed.Grid.ICellEditor.GetFittedHeight( AutoHeightMode mode ) { return -1; }
    #endregion
  }
}
