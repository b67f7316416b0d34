/*
 * Three marker attributes carry end-user settings: one browsable flag, one display name and one
 * global browsable flag. Each compares by its stored value, not by reference, and hashes that
 * value. IsDefaultAttribute reports true for a browsable flag of true or an empty display name. An
 * attribute in that state counts as the default and can be treated as if it were not applied.
 */
using System;
using System.ComponentModel;

namespace Xceed.Grid.Reporting.Design
{
  [ AttributeUsage( AttributeTargets.All )]
  public class EndUserBrowsableAttribute : Attribute
  {
    private bool m_browsable;

    public EndUserBrowsableAttribute( bool browsable )
    {
      m_browsable = browsable;
    }

    public bool Browsable
    {
      get { return m_browsable; }
    }

    public override bool Equals( object obj )
    {
      if( obj == this )
      {
        return true;
      }

      if( obj is EndUserBrowsableAttribute )
      {
        return ( ( ( EndUserBrowsableAttribute )obj ).Browsable == m_browsable );
      }
      return false;
    }

    public override int GetHashCode()
    {
      return m_browsable.GetHashCode();
    }

    /// <summary>
    /// True counts as the default, so only an explicit false marks a member as hidden.
    /// </summary>
    public override bool IsDefaultAttribute()
    {
      return m_browsable;
    }
  }

  [ AttributeUsage( AttributeTargets.All )]
  public class EndUserDisplayNameAttribute : Attribute
  {
    private string m_displayName;

    public EndUserDisplayNameAttribute( string displayName )
    {
      // Null is turned into an empty string, so GetHashCode, Equals and Length never see null.
      m_displayName = ( displayName != null ) ? displayName : string.Empty;
    }

    public string DisplayName
    {
      get { return m_displayName; }
    }

    public override bool Equals( object obj )
    {
      if( obj == this )
      {
        return true;
      }

      if( obj is EndUserDisplayNameAttribute )
      {
        return ( ( ( EndUserDisplayNameAttribute )obj ).DisplayName == m_displayName );
      }
      return false;
    }

    public override int GetHashCode()
    {
      return m_displayName.GetHashCode();
    }

    public override bool IsDefaultAttribute()
    {
      // An empty name is the default; EndUserPropertyDescriptor then keeps the ordinary display
      // name.
      return ( m_displayName.Length == 0 );
    }
  }

  [ AttributeUsage( AttributeTargets.All )]
  public class EndUserGlobalBrowsableAttribute : Attribute
  {
    private bool m_browsable;

    public EndUserGlobalBrowsableAttribute( bool browsable )
    {
      m_browsable = browsable;
    }

    public bool Browsable
    {
      get { return m_browsable; }
    }

    public override bool Equals( object obj )
    {
      if( obj == this )
      {
        return true;
      }

      if( obj is EndUserGlobalBrowsableAttribute )
      {
        return ( ( ( EndUserGlobalBrowsableAttribute )obj ).Browsable == m_browsable );
      }
      return false;
    }

    public override int GetHashCode()
    {
      return m_browsable.GetHashCode();
    }

    /// <summary>
    /// Same rule as EndUserBrowsableAttribute: true is the default state.
    /// </summary>
    public override bool IsDefaultAttribute()
    {
      return m_browsable;
    }
  }
}
