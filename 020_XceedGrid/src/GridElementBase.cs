/*
 * Stores an element's property values and event handlers together in one small array of key/value
 * pairs; a value that is a Delegate is treated as an event handler and any other value as a
 * property. Property reads fall back through a chain of template elements, so an element built
 * from a template sees the template's values until it sets its own, while raised events call the
 * local handlers and then those on every template up the chain. Detaching copies entries from an
 * origin and re-links its template through a table of templates that were already cloned. Two
 * accessibility classes route each member through Control.Invoke when the grid control needs it,
 * then run an overridable Core method; the visual subclass derives states and screen bounds from
 * the grid's paint manager.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;
using Xceed.Grid.Collections;

namespace Xceed.Grid
{
  public abstract class GridElementBase : MarshalByRefObject
  {
    // The object to return when a property has not been set.
    // This allows to differenciate if a property has a value of null
    // or if it has not been set.
    protected static readonly object PropertyNotSetObject = new object();

    /// <summary>
    /// Next element in the lookup chain; null ends the chain. Only the template constructor and
    /// DetachFromTemplate assign it.
    /// </summary>
    private GridElementBase m_template;
    /// <summary>
    /// Null means no entries. AddEntry and RemoveEntry replace the whole array on each change, so
    /// its length equals the entry count and the newest entry sits at index 0.
    /// </summary>
    private DictionaryEntry[] m_entries;

    protected GridElementBase()
    {
    }

    /// <summary>
    /// The template is required here; an element created this way reads unset properties and raises
    /// events through it.
    /// </summary>
    protected GridElementBase( GridElementBase template )
    {
      if( template == null )
      {
        throw new ArgumentNullException( "template" );
      }

      m_template = template;
    }

    /// <summary>
    /// With copyEvents the origin's array is duplicated wholesale and replaces this element's
    /// entries, handlers included. Without it, only non-delegate values are merged in through
    /// SetEntryValue, which overwrites matching keys and keeps this element's own handlers.
    /// </summary>
    internal void CopyEntriesFrom( GridElementBase origin, bool copyEvents )
    {
      if( origin == null )
        throw new ArgumentNullException( "origin" );

      DictionaryEntry[] originEntries = origin.m_entries;

      // An origin with no entries leaves this element's entries as they are.
      if( originEntries == null )
        return;

      int originEntriesLength = originEntries.Length;

      // When copying events is specified, make a copy of all the dictionary entries
      if( copyEvents )
      {
        // Create the new entries
        m_entries = new DictionaryEntry[ originEntriesLength ];
        // DictionaryEntry is a struct, so the new array has its own slots, while the key and value
        // objects are shared with the origin.
        Array.Copy( originEntries, 0, m_entries, 0, originEntriesLength );

        this.OnEntriesCreated();
      }
      else
      {
        // Copy only the non-event values
        for( int i = 0; i < originEntriesLength; i++ )
        {
          DictionaryEntry originEntry = originEntries[ i ];

          // Prevent the current element from using events handlers defined by the origin element
          if( !( originEntry.Value is Delegate ) )
          {
            // SetEntryValue overwrites a key already present here; a new key goes to the front
            // through AddEntry.
            this.SetEntryValue( originEntry.Key, originEntry.Value );
          }
        }
      }
    }

    /// <summary>
    /// The InheritanceDemand restricts overriding to code signed with the given strong-name key.
    /// After the entries are copied, the template link is rebuilt from the table. If the origin has
    /// no template, this element loses its own. When a template is being cloned, origin→this is
    /// recorded. The origin's template must already be a key in the table, so templates have to be
    /// detached before the elements that use them. Example: T was cloned to T′ and the table holds
    /// {T: T′}; detaching E (template T) into E′ sets E′'s template to T′.
    /// </summary>
    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal virtual void DetachFromTemplate( GridElementBase origin, bool copyEvents, Hashtable clonedTemplateList, bool cloningTemplate )
    {
      if( origin == null )
        throw new ArgumentNullException( "origin" );

      this.CopyEntriesFrom( origin, copyEvents );

      // Copy over the template
      GridElementBase originTemplate = origin.m_template;

      if( originTemplate == null )
      {
        m_template = null;

        if( cloningTemplate && ( clonedTemplateList != null ) )
          clonedTemplateList.Add( origin, this );
      }
      else
      {
        if( !clonedTemplateList.ContainsKey( originTemplate ) )
          throw new Xceed.Grid.GridInternalException( "An unexpected error occured while creating a GridElement." );

        m_template = ( GridElementBase )clonedTemplateList[ originTemplate ];

        if( cloningTemplate )
          clonedTemplateList.Add( origin, this );
      }

    }

    #region Properties Property (protected)

    [Obsolete( "The Properties property is obsolete.  The GetPropertyValue, SetPropertyValue and RemovePropertyValue methods should be used instead." )]
    protected IDictionary Properties
    {
      get
      {
        // Each read builds a new wrapper around this element.
        return new RedirectedPropertiesDictionary( this );
      }
    }

    #endregion

    /// <summary>
    /// A key stored locally wins, even with a null value. If the key is absent, the lookup recurses
    /// into the template, and so on up the chain. Example: the element sets K to null and its
    /// template holds K = 5; the result is null. If only the template holds K, the result is 5. If
    /// nobody holds K, the result is PropertyNotSetObject. Unlike the Entry methods, the key must
    /// not be null.
    /// </summary>
    protected internal object GetPropertyValue( object key )
    {
      if( key == null )
        throw new ArgumentNullException( "key" );

      int entryIndex = this.IndexOf( key );

      // If the value isn't set, defer to the template (if it exists)
      // Property value search chain : local value -> template property chain -> default value
      if( entryIndex == -1 )
      {
        if( this.Template != null )
          return this.Template.GetPropertyValue( key );

        return GridElementBase.PropertyNotSetObject;
      }
      else
      {
        return m_entries[ entryIndex ].Value;
      }
    }

    /// <summary>
    /// The value is written only on this element and shadows, without changing, any template value.
    /// </summary>
    protected internal void SetPropertyValue( object key, object value )
    {
      this.SetEntryValue( key, value );
    }

    /// <summary>
    /// Only the local entry goes, so later reads fall back to the template again.
    /// </summary>
    protected void RemovePropertyValue( object key )
    {
      this.RemoveEntry( key );
    }

    /// <summary>
    /// Only this element's own entries are checked; inherited template values do not count.
    /// </summary>
    protected internal bool IsPropertyDefined( object key )
    {
      return ( this.IndexOf( key ) != -1 );
    }

    /// <summary>
    /// Only the immediate template is checked, not templates further up the chain.
    /// </summary>
    protected bool IsTemplatePropertyDefined( object key )
    {
      if( m_template == null )
        return false;

      return ( m_template.IndexOf( key ) != -1 );
    }

    #region Events Property (protected)

    [Obsolete( "The Events property is obsolete.  The RemoveHandler and AddHandler methods should be used instead." )]
    protected EventHandlerTable Events
    {
      get
      {
        // Each read builds a new wrapper around this element.
        return new RedirectedEventHandlerTable( this );
      }
    }

    #endregion

    /// <summary>
    /// Delegate.Combine(null, handler) returns the handler itself, so the first subscription
    /// creates the entry. Handlers on templates are not touched.
    /// </summary>
    protected internal virtual void AddHandler( object eventKey, Delegate handler )
    {
      Delegate eventHandlers = this.GetEntryValue( eventKey ) as Delegate;
      this.SetEntryValue( eventKey, Delegate.Combine( eventHandlers, handler ) );
    }

    protected internal virtual void RemoveHandler( object eventKey, Delegate handler )
    {
      Delegate eventHandlers = this.GetEntryValue( eventKey ) as Delegate;
      // Removing a handler that was never added returns the existing list unchanged, and that list
      // is written back.
      Delegate newEventHandlers = Delegate.Remove( eventHandlers, handler );

      // Once the last handler is removed, the entry is dropped altogether rather than kept as a
      // null value.
      if( newEventHandlers == null )
      {
        this.RemoveEntry( eventKey );
      }
      else
      {
        this.SetEntryValue( eventKey, newEventHandlers );
      }
    }

    /// <summary>
    /// Only delegate entries are taken from the other element, and only for keys this element
    /// lacks. An existing local handler list for the same key is kept as is, not combined with the
    /// incoming one.
    /// </summary>
    internal void Combine( GridElementBase gridElementBase )
    {
      if( gridElementBase.m_entries == null )
        return;

      foreach( DictionaryEntry entry in gridElementBase.m_entries )
      {
        if( entry.Value is Delegate && ( !this.ContainsEntry( entry.Key ) ) )
        {
          AddEntry( entry.Key, entry.Value );
        }
      }
    }

    /// <summary>
    /// Every level fires, nearest first: the element's own handlers, then each template's in chain
    /// order. The sender is always this element, even for template handlers. DynamicInvoke wraps an
    /// exception thrown by a handler in a TargetInvocationException, and that ends the walk.
    /// </summary>
    protected void RaiseEvent( object eventKey, EventArgs e )
    {
      if( eventKey == null )
        throw new ArgumentNullException( "key" );

      int eventEntryIndex = this.IndexOf( eventKey );

      // A non-delegate value stored under the event key counts as no handler.
      Delegate eventHandler = ( eventEntryIndex == -1 ) ? null : ( m_entries[ eventEntryIndex ].Value as Delegate );

      if( eventHandler != null )
      {
        eventHandler.DynamicInvoke( new object[] { this, e } );
      }

      // Search in the template
      GridElementBase template;

      // Unlike GetPropertyValue, the walk does not stop at the first level that has a handler.
      for( template = m_template; template != null; template = template.m_template )
      {
        eventEntryIndex = template.IndexOf( eventKey );

        eventHandler = ( eventEntryIndex == -1 ) ? null : ( template.m_entries[ eventEntryIndex ].Value as Delegate );

        if( eventHandler != null )
        {
          eventHandler.DynamicInvoke( new object[] { this, e } );
        }
      }
    }

    #region Internal Members

    #region Template Property (internal)

    internal GridElementBase Template
    {
      get
      {
        return m_template;
      }
    }

    #endregion

    /// <summary>
    /// Linear scan with reference equality on object, not Equals, so keys match only when they are
    /// the same instance. Two boxed ints of equal value are different keys. Returns -1 when there
    /// are no entries.
    /// </summary>
    internal int IndexOf( object key )
    {
      if( m_entries != null )
      {
        for( int i = 0; i != m_entries.Length; i++ )
        {
          if( m_entries[ i ].Key == key )
            return i;
        }
      }

      return -1;
    }

    /// <summary>
    /// Hook that runs when the entry array is dropped to null, either by RemoveEntry of the last
    /// entry or by ClearEntries. Overriding carries the same strong-name demand.
    /// </summary>
    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal virtual void OnEntriesCleared()
    {
    }


    /// <summary>
    /// Hook that runs when AddEntry creates the array from null, and after CopyEntriesFrom
    /// duplicates an origin's array.
    /// </summary>
    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal virtual void OnEntriesCreated()
    {
    }

    #region GetPropertiesEntries Method (internal)

    /// <summary>
    /// Two passes: non-delegate entries are packed into an array of full size, which is returned as
    /// is when nothing was skipped and trimmed otherwise. Example: entries [h, A, B] with h a
    /// delegate fill slots 0–1 with A and B; 3 ≠ 2, so a 2-slot copy is returned. Order is kept and
    /// the result is always a fresh array.
    /// </summary>
    internal DictionaryEntry[] GetPropertiesEntries()
    {
      if( m_entries == null )
        return new DictionaryEntry[ 0 ];

      int count = m_entries.Length;

      if( count == 0 )
        return new DictionaryEntry[ 0 ];

      DictionaryEntry[] propertyEntries = new DictionaryEntry[ count ];
      int propertyCount = 0;

      for( int i = 0; i < count; i++ )
      {
        DictionaryEntry entry = m_entries[ i ];

        object entryValue = entry.Value;

        if( !( entryValue is Delegate ) )
        {
          propertyEntries[ propertyCount ] = entry;
          propertyCount++;
        }
      }

      if( count == propertyCount )
        return propertyEntries;

      DictionaryEntry[] allPropertyEntries = new DictionaryEntry[ propertyCount ];
      Array.Copy( propertyEntries, allPropertyEntries, propertyCount );
      return allPropertyEntries;
    }

    #endregion

    /// <summary>
    /// Handlers are kept. Backward iteration matters because each RemoveEntry replaces m_entries
    /// with a shorter array. Removing index i only shifts entries above i, which were already
    /// visited, so index i−1 still points at the next unvisited entry.
    /// </summary>
    internal void ClearProperties()
    {
      if( m_entries == null )
        return;

      for( int i = m_entries.Length - 1; i >= 0; i-- )
      {
        DictionaryEntry entry = m_entries[ i ];

        object entryValue = entry.Value;

        if( !( entryValue is Delegate ) )
        {
          this.RemoveEntry( entry.Key );
        }
      }
    }

    #region GetPropertiesKeys Method (internal)

    /// <summary>
    /// Same filter-and-trim scheme as GetPropertiesEntries, returning keys only.
    /// </summary>
    internal ICollection GetPropertiesKeys()
    {
      if( m_entries == null )
        return new object[ 0 ];

      int count = m_entries.Length;

      if( count == 0 )
        return new object[ 0 ];

      object[] propertyKeys = new object[ count ];
      int propertyCount = 0;

      for( int i = 0; i < count; i++ )
      {
        DictionaryEntry entry = m_entries[ i ];

        object entryValue = entry.Value;

        if( !( entryValue is Delegate ) )
        {
          propertyKeys[ propertyCount ] = entry.Key;
          propertyCount++;
        }
      }

      if( count == propertyCount )
        return propertyKeys;

      object[] allPropertyKeys = new object[ propertyCount ];
      Array.Copy( propertyKeys, allPropertyKeys, propertyCount );
      return allPropertyKeys;
    }

    #endregion

    #region GetPropertiesValues Method (internal)

    /// <summary>
    /// Same filter-and-trim scheme as GetPropertiesEntries, returning values only.
    /// </summary>
    internal ICollection GetPropertiesValues()
    {
      if( m_entries == null )
        return new object[ 0 ];

      int count = m_entries.Length;

      if( count == 0 )
        return new object[ 0 ];

      object[] propertyValues = new object[ count ];
      int propertyCount = 0;

      for( int i = 0; i < count; i++ )
      {
        DictionaryEntry entry = m_entries[ i ];
        object entryValue = entry.Value;

        if( !( entryValue is Delegate ) )
        {
          propertyValues[ propertyCount ] = entryValue;
          propertyCount++;
        }
      }

      if( count == propertyCount )
        return propertyValues;

      object[] allPropertyValues = new object[ propertyCount ];
      Array.Copy( propertyValues, allPropertyValues, propertyCount );
      return allPropertyValues;
    }

    #endregion

    /// <summary>
    /// Duplicate keys throw. Each add allocates an array one slot larger and puts the new pair at
    /// index 0. Example: [A, B] plus C gives [C, A, B].
    /// </summary>
    internal void AddEntry( object key, object value )
    {
      if( key == null )
        throw new ArgumentNullException( "key" );

      if( this.ContainsEntry( key ) )
        throw new ArgumentException( "An element with the same key already exists in the GridElementBase.", "key" );

      if( m_entries == null )
      {
        m_entries = new DictionaryEntry[ 1 ];

        this.OnEntriesCreated();
      }
      else
      {
        DictionaryEntry[] newEntries = new DictionaryEntry[ m_entries.Length + 1 ];
        // Copying to offset 1 leaves slot 0 free for the new pair.
        m_entries.CopyTo( newEntries, 1 );

        m_entries = newEntries;
      }

      m_entries[ 0 ] = new DictionaryEntry( key, value );
    }

    /// <summary>
    /// A missing key is ignored. The branches copy around the removed slot. Example: [A, B, C, D]
    /// minus C (index 2) gives entriesSize 3; A and B are copied, then 3 − 2 = 1 entry (D) moves
    /// from index 3 to index 2, giving [A, B, D].
    /// </summary>
    internal void RemoveEntry( object key )
    {
      if( key == null )
        throw new ArgumentNullException( "key" );

      int entryIndex = this.IndexOf( key );

      if( entryIndex == -1 )
        return;

      int entriesSize = m_entries.Length;

      if( entriesSize == 1 )
      {
        m_entries = null;

        this.OnEntriesCleared();
      }
      else
      {
        entriesSize--;
        DictionaryEntry[] newEntries = new DictionaryEntry[ entriesSize ];

        if( entryIndex == 0 )
        {
          Array.Copy( m_entries, 1, newEntries, 0, entriesSize );
        }
        else if( entryIndex == entriesSize )
        {
          Array.Copy( m_entries, 0, newEntries, 0, entriesSize );
        }
        else
        {
          Array.Copy( m_entries, 0, newEntries, 0, entryIndex );
          Array.Copy( m_entries, entryIndex + 1, newEntries, entryIndex, entriesSize - entryIndex );
        }

        m_entries = newEntries;
      }
    }

    /// <summary>
    /// Drops handlers as well as properties; the hook runs even when there were no entries.
    /// </summary>
    internal void ClearEntries()
    {
      m_entries = null;
      this.OnEntriesCleared();
    }

    internal bool ContainsEntry( object key )
    {
      if( key == null )
        throw new ArgumentNullException( "key" );

      if( m_entries != null )
      {
        for( int i = 0; i != m_entries.Length; i++ )
        {
          if( m_entries[ i ].Key == key )
            return true;
        }
      }

      return false;
    }

    /// <summary>
    /// Local lookup only. A missing key and a stored null both give null, unlike GetPropertyValue,
    /// which returns a sentinel.
    /// </summary>
    internal object GetEntryValue( object key )
    {
      if( key == null )
        throw new ArgumentNullException( "key" );

      int entryIndex = this.IndexOf( key );

      if( entryIndex != -1 )
        return m_entries[ entryIndex ].Value;

      return null;
    }

    internal void SetEntryValue( object key, object value )
    {
      if( key == null )
        throw new ArgumentNullException( "key" );

      int entryIndex = this.IndexOf( key );

      if( entryIndex == -1 )
      {
        this.AddEntry( key, value );
      }
      else
      {
        // Indexing an array element gives a variable, so this changes the struct in place without
        // rebuilding the array.
        m_entries[ entryIndex ].Value = value;
      }
    }

    /// <summary>
    /// Covers every entry, handlers included, without the delegate filter.
    /// </summary>
    private ICollection GetEntriesKeys()
    {
      if( m_entries == null )
        return new object[ 0 ];

      int count = m_entries.Length;

      object[] entriesKeys = new object[ count ];

      for( int i = 0; i < count; i++ )
      {
        entriesKeys[ i ] = m_entries[ i ].Key;
      }

      return entriesKeys;
    }

    /// <summary>
    /// Covers every entry's value, handlers included.
    /// </summary>
    private ICollection GetEntriesValues()
    {
      if( m_entries == null )
        return new object[ 0 ];

      int count = m_entries.Length;

      object[] entriesValues = new object[ count ];

      for( int i = 0; i < count; i++ )
      {
        entriesValues[ i ] = m_entries[ i ].Value;
      }

      return entriesValues;
    }

    private int GetEntryCount()
    {
      if( m_entries == null )
        return 0;

      return m_entries.Length;
    }

    #endregion
  }

  /// <summary>
  /// Provides information that makes controls understandable to accessibility client applications, such as screen review utilities for visually impaired users.
  /// </summary>
  internal abstract class GridElementAccessibleObject : AccessibleObject
  {
    /// <summary>
    /// Control.Invoke takes a Delegate, so each Core method signature needs a matching delegate
    /// type to be marshaled.
    /// </summary>
    private delegate AccessibleObject IntDelegateAccessibleObject( int param );
    private delegate AccessibleObject AccessibleNavigationDelegateAccessibleObject( AccessibleNavigation param );
    private delegate void AccessibleSelectionDelegateVoid( AccessibleSelection param );
    private delegate AccessibleObject DelegateAccessibleObject();
    private delegate AccessibleRole DelegateAccessibleRole();
    private delegate AccessibleStates DelegateAccessibleStates();
    private delegate int DelegateInt();
    private delegate Rectangle DelegateRectangle();
    private delegate string DelegateString();
    private delegate void StringDelegateVoid( string param );
    private delegate void StringIntRefDelegateVoid( StringIntRef param );
    private delegate void DelegateVoid();

    /// <summary>
    /// GetHelpTopic has both an out parameter and a return value; passing one mutable object lets a
    /// marshaled call hand both back.
    /// </summary>
    protected class StringIntRef
    {
      public string StringValue = string.Empty;
      public int IntValue = 0;
    }

    /// <summary>
    /// Never null, because the constructor rejects null.
    /// </summary>
    private GridElement m_owner;

    public GridElementAccessibleObject( GridElement owner )
    {
      if( owner == null )
        throw new ArgumentNullException( "owner" );

      m_owner = owner;
    }

    public GridElement Owner
    {
      get
      {
        return m_owner;
      }
    }

    /// <summary>
    /// Each sealed member follows the same pattern. If the owner has a grid control that reports
    /// InvokeRequired, the Core method runs synchronously on the control's thread and its boxed
    /// result is cast back. Otherwise, including when there is no grid control, the Core method
    /// runs on the calling thread. Subclasses override the Core methods.
    /// </summary>
    public override sealed AccessibleRole Role
    {
      get
      {

        GridControl control = m_owner.GridControl;
        if( ( control != null ) && control.InvokeRequired )
          return ( AccessibleRole )control.Invoke( new DelegateAccessibleRole( this.GetRoleCore ) );

        return this.GetRoleCore();
      }
    }

    protected abstract AccessibleRole GetRoleCore();

    public override sealed AccessibleObject Parent
    {
      get
      {
        GridControl control = m_owner.GridControl;
        if( ( control != null ) && control.InvokeRequired )
          return ( AccessibleObject )control.Invoke( new DelegateAccessibleObject( this.GetParentCore ) );

        return this.GetParentCore();
      }
    }

    protected abstract AccessibleObject GetParentCore();

    public override sealed AccessibleStates State
    {
      get
      {
        GridControl control = m_owner.GridControl;
        if( ( control != null ) && control.InvokeRequired )
          return ( AccessibleStates )control.Invoke( new DelegateAccessibleStates( this.GetStateCore ) );

        return this.GetStateCore();
      }
    }

    /// <summary>
    /// Adds the ReadOnly flag to the base state whenever the owner is read-only.
    /// </summary>
    protected virtual AccessibleStates GetStateCore()
    {
      AccessibleStates states = base.State;

      if( m_owner.ReadOnly )
        states |= AccessibleStates.ReadOnly;

      return states;
    }

    public override sealed string Description
    {
      get
      {
        GridControl control = m_owner.GridControl;
        if( control != null && control.InvokeRequired )
          return ( string )control.Invoke( new DelegateString( this.GetDescriptionCore ) );

        return this.GetDescriptionCore();
      }
    }

    protected abstract string GetDescriptionCore();

    public override sealed string Help
    {
      get
      {
        GridControl control = m_owner.GridControl;
        if( ( control != null ) && control.InvokeRequired )
          return ( string )control.Invoke( new DelegateString( this.GetHelpCore ) );

        return this.GetHelpCore();
      }
    }

    protected virtual string GetHelpCore()
    {
      return base.Help;
    }

    public override sealed string Name
    {
      get
      {
        GridControl control = m_owner.GridControl;
        if( ( control != null ) && control.InvokeRequired )
          return ( string )control.Invoke( new DelegateString( this.GetNameCore ) );

        return this.GetNameCore();
      }

      set
      {
        GridControl control = m_owner.GridControl;
        if( ( control != null ) && control.InvokeRequired )
        {
          // The new value travels in Invoke's argument array.
          control.Invoke( new StringDelegateVoid( this.SetNameCore ), new object[] { value } );
          return;
        }

        this.SetNameCore( value );
      }
    }

    protected abstract string GetNameCore();

    protected abstract void SetNameCore( string name );

    public override sealed string DefaultAction
    {
      get
      {
        GridControl control = m_owner.GridControl;
        if( ( control != null ) && control.InvokeRequired )
          return ( string )control.Invoke( new DelegateString( this.GetDefaultActionCore ) );

        return this.GetDefaultActionCore();
      }
    }

    protected abstract string GetDefaultActionCore();

    public override sealed string Value
    {
      get
      {
        GridControl control = m_owner.GridControl;
        if( ( control != null ) && control.InvokeRequired )
          return ( string )control.Invoke( new DelegateString( this.GetValueCore ) );

        return this.GetValueCore();
      }

      set
      {
        GridControl control = m_owner.GridControl;
        if( ( control != null ) && control.InvokeRequired )
        {
          control.Invoke( new StringDelegateVoid( this.SetValueCore ), new object[] { value } );
          return;
        }

        this.SetValueCore( value );
      }
    }

    protected virtual string GetValueCore()
    {
      return base.Value;
    }

    protected virtual void SetValueCore( string param )
    {
      base.Value = param;
    }

    /// <summary>
    /// Unlike the other members, this one is not sealed, so it can be overridden directly as well
    /// as through GetBoundsCore.
    /// </summary>
    public override Rectangle Bounds
    {
      get
      {
        GridControl control = m_owner.GridControl;
        if( control != null && control.InvokeRequired )
          return ( Rectangle )control.Invoke( new DelegateRectangle( this.GetBoundsCore ) );

        return this.GetBoundsCore();
      }
    }

    protected virtual Rectangle GetBoundsCore()
    {
      return base.Bounds;
    }

    public override sealed string KeyboardShortcut
    {
      get
      {
        GridControl control = m_owner.GridControl;
        if( control != null && control.InvokeRequired )
          return ( string )control.Invoke( new DelegateString( this.GetKeyboardShortcutCore ) );

        return this.GetKeyboardShortcutCore();
      }
    }

    protected virtual string GetKeyboardShortcutCore()
    {
      return base.KeyboardShortcut;
    }

    public override sealed AccessibleObject Navigate( AccessibleNavigation navdir )
    {
      GridControl control = m_owner.GridControl;
      // Marshals to Navigate itself, so the re-entered call on the control's thread passes the
      // check and runs the logic below.
      if( control != null && control.InvokeRequired )
        return ( AccessibleObject )control.Invoke( new AccessibleNavigationDelegateAccessibleObject( this.Navigate ), new object[ 1 ] { navdir } );

      switch( navdir )
      {
        case AccessibleNavigation.FirstChild:
          {
            return this.GetChild( 0 );
          }
        case AccessibleNavigation.LastChild:
          {
            // The last child is found from GetChildCount, which is also marshaled when needed.
            return this.GetChild( this.GetChildCount() - 1 );
          }
      }

      // Other directions go to the parent, read through the marshaling Parent property. Without
      // navigation support on the parent, the result is null.
      IAccessibleChildNavigationSupport parent = this.Parent as IAccessibleChildNavigationSupport;
      if( parent == null )
        return null;

      return parent.ChildNavigate( this, navdir );
    }

    public override sealed int GetHelpTopic( out string fileName )
    {
      GridControl control = m_owner.GridControl;

      if( control != null && control.InvokeRequired )
      {
        // The Core method fills the holder on the control's thread, and its fields are read back
        // here.
        StringIntRef fileNameTopicID = new StringIntRef();
        control.Invoke( new StringIntRefDelegateVoid( this.GetHelpTopicCore ), new object[] { fileNameTopicID } );
        fileName = fileNameTopicID.StringValue;
        return fileNameTopicID.IntValue;
      }

      StringIntRef fileNameTopicIDRef = new StringIntRef();
      this.GetHelpTopicCore( fileNameTopicIDRef );
      fileName = fileNameTopicIDRef.StringValue;
      return fileNameTopicIDRef.IntValue;
    }

    protected virtual void GetHelpTopicCore( StringIntRef fileNameTopicIDRef )
    {
      string fileName;
      int topicID = base.GetHelpTopic( out fileName );

      fileNameTopicIDRef.StringValue = fileName;
      fileNameTopicIDRef.IntValue = topicID;
    }

    public override sealed void Select( AccessibleSelection flags )
    {
      GridControl control = m_owner.GridControl;
      if( control != null && control.InvokeRequired )
      {
        control.Invoke( new AccessibleSelectionDelegateVoid( this.SelectCore ), new object[] { flags } );
        return;
      }

      this.SelectCore( flags );
    }

    /// <summary>
    /// Only TakeFocus is acted on; other selection flags do nothing. The owner becomes the grid's
    /// current cell only when a grid and a parent row exist and both cell and row allow being
    /// current.
    /// </summary>
    protected virtual void SelectCore( AccessibleSelection flags )
    {
      if( ( flags & AccessibleSelection.TakeFocus ) != 0 )
      {
        Cell TargetCell = this.Owner as Cell;
        Row TargetCellParentRow = TargetCell.ParentRow;
        GridControl Grid = TargetCell.GridControl;
        if( Grid != null && TargetCellParentRow != null && TargetCell.CanBeCurrent && TargetCellParentRow.CanBeCurrent )
          Grid.CurrentCell = TargetCell;
      }
    }

    public override sealed int GetChildCount()
    {
      GridControl control = m_owner.GridControl;
      if( control != null && control.InvokeRequired )
        return ( int )control.Invoke( new DelegateInt( this.GetChildCountCore ) );

      return this.GetChildCountCore();
    }

    protected virtual int GetChildCountCore()
    {
      return base.GetChildCount();
    }

    public override sealed AccessibleObject GetChild( int index )
    {
      GridControl control = m_owner.GridControl;
      if( control != null && control.InvokeRequired )
        return ( AccessibleObject )control.Invoke( new IntDelegateAccessibleObject( this.GetChildCore ), new object[] { index } );

      return this.GetChildCore( index );
    }

    protected virtual AccessibleObject GetChildCore( int index )
    {
      return base.GetChild( index );
    }

    public override sealed void DoDefaultAction()
    {
      GridControl control = m_owner.GridControl;
      if( control != null && control.InvokeRequired )
      {
        control.Invoke( new DelegateVoid( this.DoDefaultActionCore ) );
        return;
      }

      this.DoDefaultActionCore();
    }

    protected virtual void DoDefaultActionCore()
    {
      base.DoDefaultAction();
    }
  }

  /// <summary>
  /// Provides information that makes controls understandable to accessibility client applications, such as screen review utilities for visually impaired users.
  /// </summary>
  internal abstract class VisualGridElementAccessibleObject : GridElementAccessibleObject
  {
    public VisualGridElementAccessibleObject( VisualGridElement visualGridElementOwner )
      : base( visualGridElementOwner )
    {
    }

    /// <summary>
    /// An unpaintable owner is Invisible. Otherwise, empty screen bounds mean Invisible, and also
    /// Offscreen when the paint manager's rectangle was itself empty or there was no paint manager.
    /// Example: a visible rectangle of width 0 at a nonzero position is not IsEmpty, so wasEmpty is
    /// false; the bounds come back empty, and only Invisible is added.
    /// </summary>
    protected override AccessibleStates GetStateCore()
    {
      AccessibleStates states = base.GetStateCore();

      VisualGridElement owner = this.Owner as VisualGridElement;

      if( !owner.GetPaintable() )
      {
        states |= AccessibleStates.Invisible;
      }
      else
      {
        PaintManager paintManager;
        bool wasEmpty;
        Rectangle bounds = GetBounds( owner, out paintManager, out wasEmpty );

        if( bounds.IsEmpty )
        {
          if( wasEmpty )
            states |= AccessibleStates.Offscreen;

          states |= AccessibleStates.Invisible;
        }
      }

      return states;
    }

    /// <summary>
    /// For a paintable element scrolled out of view, a zero-width placeholder rectangle is built
    /// whose coordinates say which side of the viewport the element lies on. The row is found
    /// directly, through a RowSelector's Row, or through a Cell's ParentRow.
    /// </summary>
    protected override Rectangle GetBoundsCore()
    {
      VisualGridElement owner = this.Owner as VisualGridElement;

      PaintManager paintManager;
      bool wasEmpty;
      Rectangle bounds = this.GetBounds( owner, out paintManager, out wasEmpty );

      // Is the bounds are empty because they are not visible?
      if( wasEmpty && ( paintManager != null ) && owner.GetPaintable() )
      {
        Cell cell = owner as Cell;
        Row row = owner as Row;
        RowSelector rowSelector = owner as RowSelector;

        if( row == null )
        {
          if( rowSelector == null )
          {
            if( cell != null )
            {
              row = cell.ParentRow;
            }
          }
          else
          {
            row = rowSelector.Row;
          }
        }

        if( row != null )
        {
          Row firstVisibleRow = paintManager.FirstVisibleBodyRow;

          if( firstVisibleRow != null )
          {
            int x = 0;
            int y = 0;
            int height = 0;

            // When the element is a cell, we use the left or right of the client  area as the x, for the bounds.
            if( cell != null )
            {
              Column column = cell.ParentColumn;

              if( column != null )
              {
                DetailGrid gridToUse = column.ParentGrid;

                if( gridToUse != null )
                {
                  // The detection should occur on the owner of the column
                  // (GridControl or DetailGrid).
                  int columnPaintIndex = column.PaintIndex;

                  // Paint indexes are compared within the grid that owns the column, whether the
                  // main grid or a detail grid.
                  int firstVisibleColumnPaintIndex = paintManager.GetFirstVisibleScrollingColumnPaintIndex( gridToUse );

                  if( columnPaintIndex < firstVisibleColumnPaintIndex )
                  {
                    // Example: paint index 2 against a first visible scrolling index of 5 puts the
                    // cell to the left, so x = int.MinValue.
                    x = int.MinValue;
                  }
                  else
                  {
                    Column lastVisibleColumn = paintManager.GetLastVisibleColumn( gridToUse );
                    // With no last visible column the limit is -1, so any non-negative paint index
                    // counts as lying to the right.
                    int lastVisibleColumnPaintIndex = ( lastVisibleColumn == null ) ? -1 : lastVisibleColumn.PaintIndex;

                    if( columnPaintIndex > lastVisibleColumnPaintIndex )
                      x = int.MaxValue;
                  }
                }
              }


              // Uses the row's accessible bounds, which run through this same method for the row,
              // so an off-screen row gives y = int.MinValue or int.MaxValue and height 0.
              Rectangle rowBounds = row.AccessibilityObject.Bounds;
              height = rowBounds.Height;
              y = rowBounds.Y;
            }
            else
            {
              // If it's not a cell, it's a row, and we compare it with the first visible
              // one.

              if( row.CompareTo( firstVisibleRow ) < 0 )
                y = int.MinValue;
              else
                y = int.MaxValue;
            }

            bounds = new Rectangle( x, y, 0, height );

          }
        }
      }

      return bounds;
    }

    /// <summary>
    /// wasEmpty stays true when there is no grid control or paint manager, or the paint manager
    /// returns an empty rectangle. A positive-sized rectangle is mapped to screen coordinates and
    /// clipped to the grid's display area; anything else gives Rectangle.Empty.
    /// </summary>
    private Rectangle GetBounds( VisualGridElement visualGridElement, out PaintManager paintManager, out bool wasEmpty )
    {
      GridControl gridControl = visualGridElement.GridControl;
      paintManager = ( gridControl == null ) ? null : gridControl.PaintManager;
      wasEmpty = true;

      if( paintManager != null )
      {
        Rectangle visibleRectangle = paintManager.GetVisualElementVisibleRectangle( visualGridElement );
        wasEmpty = visibleRectangle.IsEmpty;

        if( ( visibleRectangle.Width > 0 ) && ( visibleRectangle.Height > 0 ) )
        {
          visibleRectangle = visualGridElement.RectangleToScreen( visibleRectangle );
          // Intersect leaves Rectangle.Empty when the element lies wholly outside the display
          // area.
          visibleRectangle.Intersect( gridControl.RectangleToScreen( gridControl.DisplayRectangle ) );

          return visibleRectangle;
        }
      }

      return Rectangle.Empty;
    }
  }
} // namespace Xceed.Grid
