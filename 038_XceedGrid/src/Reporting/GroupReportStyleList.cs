/*
 * A typed list of GroupReportStyle objects built on ListBase. Each public member forwards to the
 * matching protected List* method, and the indexer casts the stored object back. The OnInsert
 * override cancels any insertion whose value the list already contains.
 */
using System;

namespace Xceed.Grid.Reporting
{
  public class GroupReportStyleList : Xceed.Utils.Collections.ListBase
  {
    public GroupReportStyleList() : base()
    {
    }
        
    protected GroupReportStyleList( int initialCapacity ) : base( initialCapacity )
    {
    }
        
    public bool Contains( GroupReportStyle value )
    {
      return ( this.ListContains( value ) );
    }
        
    public int IndexOf( GroupReportStyle value )
    {
      return( this.ListIndexOf( value ) );
    }
        
    public GroupReportStyle this[ int index ]
    {
      get
      {
        return ( GroupReportStyle ) this.ListGetItem( index );
      }
    }
        
    public void RemoveAt( int index )
    {
      this.ListRemoveAt( index );
    }

    public void Insert( int index, GroupReportStyle value )
    {
      this.ListInsert( index, value );
    }

    public void Remove( GroupReportStyle value )
    {
      this.ListRemove( value );
    }
        
    public void Clear()
    {
      this.ListClear();
    }

    public int Add( GroupReportStyle value )
    {
      return( this.ListAdd( value ) );
    }

    /// <summary>
    /// Elements are added in array order. A null array throws before anything is added.
    /// </summary>
    public void AddRange( GroupReportStyle[] values )
    {
      if( values == null )
        throw new ArgumentNullException( "values" );

      foreach( GroupReportStyle style in values )
        this.ListAdd( style );
    }

    /// <summary>
    /// The duplicate check runs first. base.OnInsert is reached only when neither this check nor
    /// the caller has set cancel, so a cancel that is already set is kept.
    /// </summary>
    protected override void OnInsert(ref int index, object value, ref bool cancel)
    {
      if( this.ListContains( value ) )
        cancel = true;

      if( !cancel )
        base.OnInsert( ref index, value, ref cancel );
    }
  }
}
