using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Xceed.Grid.Exporting
{
  public class CustomStyleList : System.Collections.CollectionBase
  {
    #region Constructors

    /// <summary>
    /// Changes are refused while the exporter reports an export in progress.
    /// </summary>
    internal CustomStyleList( ExcelExporter excelExporter )
    {
      m_excelExporter = excelExporter;
    }

    #endregion Constructors

    #region Public methods

    /// <summary>
    /// Adds an <see cref="Xceed.Grid.Exporting.ExcelStyle"/> object to the collection.
    /// </summary>
    /// <param name="excelStyle">The <see cref="Xceed.Grid.Exporting.ExcelStyle"/> object to add.</param>
    public string Add( ExcelStyle excelStyle )
    {
      this.List.Add( excelStyle );

      return excelStyle.ID;
    }

    /// <summary>
    /// Inserts an <see cref="Xceed.Grid.Exporting.ExcelStyle"/> object in a specific zero based item of the collection.
    /// </summary>
    /// <param name="index">The zero-based index at which the style is inserted.</param>
    /// <param name="excelStyle">The <see cref="Xceed.Grid.Exporting.ExcelStyle"/> object to insert.</param>
    public string Insert( int index, ExcelStyle excelStyle )
    {
      this.List.Insert( index, excelStyle );

      return excelStyle.ID;
    }

    /// <summary>
    /// Runs before the item is stored, so throwing here leaves the list unchanged.
    /// </summary>
    protected override void OnInsert( int index, object value )
    {
      base.OnInsert( index, value );
      if( value == null )
        throw new ArgumentNullException( "excelStyle", "Impossible to add a null ExcelStyle to the collection." );

      if( m_excelExporter.ExportInProgress == true )
        throw new System.InvalidOperationException( "Impossible to modify the CustomStyles when export is in progress." );
    }

    protected override void OnInsertComplete( int index, object value )
    {
      // A number already held by another style is skipped, so IDs stay unique after a removal.
      ( ( ExcelStyle )value ).SetID( string.Empty );
      int idNumber = this.Count;
      while( this.IndexOf( "cs" + idNumber.ToString() ) != -1 )
        idNumber++;
      ( ( ExcelStyle )value ).SetID( "cs" + idNumber.ToString() );
      base.OnInsertComplete( index, value );
    }

    protected override void OnRemove( int index, object value )
    {
      base.OnRemove( index, value );
      if( m_excelExporter.ExportInProgress == true )
        throw new System.InvalidOperationException( "Impossible to modify the CustomStyles when export is in progress." );
    }

    protected override void OnRemoveComplete( int index, object value )
    {
      ( ( ExcelStyle )value ).SetID( string.Empty );
      base.OnRemoveComplete( index, value );
    }

    public void Remove( string styleID )
    {
      int styleIndex = this.IndexOf( styleID );
      if( styleIndex == -1 )
        throw new System.InvalidOperationException( "No ExcelStyle matching the ID can be found in the collection." );

      this.RemoveAt( styleIndex );
    }

    /// <summary>
    /// Copies the styles before the list is emptied so OnClearComplete can still reach them to
    /// clear their IDs.
    /// </summary>
    protected override void OnClear()
    {
      base.OnClear();

      if( m_excelExporter.ExportInProgress == true )
        throw new System.InvalidOperationException( "Impossible to modify the CustomStyles when export is in progress." );

      m_stylesToBeCleared = new ExcelStyle[ this.List.Count ];
      this.List.CopyTo( m_stylesToBeCleared, 0 );
    }

    protected override void OnClearComplete()
    {
      foreach( ExcelStyle excelStyle in m_stylesToBeCleared )
      {
        excelStyle.SetID( string.Empty );
      }

      m_stylesToBeCleared = null;
      base.OnClearComplete();
    }


    /// <summary>
    /// Searches for an item that equals the provided value in the collection and returns the zero-based index of the first occurrence.
    /// </summary>
    /// <param name="excelStyle">The <see cref="Xceed.Grid.Exporting.ExcelStyle"/> object to search for.</param>
    /// <returns>
    /// If the method returns "-1", it means no item matching the value and the type has been found.
    /// </returns>
    public int IndexOf( ExcelStyle excelStyle )
    {
      int count = this.Count;
      for( int i = 0; i < count; i++ )
      {
        ExcelStyle item = this[ i ];
        // Uses ExcelStyle.Equals, so a null argument throws instead of returning minus one.
        if( excelStyle.Equals( item ) )
          return i;
      }

      return -1;
    }

    public int IndexOf( string styleID )
    {
      int count = this.Count;
      for( int i = 0; i < count; i++ )
      {
        ExcelStyle item = this[ i ];
        if( styleID == item.ID )
          return i;
      }

      return -1;
    }

    #endregion Public methods

    #region Public properties

    public ExcelStyle this[ int index ]
    {
      get { return ( ExcelStyle )( base.List[ index ] ); }
    }

    public ExcelStyle this[ string styleID ]
    {
      get
      {
        // Scans once to throw for an unknown ID and again to find the item.
        if( IndexOf( styleID ) == -1 )
          throw new System.ArgumentException( "No ExcelStyle matching the ID can be found in the collection.", "styleID" );

        int listLength = this.Count;
        for( int i = 0; i < listLength; i++ )
        {
          ExcelStyle excelStyle = this[ i ];
          if( excelStyle.ID == styleID )
            return excelStyle;
        }

        return null;
      }
    }

    #endregion Public properties

    #region Private Fields

    //Taking each values of the collection (ExcelStyle) and putting their ID to string.empty.
    private ExcelStyle[] m_stylesToBeCleared;
    private ExcelExporter m_excelExporter;

    #endregion Private Fields
  }
}
