/*
 * A public, editable list of VisualGridElementStyle items that relays each item's StyleChanged
 * event as its own. Each insert subscribes the list to the new item and raises StyleChanged; each
 * removal unsubscribes and raises it. Clear unsubscribes every item before the base clears and
 * raises the event once afterwards. OnValidate rejects any value that is not a
 * VisualGridElementStyle.
 */
using System;
using Xceed.Utils.Collections;
using Xceed.Utils.Data;

namespace Xceed.Grid.Collections
{
  public class VisualGridElementStyleList : ListBase
  {
    public bool Contains( VisualGridElementStyle value )
    {
      return base.ListContains( value );
    }

    public int IndexOf( VisualGridElementStyle value )
    {
      return base.ListIndexOf( value );
    }

    public VisualGridElementStyle this[ int index ]
    {
      get
      {
        return (VisualGridElementStyle)ListGetItem( index );
      }
    }



    public void RemoveAt( int index )
    {
      base.ListRemoveAt( index );
    }

    public void Remove( VisualGridElementStyle value )
    {
      base.ListRemove( value );
    }

    public void Insert( int index, VisualGridElementStyle value )
    {
      base.ListInsert( index, value );
    }

    public int Add( VisualGridElementStyle value )
    {
      return base.ListAdd( value );
    }

    public void Clear()
    {
      base.ListClear();
    }

    /// <summary>
    /// Occurs when the style of at least one of the elements in the list has
    /// changed. This is also raised when an element has been added to, or removed
    /// from the list.
    /// </summary>
    public event EventHandler StyleChanged;

    /// <summary>
    /// Raises the StyleChanged event.
    /// </summary>
    protected virtual void OnStyleChanged( EventArgs e )
    {
      if( StyleChanged != null )
        StyleChanged( this, e );
    }

    #region ListBase overriden members

    /// <summary>
    /// Unsubscribes from every item while the items are still in the list, and only when the base
    /// handler has not cancelled. StyleChanged is raised once afterwards, in OnClearComplete.
    /// </summary>
    protected override void OnClear( ref bool cancel )
    {
      base.OnClear( ref cancel );

      if( !cancel )
      {
        foreach( VisualGridElementStyle gridElement in this )
        {
          gridElement.StyleChanged -= new EventHandler( element_StyleChanged );
        }
      }
    }

    protected override void OnClearComplete()
    {
      base.OnClearComplete();
      this.OnStyleChanged( EventArgs.Empty );
    }

    /// <summary>
    /// Each call builds a new delegate, yet -= in the removal hooks still detaches it, because
    /// delegates compare equal when their target and method match.
    /// </summary>
    protected override void OnInsertComplete( int index, object value )
    {
      base.OnInsertComplete( index, value );
      (value as VisualGridElementStyle).StyleChanged += new EventHandler( element_StyleChanged );
      this.OnStyleChanged( EventArgs.Empty );
    }

    protected override void OnRemoveComplete( int index, object value )
    {
      base.OnRemoveComplete( index, value );
      (value as VisualGridElementStyle).StyleChanged -= new EventHandler( element_StyleChanged );
      this.OnStyleChanged( EventArgs.Empty );
    }

    /// <summary>
    /// Moves the subscription from the old item to the new one; this hook raises no StyleChanged.
    /// </summary>
    protected override void OnSetComplete( int index, object oldValue, object newValue )
    {
      base.OnSetComplete( index, oldValue, newValue );
      (oldValue as VisualGridElementStyle).StyleChanged -= new EventHandler( element_StyleChanged );
      (newValue as VisualGridElementStyle).StyleChanged += new EventHandler( element_StyleChanged );
    }

    /// <summary>
    /// The is test is also false for null, so null entries are refused along with other types.
    /// </summary>
    protected override void OnValidate( object value )
    {
      base.OnValidate( value );

      if( !( value is VisualGridElementStyle ) )
      {
        throw new ArgumentException( "Only VisualGridElementStyle types can be added to a VisualGridElementStyleList.", "value" );
      }
    }
    #endregion

    /// <summary>
    /// Called when one of the elements within the list raise the StyleChanged event.
    /// </summary>
    private void element_StyleChanged( object sender, EventArgs e )
    {
      // Passes the item's EventArgs through unchanged, but listeners receive this list as the
      // sender rather than the style that changed.
      this.OnStyleChanged( e );
    }
    #region Constructor / Destructor

    /// <summary>
    /// Both constructors are protected internal, so instances come only from this assembly or from
    /// subclasses; the template is handed straight to ListBase.
    /// </summary>
    protected internal VisualGridElementStyleList( VisualGridElementStyleList template )
      : base( template )
    {
    }

    protected internal VisualGridElementStyleList()
      : base()
    {
    }
    #endregion
  }
}
