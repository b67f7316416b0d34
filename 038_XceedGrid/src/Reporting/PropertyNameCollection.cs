/*
 * Keeps a list of property names that belong to one type. Each name is stored as the
 * PropertyDescriptor that TypeDescriptor returns for it. Every string-taking method turns the name
 * into its descriptor before forwarding to ListBase, and the indexer turns a descriptor back into
 * its Name. A name the type does not have raises ArgumentException.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using Xceed.Utils.Collections;

namespace Xceed.Grid.Reporting
{
  public class PropertyNameCollection : ListBase
  {
    public void Remove( string value )
    {
      this.ListRemove( GetDescriptor( value ) );
    }
        
    public void RemoveAt( int index )
    {
      this.ListRemoveAt( index );
    }
        
    public bool Contains( string value )
    {
      return( this.ListContains( GetDescriptor( value ) ) );
    }
        
    public int IndexOf( string value )
    {
      return( this.ListIndexOf( GetDescriptor( value ) ) );
    }
        
    /// <summary>
    /// An unknown name throws ArgumentException inside GetDescriptor before the duplicate check
    /// runs. A known name that is already present throws InvalidOperationException instead of being
    /// ignored.
    /// </summary>
    public int Add( string value )
    {
      PropertyDescriptor descriptor = this.GetDescriptor( value );
      if( this.ListContains( descriptor ) )
        throw new InvalidOperationException( "The specified property name already exists in the collection." );
      else
        return( this.ListAdd( descriptor ) );
    }
        
    public string this[ int index ]
    {
      get
      {
        return ( ( PropertyDescriptor ) this.ListGetItem( index ) ).Name;
      }
    }
        
    public void Clear()
    {
      this.ListClear();
    }
        
    internal PropertyNameCollection( Type type )
    {
      m_objectType = type;
    }
        
    /// <summary>
    /// The PropertyDescriptorCollection string indexer returns null for a missing name, and that
    /// null is turned into an ArgumentException that names both the property and the type.
    /// </summary>
    private PropertyDescriptor GetDescriptor( string propertyName )
    {
      PropertyDescriptor descriptor = TypeDescriptor.GetProperties( m_objectType )[ propertyName ];
      if( descriptor == null )
        throw new ArgumentException( 
          "The specified property (" 
          + propertyName + ") does not exist in the " 
          + m_objectType.Name + " class.",
          propertyName );
      return( descriptor );
    }

    private Type m_objectType;
  }
}
