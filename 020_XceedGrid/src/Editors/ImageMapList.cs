/*
 * A typed list of ImageMap entries on top of ListBase: each public member forwards to a base List
 * helper, and OnValidate adds a type check after the base validation. Both constructors are
 * internal, so only this library creates lists, the second one passing its template to the base.
 */
using System;
using Xceed.Utils.Collections;

namespace Xceed.Grid.Editors
{
  public class ImageMapList : ListBase
  {
    internal ImageMapList()
    {
    }

    internal ImageMapList( ImageMapList template )
      : base( template )
    {
    }

    public bool Contains( ImageMap value )
    {
      return this.ListContains( value );
    }

    public int IndexOf( ImageMap value )
    {
      return this.ListIndexOf( value );
    }

    public new ImageMap this[ int index ]
    {
      get
      {
        return ( ImageMap )this.ListGetItem( index );
      }
    }


    public new void RemoveAt( int index )
    {
      this.ListRemoveAt( index );
    }

    public void Insert( int index, ImageMap value )
    {
      this.ListInsert( index, value );
    }

    public void Remove( ImageMap value )
    {
      this.ListRemove( value );
    }

    public new void Clear()
    {
      this.ListClear();
    }

    public int Add( ImageMap value )
    {
      return this.ListAdd( value );
    }

    public void AddRange( ImageMap[] values )
    {
      // Adds one entry at a time in array order, so an exception midway leaves the earlier entries
      // added; a null array throws at the foreach.
      foreach( ImageMap value in values )
      {
        this.Add( value );
      }
    }

    public override bool IsFixedSize
    {
      get
      {
        return false;
      }
    }

    public override bool IsReadOnly
    {
      get
      {
        return false;
      }
    }

    protected override void OnValidate( object value )
    {
      // The base validation runs first; then anything that is not an ImageMap, null included,
      // throws ArgumentException.
      base.OnValidate( value );

      if( !( value is ImageMap ) )
        throw new ArgumentException( "Only ImageMap types can be added to an ImageMapList.", "value" );
    }
  }
}
