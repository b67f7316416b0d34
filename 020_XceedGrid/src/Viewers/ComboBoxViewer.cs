using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Text;
using System.Security.Permissions;
using Xceed.Editors;
using Xceed.UI;
using Xceed.Utils;
using Xceed.Utils.Data;
using Xceed.Grid.Editors;

namespace Xceed.Grid.Viewers
{
	/// <summary>
	/// A viewer which displays a cell value using a WinComboBox control.
	/// </summary>
	public class ComboBoxViewer : TextViewer
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ComboBoxViewer"/> class.
		/// </summary>
		public ComboBoxViewer()
		{
			this.Initialize();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ComboBoxViewer"/> class
		/// with the specified data source, data member and value member,
		/// using <see cref="DefaultDisplayFormat"/> as the default display format.
		/// </summary>
		/// <param name="dataSource">The source of the data.</param>
		/// <param name="dataMember">The specific table in the data source.</param>
		/// <param name="valueMember">The field of the data source from which to draw the value in the editor.</param>
		/// <exception cref="ArgumentException">None of the required data binding properties (DataSource, DataMember)
		/// contains a valid value for data binding.</exception>
		public ComboBoxViewer( object dataSource, string dataMember, string valueMember )
			: this()
		{
			// ValueMember is set before binding so that the DataChanged raised by binding already
			// indexes on the right field.
			this.ValueMember = valueMember;
			this.SetDataBinding( dataSource, dataMember );
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ComboBoxViewer"/> class
		/// with the specified data source, data member, value member and display format.
		/// </summary>
		/// <param name="dataSource">The source of the data.</param>
		/// <param name="dataMember">The specific table in the data source.</param>
		/// <param name="valueMember">The field of the data source from which to draw the value in the editor.</param>
		/// <param name="displayFormat">The format with which the selected item is displayed in the editor.</param>
		/// <exception cref="ArgumentException">None of the required data binding properties (DataSource, DataMember)
		/// or the DisplayFormat property contains valid values.</exception>
		public ComboBoxViewer( object dataSource, string dataMember, string valueMember, string displayFormat )
			: this( dataSource, dataMember, valueMember )
		{
			this.DisplayFormat = displayFormat;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ComboBoxViewer"/> class
		/// with the specified data source, data member, value member, image member,
		/// image area, image size and display format.
		/// </summary>
		/// <param name="dataSource">The source of the data.</param>
		/// <param name="dataMember">The specific table in the data source.</param>
		/// <param name="valueMember">The field of the data source from which to draw the value in the editor.</param>
		/// <param name="imageMember">The field of the data source from which to draw the image.</param>
		/// <param name="imageArea">The area where the viewer's image is displayed.</param>
		/// <param name="imageSize">The size of the viewer's image.</param>
		/// <param name="displayFormat">The format with which the selected item is displayed in the editor.</param>
		/// <exception cref="ArgumentException">None of the required data binding properties (DataSource, DataMember)
		/// or the DisplayFormat and ImageSize properties contains valid values.</exception>
		public ComboBoxViewer( object dataSource, string dataMember, string valueMember, string imageMember,
			ImageArea imageArea, Size imageSize, string displayFormat )
			: this( dataSource, dataMember, valueMember, displayFormat )
		{
			this.ImageMember = imageMember;
			this.ImageSize = imageSize;
			this.ImageArea = imageArea;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ComboBoxViewer"/> class : uses an user-supplied editor.
		/// </summary>
		/// <param name="control">The user-supplied editor to use for this viewer.</param>
		/// <exception cref="ArgumentNullException">control is null.</exception>
		public ComboBoxViewer( WinComboBox control )
			: base( control )
		{
			this.DisplayFormat = control.DisplayFormat;
			this.ValueMember = control.ValueMember;

			// Initialize comes after the property copies, so ValueMember sets no index; the
			// SetDataBinding call that follows then raises DataChanged to build it.
			this.Initialize();
			m_dataBindingManager.SetDataBinding( control.DataSource, control.DataMember );
		}

		#endregion Constructors

		private void Initialize()
		{
			m_dataBindingManager = new DataBindingManager();
			// A private BindingContext keeps this viewer's position in the list independent of any
			// form's binding context.
			m_dataBindingManager.BindingContext = new System.Windows.Forms.BindingContext();
			m_dataBindingManager.DataChanged += new DataChangedEventHandler( this.DataBindingManager_DataChanged );
		}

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

		#region Mask Property

		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		[System.ComponentModel.Browsable( false )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		public new string Mask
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

		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public new void ResetMask()
		{
			base.ResetMask();
		}

		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		[System.ComponentModel.Browsable( false )]
		public new event EventHandler MaskChanged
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

		#endregion Mask Property

		#region PasswordChar Property

		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		[System.ComponentModel.Browsable( false )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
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

		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public new void ResetPasswordChar()
		{
			base.ResetPasswordChar();
		}

		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		[System.ComponentModel.Browsable( false )]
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

		#endregion PasswordChar Property

		#region DataSource Property

		/// <summary>
		/// Gets or sets the DataSource property.
		/// </summary>
		/// <value>
		/// The data source used to populate the drop-down portion
		/// of the <see cref="WinComboBox">ComboBox</see>.
		/// </value>
		[
		DefaultValue( null ),
		Category( "Data" ),
		Description( "The data source used to populate the ComboBoxViewer." ),
		RefreshProperties( RefreshProperties.Repaint ),
		TypeConverter( "System.Windows.Forms.Design.DataSourceConverter, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" )
		]
		public object DataSource
		{
			get
			{
				return m_dataBindingManager.DataSource;
			}
			set
			{
				// The control and this viewer's binding manager are kept in step, since cell text
				// comes from the manager while editing uses the control.
				if( this.Control != null )
					this.Control.DataSource = value;

				// The current DataMember is kept; only the source changes.
				m_dataBindingManager.SetDataBinding( value, m_dataBindingManager.DataMember );
				this.OnDataSourceChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Occurs when the value of the <see cref="DataSource"/> property changes.
		/// </summary>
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

		/// <summary>
		/// Raises the <see cref="DataSourceChanged"/> event.
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		protected internal virtual void OnDataSourceChanged( EventArgs e )
		{
			this.RaiseEvent( DataSourceChangedEventKey, e );
		}

		#endregion DataSource Property

		#region DataMember Property

		/// <summary>
		/// Gets or sets DataMember.
		/// </summary>
		/// <value>
		/// A <see cref="String"/> specifying the specific table in the data
		/// source which will populate the drop-down portion
		/// of the <see cref="WinComboBox"/>.
		/// </value>
		[
		DefaultValue( "" ),
		Category( "Data" ),
		Description( "The specific table in the data source." ),
		RefreshProperties( RefreshProperties.Repaint ),
		Editor( "System.Windows.Forms.Design.DataMemberListEditor, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof( System.Drawing.Design.UITypeEditor ) )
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

		/// <summary>
		/// Occurs when the value of the <see cref="DataMember"/> property changes.
		/// </summary>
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

		/// <summary>
		/// Raises the <see cref="DataMemberChanged"/> event.
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		protected internal virtual void OnDataMemberChanged( EventArgs e )
		{
			this.RaiseEvent( DataMemberChangedEventKey, e );
		}

		#endregion DataMember Property

		#region ValueMember Property

		/// <summary>
		/// Gets or sets valueMember.
		/// </summary>
		/// <value>
		/// The value from which to draw the label in the editor.
		/// </value>
		[
		Category( "Data" ),
		Description( "Specifies the field of the data source from which to draw the value." ),
		TypeConverter( "Xceed.Grid.Design.ValueMemberConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" ),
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

				// The combo box receives the value before the null check, so a null still reaches
				// the control even though this viewer throws.
				if( value == null )
					throw new ArgumentNullException( "ValueMember" );
				else if( value.Equals( this.GetPropertyValue( ValueMemberPropertyKey ) ) )
					return;

				this.Properties[ ValueMemberPropertyKey ] = value;
				if( m_dataBindingManager != null )
				{
					// The value index is keyed by the ValueMember field, so it is rebuilt as on a
					// reset. The null test matters because the WinComboBox constructor sets
					// ValueMember before Initialize creates the manager.
					this.DataBindingManager_DataChanged( m_dataBindingManager, new DataChangedEventArgs( DataChangeType.Reset, -1, -1 ) );
				}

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

		/// <summary>
		/// Sets ValueMember to its default value.
		/// </summary>
		public void ResetValueMember()
		{
			if( this.Control != null )
				this.Control.ResetValueMember();

			if( this.IsPropertyDefined( ValueMemberPropertyKey ) )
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

		/// <summary>
		/// Occurs when the value of the <see cref="ValueMember"/> property changes.
		/// </summary>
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

		/// <summary>
		/// Raises the <see cref="ValueMemberChanged"/> event.
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		protected virtual void OnValueMemberChanged( EventArgs e )
		{
			this.RaiseEvent( ValueMemberChangedEventKey, e );
		}

		#endregion ValueMember Property

		#region DisplayFormat Property

		/// <summary>
		/// Gets or sets the display format.
		/// </summary>
		/// <value>
		/// The format with which the selected item is displayed in the editor.
		/// </value>
		[
		AmbientValue( null ),
		Category( "Appearance" ),
		Description( "The format with which the selected item is displayed in the ComboBoxViewer." )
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
				}
				else if( value.Equals( this.GetPropertyValue( DisplayFormatPropertyKey ) ) )
				{
					return;
				}
				else
				{
					// There must be an even number of percent (%) characters in the string.
					// If you want to display such a character, excape it by using %%.
					int charCount = 0;
					foreach( char c in value.ToCharArray() )
					{
						if( c == '%' )
							charCount++;
					}

					if( charCount % 2 != 0 )
						throw new ArgumentException( "The DisplayFormat property must contain an even number of percent (%) characters.", "DisplayFormat" );

					this.Properties[ DisplayFormatPropertyKey ] = value;
					// Cached display texts were built from the old pattern and must be rebuilt.
					m_displayTextDictionary = null;
					this.OnDisplayFormatChanged( EventArgs.Empty );
				}
			}
		}

		/// <summary>
		/// Gets a string containing the list of field names to display
		/// in the WinComboBox.
		/// </summary>
		protected virtual string DefaultDisplayFormat
		{
			// Built from the bound fields when no format is set: fields Id and Name give "%Id%,
			// %Name%"; with no fields it is empty.
			get
			{
				StringBuilder format = new StringBuilder();

				DataBindingManager.FieldDescriptor[] fields = m_dataBindingManager.Fields;
				foreach( DataBindingManager.FieldDescriptor field in fields )
				{
					if( format.Length > 0 )
						format.Append( ", " );

					format.Append( '%' );
					format.Append( field.Name );
					format.Append( '%' );
				}

				return format.ToString();
			}
		}

		/// <summary>
		/// Sets <see cref="DisplayFormat"/> to its default value.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This method will not reset the DisplayFormat property
		/// to the value as returned from the <see cref="DefaultDisplayFormat"/>
		/// method, but will remove its defined value if any.
		/// </para>
		/// <para>
		/// The DisplayFormat property value is removed only when
		/// the new value is different. Therefore, the <see cref="DisplayFormatChanged"/>
		/// event also occurs only when the new value is different.
		/// </para>
		/// </remarks>
		public void ResetDisplayFormat()
		{
			if( this.Control != null )
				this.Control.ResetDisplayFormat();

			if( this.IsPropertyDefined( DisplayFormatPropertyKey ) )
			{
				this.RemovePropertyValue( DisplayFormatPropertyKey );
				m_displayTextDictionary = null;
				this.OnDisplayFormatChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeDisplayFormat()
		{
			return this.IsPropertyDefined( DisplayFormatPropertyKey );
		}

		/// <summary>
		/// Occurs when the value of the <see cref="DisplayFormat"/> property changes.
		/// </summary>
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

		/// <summary>
		/// Raises the <see cref="DisplayFormatChanged"/> event.
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		protected virtual void OnDisplayFormatChanged( EventArgs e )
		{
			this.RaiseEvent( DisplayFormatChangedEventKey, e );
		}

		#endregion DisplayFormat Property

		#region ImageMember Property

		/// <summary>
		/// Gets or sets the ImageMember property.
		/// </summary>
		/// <value>
		/// The field of the data source from which to draw the image.
		/// </value>
		[
		TypeConverter( "Xceed.Grid.Design.ImageMemberConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" ),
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
				else if( value.Equals( this.GetPropertyValue( ImageMemberPropertyKey ) ) )
					return;

				this.Properties[ ImageMemberPropertyKey ] = value;
				// Cached images came from the old image field and must be looked up again.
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
			if( this.IsPropertyDefined( ImageMemberPropertyKey ) )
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

		#endregion ImageMember Property

		#region ImageAlignment Property

		[Browsable( true )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Localizable( true )]
		[Category( "Appearance" )]
		[Description( "The alignment of the image in the ImageArea." )]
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
			return this.ImageAlignment != this.DefaultImageAlignment;
		}

		[Category( "Property Changed" )]
		[Browsable( true )]
		[Description( "Raised when the value of the ImageAlignment property is changed." )]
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

		#endregion ImageAlignment Property

		#region ImageArea Property

		/// <summary>
		/// Gets or sets the area where the viewer's image is displayed.
		/// </summary>
		/// <value>The image area of the viewer.</value>
		[
		DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ),
		Browsable( true ),
		Category( "Appearance" ),
		Description( "The area where the viewer's image is displayed." )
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
			return this.ImageArea != this.DefaultImageArea;
		}

		[
		Browsable( true ),
		Category( "Property Changed" ),
		Description( "Raised when the value of the ImageArea property is changed." )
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

		#endregion ImageArea Property

		#region ImagePadding Property

		[
		DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ),
		Browsable( true ),
		Category( "Appearance" ),
		Description( "The padding surrounding the viewer's image." )
		]
		public new Xceed.UI.Margins ImagePadding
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
			return this.ImagePadding != DefaultImagePadding;
		}

		[
		Browsable( true ),
		Category( "Property Changed" ),
		Description( "Raised when the value of the ImagePadding property is changed." )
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

		#endregion ImagePadding Property

		#region ImageSize Property

		[
		Browsable( true ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ),
		Category( "Appearance" ),
		Description( "The size of the viewer's image." )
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

		[
		Browsable( true ),
		Category( "Property Changed" ),
		Description( "Raised when the value of the ImageSize property is changed." )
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

		#endregion ImageSize Property

		#region ImageStyle Property

		[
		Browsable( true ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ),
		Localizable( true ),
		Category( "Appearance" ),
		Description( "Indicates the style with which the image is displayed." )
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
			return this.ImageStyle != this.DefaultImageStyle;
		}

		[
		Browsable( true ),
		Category( "Property Changed" ),
		Description( "Raised when the value of the ImageStyle property is changed." )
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

		#endregion ImageStyle Property

		#region PreserveImageAspectRatio Property

		[
		Browsable( true ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ),
		Category( "Appearance" ),
		Description( "Indicates if the image should preserve its aspect ratio." )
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
			return this.PreserveImageAspectRatio != this.DefaultPreserveImageAspectRatio;
		}

		[
		Browsable( true ),
		Category( "Property Changed" ),
		Description( "Raised when the value of the PreserveImageAspectRatio property is changed." )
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

		#endregion PreserveImageAspectRatio Property

		#region Control Property

		/// <summary>
		/// Gets the <see cref="WinComboBox"/> control used to edit the value.
		/// </summary>
		/// <value>The <see cref="WinComboBox"/> used to edit the value.</value>
		[Browsable( false )]
		public new WinComboBox Control
		{
			get
			{
				return base.Control as WinComboBox;
			}
		}

		#endregion Control Property

		#region SetDataBinding Method

		public void SetDataBinding( object dataSource, string dataMember )
		{
			if( this.Control != null )
				this.Control.SetDataBinding( dataSource, dataMember );

			m_dataBindingManager.SetDataBinding( dataSource, dataMember );

			this.OnDataSourceChanged( EventArgs.Empty );
			this.OnDataMemberChanged( EventArgs.Empty );
		}

		#endregion SetDataBinding Method

		#region GetColumnNames Method

		/// <summary>
		/// Gets the names of the columns displayed in the <see cref="WinComboBox"/> control.
		/// </summary>
		/// <returns>An ArrayList containing the name of the columns.</returns>
		[
		EditorBrowsable( EditorBrowsableState.Never ),
		StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )
		]
		public ArrayList GetColumnNames()
		{
			// A hosted WinComboBox lists its own columns; without one the bound fields are listed
			// instead.
			ArrayList columnNames = new ArrayList();

			WinComboBox combo = this.Control;

			if( combo != null )
			{
				foreach( ColumnInfo columnInfo in combo.Columns )
				{
					columnNames.Add( columnInfo.Name );
				}
			}
			else
			{
				foreach( DataBindingManager.FieldDescriptor field in m_dataBindingManager.Fields )
				{
					columnNames.Add( field.Name );
				}
			}

			return columnNames;
		}

		#endregion GetColumnNames Method

		protected override ViewerImageAlignment DefaultImageAlignment
		{
			get
			{
				return ViewerImageAlignment.TopLeft;
			}
		}
		#region Viewer Implementation

		protected override void SetControlValueCore( Cell cell )
		{
			WinComboBox combo = this.Control;

			object value = cell.Value;
			// Null, DBNull and the cell's NullValue all clear the selection and leave the text box
			// empty.
			if( ( value == null ) || ( value == DBNull.Value ) || value.Equals( cell.NullValue ) )
			{
				combo.SelectedItem = null;
				combo.TextBoxArea.RawText = string.Empty;
				return;
			}
			// With no ValueMember, or in free-text mode, the value is shown as its text form
			// rather than matched to a list item.
			if( ( combo.ValueMember == string.Empty ) || combo.AllowFreeText )
			{
				// We can just copy the RawText if there is no ValueMember and the combo box is a free-text combo box
				combo.SelectedItem = null;
				combo.TextBoxArea.RawText = ( string )XceedConvert.ChangeType( value, typeof( string ), cell.FormatProvider );
			}
			else
			{
				// The value is converted to the value column's type before selecting; otherwise a
				// boxed value of another type would not match any item.
				Column valueColumn = combo.DropDownControl.Columns[ combo.ValueMember ];

				if( valueColumn != null )
					combo.SelectedValue = XceedConvert.ChangeType( value, valueColumn.DataType, cell.FormatProvider );
				else
					combo.SelectedValue = value;
				// In free-text mode a value matching no item still shows as its text instead of a
				// blank box.
				if( combo.SelectedValue == null && combo.AllowFreeText )
				{
					// If the ValueMember doesn't match, we'll fall back to using the RawText if the combo box is a free-text combo box
					combo.TextBoxArea.RawText = ( string )XceedConvert.ChangeType( value, typeof( string ), cell.FormatProvider );
				}
			}
		}

		protected override void SetControlAppearanceCore( Cell cell )
		{
			ComboBoxEditor.CommonSetControlAppearance( this.Control, cell );
		}

		/// <summary>
		/// Gets the text which represents the specified value of the cell.
		/// </summary>
		/// <param name="value">The value to format.</param>
		/// <param name="formatInfo">Information about the format of the text.</param>
		/// <param name="gridElement">A <see cref="GridElement"/> which is requesting the formatted value. The
		/// element is an instance of the same <see cref="Viewer"/> associated with this editor,
		/// so it can be used to fetch additional information to help render the data, such
		/// as the number of children of an element, or the <see cref="DataRow"/> which this value belongs to.</param>
		/// <returns>Returns the text which represents the specified value of the cell.</returns>
		protected override string GetTextCore( object value, CellTextFormatInfo formatInfo, GridElement gridElement )
		{
			// Nothing is bound yet, so there is no row to draw text from; the result is not
			// cached, so binding later still produces real text.
			if( m_dataBindingManager.Bound == false )
				return string.Empty;

			string text;
			//Null is a valid value in a hashtable. So if the CellValue is Null use a NullKey instead
			object key = ( value == null ) ? NullKey : value;
			if( m_displayTextDictionary != null )
			{
				// Contains is tested rather than the fetched result because null is a legitimate
				// cached text for this value.
				if( m_displayTextDictionary.Contains( key ) )
					return m_displayTextDictionary[ key ] as string;
			}
			if( m_displayTextDictionary == null )
			{
				m_displayTextDictionary = new Hashtable();
			}

			// Formats once per distinct value; the cache is cleared by data changes, ValueMember
			// changes and DisplayFormat changes.
			text = this.FormatValueToDisplayText( value, formatInfo );

			m_displayTextDictionary.Add( key, text );

			return text;
		}

		protected override Image GetImageCore( object value, CellImageFormatInfo formatInfo, GridElement gridElement )
		{
			if( m_dataBindingManager.Bound == false )
				return null;

			Image image;
			//Null is a valid value in a hashtable. So if the CellValue is Null use a NullKey instead
			object key = ( value == null ) ? NullKey : value;
			// Contains is tested rather than the fetched result because null is a legitimate
			// cached answer meaning no image for this value.
			if( ( m_displayImageDictionary != null ) && ( m_displayImageDictionary.Contains( key ) ) )
			{
				return m_displayImageDictionary[ key ] as Image;
			}
			if( m_displayImageDictionary == null )
			{
				m_displayImageDictionary = new Hashtable();
			}

			image = this.FormatValueToDisplayImage( value, formatInfo );

			m_displayImageDictionary.Add( key, image );

			return image;
		}

		#endregion Viewer Implementation

		#region Event handlers

		/// <summary>
		/// Rebuilds the value-to-row-index map whenever the bound data changes, and drops both
		/// display caches since their rows may have moved or gone.
		/// </summary>
		private void DataBindingManager_DataChanged( object sender, DataChangedEventArgs e )
		{
			int rowCount = m_dataBindingManager.RowCount;
			DataBindingManager.FieldDescriptor field = m_dataBindingManager.GetField( this.ValueMember );

			m_displayTextDictionary = null;
			m_displayImageDictionary = null;

			// With no field for ValueMember there is nothing to look values up against;
			// FormatValueToDisplayText and FormatValueToDisplayImage then return empty text and no
			// image.
			if( field == null )
			{
				m_indexDictionary = null;
				m_indexDataType = null;
				return;
			}

			m_indexDictionary = new Hashtable( rowCount );

			Type fieldType = field.DataType;
			Type underlyingType = Nullable.GetUnderlyingType( fieldType );
			// Nullable field types index by their underlying type, e.g. int? becomes int, so
			// converted cell values match the boxed values read from the store.
			m_indexDataType = ( underlyingType != null ) ? underlyingType : fieldType;

			Xceed.Utils.Data.DataStore store = field.DataStore;

			for( int i = 0; i < rowCount; i++ )
			{
				object value = store.GetData( i );
				// Null cannot be a Hashtable key, so null entries are stored under NullKey.
				if( value == null )
					value = NullKey;

				// A value held by several rows (or several null rows) maps to the first of them.
				if( !m_indexDictionary.Contains( value ) )
					m_indexDictionary.Add( value, i );
			}
		}

		#endregion Event handlers

		#region Private Methods

		private Image FormatValueToDisplayImage( object value, CellImageFormatInfo formatInfo )
		{
			string imageField = this.ImageMember;
			// Without a value index or an ImageMember there is no row or field to draw an image
			// from.
			if( ( m_indexDictionary == null ) || ( imageField == string.Empty ) )
				return null;
			object index;
			//Handles the null case
			if( ( value == null ) || ( value == DBNull.Value ) || value.Equals( formatInfo.NullValue ) )
			{
				index = NullKey;
			}
			else
			{
				if( m_indexDataType != SystemTypes.ObjectType )
					index = XceedConvert.ChangeType( value, m_indexDataType, formatInfo.FormatProvider );
				else
					index = value;
			}

			object indexOfChildRelator = m_indexDictionary[ index ];
			if( indexOfChildRelator == null )
				return null;

			// Hashtable values are boxed row indexes added by DataBindingManager_DataChanged.
			int rowIndex = ( int )indexOfChildRelator;

			DataBindingManager.FieldDescriptor field = m_dataBindingManager.GetField( imageField );
			if( field == null )
				return null;

			return ImageViewer.GetImageFromObject( field.DataStore.GetData( rowIndex ) );
		}

		private string FormatValueToDisplayText( object value, CellTextFormatInfo formatInfo )
		{
			// No index exists when ValueMember names no bound field; every value then shows blank
			// text.
			if( m_indexDictionary == null )
				return string.Empty;

			object index;
			//Handles the null case
			if( ( value == null ) || (value == DBNull.Value) || value.Equals( formatInfo.NullValue ) )
			{
				index = NullKey;
			}
			else
			{
				// Keys in m_indexDictionary are typed as the value field's data type, so the cell
				// value is converted first; an int cell 5 must become 5L to match a long column,
				// since boxed values of different types never compare equal as Hashtable keys.
				if( m_indexDataType != SystemTypes.ObjectType )
					index = XceedConvert.ChangeType( value, m_indexDataType, formatInfo.FormatProvider );
				else
					index = value;
			}

			object indexOfChildRelator = m_indexDictionary[ index ];
			// No lookup row matches this value. A null cell shows the format's NullText; any other
			// unmatched value shows blank text.
			if( indexOfChildRelator == null )
			{
				if( index == NullKey )
					return formatInfo.NullText;
				else
					return string.Empty;
			}

			int rowIndex = ( int )indexOfChildRelator;

			//This method builds the string to be displayed by the combobox
			string displayText = this.DisplayFormat;
			if( displayText == null )
				displayText = string.Empty;

			// Rough capacity guess: four times the pattern length, e.g. 40 chars for the 10-char
			// pattern "%Id% - %N%", so typical expansions fit without regrowth.
			StringBuilder builder = new StringBuilder( displayText.Length * 4 );
			int textStart = 0;
			int variableStart = displayText.IndexOf( '%' );

			// Walks the pattern between '%' pairs: literal text is copied, "%%" emits one '%', and
			// "%Name%" is replaced by that field's value in the matched row. For "%Id% (%%)" with
			// Id 7 the result is "7 (%)".
			while( variableStart != -1 )
			{
				builder.Append( displayText.Substring( textStart, variableStart - textStart ) );

				textStart = variableStart + 1;
				variableStart = displayText.IndexOf( '%', textStart );

				// An opening '%' with no closing one cannot be parsed; the even-count check in the
				// DisplayFormat setter normally rejects such patterns, but a DefaultDisplayFormat
				// built from field names containing '%' can still reach here.
				if( variableStart == -1 )
				{
					throw ( new InvalidExpressionException( "The value of the DisplayFormat property is invalid : " + this.DisplayFormat + "." ) );
				}
				else if( variableStart == textStart )
				{
					builder.Append( '%' );
				}
				else
				{
					string variableName = displayText.Substring( textStart,
						variableStart - textStart );

					string variableText = this.GetVariableText( variableName, rowIndex );

					// A placeholder naming no bound field stays in the text as written, e.g.
					// "%Foo%" remains "%Foo%", so a misspelled name shows up in the cell.
					if( variableText == null )
					{
						builder.Append( '%' );
						builder.Append( variableName );
						builder.Append( '%' );
					}
					else
					{
						builder.Append( variableText );
					}
				}

				textStart = variableStart + 1;
				variableStart = displayText.IndexOf( '%', textStart );
			}

			builder.Append( displayText.Substring( textStart ) );

			return builder.ToString();
		}

		private string GetVariableText( string variableName, int index )
		{
			DataBindingManager.FieldDescriptor field = m_dataBindingManager.GetField( variableName );
			if( field == null )
				return null;

			// A null field value shows as the literal text "(null)", while a missing field returns
			// null so the caller keeps the placeholder.
			object text = field.DataStore.GetData( index );
			if( text == null )
				return "(null)";
			return text.ToString();
		}

		#endregion Private Methods

		#region Static Fields and Constants

		/// <summary>
		/// Hashtable key standing in for null values, which Hashtable cannot store as keys.
		/// </summary>
		private static readonly object NullKey = new object();
		private static readonly object DataSourceChangedEventKey = new object();
		private static readonly object DataMemberChangedEventKey = new object();
		private static readonly object ValueMemberPropertyKey = new object();
		private static readonly object ValueMemberChangedEventKey = new object();
		private static readonly object DisplayFormatPropertyKey = new object();
		private static readonly object DisplayFormatChangedEventKey = new object();
		private static readonly object ImageMemberPropertyKey = new object();
		private static readonly object ImageMemberChangedEventKey = new object();

		#endregion Static Fields and Constants

		#region Fields

		/// <summary>
		/// Maps each value-field entry (or NullKey) to its row index in the bound list.
		/// </summary>
		private Hashtable m_indexDictionary;
		private Type m_indexDataType;
		private Hashtable m_displayTextDictionary;
		private Hashtable m_displayImageDictionary;
		private DataBindingManager m_dataBindingManager;

		#endregion Fields
	}
}
