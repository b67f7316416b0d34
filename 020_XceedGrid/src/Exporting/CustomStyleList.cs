using System;
using System.Xml.Serialization;
using Xceed.Grid.Exporting;

namespace Xceed.Grid.Exporting
{
	/// <summary>
	/// Holds user-defined export styles and gives each an ID of the form "cs" plus the count after
	/// insertion (or the next number not already in use), so the first style added gets "cs1".
	/// </summary>
	public class CustomStyleList:System.Collections.CollectionBase
	{
		ExcelStyle[] m_stylesToBeCleared;
		ExcelExporter m_excelExporter;

		internal CustomStyleList( ExcelExporter excelExporter )
		{
			this.m_excelExporter = excelExporter;
		}

		/// <summary>
		/// Returns the ID assigned during insertion, so callers can reference the style by that ID.
		/// </summary>
		public string Add( ExcelStyle excelStyle )
		{
			this.List.Add( excelStyle );
			return excelStyle.ID;
		}

		public string Insert( int index, ExcelStyle excelStyle )
		{
			this.List.Insert( index, excelStyle );
			return excelStyle.ID;
		}

		/// <summary>
		/// Runs before the item is stored, so throwing here leaves the collection unchanged.
		/// </summary>
		protected override void OnInsert( int index, object value )
		{
			base.OnInsert( index, value );

			if( value == null )
				throw new ArgumentNullException( "excelStyle", "Impossible to add a null ExcelStyle to the collection." );

			// The list cannot change while an export is running, because styles already written
			// would no longer match.
			if( this.m_excelExporter.ExportInProgress )
				throw new InvalidOperationException( "Impossible to modify the CustomStyles when export is in progress." );
		}

		protected override void OnInsertComplete( int index, object value )
		{
			ExcelStyle excelStyle = ( ExcelStyle ) value;
			// The ID comes from the count, not the index, so inserting at position 0 in a list of
			// two still yields "cs3"; a number already held by another style is skipped.
			excelStyle.SetID( string.Empty );
			int idNumber = this.Count;
			while( this.IndexOf( "cs" + idNumber.ToString() ) != -1 )
				idNumber++;
			excelStyle.SetID( "cs" + idNumber.ToString() );

			base.OnInsertComplete( index, value );
		}

		protected override void OnRemove( int index, object value )
		{
			base.OnRemove( index, value );

			if( this.m_excelExporter.ExportInProgress )
				throw new InvalidOperationException( "Impossible to modify the CustomStyles when export is in progress." );
		}

		protected override void OnRemoveComplete( int index, object value )
		{
			// A removed style loses its ID so that it can be added again to another collection.
			ExcelStyle excelStyle = ( ExcelStyle ) value;
			excelStyle.SetID( string.Empty );

			base.OnRemoveComplete( index, value );
		}

		/// <summary>
		/// Throws rather than ignoring an unknown ID, so a stale ID surfaces as an error.
		/// </summary>
		public void Remove( string styleID )
		{
			int index = IndexOf( styleID );

			if( index == -1 )
				throw new InvalidOperationException( "No ExcelStyle matching the ID can be found in the collection." );

			this.RemoveAt( index );
		}

		protected override void OnClear()
		{
			base.OnClear();

			if( this.m_excelExporter.ExportInProgress )
				throw new InvalidOperationException( "Impossible to modify the CustomStyles when export is in progress." );

			// When the collection is cleared, some ExcelStyle objects can be re-used in another ExportToExcel operation.
			// But as, in the OnClearComplete method, the styles as ExportID will be set to an empty string, 
			// we must first copy all the styles to a temporary collection to avoid exceptions.

			this.m_stylesToBeCleared = new ExcelStyle[ this.List.Count ];
			this.List.CopyTo( m_stylesToBeCleared, 0 );
		}

		/// <summary>
		/// Uses the copy taken in OnClear, because the inner list is already empty by the time this
		/// runs.
		/// </summary>
		protected override void OnClearComplete()
		{
			foreach( ExcelStyle style in m_stylesToBeCleared )
			{
				style.SetID( string.Empty );
			}

			this.m_stylesToBeCleared = null;

			base.OnClearComplete();
		}

		public int IndexOf( ExcelStyle excelStyle )
		{
			int count = this.Count;

			for( int i = 0; i < count; i++ )
			{
				ExcelStyle existingExcelStyle = this[ i ];

				// Compares using the style's own Equals, so the result follows whatever equality
				// ExcelStyle defines.
				if( excelStyle.Equals( existingExcelStyle ) )
					return i;
			}

			return -1;
		}

		public int IndexOf( string styleID )
		{
			int count = this.Count;

			for( int i = 0; i < count; i++ )
			{
				ExcelStyle existingExcelStyle = this[ i ];

				if( styleID == existingExcelStyle.ID )
					return i;
			}

			return -1;
		}

		public ExcelStyle this[ int index ]
		{
			get
			{
				return ( ExcelStyle ) this.List[ index ];
			}
		}

		/// <summary>
		/// Throws ArgumentException when no style has the ID, so null is never returned for a
		/// missing ID.
		/// </summary>
		public ExcelStyle this[ string styleID ]
		{
			get
			{
				int index = this.IndexOf( styleID );

				if( index == -1 )
					throw new ArgumentException( "No ExcelStyle matching the ID can be found in the collection.", "styleID" );

				int count = this.Count;

				for( int i = 0; i < count; i++ )
				{
					ExcelStyle excelStyle = this[ i ];

					if( excelStyle.ID == styleID )
						return excelStyle;
				}

				return null;
			}
		}
	}
}
