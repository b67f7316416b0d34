/*
 * List of ToolWindow objects built on ListBase that also maps each window's Key to the window in a
 * Hashtable, so lookups by key need no scan. Its public setters and OnSet throw, and it reports
 * itself read-only and fixed-size. Insertions and removals made through ListBase pass through the
 * hooks below: OnValidate checks the type, OnInsert rejects missing or duplicate keys, and the
 * completion hooks keep the key table matching the list.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using Xceed.Utils.Collections;

namespace Xceed.DockingWindows
{
  public class ReadOnlyToolWindowCollection : ListBase
  {
    /// <summary>
    /// Keys use ordinary case-sensitive string equality, so "Output" and "output" count as
    /// different keys.
    /// </summary>
    private Hashtable m_toolWindowKeys = new Hashtable();

    #region Public Methods

    public bool Contains( ToolWindow toolWindow )
    {
      return base.ListContains( toolWindow );
    }

    public int IndexOf( ToolWindow toolWindow )
    {
      return base.ListIndexOf( toolWindow );
    }

    /// <summary>
    /// An unknown key gives null from the table and so -1; a null key makes the Hashtable throw
    /// ArgumentNullException.
    /// </summary>
    public int IndexOf( string toolWindowKey )
    {
      ToolWindow toolWindow = m_toolWindowKeys[toolWindowKey] as ToolWindow;

      if( toolWindow != null )
        return IndexOf( toolWindow );
      else
        return -1;
    }

    #endregion Public Methods

    #region Public Indexers

    public ToolWindow this[int index]
    {
      get
      {
        return ListGetItem( index ) as ToolWindow;
      }
      set
      {
        throw new NotSupportedException( "Setting a ToolWindow by index is not supported by a ToolWindowCollection object." );
      }
    }

    public ToolWindow this[string toolWindowKey]
    {
      get
      {
        return m_toolWindowKeys[toolWindowKey] as ToolWindow;
      }
      set
      {
        throw new NotSupportedException( "Setting a ToolWindow by name is not supported by a ToolWindowCollection object." );
      }
    }

    #endregion

    #region Internal Constructor

    /// <summary>
    /// Internal, so only code inside the assembly can create instances.
    /// </summary>
    internal ReadOnlyToolWindowCollection()
    {
    }

    #endregion

    #region Base Class Overrides

    /// <summary>
    /// Hides the base CopyTo to give callers a ToolWindow-typed array parameter.
    /// </summary>
    public new void CopyTo( ToolWindow[] array, int startIndex )
    {
      base.CopyTo( array, startIndex );
    }

    public override bool IsFixedSize
    {
      get
      {
        return true;
      }
    }

    public override bool IsReadOnly
    {
      get
      {
        return true;
      }
    }

    protected override void OnValidate( object value )
    {
      base.OnValidate( value );

      // The is test is also false for null, so null values are rejected here.
      if( !( value is ToolWindow ) )
        throw new ArgumentException( "Only ToolWindow types can be added to a ToolWindowCollection.", "value" );
    }

    protected override void OnSet( int index, object oldValue, object newValue, ref bool cancel )
    {
      throw new NotSupportedException( "Setting a ToolWindow by index is not supported by a ToolWindowCollection object." );
    }

    /// <summary>
    /// The key is only checked here and enters the table in OnInsertComplete, so an insert that
    /// stops before completing leaves no key behind.
    /// </summary>
    protected override void OnInsert( ref int index, object value, ref bool cancel )
    {
      ToolWindow toolWindow = value as ToolWindow;

      if( ( toolWindow.Key == null ) || ( toolWindow.Key.Length == 0 ) )
        throw new ArgumentException( "A ToolWindow must have a non-null and non-empty value for its Key property." );

      if( m_toolWindowKeys.Contains( toolWindow.Key ) )
        throw new ArgumentException( "A ToolWindow with the same key already exist in this ToolWindowCollection.", "value" );

      base.OnInsert( ref index, value, ref cancel );
    }

    protected override void OnInsertComplete( int index, object value )
    {
      base.OnInsertComplete( index, value );

      ToolWindow toolWindow = value as ToolWindow;
      m_toolWindowKeys.Add( toolWindow.Key, value );
    }

    protected override void OnRemoveComplete( int index, object value )
    {
      ToolWindow toolWindow = value as ToolWindow;
      m_toolWindowKeys.Remove( toolWindow.Key );

      base.OnRemoveComplete( index, value );
    }

    protected override void OnClearComplete()
    {
      m_toolWindowKeys.Clear();

      base.OnClearComplete();
    }
   
    #endregion
  }
}
