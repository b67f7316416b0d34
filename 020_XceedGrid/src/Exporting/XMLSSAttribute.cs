/*
 * Holds the prefix, local name, namespace and value of one XML attribute and writes it onto the
 * element an XmlWriter currently has open. The short constructor uses the prefix "ss" and a null
 * namespace, the same values as DefaultPrefix and DefaultNameSpace.
 */
using System;
using System.Xml;

namespace Xceed.Grid.Exporting
{
  public class XMLSSAttribute
  {
    public const string DefaultPrefix = "ss";
    public const string DefaultNameSpace = null;

    public XMLSSAttribute( string localName, string value )
      : this( "ss", localName, null, value )
    {
    }

    public XMLSSAttribute( string prefix, string localName, string nameSpace, string value )
    {
      m_prefix = prefix;
      m_localName = localName;
      m_nameSpace = nameSpace;
      m_value = value;
    }

    public string Prefix
    {
      get
      {
        return m_prefix;
      }
    }

    public string LocalName
    {
      get
      {
        return m_localName;
      }
    }

    public string NameSpace
    {
      get
      {
        return m_nameSpace;
      }
    }

    public string Value
    {
      get
      {
        return m_value;
      }
      set
      {
        m_value = value;
      }
    }

    internal void WriteWith( XmlWriter xmlWriter )
    {
      if( xmlWriter == null )
        throw new ArgumentNullException( "xmlWriter" );

      // WriteState.Element holds only after WriteStartElement and before any content is written,
      // so callers must write attributes before child nodes or text.
      if( xmlWriter.WriteState != WriteState.Element )
        throw new InvalidOperationException( "Cannot write an attribute outside of an element tag." );

      xmlWriter.WriteAttributeString( m_prefix, m_localName, m_nameSpace, m_value );
    }

    private string m_prefix;
    private string m_localName;
    private string m_nameSpace;
    private string m_value;
  }
}
