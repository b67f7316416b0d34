/*
 * Keeps a hashtable of ExcelStyle objects in which each style is both the key and the value, so a
 * caller holding an equal style can get back the stored instance. When a style is inserted, it
 * receives the ID "xs" followed by the entry count after the insert; with two styles already
 * stored, the new one becomes "xs3". Removing an entry resets the removed style's ID to empty.
 * Clearing does the same for every stored style, using a snapshot that OnClear takes before the
 * table is emptied.
 */
using System;
using System.Collections;

namespace Xceed.Grid.Exporting
{
  /// <summary>
  /// A typed dictionnary that handles the internal styles used during
  /// export by the Excel exporter.
  /// </summary>
  internal class GridStyleDictionary : DictionaryBase
  {
    #region Constructors

    internal GridStyleDictionary( ExcelExporter excelExporter )
    {
      m_excelExporter = excelExporter;
    }

    #endregion Constructors



    #region Public properties

    /// <summary>
    /// Returns the stored style equal to the given one, or null when no equal key exists; the
    /// result may be a different instance than the argument.
    /// </summary>
    public ExcelStyle this[ ExcelStyle value ]
    {
      get
      {
        return this.Dictionary[ value ] as ExcelStyle;
      }
    }

    #endregion

    #region Public methods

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


    #endregion Public methods

    #region VIRTUAL METHODS OF DICTIONARY BASE TO SET IDs

    protected override void OnRemoveComplete( object key, object value )
    {
      ( ( ExcelStyle )value ).SetID( string.Empty );
      base.OnRemoveComplete( key, value );
    }

    protected override void OnClear()
    {
      base.OnClear();
      // The values are copied here because the inner table is already empty by the time
      // OnClearComplete runs.
      ExcelStyle[] stylesToBeCleared = new ExcelStyle[ this.InnerHashtable.Count ];
      this.InnerHashtable.Values.CopyTo( stylesToBeCleared, 0 );
      m_stylesToBeCleared = stylesToBeCleared;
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

    #endregion

    #region Internal methods

    public string Add( ExcelStyle style )
    {
      // Key and value are the same object; adding a style equal to one already stored throws from
      // the hashtable.
      base.Dictionary.Add( style, style );

      // The ID returned is the "xs" one assigned in OnInsertComplete during the Add call.
      return style.ID;
    }

    protected override void OnInsertComplete( object key, object value )
    {
      ( ( ExcelStyle )value ).SetID( "xs" + this.Count.ToString() );
      base.OnInsertComplete( key, value );
    }

    #endregion Internal methods

    #region Private Fields

    //Taking each values of the dictionnary (ExcelStyle) and putting their ID to string.empty.
    private ICollection m_stylesToBeCleared;
    private ExcelExporter m_excelExporter;

    #endregion Private Fields
  }
}
