/*
 * Attribute carrying one global browsable flag. Two instances compare equal when their flags
 * match, and the hash code follows the flag, so equal instances hash alike.
 */
using System;

namespace Xceed.Grid.Reporting.Design
{
  [AttributeUsage( AttributeTargets.All )]
  public class EndUserGlobalBrowsableAttribute : Attribute
  {
    private bool m_browsable;

    public EndUserGlobalBrowsableAttribute( bool browsable )
    {
      m_browsable = browsable;
    }

    public override bool Equals( object obj )
    {
      //If the two qualifiers are the same object, just return true.
      if( obj == this )
        return true;

      EndUserGlobalBrowsableAttribute endUserGlobalBrowsableAttribute = obj as EndUserGlobalBrowsableAttribute;

      if( endUserGlobalBrowsableAttribute == null )
        return false;

      return( endUserGlobalBrowsableAttribute.Browsable == m_browsable );
    }

    public override int GetHashCode()
    {
      return m_browsable.GetHashCode();
    }

    /// <summary>
    /// An instance built with true counts as the default, so only false marks a member as differing
    /// from the default.
    /// </summary>
    public override bool IsDefaultAttribute()
    {
      return m_browsable;
    }

    public bool Browsable
    {
      get
      {
        return m_browsable;
      }
    }
  }
}
