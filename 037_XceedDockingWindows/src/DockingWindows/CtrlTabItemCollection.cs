/*
 * Keeps an ordered list of CtrlTabListItem objects and raises CollectionChange after every insert,
 * replace or remove, while relaying each contained item's ItemChange through its own ItemChange
 * event.
 */
using System;
using System.Collections.ObjectModel;

namespace Xceed.DockingWindows
{
  internal class CtrlTabItemCollection : Collection<CtrlTabListItem>
  {
    public event EventHandler CollectionChange;
    public event EventHandler ItemChange;

    public CtrlTabItemCollection()
    {
    }

    protected override void InsertItem( int index, CtrlTabListItem item )
    {
      base.InsertItem( index, item );
      // Adding the same item twice subscribes twice, so one change of that item is relayed twice.
      item.ItemChange += this.OnItemChange;
      this.OnCollectionChenge();
    }

    protected override void SetItem( int index, CtrlTabListItem item )
    {
      // Detaches the outgoing item first so it stops relaying changes once it has been replaced.
      this[ index ].ItemChange -= this.OnItemChange;
      base.SetItem( index, item );
      item.ItemChange += this.OnItemChange;
      this.OnCollectionChenge();
    }

    protected override void RemoveItem( int index )
    {
      this[ index ].ItemChange -= this.OnItemChange;
      base.RemoveItem( index );
      this.OnCollectionChenge();
    }

    protected virtual void OnCollectionChenge()
    {
      if( this.CollectionChange != null )
        this.CollectionChange( this, EventArgs.Empty );
    }

    private void OnItemChange( object sender, EventArgs e )
    {      
      // Passes the item on as sender so listeners can tell which item changed.
      if( this.ItemChange != null )
        this.ItemChange( sender, e );
    }
  }
}
