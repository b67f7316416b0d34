/*
 * Wraps another PropertyDescriptor and passes every value, type and serialization query straight
 * to it. The only change is DisplayName: while the process-wide end-user mode is switched on, a
 * non-empty EndUserDisplayNameAttribute on the property replaces the usual name. The mode is a
 * static flag, so SetEndUserMode and ResetEndUserMode affect every instance at once. Callers turn
 * it on before showing properties to end users and off afterwards.
 */
using System;
using System.ComponentModel;

namespace Xceed.Grid.Reporting.Design
{
  [ EditorBrowsable( EditorBrowsableState.Never )]
  public class EndUserPropertyDescriptor : PropertyDescriptor
  {
    /// <summary>
    /// Static, so one switch covers every wrapped descriptor in the process.
    /// </summary>
    private static bool s_endUserMode = false;
    private PropertyDescriptor m_baseDescriptor = null;

    /// <summary>
    /// The base constructor takes its attributes from the wrapped descriptor, which is where
    /// DisplayName looks for the end-user name.
    /// </summary>
    public EndUserPropertyDescriptor( PropertyDescriptor baseDescriptor )
      : base( baseDescriptor )
    {
      m_baseDescriptor = baseDescriptor;
    }

    public static void SetEndUserMode()
    {
      s_endUserMode = true;
    }

    public static void ResetEndUserMode()
    {
      s_endUserMode = false;
    }

    public override string DisplayName
    {
      get
      {
        // The override applies only in end-user mode and only when the name is non-empty. In every
        // other case the base name is shown.
        if( s_endUserMode )
        {
          EndUserDisplayNameAttribute attr =
            ( EndUserDisplayNameAttribute )this.Attributes[ typeof( EndUserDisplayNameAttribute ) ];
          if( ( attr != null ) && ( attr.DisplayName.Length > 0 ) )
            return attr.DisplayName;
        }
        return base.DisplayName;
      }
    }

    public override Type ComponentType
    {
      get
      {
        return m_baseDescriptor.ComponentType;
      }
    }

    public override bool IsReadOnly
    {
      get
      {
        return m_baseDescriptor.IsReadOnly;
      }
    }

    public override Type PropertyType
    {
      get
      {
        return m_baseDescriptor.PropertyType;
      }
    }

    public override object GetValue( object component )
    {
      return m_baseDescriptor.GetValue( component );
    }

    public override void SetValue( object component, object value )
    {
      m_baseDescriptor.SetValue( component, value );
    }

    public override bool CanResetValue( object component )
    {
      return m_baseDescriptor.CanResetValue( component );
    }

    public override void ResetValue( object component )
    {
      m_baseDescriptor.ResetValue( component );
    }

    public override bool ShouldSerializeValue( object component )
    {
      return m_baseDescriptor.ShouldSerializeValue( component );
    }
  }
}
