using System;
using System.Collections;
using System.ComponentModel;
#if !FRAMEWORK_2_0
using System.ComponentModel.Design.Serialization;
#endif
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Text;
using Xceed.Editors;
using Xceed.Grid.Editors;
using Xceed.UI;
using Xceed.Utils.Data;

namespace Xceed.Grid.Viewers
{
  public class ComboBoxViewer : Xceed.Grid.Viewers.TextViewer
  {
    #region CONSTRUCTORS

    public ComboBoxViewer()
    {
      this.Initialize();
    }

    public ComboBoxViewer( object dataSource, string dataMember, string valueMember )
      : this()
    {
      this.ValueMember = valueMember;
      this.SetDataBinding( dataSource, dataMember );
    }

    public ComboBoxViewer( object dataSource, string dataMember, string valueMember, string displayFormat )
      : this( dataSource, dataMember, valueMember )
    {
      this.DisplayFormat = displayFormat;
    }

    public ComboBoxViewer( object dataSource, string dataMember, string valueMember, string imageMember, ImageArea imageArea, Size imageSize, string displayFormat )
      : this( dataSource, dataMember, valueMember, displayFormat )
    {
      this.ImageMember = imageMember;
      this.ImageSize = imageSize;
      this.ImageArea = imageArea;
    }

    public ComboBoxViewer( WinComboBox control )
      : base( control )
    {
      this.DisplayFormat = control.DisplayFormat;
      this.ValueMember = control.ValueMember;

      this.Initialize();

      m_dataBindingManager.SetDataBinding( control.DataSource, control.DataMember );
    }

    #endregion CONSTRUCTORS

    #region Initialize Method

    private void Initialize()
    {
      // Initialize the DataBindingManager
      m_dataBindingManager = new DataBindingManager();
      m_dataBindingManager.BindingContext = new System.Windows.Forms.BindingContext();
      m_dataBindingManager.DataChanged += new DataChangedEventHandler( this.DataBindingManager_DataChanged );
    }

    #endregion Initialize Method

    #region Dispose( bool disposing ) Method

    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if( m_dataBindingManager != null )
        {
          m_dataBindingManager.Dispose();
          m_dataBindingManager = null;
        }
      }

