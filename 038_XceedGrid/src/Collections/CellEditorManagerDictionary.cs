/*
 * Maps cell data types to CellEditorManager instances in a Hashtable whose keys are Type objects,
 * with a null key stored as CellEditorManagerCore.NullType. The object-typed Add and indexer check
 * the argument types and forward to the Type-typed members, which do the null mapping. Add, both
 * indexer setters, Remove(Type), Clear and the cloning constructor keep m_defaultEditorManager
 * equal to the entry under NullType, so DefaultEditorManager reads it without a lookup.
 */
using System;
using Xceed.Grid.Editors;
using Xceed.Utils.Exceptions;

namespace Xceed.Grid.Collections
{
  public sealed class CellEditorManagerDictionary : System.Collections.Hashtable
  {
    #region CONSTRUCTORS

    internal CellEditorManagerDictionary()
      : base( 4 )
    {
    }

    internal CellEditorManagerDictionary( int entries )
      : base( entries )
    {
    }

    /// <summary>
    /// Hashtable's copy constructor copies every entry of template, and the cached default is
    /// carried over so it needs no rescan.
    /// </summary>
    private CellEditorManagerDictionary( CellEditorManagerDictionary template )
      : base( template )
    {
      this.m_defaultEditorManager = template.m_defaultEditorManager;
    }

    #endregion

    #region PUBLIC INTERFACE

    #region Add Method

    /// <summary>
    /// Non-Type keys and non-CellEditorManager values are rejected here; a null value passes this
    /// check and is rejected by Add(Type, CellEditorManager) with ArgumentNullException.
    /// </summary>
    public override void Add( object key, object value )
    {
      Type keyType = key as Type;

      if( ( keyType == null ) && ( key != null ) )
        throw new System.ArgumentException( "The Key must be null (Nothing in Visual Basic) or a System.Type.", "key" );

      CellEditorManager cellEditorManager = value as CellEditorManager;

      if( ( cellEditorManager == null ) && ( value != null ) )
        throw new System.ArgumentException( "Value must be a CellEditorManager instance.", "value" );

      this.Add( keyType, cellEditorManager );
    }



    public void Add( Type type, CellEditorManager cellEditorManager )
    {
      if( type == null )
        type = CellEditorManagerCore.NullType;

      if( cellEditorManager == null )
        throw new System.ArgumentNullException( "cellEditorManager" );

      // Hashtable.Add throws on a duplicate key before the cache below is touched, so a second
      // null-key add leaves the first manager as default.
      base.Add( type, cellEditorManager );

      if( type == CellEditorManagerCore.NullType )
        this.m_defaultEditorManager = cellEditorManager;
    }

    #endregion

    #region Contains Method

    public bool Contains( Type type )
    {
      if( type == null )
        type = CellEditorManagerCore.NullType;

      return base.Contains( type );
    }

    /// <summary>
    /// Maps null to NullType like the Type overload, so Contains(null) reports whether a default
    /// manager is registered.
    /// </summary>
    public override bool Contains( object type )
    {
      if( type == null )
        type = CellEditorManagerCore.NullType;

      return base.Contains( type );
    }

    #endregion

    #region ContainsKey Method

    public bool ContainsKey( Type type )
    {
      if( type == null )
        type = CellEditorManagerCore.NullType;

      return base.ContainsKey( type );
    }
    #endregion

    #region ContainsValue Method

    public bool ContainsValue( CellEditorManager cellEditorManager )
    {
      return base.ContainsValue( cellEditorManager );
    }
    #endregion


    #region Remove Method

    public void Remove( System.Type type )
    {
      if( type == null )
        type = CellEditorManagerCore.NullType;

      // Hashtable.Remove ignores a missing key; for a null key the default cache is cleared
      // whether or not an entry was present.
      base.Remove( type );

      if( type == CellEditorManagerCore.NullType )
        this.m_defaultEditorManager = null;
    }

    #endregion

    #region Clear Method

    public override void Clear()
    {
      base.Clear();

      this.m_defaultEditorManager = null;
    }

    #endregion

    #region Clone Method

    public override object Clone()
    {
      return new CellEditorManagerDictionary( this );
    }

    #endregion

    #region this[ object key ] Property

    public override object this[ object key ]
    {
      get
      {
        if( key == null )
          key = CellEditorManagerCore.NullType;

        return base[ key ];
      }

      // Example: this[null] = m reaches the Type setter with keyType null, which stores m under
      // NullType and makes it the default; this[null] = null reaches that setter with a null value
      // and throws ArgumentNullException.
      set
      {
        Type keyType = key as Type;

        if( ( keyType == null ) && ( key != null ) )
          throw new System.ArgumentException( "Key must be null (Nothing in Visual Basic) or a System.Type.", "key" );

        CellEditorManager cellEditorManager = value as CellEditorManager;

        if( ( cellEditorManager == null ) && ( value != null ) )
          throw new System.ArgumentException( "Value must be a CellEditorManager instance.", "value" );

        this[ keyType ] = cellEditorManager;
      }
    }
    #endregion

    #region this[ Type type ] Property

    public CellEditorManager this[ System.Type type ]
    {
      get
      {
        if( type == null )
          type = CellEditorManagerCore.NullType;

        // An unmapped type yields null, because Hashtable's indexer returns null for missing keys.
        return base[ type ] as CellEditorManager;
      }

      set
      {
        if( type == null )
          type = CellEditorManagerCore.NullType;

        if( value == null )
          throw new System.ArgumentNullException( "value" );

        // Unlike Add, assignment replaces an existing entry, and for the null key it also replaces
        // the cached default.
        base[ type ] = value;

        if( type == CellEditorManagerCore.NullType )
          this.m_defaultEditorManager = value;
      }
    }

    #region DefaultEditorManager Property



    /// <summary>
    /// Mirrors the entry stored under NullType; null when none is registered.
    /// </summary>
    internal CellEditorManager DefaultEditorManager
    {
      get
      {
        return m_defaultEditorManager;
      }
    }

    #endregion

    #endregion

    #endregion

    #region PRIVATE FIELDS

    CellEditorManager m_defaultEditorManager;

    #endregion
  }
}
