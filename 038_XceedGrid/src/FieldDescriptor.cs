/*
 * Describes one data field by its name, display name, value type and read-only flag, all set only
 * in the constructor, with value equality over all four so descriptors can be compared or used as
 * hash keys.
 */
namespace Xceed.Grid
{
  using System;

  internal class FieldDescriptor
  {
    /// <summary>
    /// All three references are rejected when null, so GetHashCode and Equals can use them without
    /// null checks.
    /// </summary>
    public FieldDescriptor( string name, string displayName, Type dataType, bool readOnly )
    {
      if( name == null )
        throw new ArgumentNullException( "name" );
      if( displayName == null )
        throw new ArgumentNullException( "displayName" );
      if( dataType == null )
        throw new ArgumentNullException( "dataType" );

      m_readOnly = readOnly;
      m_name = name;
      m_displayName = displayName;
      m_dataType = dataType;
    }

    public string Name
    {
      get
      {
        return m_name;
      }
    }

    public string DisplayName
    {
      get
      {
        return m_displayName;
      }
    }

    public Type DataType
    {
      get
      {
        return m_dataType;
      }
    }

    public bool ReadOnly
    {
      get
      {
        return m_readOnly;
      }
    }

    public override int GetHashCode()
    {
      int hashCode = 0;

      // The read-only flag sets bit 30 before the other hashes are XORed in, so descriptors
      // differing only in that flag usually hash differently.
      if( m_readOnly )
        hashCode ^= 1 << 30;

      hashCode ^= m_name.GetHashCode();
      hashCode ^= m_displayName.GetHashCode();
      hashCode ^= m_dataType.GetHashCode();

      return hashCode;
    }

    public override bool Equals( object obj )
    {
      FieldDescriptor other = obj as FieldDescriptor;
      if( other == null )
        return false;

      // Compares the same four parts that GetHashCode combines, so equal descriptors always
      // produce equal hash codes; null or any other type returns false.
      return m_readOnly == other.m_readOnly && m_name == other.Name && m_displayName == other.m_displayName && m_dataType == other.m_dataType;
    }

    private bool m_readOnly;
    private Type m_dataType;
    private string m_name;
    private string m_displayName;
  }
}