      base.Dispose( disposing );
    }

    #endregion Dispose( bool disposing ) Method

    #region Mask Members (Hide)

    /// <exclude/>
    [
    Browsable( false ),
    DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
    EditorBrowsable( EditorBrowsableState.Never )
    ]
    public new string					Mask
    {
      get
      {
        return base.Mask;
      }
      set
      {
        base.Mask = value;
      }
    }

    /// <exclude/>
    [EditorBrowsable( EditorBrowsableState.Never )]
    public new void					ResetMask()
    {
      base.ResetMask();
    }

    /// <exclude/>
    [
    Browsable( false ),
    EditorBrowsable( EditorBrowsableState.Never )
    ]
    public new event EventHandler		MaskChanged
    {
      add
      {
        base.MaskChanged += value;
      }
      remove
      {
        base.MaskChanged -= value;
      }
    }


    /// <exclude/>
    [
    Browsable( false ),
    DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
    EditorBrowsable( EditorBrowsableState.Never )
    ]
    public new char PasswordChar
    {
      get
      {
        return base.PasswordChar;
      }
      set
      {
        base.PasswordChar = value;
      }
    }

    /// <exclude/>
    [EditorBrowsable( EditorBrowsableState.Never )]
    public new void ResetPasswordChar()
    {
      base.ResetPasswordChar();
    }

    /// <exclude/>
    [
    Browsable( false ),
    EditorBrowsable( EditorBrowsableState.Never )
    ]
    public new event EventHandler PasswordCharChanged
    {
      add
      {
        base.PasswordCharChanged += value;
      }
      remove
      {
        base.PasswordCharChanged -= value;
      }
    }
    #endregion Mask Members (Hide)

    #region DataSource Members

    /// <summary>
    /// The data source used to populate the ComboBoxViewer.
    /// </summary>
    [
    Category( "Data" ),
    Description( "The data source used to populate the ComboBoxViewer." ),
    DefaultValue( null ),
    RefreshProperties( RefreshProperties.Repaint ),
    TypeConverter( "System.Windows.Forms.Design.DataSourceConverter, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" )
    ]
    public object DataSource
    {
      get
      {
        return m_dataBindingManager.DataSource;
      }
      set
      {
        if( this.Control != null )
          this.Control.DataSource = value;

        m_dataBindingManager.SetDataBinding( value, m_dataBindingManager.DataMember );
        this.OnDataSourceChanged( EventArgs.Empty );
      }
    }

    #region DataSourceChanged Event

    [
    Category( "Property Changed" ),
    Description( "Raised when the value of the DataSource property is changed." )
    ]
    public event EventHandler DataSourceChanged
    {
      add
      {
        this.Events.AddHandler( DataSourceChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( DataSourceChangedEventKey, value );
      }
    }

    protected internal virtual void OnDataSourceChanged( EventArgs e )
    {
      this.RaiseEvent( DataSourceChangedEventKey, e );
    }

    #endregion DataSourceChanged Event

    /// <summary>
    /// The specific table in the data source.
    /// </summary>
    [
    Category( "Data" ),
    Description( "The specific table in the data source." ),
    DefaultValue( "" ),
    RefreshProperties( RefreshProperties.Repaint ),
    Editor( "System.Windows.Forms.Design.DataMemberListEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof( UITypeEditor ) ) 
    ]
    public string DataMember
    {
      get
      {
        return m_dataBindingManager.DataMember;
      }
      set
      {
        if( this.Control != null )
          this.Control.DataMember = value;

        m_dataBindingManager.SetDataBinding( m_dataBindingManager.DataSource, value );
        this.OnDataMemberChanged( EventArgs.Empty );
      }
    }

    #region DataMemberChanged Event

    [
    Category( "Property Changed" ),
    Description( "Raised when the value of the DataMember property is changed." )
    ]
    public event EventHandler DataMemberChanged
    {
      add
      {
        this.Events.AddHandler( DataMemberChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( DataMemberChangedEventKey, value );
      }
    }

    protected internal virtual void OnDataMemberChanged( EventArgs e )
    {
      this.RaiseEvent( DataMemberChangedEventKey, e );
    }

    #endregion DataMemberChanged Event

    #endregion DataSource Members

    #region ValueMember Members

    [
    Category( "Data" ),
    Description( "Specifies the field of the data source from which to draw the value." ),
    TypeConverter( "Xceed.Grid.Design.ValueMemberConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" ),
    MergableProperty( false )
    ]
    public string ValueMember
    {
      get
      {
        object value = this.GetPropertyValue( ValueMemberPropertyKey );
        if( value != null )
          return ( string )value;

        return this.DefaultValueMember;
      }
      set
      {
        if( this.Control != null )
          this.Control.ValueMember = value;

        if( value == null )
          throw new ArgumentNullException( "ValueMember" );
        if( value.Equals( this.GetPropertyValue( ValueMemberPropertyKey ) ) )
          return;

        this.Properties[ ValueMemberPropertyKey ] = value;

        if( m_dataBindingManager != null )
          this.DataBindingManager_DataChanged( m_dataBindingManager, new DataChangedEventArgs( DataChangeType.Reset, -1, -1 ) );

        this.OnValueMemberChanged( EventArgs.Empty );
      }
    }

    protected virtual string DefaultValueMember
    {
      get
      {
        return string.Empty;
      }
    }

    public void ResetValueMember()
    {
      if ( this.Control != null )
        this.Control.ResetValueMember();

      if( this.IsPropertyDefined( ValueMemberPropertyKey ) == true )
      {
        this.RemovePropertyValue( ValueMemberPropertyKey );

        if( m_dataBindingManager != null )
          this.DataBindingManager_DataChanged( m_dataBindingManager, new DataChangedEventArgs( DataChangeType.Reset, -1, -1 ) );

        this.OnValueMemberChanged( EventArgs.Empty );
      }
    }

    internal bool ShouldSerializeValueMember()
    {
      return this.IsPropertyDefined( ValueMemberPropertyKey );
    }

    #region ValueMemberChanged event

    [
    Category( "Property Changed" ),
    Description( "Raised when the value of the ValueMember property is changed." )
    ]
    public event EventHandler ValueMemberChanged
    {
      add
      {
        this.Events.AddHandler( ValueMemberChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( ValueMemberChangedEventKey, value );
      }
    }

    protected virtual void OnValueMemberChanged( EventArgs e )
    {
      this.RaiseEvent( ValueMemberChangedEventKey, e );
    }

    #endregion ValueMemberChanged event

    #endregion ValueMember Members

    #region DisplayFormat Members

    /// <summary>
    /// The format with which the selected item is displayed in the ComboBoxViewer.
    /// <p><b>Remarks:</b></p>
    /// <p>
    /// The DisplayFormat property defines the expression to use to format the value
    /// to text in order to display it in the ComboBoxViewer.
    /// </p>
    /// <p>
    /// Here are a few examples of specifying format strings:
    /// </p>
    /// <example>
    ///		<pre><code>%Description%</pre></code>
    /// 
    ///		<p>(displays the item's description in the ComboBoxViewer)</p>
    ///	</example>
    ///	
    /// <example>
    ///		<pre><code>%Type%: %Description%</pre></code>
    /// 
    ///		<p>(displays both the type and description of the item in the ComboBoxViewer)</p>
    ///	</example>
    ///	  
    /// <example>
    ///		<pre><code>%FirstName%, %LastName%</pre></code>
    /// 
    ///		<p>(displays the first and last name of the item in the ComboBoxViewer)</p>
    ///	</example>
    /// </summary>
    [
    Category( "Appearance" ),
    Description( "The format with which the selected item is displayed in the ComboBoxViewer." ),
    AmbientValue( null )
    ]
    public string DisplayFormat
    {
      get
      {
        object value = this.GetPropertyValue( DisplayFormatPropertyKey );
        if( value != null )
          return ( string )value;

        return this.DefaultDisplayFormat;
      }
      set
      {
        if( this.Control != null )
          this.Control.DisplayFormat = value;

        if( value == null )
        {
          this.ResetDisplayFormat();
          return;
        }
        if( value.Equals( this.GetPropertyValue( DisplayFormatPropertyKey ) ) )
          return;

        // Check if there are an even number of percentage characters.
        int count = 0;
        foreach ( char c in value.ToCharArray() )
        {
          if ( c == '%' )
            count ++;
        }

        if ( count % 2 != 0 )
        {
          throw new ArgumentException( "The DisplayFormat property must contain an even number of percent (%) characters.", "DisplayFormat" );
        }

        this.Properties[ DisplayFormatPropertyKey ] = value;
        m_displayTextDictionary = null;

        this.OnDisplayFormatChanged( EventArgs.Empty );
      }
    }

    protected virtual string DefaultDisplayFormat
    {
      get
      {
        StringBuilder builder = new StringBuilder();
        DataBindingManager.FieldDescriptor[] fields = m_dataBindingManager.Fields;

        for( int i = 0; i < fields.Length; i++ )
        {
          if( builder.Length > 0 )
            builder.Append( ", " );

          builder.Append( '%' );
          builder.Append( fields[ i ].Name );
          builder.Append( '%' );
        }

        return builder.ToString();
      }
    }

    public void ResetDisplayFormat()
    {
      if ( this.Control != null )
      {
        this.Control.ResetDisplayFormat();
      }

      if( this.IsPropertyDefined( DisplayFormatPropertyKey ) == true )
      {
        this.RemovePropertyValue( DisplayFormatPropertyKey );
        m_displayTextDictionary = null;

        this.OnDisplayFormatChanged( EventArgs.Empty );
      }
    }

    bool ShouldSerializeDisplayFormat()
    {
      return this.IsPropertyDefined( DisplayFormatPropertyKey );
    }

    #region DisplayFormat Changed Event

    [
    Category( "Property Changed" ),
    Description( "Raised when the value of the DisplayFormat property is changed." )
    ]
    public event EventHandler DisplayFormatChanged
    {
      add
      {
        this.Events.AddHandler( DisplayFormatChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( DisplayFormatChangedEventKey, value );
      }
    }

    protected virtual void OnDisplayFormatChanged( EventArgs e )
    {
      this.RaiseEvent( DisplayFormatChangedEventKey, e );
    }

    #endregion DisplayFormat Changed Event

    #endregion DisplayFormat Members

    #region ImageMember Members

    [
    TypeConverter( "Xceed.Grid.Design.ImageMemberConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" ),
    MergableProperty( false )
    ]
    public string ImageMember
    {
      get
      {
        object value = this.GetPropertyValue( ImageMemberPropertyKey );
        if( value != null )
          return ( string )value;

        return this.DefaultImageMember;
      }
      set
      {
        if( value == null )
          throw new ArgumentNullException( "ImageMember" );
        if( value.Equals( this.GetPropertyValue( ImageMemberPropertyKey ) ) )
          return;

        this.Properties[ ImageMemberPropertyKey ] = value;
        m_displayImageDictionary = null;
        this.OnImageMemberChanged( EventArgs.Empty );
      }
    }

    protected virtual string DefaultImageMember
    {
      get
      {
        return string.Empty;
      }
    }

    public void ResetImageMember()
    {
      if( this.IsPropertyDefined( ImageMemberPropertyKey ) == true )
      {
        this.RemovePropertyValue( ImageMemberPropertyKey );
        m_displayImageDictionary = null;
        this.OnImageMemberChanged( EventArgs.Empty );
      }
    }

    internal bool ShouldSerializeImageMember()
    {
      return this.IsPropertyDefined( ImageMemberPropertyKey );
    }

    #region ImageMember Changed Event

    [
    Category( "Property Changed" ),
    Description( "Raised when the value of the ImageMember property is changed." )
    ]
    public event EventHandler ImageMemberChanged
    {
      add
      {
        this.Events.AddHandler( ImageMemberChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( ImageMemberChangedEventKey, value );
      }
    }

    protected virtual void OnImageMemberChanged( EventArgs e )
    {
      this.RaiseEvent( ImageMemberChangedEventKey, e );
    }

    #endregion ImageMember Changed Event

    #endregion ImageMember Members

    #region ImageAlignment Members (Overrides)

    [
    Category( "Appearance" ),
    Description( "The alignment of the image in the ImageArea." ),
    Browsable( true ),
    DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ),
    Localizable( true )
    ]
    public new ViewerImageAlignment ImageAlignment
    {
      get
      {
        return base.ImageAlignment;
      }
      set
      {
        base.ImageAlignment = value;
      }
    }

    public new void ResetImageAlignment()
    {
      base.ResetImageAlignment();
    }

    private bool ShouldSerializeImageAlignment()
    {
      return ( this.ImageAlignment != this.DefaultImageAlignment );
    }

    #region ImageAlignmentChanged Event

    [
    Category( "Property Changed" ),
    Description( "Raised when the value of the ImageAlignment property is changed." ),
    Browsable( true )
    ]
    public new event EventHandler ImageAlignmentChanged
    {
      add
      {
        base.ImageAlignmentChanged += value;
      }
      remove
      {
        base.ImageAlignmentChanged -= value;
      }
    }

    #endregion ImageAlignmentChanged Event

    #endregion ImageAlignment Members (Overrides)

    #region ImageArea Members (Overrides)

    [
    Category( "Appearance" ),
    Description( "The area where the viewer's image is displayed." ),
    Browsable( true ),
    DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )
    ]
    public new ImageArea ImageArea
    {
      get
      {
        return base.ImageArea;
      }
      set
      {
        base.ImageArea = value;
      }
    }

    public new void ResetImageArea()
    {
      base.ResetImageArea();
    }

    private bool ShouldSerializeImageArea()
    {
      return ( this.ImageArea != this.DefaultImageArea );
    }

    #region ImageAreaChanged Event

    [
    Category( "Property Changed" ),
    Description( "Raised when the value of the ImageArea property is changed." ),
    Browsable( true )
    ]
    public new event EventHandler ImageAreaChanged
    {
      add
      {
        base.ImageAreaChanged += value;
      }
      remove
      {
        base.ImageAreaChanged -= value;
      }
    }

    #endregion ImageAreaChanged Event

    #endregion ImageArea Members (Overrides)

    #region ImagePadding Members (Overrides)

    [
    Category( "Appearance" ),
    Description( "The padding surrounding the viewer's image." ),
    Browsable( true ),
    DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )
    ]
    public new Margins ImagePadding
    {
      get
      {
        return base.ImagePadding;
      }
      set
      {
        base.ImagePadding = value;
      }
    }

    public new void ResetImagePadding()
    {
      base.ResetImagePadding();
    }

    private bool ShouldSerializeImagePadding()
    {
      return this.ImagePadding != this.DefaultImagePadding;
    }

    #region ImagePaddingChanged Event

    [
    Category( "Property Changed" ),
    Description( "Raised when the value of the ImagePadding property is changed." ),
    Browsable( true )
    ]
    public new event EventHandler ImagePaddingChanged
    {
      add
      {
        base.ImagePaddingChanged += value;
      }
      remove
      {
        base.ImagePaddingChanged -= value;
      }
    }

    #endregion ImagePaddingChanged Event

    #endregion ImagePadding Members (Overrides)

    #region ImageSize Members (Overrides)

    [
    Category( "Appearance" ),
    Description( "The size of the viewer's image." ),
    Browsable( true ),
    DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )
    ]
    public new Size ImageSize
    {
      get
      {
        return base.ImageSize;
      }
      set
      {
        base.ImageSize = value;
      }
    }

    public new void ResetImageSize()
    {
      base.ResetImageSize();
    }

    private bool ShouldSerializeImageSize()
    {
      return this.ImageSize != this.DefaultImageSize;
    }

    #region ImageSizeChanged Event

    [
    Category( "Property Changed" ),
    Description( "Raised when the value of the ImageSize property is changed." ),
    Browsable( true )
    ]
    public new event EventHandler ImageSizeChanged
    {
      add
      {
        base.ImageSizeChanged += value;
      }
      remove
      {
        base.ImageSizeChanged -= value;
      }
    }

    #endregion ImageSizeChanged Event

    #endregion ImageSize Members (Overrides)

    #region ImageStyle Members (Overrides)

    [
    Category( "Appearance" ),
    Description( "Indicates the style with which the image is displayed." ),
    Browsable( true ),
    DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ),
    Localizable( true )
    ]
    public new ImageStyle ImageStyle
    {
      get
      {
        return base.ImageStyle;
      }
      set
      {
        base.ImageStyle = value;
      }
    }

    public new void ResetImageStyle()
    {
      base.ResetImageStyle();
    }

    private bool ShouldSerializeImageStyle()
    {
      return ( this.ImageStyle != this.DefaultImageStyle );
    }

    #region ImageStyleChanged Event

    [
    Category( "Property Changed" ),
    Description( "Raised when the value of the ImageStyle property is changed." ),
    Browsable( true )
    ]
    public new event EventHandler ImageStyleChanged
    {
      add
      {
        base.ImageStyleChanged += value;
      }
      remove
      {
        base.ImageStyleChanged -= value;
      }
    }

    #endregion ImageStyleChanged Event

    #endregion ImageStyle Members (Overrides)

    #region PreserveImageAspectRatio Members (Overrides)

    [
    Category( "Appearance" ),
    Description( "Indicates if the image should preserve its aspect ratio." ),
    Browsable( true ),
    DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )
    ]
    public new bool PreserveImageAspectRatio
    {
      get
      {
        return base.PreserveImageAspectRatio;
      }
      set
      {
        base.PreserveImageAspectRatio = value;
      }
    }

    public new void ResetPreserveImageAspectRatio()
    {
      base.ResetPreserveImageAspectRatio();
    }

    private bool ShouldSerializePreserveImageAspectRatio()
    {
      return ( this.PreserveImageAspectRatio != this.DefaultPreserveImageAspectRatio );
    }

    #region PreserveImageAspectRatio Changed Event

    [
    Category( "Property Changed" ),
    Description( "Raised when the value of the PreserveImageAspectRatio property is changed." ),
    Browsable( true )
    ]
    public new event EventHandler PreserveImageAspectRatioChanged
    {
      add
      {
        base.PreserveImageAspectRatioChanged += value;
      }
      remove
      {
        base.PreserveImageAspectRatioChanged -= value;
      }
    }

    #endregion PreserveImageAspectRatio Changed Event

    #endregion PreserveImageAspectRatio Members (Overrides)

    #region PUBLIC PROPERTIES

    [Browsable( false )]
    public new WinComboBox Control
    {
      get
      {
        return ( base.Control as WinComboBox );
      }
    }

    #endregion PUBLIC PROPERTIES

    #region PUBLIC METHODS

    public void SetDataBinding( object dataSource, string dataMember )
    {
      if( this.Control != null )
        this.Control.SetDataBinding( dataSource, dataMember );

      m_dataBindingManager.SetDataBinding( dataSource, dataMember );

      this.OnDataSourceChanged( EventArgs.Empty );
      this.OnDataMemberChanged( EventArgs.Empty );
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    public ArrayList GetColumnNames()
    {
      ArrayList columnNames = new ArrayList();

      WinComboBox combo = this.Control;
      if( combo != null )
      {
        // Get the ColumnNames from the combo box's columns.
        foreach( ColumnInfo ci in combo.Columns )
        {
          columnNames.Add( ci.Name );
        }
      }
      else
      {
        // Get the ColumnNames from the DataBindingManager.
        DataBindingManager.FieldDescriptor[] fields = m_dataBindingManager.Fields;
        foreach( DataBindingManager.FieldDescriptor field in fields )
        {
          columnNames.Add( field.Name );
        }
      }

      return columnNames;
    }

    #endregion PUBLIC METHODS

    #region VIRTUAL PROTECTED METHODS (Overridens)

    protected override ViewerImageAlignment DefaultImageAlignment
    {
      get
      {
        return ViewerImageAlignment.TopLeft;
      }
    }

    protected override void SetControlValueCore( Cell cell )
    {
      WinComboBox combo = this.Control;
      object value = cell.Value;

      if( ( value == null ) || ( value == DBNull.Value ) || value.Equals( cell.NullValue ) )
      {
        combo.SelectedItem = null;
        combo.TextBoxArea.RawText = string.Empty;
      }
      else if( combo.ValueMember == string.Empty || combo.AllowFreeText == true )
      {
        combo.SelectedItem = null;
        combo.TextBoxArea.RawText = ( string )Xceed.Utils.XceedConvert.ChangeType( value, Xceed.Utils.SystemTypes.StringType, cell.FormatProvider );
      }
      else
      {
        Column column = combo.DropDownControl.Columns[combo.ValueMember];
        if( column != null )
          combo.SelectedValue = Xceed.Utils.XceedConvert.ChangeType( value, column.DataType, cell.FormatProvider );
        else
          combo.SelectedValue = value;

        if( ( combo.SelectedValue == null ) && ( combo.AllowFreeText == true ) )
        {
          combo.TextBoxArea.RawText = ( string )Xceed.Utils.XceedConvert.ChangeType( value, Xceed.Utils.SystemTypes.StringType, cell.FormatProvider );
        }
      }
    }

    protected override void SetControlAppearanceCore( Cell cell )
    {
      ComboBoxEditor.CommonSetControlAppearance( this.Control, cell );
    }

    protected override string GetTextCore( object value, CellTextFormatInfo formatInfo, GridElement gridElement )
    {
      if( m_dataBindingManager.Bound == false )
        return string.Empty;

      string displayText;
      object internalValue = ( value == null ? NullKey : value );
      if( m_displayTextDictionary != null )
      {
        // Null is a legitimate cached text, so Contains is tested rather than the fetched result.
        if( m_displayTextDictionary.Contains( internalValue ) )
          return m_displayTextDictionary[ internalValue ] as string;
      }
      else
      {
        m_displayTextDictionary = new Hashtable();
      }

      displayText = this.FormatValueToDisplayText( value, formatInfo );
      m_displayTextDictionary.Add( internalValue, displayText );
      return displayText;
    }

    protected override Image GetImageCore( object value, CellImageFormatInfo formatInfo, GridElement gridElement )
    {
      if( m_dataBindingManager.Bound == false )
        return null;

      object internalValue = ( value == null ? NullKey : value );
      if ( m_displayImageDictionary != null && m_displayImageDictionary.Contains( internalValue ) )
      {
        return m_displayImageDictionary[ internalValue ] as Image;
      }
      else if( m_displayImageDictionary == null )
      {
        m_displayImageDictionary = new Hashtable();
      }

      Image image = this.FormatValueToDisplayImage( value, formatInfo );
      m_displayImageDictionary.Add( internalValue, image );
      return image;
    }

    #endregion VIRTUAL PROTECTED METHODS (Overridens)

    private void DataBindingManager_DataChanged( object sender, DataChangedEventArgs e )
    {
      int rowCount = m_dataBindingManager.RowCount;
      DataBindingManager.FieldDescriptor field = m_dataBindingManager.GetField( this.ValueMember );

      m_displayTextDictionary = null;
      m_displayImageDictionary = null;

      if( field == null )
      {
        m_indexDictionary = null;
        m_indexDataType = null;
      }
      else
      {
        m_indexDictionary = new Hashtable( rowCount );

        Type dataType = field.DataType;
        Type nullableType = Nullable.GetUnderlyingType( dataType );

        m_indexDataType = ( nullableType != null ) ? nullableType : dataType;

        DataStore dataStore = field.DataStore;

        for( int i = 0; i < rowCount; i++ )
        {
          object value = dataStore.GetData( i );
          if ( value == null )
            value = NullKey;
          if( !m_indexDictionary.Contains( value ) )
            m_indexDictionary.Add( value, i );
        }
      }
    }

    #region Private methods

    private string FormatValueToDisplayText( object value, CellTextFormatInfo formatInfo )
    {
      if( m_indexDictionary == null )
        return string.Empty;

      object internalValue;
      if( ( value == null ) || ( value == DBNull.Value ) || value.Equals( formatInfo.NullValue ) )
      {
        internalValue = NullKey;
      }
      else if( m_indexDataType != Xceed.Utils.SystemTypes.ObjectType )
      {
        internalValue = Xceed.Utils.XceedConvert.ChangeType( value, m_indexDataType, formatInfo.FormatProvider );
      }
      else
      {
        internalValue = value;
      }

      object index = m_indexDictionary[ internalValue ];
      if( index == null )
      {
        if( internalValue == NullKey )
          return formatInfo.NullText;

        return string.Empty;
      }

      int i = ( int )index;

      string displayFormat = this.DisplayFormat;
      if( displayFormat == null )
        displayFormat = string.Empty;

      StringBuilder builder = new StringBuilder( displayFormat.Length * 4 );
      int start = 0;
      int end = displayFormat.IndexOf( '%' );

      while( end != -1 )
      {
        builder.Append( displayFormat.Substring( start, end - start ) );
        start = end + 1;
        end = displayFormat.IndexOf( '%', start );
        if( end == -1 )
          throw new InvalidExpressionException( "The value of the DisplayFormat property is invalid : " + this.DisplayFormat + "." );

        if( end == start )
        {
          // "%%"
          builder.Append( '%' );
        }
        else
        {
          string variableName = displayFormat.Substring( start, end - start );
          string variableText = this.GetVariableText( variableName, i );
          if( variableText == null )
          {
            // Field wasn't found.
            builder.Append( '%' );
            builder.Append( variableName );
            builder.Append( '%' );
          }
          else
          {
            builder.Append( variableText );
          }
        }

        start = end + 1;
        end = displayFormat.IndexOf( '%', start );
      }
      builder.Append( displayFormat.Substring( start ) );

      return builder.ToString();
    }

    private string GetVariableText( string variableName, int index )
    {
      DataBindingManager.FieldDescriptor field = m_dataBindingManager.GetField( variableName );
      if( field == null )
        return null;

      object data = field.DataStore.GetData( index );
      if( data == null )
        return "(null)";

      return data.ToString();
    }

    #endregion Private methods

    #region Private Methods

    private Image FormatValueToDisplayImage( object value, CellImageFormatInfo formatInfo )
    {
      string imageIndex = this.ImageMember;
      if( ( m_indexDictionary == null ) || ( imageIndex == string.Empty ) )
        return null;

      object internalValue;

      if( ( value == null ) || ( value == DBNull.Value ) || value.Equals( formatInfo.NullValue ) )
      {
        internalValue = NullKey;
      }
      else if( m_indexDataType != Xceed.Utils.SystemTypes.ObjectType )
      {
        internalValue = Xceed.Utils.XceedConvert.ChangeType( value, m_indexDataType, formatInfo.FormatProvider );
      }
      else
      {
        internalValue = value;
      }

      object index = m_indexDictionary[ internalValue ];
      if( index == null )
        return null;

      int i = ( int )index;

      DataBindingManager.FieldDescriptor field = m_dataBindingManager.GetField( imageIndex );
      if( field == null )
        return null;

      return ImageViewer.GetImageFromObject( field.DataStore.GetData( i ) );
    }

    #endregion

    #region PRIVATE STATIC FIELDS

    // used for nulls and type safety
    private static readonly object NullKey = new object();

    // Events and properties' keys for CellProperties
    private static readonly object DataSourceChangedEventKey = new object();
    private static readonly object DataMemberChangedEventKey = new object();

    private static readonly object ValueMemberPropertyKey = new object();
    private static readonly object ValueMemberChangedEventKey = new object();

    private static readonly object DisplayFormatPropertyKey = new object();
    private static readonly object DisplayFormatChangedEventKey = new object();

    private static readonly object ImageMemberPropertyKey = new object();
    private static readonly object ImageMemberChangedEventKey = new object();

    #endregion PRIVATE STATIC FIELDS

    #region PRIVATE FIELDS
    
    Hashtable m_indexDictionary;
    Type m_indexDataType;

    Hashtable m_displayTextDictionary;
    Hashtable m_displayImageDictionary;

    DataBindingManager m_dataBindingManager;

    #endregion PRIVATE FIELDS
  }
}
