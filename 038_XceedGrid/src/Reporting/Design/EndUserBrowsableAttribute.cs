/*
 * Attribute carrying one browsable flag. Two instances are equal when their flags match, and the
 * hash code follows the flag, so equal instances hash alike.
 */
using System;

namespace Xceed.Grid.Reporting.Design
{
  [AttributeUsage( AttributeTargets.All )]
  public class EndUserBrowsableAttribute : Attribute
  {
    private bool m_browsable;

    public EndUserBrowsableAttribute( bool browsable )
    {
      m_browsable = browsable;
    }

    public override bool Equals( object obj )
    {
      //If the two qualifiers are the same object, just return true.
      if( obj == this )
        return true;

      EndUserBrowsableAttribute endUserBrowsableAttribute = obj as EndUserBrowsableAttribute;

      if( endUserBrowsableAttribute == null )
        return false;

      return( endUserBrowsableAttribute.Browsable == m_browsable );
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
