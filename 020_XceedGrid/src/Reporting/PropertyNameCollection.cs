using System;
using System.ComponentModel;
using Xceed.Utils.Collections;

namespace Xceed.Grid.Reporting
{
  /// <summary>
  /// Represents a list of visible property names of a given type. This class cannot be inherited.
  /// </summary>
  public class PropertyNameCollection : ListBase
  {
    /// <summary>
    /// The type whose properties are looked up; it is fixed by the internal constructor, so only
    /// this assembly can create instances.
    /// </summary>
    private Type m_objectType;


    /// <summary>
    /// Removes the first occurrence of a specific property name from the list.
    /// </summary>
    /// <param name="value">The property name to remove from the list.</param>
    public void Remove( string value )
    {
      // An unknown name throws ArgumentException from GetDescriptor rather than being a no-op.
      this.ListRemove( this.GetDescriptor( value ) );
    }

    /// <summary>
    /// Removes the property name at the specified index from the list.
    /// </summary>
    /// <param name="index">The index of the property name to remove.</param>
    public void RemoveAt( int index )
    {
      this.ListRemoveAt( index );
    }

    /// <summary>
    /// Determines whether the list contains a specific property name.
    /// </summary>
    /// <param name="value"> The property name to search for.</param>
    /// <returns>True if item is found in the list; otherwise, false.</returns>
    public bool Contains( string value )
    {
      // An unknown name throws instead of returning false.
      return ( this.ListContains( this.GetDescriptor( value ) ) );
    }

    /// <summary>
    /// Determines the index of the specified property name in the list.
    /// </summary>
    /// <param name="value">The property name to search for.</param>
    /// <returns>The index of the item if found in the list; otherwise, -1.</returns>
    public int IndexOf( string value )
    {
      // An unknown name throws instead of returning -1.
      return ( this.ListIndexOf( this.GetDescriptor( value ) ) );
    }

    /// <summary>
    /// Adds an property name to the list.
    /// </summary>
    /// <param name="value">The property name to add to the list.</param>
    /// <returns>The List position into which the new property was inserted.</returns>
    /// <exception cref="ArgumentException">The property name does not exist in the class specified in the constructor.</exception>
    /// <exception cref="InvalidOperationException">The property name already exists in the collection.</exception>
    public int Add( string value )
    {
      // The list stores PropertyDescriptor objects, not strings; the indexer maps them back to
      // names.
      PropertyDescriptor descriptor = this.GetDescriptor( value );

      // Unlike the style lists, a duplicate here throws instead of being skipped silently.
      if( this.ListContains( descriptor ) )
        throw new InvalidOperationException( "The specified property name already exists in the collection." );

      return ( this.ListAdd( descriptor ) );
    }

    /// <summary>
    /// Gets a property name at the specified index.
    /// </summary>
    /// <exception cref="ArgumentOutOfRangeException">The index is greater than the list's Count.</exception>
    public string this[ int index ]
    {
      get
      {
        return ( ( PropertyDescriptor )this.ListGetItem( index ) ).Name;
      }
    }

    /// <summary>
    /// Removes all the items from the list.
    /// </summary>
    public void Clear()
    {
      this.ListClear();
    }


    internal PropertyNameCollection( Type type )
    {
      m_objectType = type;
    }

    private PropertyDescriptor GetDescriptor( string propertyName )
    {
      // The PropertyDescriptorCollection string indexer is case-sensitive and returns null for an
      // unknown name.
      PropertyDescriptor descriptor = TypeDescriptor.GetProperties( m_objectType )[ propertyName ];

      if( descriptor == null )
        throw new ArgumentException( "The specified property (" + propertyName + ") does not exist in the " +
          m_objectType.Name + " class.", propertyName );

      return descriptor;
    }
  }
}
