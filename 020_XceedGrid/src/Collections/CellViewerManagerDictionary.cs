/*
 * Hashtable of cell viewer managers keyed by data type, with the same null-key handling as the
 * editor dictionary. A null key is stored under CellViewerManagerCore.NullType, which Hashtable
 * accepts where it would throw on null. The manager held under that key is also cached in
 * m_defaultViewerManager and exposed as DefaultViewerManager. Only non-null CellViewerManager
 * values are accepted.
 */
using System;
using System.Collections;

using Xceed.Grid.Viewers;

namespace Xceed.Grid.Collections
{
	public sealed class CellViewerManagerDictionary : System.Collections.Hashtable
	{
		/// <summary>
		/// Cache of the null-key entry, updated whenever that key is added, assigned or removed,
		/// and whenever the table is cleared.
		/// </summary>
		private CellViewerManager m_defaultViewerManager;

		#region Constructors
		internal CellViewerManagerDictionary() : base( 4 )
		{
		}

		internal CellViewerManagerDictionary( int entries ) : base( entries )
		{
		}

		private CellViewerManagerDictionary( CellViewerManagerDictionary template )
			: base( template )
		{
			// Copies the cache through the DefaultViewerManager property, which returns the
			// template's field unchanged.
			m_defaultViewerManager = template.DefaultViewerManager;
		}
		#endregion Constructors

		#region Public Methods

		/// <summary>
		/// Rejects keys that are neither null nor a Type and values that are not a
		/// CellViewerManager; a null value reaches the typed Add and throws ArgumentNullException
		/// there.
		/// </summary>
		public override void Add( object key, object value )
		{
			System.Type typeKey = key as System.Type;

			if( ( typeKey == null ) && ( key != null ) )
				throw new System.ArgumentException( "Key must be null (Nothing in Visual Basic) or a System.Type.", "key" );

			CellViewerManager cellViewerManager = value as CellViewerManager;

			if( ( cellViewerManager == null ) && ( value != null ) )
				throw new ArgumentException( "Value must be a CellViewerManager instance.", "value" );

			this.Add( typeKey, cellViewerManager );
		}

		public void Add( System.Type type, CellViewerManager cellViewerManager )
		{
			if( type == null )
				type = CellViewerManagerCore.NullType;

			if( cellViewerManager == null )
				throw new System.ArgumentNullException( "cellViewerManager" );

			// Throws if the type already has a manager; assign through the indexer to replace one.
			base.Add( type, cellViewerManager );

			if( type == CellViewerManagerCore.NullType )
				m_defaultViewerManager = cellViewerManager;
		}

		public bool Contains( System.Type type )
		{
			if( type == null )
				type = CellViewerManagerCore.NullType;

			return base.Contains( type );
		}

		/// <summary>
		/// Non-null keys are passed on unchanged, so a key of any other kind simply finds no match.
		/// </summary>
		public override bool Contains( object type )
		{
			if( type == null )
				type = CellViewerManagerCore.NullType;

			return base.Contains( type );
		}

		public bool ContainsKey( System.Type type )
		{
			if( type == null )
				type = CellViewerManagerCore.NullType;

			return base.ContainsKey( type );
		}

		public bool ContainsValue( CellViewerManager cellViewerManager )
		{
			// Hashtable.ContainsValue compares with Equals against each stored manager, scanning
			// the whole table.
			return base.ContainsValue( cellViewerManager );
		}

		public void Remove( System.Type type )
		{
			if( type == null )
				type = CellViewerManagerCore.NullType;

			base.Remove( type );

			// Resetting the cache does not depend on whether an entry was actually present.
			if( type == CellViewerManagerCore.NullType )
				m_defaultViewerManager = null;
		}

		public override void Clear()
		{
			base.Clear();

			// The base Clear empties the table but does not touch the cache, so the default must
			// be reset here.
			m_defaultViewerManager = null;
		}

		public override Object Clone()
		{
			return new CellViewerManagerDictionary( this );
		}

		public override object this[ object key ]
		{
			get
			{
				if( key == null )
					key = CellViewerManagerCore.NullType;

				return base[ key ];
			}
			set
			{
				System.Type typeKey = key as System.Type;
				if( ( typeKey == null ) && ( key != null ) )
					throw new System.ArgumentException( "Key must be null (Nothing in Visual Basic) or a System.Type.", "key" );

				CellViewerManager cellViewerManager = value as CellViewerManager;
				if( ( cellViewerManager == null ) && ( value != null ) )
					throw new ArgumentException( "Value must be a CellViewerManager instance.", "value" );

				this[ typeKey ] = cellViewerManager;
			}
		}

		public CellViewerManager this[ System.Type type ]
		{
			get
			{
				if( type == null )
					type = CellViewerManagerCore.NullType;

				// A type with no entry gives null.
				CellViewerManager cellViewerManager = base[ type ] as CellViewerManager;

				return cellViewerManager;
			}
			set
			{
				if( type == null )
					type = CellViewerManagerCore.NullType;

				if( value == null )
					throw new System.ArgumentNullException( "value" );

				// Overwrites any existing entry, then refreshes the cache if the null key was the
				// one set.
				base[ type ] = value;

				if( type == CellViewerManagerCore.NullType )
					m_defaultViewerManager = value;
			}
		}

		#endregion Public methods

		#region Internal properties
		internal CellViewerManager DefaultViewerManager
		{
			get
			{
				return m_defaultViewerManager;
			}
		}
		#endregion Internal properties
	}
}
