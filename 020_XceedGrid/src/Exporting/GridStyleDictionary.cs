using System;
using System.Collections;
using System.Xml.Serialization;
using Xceed.Grid.Exporting;

namespace Xceed.Grid.Exporting
{
	/// <summary>
	/// Holds styles derived from the grid, keyed by the style itself, so equal styles share one
	/// entry and one "xs" ID.
	/// </summary>
	internal class GridStyleDictionary:System.Collections.DictionaryBase
	{
		ICollection m_stylesToBeCleared;
		ExcelExporter m_excelExporter;

		internal GridStyleDictionary( ExcelExporter excelExporter )
		{
			this.m_excelExporter = excelExporter;
		}

		/// <summary>
		/// Looks up the stored instance that equals the given style, which may be a different
		/// object. Returns null when there is none.
		/// </summary>
		public ExcelStyle this[ ExcelStyle value ]
		{
			get
			{
				return this.Dictionary[ value ] as ExcelStyle;
			}
		}

		public bool Contains( ExcelStyle style )
		{
			return this.Dictionary.Contains( style );
		}

		public ICollection Keys
		{
			get
			{
				return this.Dictionary.Keys;
			}
		}

		public ICollection Values
		{
			get
			{
				return this.Dictionary.Values;
			}
		}

		/// <summary>
		/// Clearing the ID lets the style be registered again in a later export.
		/// </summary>
		protected override void OnRemoveComplete( object key, object value )
		{
			ExcelStyle excelStyle = (ExcelStyle)value;
			excelStyle.SetID( string.Empty );

			base.OnRemoveComplete( key, value );
		}

		/// <summary>
		/// Copies the values before the hashtable is emptied, because OnClearComplete runs after
		/// the entries are gone.
		/// </summary>
		protected override void OnClear()
		{
			base.OnClear();

			// When the dictionary is cleared, some ExcelStyle objects can be re-used in another ExportToExcel operation.
			// But as, in the OnClearComplete method, the styles as ExportID will be set to an empty string, 
			// we must first copy all the styles to a temporary collection to avoid exceptions.

			this.m_stylesToBeCleared = new ArrayList( this.InnerHashtable.Values );
		}

		protected override void OnClearComplete()
		{
			foreach( ExcelStyle excelStyle in m_stylesToBeCleared )
			{
				excelStyle.SetID( string.Empty );
			}

			this.m_stylesToBeCleared = null;

			base.OnClearComplete();
		}

		public string Add( ExcelStyle style )
		{
			// The style is both key and value. An equal style already present makes Add throw.
			this.Dictionary.Add( style, style );
			return style.ID;
		}

		protected override void OnInsertComplete( object key, object value )
		{
			ExcelStyle excelStyle = ( ExcelStyle ) value;
			// "xs" plus the count after insertion, so the first grid style gets "xs1", which stays
			// distinct from the custom "cs" IDs.
			excelStyle.SetID( "xs" + this.Count.ToString() );

			base.OnInsertComplete( key, value );
		}
	}
}
