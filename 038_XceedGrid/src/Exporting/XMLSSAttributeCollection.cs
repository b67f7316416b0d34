/*
 * A list of XMLSSAttribute objects keyed by the pair of prefix and local name, plus event argument
 * classes that carry such a list. Lookups scan the list in order and compare names. Add and Insert
 * both pass through OnInsert, which rejects null items and duplicate name pairs.
 * WritingElementEventArgs exposes an attribute collection. Its cell and row subclasses add the
 * grid object involved, and the cell variant also adds a value that can be replaced.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Xceed.Grid.Exporting
{
  public class XMLSSAttributeCollection : System.Collections.CollectionBase
  {
    public XMLSSAttributeCollection()
    {
    }

    public new XMLSSAttribute this[int index]
    {
      get
      {
        return ( XMLSSAttribute )( List[ index ] );
      }
    }

    /// <summary>
    /// Both names must match. When no item matches, this throws ArgumentException instead of
    /// returning null, so callers who are unsure should test with Contains first.
    /// </summary>
    public XMLSSAttribute this[ string prefix, string localName ]
    {
      get
      {
        int index = this.IndexOf( prefix, localName );

        if( index == -1 )
        {
          throw new System.ArgumentException( "No XMLSSAttribute matching the prefix and localName can be found in the collection." );
        }

        return ( XMLSSAttribute )( List[ index ] );
      }
    }

    /// <summary>
    /// Matches on local name alone and returns the first hit in list order. With ss:Type stored
    /// before x:Type, this["Type"] returns ss:Type.
    /// </summary>
    public XMLSSAttribute this[ string localName ]
    {
      get
      {
        int index = this.IndexOf( localName );

        if( index == -1 )
        {
          throw new System.ArgumentException( "No XMLSSAttribute matching the localName can be found in the collection." );
        }

        return ( XMLSSAttribute )( this.List[ index ] );
      }
    }

    public int IndexOf( string prefix, string localName )
    {
      int count = this.Count;

      for( int i = 0; i < count; i++ )
      {
        XMLSSAttribute xmlssAttribute = this[ i ];

        // String == is an ordinal, case-sensitive comparison. A null prefix matches only an item
        // whose prefix is also null.
        if( ( xmlssAttribute.LocalName == localName ) && ( xmlssAttribute.Prefix == prefix ) )
        {
          return i;
        }
      }

      return -1;
    }

    public int IndexOf( string localName )
    {
      int count = this.Count;

      for( int i = 0; i < count; i++ )
      {
        XMLSSAttribute xmlssAttribute = this[ i ];

        if( xmlssAttribute.LocalName == localName )
        {
          return i;
        }
      }

      return -1;
    }

    /// <summary>
    /// Identity here is the name pair, not the reference. A different object with the same prefix
    /// and local name is reported at the index of the stored one.
    /// </summary>
    public int IndexOf( XMLSSAttribute value )
    {
      return this.IndexOf( value.Prefix, value.LocalName );
    }

    public bool Contains( string prefix, string localName )
    {
      if( this.IndexOf( prefix, localName ) == -1 )
      {
        return false;
      }

      return true;
    }

    public bool Contains( string localName )
    {
      if( this.IndexOf( localName ) == -1 )
      {
        return false;
      }

      return true;
    }

    public bool Contains( XMLSSAttribute value )
    {
      if( this.IndexOf( value ) == -1 )
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// CollectionBase calls OnInsert before it stores the item, so throwing here leaves the list
    /// unchanged. The reference cast lets a null value through to the explicit null check.
    /// </summary>
    protected override void OnInsert( int index, object value )
    {
      base.OnInsert( index, value );

      XMLSSAttribute xmlssAttribute = ( XMLSSAttribute )value;

      if( xmlssAttribute == null )
      {
        throw new System.ArgumentNullException( "xmlssAttribute", "Impossible to add a null XMLSSAttribute to the collection." );
      }

      if( this.Contains( xmlssAttribute ) )
      {
        throw new System.InvalidOperationException( "Impossible to add an XMLSSAttribute which has the same prefix and localName as another one already present in the collection." );
      }
    }

    public int Add( XMLSSAttribute xmlssAttribute )
    {
      return List.Add( xmlssAttribute );
    }

    /// <summary>
    /// Each item goes through Add and is validated on its own. If one item collides midway, an
    /// exception is thrown and the items added before it stay in this collection.
    /// </summary>
    public void AddRange( XMLSSAttributeCollection xmlssAttributes )
    {
      if( xmlssAttributes == null )
        throw new ArgumentNullException( "xmlssAttributes" );

      foreach( XMLSSAttribute xmlssAttribute in xmlssAttributes )
      {
        this.Add( xmlssAttribute );
      }
    }

    public void Insert( int index, XMLSSAttribute xmlssAttribute )
    {
      this.List.Insert( index, xmlssAttribute );
    }

    /// <summary>
    /// When no item matches, this throws InvalidOperationException, unlike the indexers, which
    /// throw ArgumentException.
    /// </summary>
    public void Remove( string prefix, string localName )
    {
      int index = this.IndexOf( prefix, localName );

      if( index == -1 )
      {
        throw new System.InvalidOperationException(
          "No XMLSS attribute matching the prefix and localName can be found in the collection." );
      }

      this.RemoveAt( index );
    }

    public void Remove( string localName )
    {
      int index = this.IndexOf( localName );

      if( index == -1 )
      {
        throw new System.InvalidOperationException(
          "No XMLSS attribute matching the localName can be found in the collection." );
      }

      this.RemoveAt( index );
    }
  }

  /// <summary>
  /// Cell and TypeAttribute are read-only, but Value has a setter, so a handler can replace the
  /// text passed in for the cell.
  /// </summary>
  public class WritingCellElementEventArgs : WritingElementEventArgs
  {
    public WritingCellElementEventArgs( XMLSSAttributeCollection attributes, Cell cell,
      XMLSSAttribute typeAttribute, string value )
      : base( attributes )
    {
      m_cell = cell;
      m_typeAttribute = typeAttribute;
      m_value = value;
    }

    public Cell Cell
    {
      get
      {
        return m_cell;
      }
    }

    public XMLSSAttribute TypeAttribute
    {
      get
      {
        return m_typeAttribute;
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

    private Cell m_cell;
    private XMLSSAttribute m_typeAttribute;
    private string m_value;
  }

  /// <summary>
  /// The collection given to the constructor is exposed as it is. Handlers can therefore add or
  /// remove attributes on it directly, subject to the null and duplicate rules in OnInsert.
  /// </summary>
  public class WritingElementEventArgs : System.EventArgs
  {
    public WritingElementEventArgs( XMLSSAttributeCollection attributes )
    {
      m_attributes = attributes;
    }

    public XMLSSAttributeCollection Attributes
    {
      get
      {
        return m_attributes;
      }
    }

    private XMLSSAttributeCollection m_attributes;
  }

  /// <summary>
  /// Pairs the attribute collection with the grid row it describes; the row cannot be changed after
  /// construction.
  /// </summary>
  public class WritingRowElementEventArgs : WritingElementEventArgs
  {
    public WritingRowElementEventArgs( XMLSSAttributeCollection attributes, Row row )
      : base( attributes )
    {
      m_row = row;
    }

    public Row Row
    {
      get
      {
        return m_row;
      }
    }
    
    private Row m_row;
  }
}
