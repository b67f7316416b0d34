/*
 * A mutable list of ToolWindow objects that adds public add, insert, remove and clear methods on
 * top of ReadOnlyToolWindowCollection and reports changes to internal subscribers. Each mutation
 * goes through a base List* helper, while the OnInsertComplete and OnRemoveComplete overrides
 * raise ToolWindowAdded and ToolWindowRemoved. SetChildIndex reorders through the base and raises
 * ToolWindowOrderChanged only when the base reports that something moved. AsReadOnly copies the
 * current contents into a separate read-only collection.
 */
using System;
using System.Collections;

using Xceed.Utils.Collections;

namespace Xceed.DockingWindows
{
  public class ToolWindowCollection : ReadOnlyToolWindowCollection
  {
    // Public Methods
    public void RemoveAt( int index )
    {
      base.ListRemoveAt( index );
    }

    public void Insert( int index, ToolWindow toolWindow )
    {
      base.ListInsert( index, toolWindow );
    }

    public void Remove( ToolWindow toolWindow )
    {
      base.ListRemove( toolWindow );
    }

    public void Clear()
    {
      base.ListClear();
    }

    public int Add( ToolWindow toolWindow )
    {
      return base.ListAdd( toolWindow );
    }

    #region IList Members

    /// <summary>
    /// Both this flag and IsReadOnly report false, so IList callers treat the collection as
    /// resizable and writable.
    /// </summary>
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
    #endregion

    #region Protected Methods
    /// <summary>
    /// The base hook runs before subscribers are told, and the cast throws InvalidCastException for
    /// any inserted value that is not a ToolWindow.
    /// </summary>
    protected override void OnInsertComplete( int index, object value )
    {
      base.OnInsertComplete( index, value );

      ToolWindow toolWindow = (ToolWindow)value;

      if( this.m_onToolWindowAdded != null )
      {
        this.m_onToolWindowAdded( this, new ToolWindowEventArgs( toolWindow ) );
      }
    }

    /// <summary>
    /// Subscribers to ToolWindowRemoved are notified before the base hook runs, which is the
    /// reverse of the order used in OnInsertComplete.
    /// </summary>
    protected override void OnRemoveComplete( int index, object value )
    {
      ToolWindow toolWindow = (ToolWindow)value;

      if( this.m_onToolWindowRemoved != null )
      {
        this.m_onToolWindowRemoved( this, new ToolWindowEventArgs( toolWindow ) );
      }

      base.OnRemoveComplete( index, value );
    }
    #endregion

    #region Internal Constructors
    internal ToolWindowCollection()
    {
    }
    #endregion

    #region Internal Properties

    /// <summary>
    /// A new collection is built on every read, so windows added to or removed from this list
    /// afterwards do not show up in a copy already returned.
    /// </summary>
    internal ReadOnlyToolWindowCollection AsReadOnly
    {
      get
      {
        ReadOnlyToolWindowCollection readOnlyCollection = new ReadOnlyToolWindowCollection();

        foreach( ToolWindow toolWindow in this )
        {
          readOnlyCollection.InternalAdd( toolWindow );
        }

        return readOnlyCollection;
      }
    }
    #endregion

    #region Internal Methods

    /// <summary>
    /// ArraySetChildIndex reports whether the order changed, and when it returns false no event is
    /// raised.
    /// </summary>
    internal void SetChildIndex( ToolWindow child, int newIndex )
    {
      if( base.ArraySetChildIndex( child, newIndex ) && m_onToolWindowOrderChanged != null )
      {
        m_onToolWindowOrderChanged( this, new ToolWindowEventArgs( child ) );
      }
    }

    /// <summary>
    /// Subscription is lock-free. The loop reads the current delegate, builds the combined one, and
    /// publishes it with CompareExchange only if the field still holds the value that was read. If
    /// another thread changed the field in the meantime, the loop retries, so no handler is lost.
    /// The other two events use the same pattern.
    /// </summary>
    internal event ToolWindowEventHandler ToolWindowAdded
    {
      add
      {
        ToolWindowEventHandler h;
        ToolWindowEventHandler newValue;
        do
        {
          h = m_onToolWindowAdded;
          newValue = (ToolWindowEventHandler)Delegate.Combine( h, value );
        }
        while( System.Threading.Interlocked.CompareExchange<ToolWindowEventHandler>( ref m_onToolWindowAdded, newValue, h ) != h );
      }
      // Delegate.Remove returns null once the last handler is removed, which leaves the field null
      // so the raise sites skip the call.
      remove
      {
        ToolWindowEventHandler h;
        ToolWindowEventHandler newValue;
        do
        {
          h = m_onToolWindowAdded;
          newValue = (ToolWindowEventHandler)Delegate.Remove( h, value );
        }
        while( System.Threading.Interlocked.CompareExchange<ToolWindowEventHandler>( ref m_onToolWindowAdded, newValue, h ) != h );
      }
    }

    internal event ToolWindowEventHandler ToolWindowRemoved
    {
      add
      {
        ToolWindowEventHandler h;
        ToolWindowEventHandler newValue;
        do
        {
          h = m_onToolWindowRemoved;
          newValue = (ToolWindowEventHandler)Delegate.Combine( h, value );
        }
        while( System.Threading.Interlocked.CompareExchange<ToolWindowEventHandler>( ref m_onToolWindowRemoved, newValue, h ) != h );
      }
      remove
      {
        ToolWindowEventHandler h;
        ToolWindowEventHandler newValue;
        do
        {
          h = m_onToolWindowRemoved;
          newValue = (ToolWindowEventHandler)Delegate.Remove( h, value );
        }
        while( System.Threading.Interlocked.CompareExchange<ToolWindowEventHandler>( ref m_onToolWindowRemoved, newValue, h ) != h );
      }
    }

    internal event ToolWindowEventHandler ToolWindowOrderChanged
    {
      add
      {
        ToolWindowEventHandler h;
        ToolWindowEventHandler newValue;
        do
        {
          h = m_onToolWindowOrderChanged;
          newValue = (ToolWindowEventHandler)Delegate.Combine( h, value );
        }
        while( System.Threading.Interlocked.CompareExchange<ToolWindowEventHandler>( ref m_onToolWindowOrderChanged, newValue, h ) != h );
      }
      remove
      {
        ToolWindowEventHandler h;
        ToolWindowEventHandler newValue;
        do
        {
          h = m_onToolWindowOrderChanged;
          newValue = (ToolWindowEventHandler)Delegate.Remove( h, value );
        }
        while( System.Threading.Interlocked.CompareExchange<ToolWindowEventHandler>( ref m_onToolWindowOrderChanged, newValue, h ) != h );
      }
    }
    #endregion

    #region Private Members

    private ToolWindowEventHandler m_onToolWindowAdded;
    private ToolWindowEventHandler m_onToolWindowRemoved;
    private ToolWindowEventHandler m_onToolWindowOrderChanged;
    #endregion
  }

  /// <summary>
  /// Carries the affected ToolWindow to handlers of the three collection events.
  /// </summary>
  internal class ToolWindowEventArgs : EventArgs
  {
    // Public Constructors
    public ToolWindowEventArgs( ToolWindow toolWindow )
    {
      m_toolWindow = toolWindow;
    }

    #region Public Properties

    public ToolWindow ToolWindow
    {
      get
      {
        return m_toolWindow;
      }
    }
    #endregion

    // Private Members
    private ToolWindow m_toolWindow;
  }
}
