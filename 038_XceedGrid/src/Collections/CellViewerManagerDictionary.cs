/*
 * Maps cell data types to CellViewerManager instances in a Hashtable keyed by Type, storing a null
 * key as CellViewerManagerCore.NullType. The object-typed Add and indexer validate argument types
 * and then defer to the Type-typed members, which substitute NullType for null. Add, both indexer
 * setters, Remove(Type), Clear and the cloning constructor keep m_defaultViewerManager in step
 * with the NullType entry, which DefaultViewerManager then returns directly.
 */
using System;
using Xceed.Grid.Viewers;
using Xceed.Utils.Exceptions;

namespace Xceed.Grid.Collections
{
  public sealed class CellViewerManagerDictionary : System.Collections.Hashtable
  {
    #region CONSTRUCTORS

    internal CellViewerManagerDictionary()
      : base( 4 )
    {
    }

    internal CellViewerManagerDictionary( int entries )
      : base( entries )
    {
    }

    /// <summary>
    /// Entries come from Hashtable's copy constructor; the default is copied from template so the
    /// clone does not have to look it up.
    /// </summary>
    private CellViewerManagerDictionary( CellViewerManagerDictionary template )
      : base( template )
    {
      this.m_defaultViewerManager = template.DefaultViewerManager;
    }

    #endregion

    #region PUBLIC INTERFACE

    #region Add Method

    /// <summary>
    /// Rejects keys that are not Types and values that are not CellViewerManagers; a null value
    /// gets past here and fails in Add(Type, CellViewerManager).
    /// </summary>
    public override void Add( object key, object value )
    {
      Type keyType = key as Type;

      if( ( keyType == null ) && ( key != null ) )
        throw new System.ArgumentException( "Key must be null (Nothing in Visual Basic) or a System.Type.", "key" );

      CellViewerManager cellViewerManager = value as CellViewerManager;

      if( ( cellViewerManager == null ) && ( value != null ) )
        throw new System.ArgumentException( "Value must be a CellViewerManager instance.", "value" );

      this.Add( keyType, cellViewerManager );
    }

    public void Add( Type type, CellViewerManager cellViewerManager )
    {
      if( type == null )
        type = CellViewerManagerCore.NullType;

      if( cellViewerManager == null )
        throw new System.ArgumentNullException( "cellViewerManager" );

      // A duplicate key makes Hashtable.Add throw before the default is updated, so the first
      // null-key manager stays the default.
      base.Add( type, cellViewerManager );

      if( type == CellViewerManagerCore.NullType )
        this.m_defaultViewerManager = cellViewerManager;
    }

    #endregion

    #region Contains Method

    public bool Contains( Type type )
    {
      if( type == null )
        type = CellViewerManagerCore.NullType;

      return base.Contains( type );
    }

    /// <summary>
    /// Null maps to NullType, so Contains(null) tells whether a default viewer manager exists.
    /// </summary>
    public override bool Contains( object type )
    {
      if( type == null )
        type = CellViewerManagerCore.NullType;

      return base.Contains( type );
    }

    #endregion

    #region ContainsKey Method

    public bool ContainsKey( Type type )
    {
      if( type == null )
        type = CellViewerManagerCore.NullType;

      return base.ContainsKey( type );
    }

    #endregion

    #region ContainsValue Method

    public bool ContainsValue( CellViewerManager cellViewerManager )
    {
      return base.ContainsValue( cellViewerManager );
    }
    #endregion

    #region Remove Method

    public void Remove( System.Type type )
    {
      if( type == null )
        type = CellViewerManagerCore.NullType;

      // A missing key is ignored by Hashtable.Remove; removing the null key clears the default
      // even when nothing was stored.
      base.Remove( type );

      if( type == CellViewerManagerCore.NullType )
        this.m_defaultViewerManager = null;
    }
    #endregion

    #region Clear Method

    public override void Clear()
    {
      base.Clear();

      this.m_defaultViewerManager = null;
    }
    #endregion

    #region Clone Method

    public override object Clone()
    {
      return new CellViewerManagerDictionary( this );
    }
    #endregion

    #region this[ object key ] Property

    public override object this[ object key ]
    {
      get
      {
        if( key == null )
          key = CellViewerManagerCore.NullType;

        return base[ key ];
      }

      // Example: this[null] = v stores v under NullType through the Type setter and makes it the
      // default; assigning null throws ArgumentNullException there.
      set
      {
        Type keyType = key as Type;

        if( ( keyType == null ) && ( key != null ) )
          throw new System.ArgumentException( "Key must be null (Nothing in Visual Basic) or a System.Type.", "key" );

        CellViewerManager cellViewerManager = value as CellViewerManager;

        if( ( cellViewerManager == null ) && ( value != null ) )
          throw new System.ArgumentException( "Value must be a CellViewerManager instance.", "value" );

        this[ keyType ] = cellViewerManager;
      }
    }

    #endregion

    #region this[ Type type ] Property

    public CellViewerManager this[ System.Type type ]
    {
      get
      {
        if( type == null )
          type = CellViewerManagerCore.NullType;

        // Unmapped types give null, since Hashtable's indexer returns null for a missing key.
        return base[ type ] as CellViewerManager;
      }

      set
      {
        if( type == null )
          type = CellViewerManagerCore.NullType;

        if( value == null )
          throw new System.ArgumentNullException( "value" );

        // Assignment overwrites any existing entry, and for the null key it also overwrites the
        // cached default.
        base[ type ] = value;

        if( type == CellViewerManagerCore.NullType )
          this.m_defaultViewerManager = value;
      }
    }
    #endregion


    #region DefaultViewerManager Property

    /// <summary>
    /// Same value as the NullType entry, or null when there is none.
    /// </summary>
    internal CellViewerManager DefaultViewerManager
    {
      get
      {
        return m_defaultViewerManager;
      }
    }

    #endregion
    #endregion


    #region PRIVATE FIELDS

    CellViewerManager m_defaultViewerManager;

    #endregion

  }
}
