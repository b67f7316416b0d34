/*
 * Binds a grid column to a field of the data source and keeps that binding's data type, read-only
 * flag and data index. SetDataBindingInfo records all three at once and marks the binding valid,
 * Linked reports whether a data index is set, and the copy constructor carries both private flags
 * so copies made through CreateInstance keep the same binding state.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

namespace Xceed.Grid
{
  [Designer( "Xceed.Grid.Design.BaseColumnDesigner,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
  [DesignerSerializer( "Xceed.Grid.Design.DataBoundColumnSerializer,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6", "System.ComponentModel.Design.Serialization.CodeDomSerializer, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" )]
	public class DataBoundColumn : Column
	{
		#region PRIVATE FIELDS

		/// <summary>
		/// Stays false until SetDataBindingInfo assigns it; there is no public setter.
		/// </summary>
		private bool m_readOnlyDataSource;
		/// <summary>
		/// Becomes true only in SetDataBindingInfo and is never reset in this class.
		/// </summary>
		private bool m_dataBindingInfoIsValid;

		#endregion

		#region CONSTRUCTORS

		public DataBoundColumn()
			: base()
		{
		}

		public DataBoundColumn( string name )
			: this()
		{
			this.Initialize( name );
		}

		protected DataBoundColumn( DataBoundColumn template )
			: base( template )
		{
			m_readOnlyDataSource = template.m_readOnlyDataSource;
			m_dataBindingInfoIsValid = template.m_dataBindingInfoIsValid;
		}

		#endregion

		#region PUBLIC PROPERTIES

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool Linked
		{
			get
			{
				// -1 means no data-source field; a column bound at data index 3 reports true.
				return ( this.DataIndex != -1 );
			}
		}

		[Category( "Data" )]
		[Description( "Indicates if the field in the data source to which the column is linked is read only." )]
		public bool ReadOnlyDataSource
		{
			get
			{
				return m_readOnlyDataSource;
			}
		}

		#endregion

		#region PUBLIC METHODS

		public void Initialize( string name )
		{
			// Repeating initialization with the same field name on an already initialized column
			// does nothing; a new name, or a column not yet initialized, goes on to the base.
			if( ( name == this.FieldName ) && ( this.Initialized == true ) )
				return;

			base.Initialize( name );
		}

		#endregion

		#region PROTECTED / INTERNAL METHODS

		// Duplicate this object using copy constructor
		protected internal override Column CreateInstance()
		{
			return new DataBoundColumn( this );
		}

		#endregion

		internal bool DataBindingInfoIsValid
		{
			get
			{
				return m_dataBindingInfoIsValid;
			}
		}

		internal void SetDataBindingInfo( Type dataType, bool readOnlySource, int dataIndex )
		{
			// The valid flag is set last, so it turns true only after the type, read-only flag and
			// data index have all been assigned.
			this.SetDataType( dataType );
			m_readOnlyDataSource = readOnlySource;
			this.DataIndex = dataIndex;

			m_dataBindingInfoIsValid = true;
		}
	}
}
