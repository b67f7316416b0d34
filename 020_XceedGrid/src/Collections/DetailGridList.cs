/*
 * A growable list typed to DetailGrid. Its public members forward to the base List helpers, and
 * OnValidate rejects any value that is not a DetailGrid. The internal members hide the base
 * Internal methods with DetailGrid-typed signatures, which gives grid code a second way to change
 * the contents.
 */
using System;
using System.Windows.Forms;
using Xceed.Utils.Collections;

namespace Xceed.Grid.Collections
{
  public class DetailGridList : ListBase
  {
    public bool Contains( DetailGrid value )
    {
      return this.ListContains( value );
    }

    public int IndexOf( DetailGrid value )
    {
      return this.ListIndexOf( value );
    }

    public DetailGrid this[ int index ]
    {
      get
      {
        return ( DetailGrid )this.ListGetItem( index );
      }
    }

    public void RemoveAt( int index )
    {
      this.ListRemoveAt( index );
    }

    public void Insert( int index, DetailGrid value )
    {
      this.ListInsert( index, value );
    }

    public void Remove( DetailGrid value )
    {
      this.ListRemove( value );
    }

    public void Clear()
    {
      this.ListClear();
    }

    public int Add( DetailGrid value )
    {
      return this.ListAdd( value );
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
      base.OnValidate( value );

      // Runs the base validation first, then rejects any other type with ArgumentException.
      if( !( value is DetailGrid ) )
        throw new ArgumentException( "Only DetailGrid types can be added to a DetailGridList.", "value" );
    }

    internal DetailGridList( int initialCapacity )
      : base( initialCapacity )
    {
    }

    /// <summary>
    /// Builds the list from another DetailGridList, which is passed to the base constructor.
    /// </summary>
    internal DetailGridList( DetailGridList template )
      : base( template )
    {
    }

    internal int InternalAdd( DetailGrid grid )
    {
      return base.InternalAdd( grid );
    }

    internal void InternalInsert( int index, DetailGrid grid )
    {
      base.InternalInsert( index, grid );
    }

    internal void InternalRemoveAt( int index )
    {
      base.InternalRemoveAt( index );
    }

    internal void InternalRemove( DetailGrid grid )
    {
      base.InternalRemove( grid );
    }

    internal void InternalClear()
    {
      base.InternalClear();
    }
  }
}
