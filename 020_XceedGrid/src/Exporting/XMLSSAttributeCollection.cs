/*
 * Keeps an ordered list of XMLSS attributes in which no two share both prefix and local name.
 * Every insert path goes through OnInsert, which rejects null and duplicates before the item is
 * stored. Lookups are linear scans: two-part ones match prefix and local name, one-part ones match
 * local name only and take the first hit. Indexers and Remove throw when nothing matches, while
 * IndexOf returns -1 and Contains returns false.
 */
using System;
using System.Collections;


namespace Xceed.Grid.Exporting
{
	public class XMLSSAttributeCollection:System.Collections.CollectionBase
	{

		public XMLSSAttributeCollection()
		{
		}

		public int IndexOf( string prefix, string localName )
		{
			int count = this.Count;

			for( int i = 0; i < count; i++ )
			{
				XMLSSAttribute attribute = this[ i ];

				if( ( attribute.LocalName == localName ) && ( attribute.Prefix == prefix ) )
					return i;
			}

			return -1;
		}

		/// <summary>
		/// Matches on local name alone, so with attributes x:a and y:a present, the result is the
		/// index of whichever comes first.
		/// </summary>
		public int IndexOf( string localName )
		{
			int count = this.Count;

			for( int i = 0; i < count; i++ )
			{
				XMLSSAttribute attribute = this[ i ];

				if( attribute.LocalName == localName )
					return i;
			}

			return -1;
		}

		/// <summary>
		/// Identity is the prefix and local-name pair, not the object, so a different instance with
		/// the same pair is found.
		/// </summary>
		public int IndexOf( XMLSSAttribute value )
		{
			return this.IndexOf( value.Prefix, value.LocalName );
		}

		public XMLSSAttribute this[ int index ]
		{
			get
			{
				return ( XMLSSAttribute ) List[ index ];
			}
		}

		public XMLSSAttribute this[ string prefix, string localName ]
		{
			get
			{
				int index = this.IndexOf( prefix, localName );

				if( index == -1 )
					throw new ArgumentException( "No XMLSSAttribute matching the prefix and localName can be found in the collection." );

				return ( XMLSSAttribute ) List[ index ];
			}
		}

		public XMLSSAttribute this[ string localName ]
		{
			get
			{
				int index = this.IndexOf( localName );

				if( index == -1 )
					throw new ArgumentException( "No XMLSSAttribute matching the localName can be found in the collection." );

				return ( XMLSSAttribute ) List[ index ];
			}
		}

		public bool Contains( string prefix, string localName )
		{
			if( this.IndexOf( prefix, localName ) == -1 )
				return false;

			return true;
		}

		public bool Contains( string localName )
		{
			if( this.IndexOf( localName ) == -1 )
				return false;

			return true;
		}

		public bool Contains( XMLSSAttribute value )
		{
			if( this.IndexOf( value ) == -1 )
				return false;

			return true;
		}

		protected override void OnInsert( int index, object value )
		{
			base.OnInsert( index, value );

			// A value of another type fails this cast with InvalidCastException; null passes the
			// cast and is caught by the check below.
			XMLSSAttribute attribute = ( XMLSSAttribute ) value;

			if( attribute == null )
				throw new ArgumentNullException( "xmlssAttribute", "Impossible to add a null XMLSSAttribute to the collection." );

			// The check runs before the item is stored, so the same prefix and local-name pair can
			// never be held twice.
			if( this.Contains( attribute ) )
				throw new InvalidOperationException( "Impossible to add an XMLSSAttribute which has the same prefix and localName as another one already present in the collection." );
		}

		public int Add( XMLSSAttribute xmlssAttribute )
		{
			int index = List.Add( xmlssAttribute );

			return index;
		}

		public void AddRange( XMLSSAttributeCollection xmlssAttributes )
		{
			if( xmlssAttributes == null )
				throw new ArgumentNullException( "xmlssAttributes" );

			// Items are added one at a time, so a duplicate partway through throws after the
			// earlier items are already stored.
			foreach( XMLSSAttribute xmlssAttribute in xmlssAttributes )
			{
				this.Add( xmlssAttribute );
			}
		}

		public void Insert( int index, XMLSSAttribute xmlssAttribute )
		{
			List.Insert( index, xmlssAttribute );
		}

		public void Remove( string prefix, string localName )
		{
			int index = this.IndexOf( prefix, localName );

			if( index == -1 )
				throw new InvalidOperationException( "No XMLSS attribute matching the prefix and localName can be found in the collection." );

			this.RemoveAt( index );
		}

		/// <summary>
		/// Removes only the first attribute with this local name, whatever its prefix.
		/// </summary>
		public void Remove( string localName )
		{
			int index = this.IndexOf( localName );

			if( index == -1 )
				throw new InvalidOperationException( "No XMLSS attribute matching the localName can be found in the collection." );

			this.RemoveAt( index );
		}
	}
}
