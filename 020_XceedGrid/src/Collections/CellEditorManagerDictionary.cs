/*
 * Hashtable of cell editor managers keyed by data type. A null key is accepted and stored under
 * CellEditorManagerCore.NullType, because Hashtable itself rejects null keys. The overloads shown
 * here map null to that key first, and writes through that key also cache the manager so it can be
 * read as DefaultEditorManager. Values must be non-null CellEditorManager instances.
 */
using System;
using System.Collections;

using Xceed.Editors;
using Xceed.Grid.Editors;
using Xceed.Grid.Viewers;

namespace Xceed.Grid.Collections
{
	public sealed class CellEditorManagerDictionary : System.Collections.Hashtable
	{
		#region Private fields
		/// <summary>
		/// Mirrors the entry under the null key; Add, the indexer setter, Remove(Type) and Clear
		/// keep it in step.
		/// </summary>
		private Xceed.Grid.Editors.CellEditorManager m_defaultEditorManager;
		#endregion Private fields

		#region Constructors

		/// <summary>
		/// Initial capacity of four; the Hashtable grows as entries are added.
		/// </summary>
		internal CellEditorManagerDictionary() : base( 4 )
		{
		}

		internal CellEditorManagerDictionary( int entries ) : base( entries )
		{
		}

		/// <summary>
		/// Called by Clone; the Hashtable copy constructor copies the entries, so the clone refers
		/// to the same manager instances, and the cached default is copied alongside them.
		/// </summary>
		private CellEditorManagerDictionary( CellEditorManagerDictionary template )
			: base( template )
		{
			m_defaultEditorManager = template.m_defaultEditorManager;
		}
		#endregion Constructors

		#region Public methods

		/// <summary>
		/// Validates loosely typed input and forwards it to the typed overload; a null value passes
		/// the cast check here but is rejected there with ArgumentNullException.
		/// </summary>
		public override void Add( object key, object value )
		{
			System.Type typeKey = key as System.Type;
			if( ( typeKey == null ) && ( key != null ) )
				throw new System.ArgumentException( "The Key must be null (Nothing in Visual Basic) or a System.Type.", "key" );

			Xceed.Grid.Editors.CellEditorManager cellEditorManager = value as Xceed.Grid.Editors.CellEditorManager;
			if( ( cellEditorManager == null ) && ( value != null ) )
				throw new ArgumentException( "Value must be a CellEditorManager instance.", "value" );

			this.Add( typeKey, cellEditorManager );
		}

		public void Add( System.Type type, Xceed.Grid.Editors.CellEditorManager cellEditorManager )
		{
			if( type == null )
				type = CellEditorManagerCore.NullType;

			if( cellEditorManager == null )
				throw new System.ArgumentNullException( "cellEditorManager" );

			// Hashtable.Add throws on a duplicate key, so a second manager for the same type, or a
			// second null-key default, must go through the indexer instead.
			base.Add( type, cellEditorManager );

			if( type == CellEditorManagerCore.NullType )
				m_defaultEditorManager = cellEditorManager;
		}

		public bool Contains( System.Type type )
		{
			if( type == null )
				type = CellEditorManagerCore.NullType;

			return base.Contains( type );
		}

		public override bool Contains( object type )
		{
			if( type == null )
				type = CellEditorManagerCore.NullType;

			return base.Contains( type );
		}

		public bool ContainsKey( System.Type type )
		{
			if( type == null )
				type = CellEditorManagerCore.NullType;

			return base.ContainsKey( type );
		}

		public bool ContainsValue( Xceed.Grid.Editors.CellEditorManager cellEditorManager )
		{
			return base.ContainsValue( cellEditorManager );
		}

		public void Remove( System.Type type )
		{
			if( type == null )
				type = CellEditorManagerCore.NullType;

			base.Remove( type );

			// Clears the cache whenever the null key is removed, even if no entry existed under
			// it.
			if( type == CellEditorManagerCore.NullType )
				m_defaultEditorManager = null;
		}

		public override void Clear()
		{
			base.Clear();

			m_defaultEditorManager = null;
		}

		public override Object Clone()
		{
			return new CellEditorManagerDictionary( this );
		}

		public override object this[ object key ]
		{
			get
			{
				if( key == null )
					key = CellEditorManagerCore.NullType;

				return base[ key ];
			}
			set
			{
				System.Type typeKey = key as System.Type;
				if( ( typeKey == null ) && ( key != null ) )
					throw new System.ArgumentException( "Key must be null (Nothing in Visual Basic) or a System.Type.", "key" );

				Xceed.Grid.Editors.CellEditorManager cellEditorManager = value as Xceed.Grid.Editors.CellEditorManager;
				if( ( cellEditorManager == null ) && ( value != null ) )
					throw new System.ArgumentException( "Value must be a CellEditorManager instance.", "value" );

				// A null key becomes a null Type here, which the typed setter maps to the NullType
				// key.
				this[ typeKey ] = cellEditorManager;
			}
		}

		public Xceed.Grid.Editors.CellEditorManager this[ System.Type type ]
		{
			get
			{
				if( type == null )
					type = CellEditorManagerCore.NullType;

				// A type with no entry yields null rather than an exception, since the Hashtable
				// getter returns null for absent keys.
				Xceed.Grid.Editors.CellEditorManager cellEditorManager = base[ type ] as Xceed.Grid.Editors.CellEditorManager;

				return cellEditorManager;
			}
			set
			{
				if( type == null )
					type = CellEditorManagerCore.NullType;

				if( value == null )
					throw new System.ArgumentNullException( "value" );

				// Unlike Add, assignment replaces an existing entry instead of throwing.
				base[ type ] = value;

				if( type == CellEditorManagerCore.NullType )
					m_defaultEditorManager = value;
			}
		}

		#endregion Public methods

		#region Internal properties

		internal Xceed.Grid.Editors.CellEditorManager DefaultEditorManager
		{
			get
			{
				return m_defaultEditorManager;
			}
		}

		#endregion Internal properties
	}
}
