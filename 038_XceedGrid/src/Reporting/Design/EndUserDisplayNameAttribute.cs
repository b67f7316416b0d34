/*
 * Attribute holding an end-user display name. A null name is stored as an empty string, so
 * equality, hashing and the length check never see null. Equality is an ordinal string comparison
 * of the names.
 */
using System;

namespace Xceed.Grid.Reporting.Design
{
  [AttributeUsage( AttributeTargets.All )]
  public class EndUserDisplayNameAttribute : Attribute
  {
    private string m_displayName;

    public EndUserDisplayNameAttribute( string displayName )
    {
      m_displayName = ( displayName == null ) ? string.Empty : displayName;
    }

    public override bool Equals( object obj )
    {
      //If the two qualifiers are the same object, just return true.
      if( obj == this )
        return true;

      EndUserDisplayNameAttribute endUserDisplayNameAttribute = obj as EndUserDisplayNameAttribute;

      if( endUserDisplayNameAttribute == null )
        return false;

      return( endUserDisplayNameAttribute.DisplayName == m_displayName );
    }

    public override int GetHashCode()
    {
      return m_displayName.GetHashCode();
    }

    public override bool IsDefaultAttribute()
    {
      // An empty name, including one built from null, is treated as the default value.
      return ( m_displayName.Length == 0 );
    }

    public string DisplayName
    {
      get
      {
        return m_displayName;
      }
    }
  }
}
