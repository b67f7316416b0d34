/*
 * Wraps another PropertyDescriptor and forwards component type, read-only state, property type and
 * every value operation to it, changing only DisplayName. A static flag shared by all instances
 * controls that name. After SetEndUserMode, a descriptor whose attributes include a non-empty
 * EndUserDisplayNameAttribute shows that name. ResetEndUserMode restores the standard name for
 * every descriptor at once.
 */
using System;
using System.ComponentModel;

namespace Xceed.Grid.Reporting.Design
{
  [EditorBrowsable( EditorBrowsableState.Never )]
  public class EndUserPropertyDescriptor : PropertyDescriptor
  {
    /// <summary>
    /// Static, so turning the mode on or off affects every wrapper in the process, not a single
    /// descriptor.
    /// </summary>
    static bool s_endUserMode;

    private PropertyDescriptor m_baseDescriptor;

    /// <summary>
    /// The base constructor takes the name and attributes from the wrapped descriptor, which is
    /// what DisplayName searches for the end-user name.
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
        if( s_endUserMode == true )
        {
          EndUserDisplayNameAttribute endUserDisplayNameAttribute = ( EndUserDisplayNameAttribute )this.Attributes[ typeof( EndUserDisplayNameAttribute ) ];
          // If the attribute is missing or its name is empty, the standard display name is used
          // instead.
          if( ( endUserDisplayNameAttribute != null ) && ( endUserDisplayNameAttribute.DisplayName.Length > 0 ) )
            return endUserDisplayNameAttribute.DisplayName;
        }

        return base.DisplayName;
      }
    }

    #region PropertyDescriptor members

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

    #endregion
  }
}
