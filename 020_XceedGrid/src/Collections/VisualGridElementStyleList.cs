/*
 * A typed list of VisualGridElementStyle objects that keeps its storage in ListBase and raises one
 * StyleChanged event when its contents change or when a contained style raises its own
 * StyleChanged. The insert, remove and set hooks attach or detach the list's handler on each
 * affected style, so the list listens to the styles it holds. Clear detaches every handler before
 * the items go and reports one change afterwards. OnValidate rejects any value that is not a
 * VisualGridElementStyle.
 */
using System;
using System.Collections;
using Xceed.Utils.Collections;
namespace Xceed.Grid.Collections
{
  public class VisualGridElementStyleList : ListBase
  {
    private EventHandler m_styleChanged;
    public bool Contains(VisualGridElementStyle value)
    {
      return base.ListContains(value);
    }
    public int IndexOf(VisualGridElementStyle value)
    {
      return base.ListIndexOf(value);
    }
    public VisualGridElementStyle this[int index]
    {
      get
      {
        return (VisualGridElementStyle)base.ListGetItem(index);
      }
    }
    public void RemoveAt(int index)
    {
      base.ListRemoveAt(index);
    }
    public void Remove(VisualGridElementStyle value)
    {
      base.ListRemove(value);
    }
    public void Insert(int index, VisualGridElementStyle value)
    {
      base.ListInsert(index, value);
    }
    public int Add(VisualGridElementStyle value)
    {
      return base.ListAdd(value);
    }
    public void Clear()
    {
      base.ListClear();
    }
    public event EventHandler StyleChanged
    {
      add
      {
        // The loop builds the combined delegate and lets CompareExchange store it only if the
        // field still holds the value that was read. If another thread changed the field first,
        // the loop retries with the newer value.
        EventHandler eventHandler = this.m_styleChanged;
        EventHandler eventHandler2;
        do
        {
          eventHandler2 = eventHandler;
          eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.m_styleChanged, (EventHandler)System.Delegate.Combine(eventHandler2, value), eventHandler2);
        }
        while (eventHandler != eventHandler2);
      }
      remove
      {
        // Same retry loop as add, but with the handler removed from the delegate instead.
        EventHandler eventHandler = this.m_styleChanged;
        EventHandler eventHandler2;
        do
        {
          eventHandler2 = eventHandler;
          eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.m_styleChanged, (EventHandler)System.Delegate.Remove(eventHandler2, value), eventHandler2);
        }
        while (eventHandler != eventHandler2);
      }
    }
    protected virtual void OnStyleChanged(EventArgs e)
    {
      // With no subscribers the field is null, so nothing is raised.
      if (this.m_styleChanged != null)
      {
        this.m_styleChanged(this, e);
      }
    }
    protected override void OnClear(ref bool cancel)
    {
      base.OnClear(ref cancel);
      // Handlers are detached only when no one cancelled the clear. A cancelled clear keeps the
      // items, so the list keeps listening to them.
      if (!cancel)
      {
        foreach (VisualGridElementStyle current in (IEnumerable)this)
        {
          current.StyleChanged -= new EventHandler(this.element_StyleChanged);
        }
      }
    }
    protected override void OnClearComplete()
    {
      base.OnClearComplete();
      this.OnStyleChanged(EventArgs.Empty);
    }
    protected override void OnInsertComplete(int index, object value)
    {
      base.OnInsertComplete(index, value);
      ((VisualGridElementStyle)value).StyleChanged += new EventHandler(this.element_StyleChanged);
      this.OnStyleChanged(EventArgs.Empty);
    }
    protected override void OnRemoveComplete(int index, object value)
    {
      base.OnRemoveComplete(index, value);
      ((VisualGridElementStyle)value).StyleChanged -= new EventHandler(this.element_StyleChanged);
      this.OnStyleChanged(EventArgs.Empty);
    }
    protected override void OnSetComplete(int index, object oldValue, object newValue)
    {
      // Replacing an item moves the subscription from the old style to the new one. Unlike insert
      // and remove, no list-level StyleChanged is raised here.
      base.OnSetComplete(index, oldValue, newValue);
      ((VisualGridElementStyle)oldValue).StyleChanged -= new EventHandler(this.element_StyleChanged);
      ((VisualGridElementStyle)newValue).StyleChanged += new EventHandler(this.element_StyleChanged);
    }
    protected override void OnValidate(object value)
    {
      base.OnValidate(value);
      if (!(value is VisualGridElementStyle))
      {
        throw new ArgumentException("Only VisualGridElementStyle types can be added to a VisualGridElementStyleList.", "value");
      }
    }
    private void element_StyleChanged(object sender, EventArgs e)
    {
      // Relays a contained style's change with its original EventArgs, but the list itself becomes
      // the sender.
      this.OnStyleChanged(e);
    }
    protected internal VisualGridElementStyleList(VisualGridElementStyleList template) : base(template)
    {
    }
    protected internal VisualGridElementStyleList()
    {
    }
  }
}
