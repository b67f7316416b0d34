/*
 * Keeps event delegates in a hashtable keyed by an arbitrary event key, merging handlers per key
 * with Delegate.Combine and Delegate.Remove. RedirectedEventHandlerTable keeps no table of its own
 * and sends reads, writes, handler changes and combining to an owning GridElementBase.
 */
using System;
using System.Collections;
using Xceed.Utils.Collections;

namespace Xceed.Grid.Collections
{
  public class EventHandlerTable : ICloneable
  {
    public EventHandlerTable()
      : this( true )
    {
    }

    /// <summary>
    /// When false, m_events stays null, so the instance works only through a subclass that
    /// overrides every member reading m_events, as RedirectedEventHandlerTable does.
    /// </summary>
    internal EventHandlerTable( bool createLightHashTable )
    {
      if( createLightHashTable )
      {
        m_events = new LightHashtable();
      }
    }

    public EventHandlerTable( EventHandlerTable template )
    {
      if( template == null )
        throw new ArgumentNullException( "template" );

      // Delegates are immutable, so a delegate shared with the template is never changed in place;
      // AddHandler and RemoveHandler store a new delegate instead.
      m_events = new LightHashtable( template.m_events );
    }

    public virtual Delegate this[ object eventKey ]
    {
      get
      {
        return (Delegate)m_events[ eventKey ];
      }

      set
      {
        m_events[ eventKey ] = value;
      }
    }

    public virtual void AddHandler( object eventKey, Delegate handler )
    {
      // Combine with a null existing value yields the handler itself: the first add for a key
      // stores the handler, and the second stores a two-target multicast delegate.
      m_events[ eventKey ] = Delegate.Combine( (Delegate)m_events[ eventKey ], handler);
    }

    public virtual void RemoveHandler( object eventKey, Delegate handler )
    {
      // Removing the last handler makes Delegate.Remove return null, and that null is stored under
      // the key rather than the key being removed.
      m_events[ eventKey ] = Delegate.Remove( (Delegate)m_events[ eventKey ], handler );
    }

    public virtual object Clone()
    {
      return new EventHandlerTable( this );
    }

    /// <summary>
    /// Keys already present here keep their own delegate and are not merged. If both tables hold
    /// key K, this table's handlers for K win and the other table's are ignored.
    /// </summary>
    public virtual void Combine( EventHandlerTable eventHandlerTable )
    {
      if( eventHandlerTable.m_events != null )
      {
        foreach( object eventKey in eventHandlerTable.m_events.Keys )
        {
          if( !m_events.Contains( eventKey ) )
            m_events.Add( eventKey, eventHandlerTable.m_events [ eventKey ] );
        }
      }
    }

    private LightHashtable m_events;
  }

  internal class RedirectedEventHandlerTable : EventHandlerTable
  {
    public RedirectedEventHandlerTable( GridElementBase owner )
      : base( false )
    {
      m_owner = owner;
    }

    public override object Clone()
    {
      // There is no local table to copy, so cloning is refused.
      throw new NotSupportedException();
    }

    public override void AddHandler( object eventKey, Delegate handler )
    {
      m_owner.AddHandler( eventKey, handler );
    }

    public override void RemoveHandler( object eventKey, Delegate handler )
    {
      m_owner.RemoveHandler( eventKey, handler );
    }

    public override Delegate this[ object eventKey ]
    {
      get
      {
        // The owner is read as an IDictionary, and "as" turns a stored value that is not a
        // Delegate into null.
        return ( (IDictionary)m_owner )[ eventKey ] as Delegate;
      }

      set
      {
        ( (IDictionary)m_owner )[ eventKey ] = value;
      }
    }

    public override void Combine( EventHandlerTable eventHandlerTable )
    {
      RedirectedEventHandlerTable redirectedEventHandlerTable = eventHandlerTable as RedirectedEventHandlerTable;
      // Two redirected tables are combined by combining their owners, so any other kind of table
      // is rejected.
      if( redirectedEventHandlerTable == null )
        throw new NotSupportedException();

      m_owner.Combine( redirectedEventHandlerTable.m_owner );
    }

    private GridElementBase m_owner;
  }
}
