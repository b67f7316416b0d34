/*
 * A grid column tied to a field of the data source, holding that field's read-only flag and
 * whether binding info has been set. SetDataBindingInfo fills in type, read-only flag and
 * DataIndex in one call; Linked reports a link as a DataIndex other than -1.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using Xceed.Utils.Data;
using Xceed.Validation;
using Xceed.Editors;

namespace Xceed.Grid
{
  [DesignerSerializer( "Xceed.Grid.Design.DataBoundColumnSerializer,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6", "System.ComponentModel.Design.Serialization.CodeDomSerializer, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" )]
  [Designer( "Xceed.Grid.Design.BaseColumnDesigner,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
  public class DataBoundColumn : Column
  {
    public DataBoundColumn()
    {
    }

    public DataBoundColumn( string name )
    {
      this.Initialize( name );
    }

    /// <summary>
    /// Both binding fields are copied, so a column made through CreateInstance keeps the same
    /// binding state as its template.
    /// </summary>
    protected DataBoundColumn( DataBoundColumn template )
      : base( template )
    {
      m_readOnlyDataSource = template.m_readOnlyDataSource;
      m_dataBindingInfoIsValid = template.m_dataBindingInfoIsValid;
    }

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public bool Linked
    {
      get
      {
        // -1 marks a column with no field in the data source.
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

    public new void Initialize( string name )
    {
      // Initializing again with the same field name on an initialized column does nothing, so
      // repeated calls keep the existing setup.
      if( ( name == this.FieldName ) && this.Initialized )
        return;

      base.Initialize( name );
    }

    protected internal override Column CreateInstance()
    {
      return new DataBoundColumn( this );
    }

    #region Package level settable propeties
    internal bool DataBindingInfoIsValid
    {
      get
      {
        return m_dataBindingInfoIsValid;
      }
    }
    #endregion

    #region Internal methods
    internal void SetDataBindingInfo( System.Type dataType, bool readOnlySource, int dataIndex )
    {
      // The validity flag is set only after type, read-only flag and index have been assigned.
      this.SetDataType( dataType );
      m_readOnlyDataSource = readOnlySource;
      this.DataIndex = dataIndex;
      m_dataBindingInfoIsValid = true;
    }

    #endregion Internal methods

    #region Private members
    /// <summary>
    /// Read-only state of the bound field, set only through SetDataBindingInfo and the template
    /// constructor.
    /// </summary>
    private bool m_readOnlyDataSource;
    private bool m_dataBindingInfoIsValid;
    #endregion Private members
  }
}
