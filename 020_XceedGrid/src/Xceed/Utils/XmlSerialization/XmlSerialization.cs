using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Permissions;
using System.Xml.Serialization;

namespace Xceed.Utils.XmlSerialization
{
	// ************************************
	// XmlColor serializer class
	// ************************************

	// Class which can be serialized to and from an XML file
	[Browsable( false )]
	[EditorBrowsable( EditorBrowsableState.Never )]
	[XmlType( "Color" )]
	public class XmlColor
	{
		[XmlAttribute( "name" )]
		public string Name;

		[XmlAttribute( "argb" )]
		public int ARGB;

		private const string EmptyColorName = "Empty";

		#region CONSTRUCTORS

		public XmlColor()
		{
			this.Name = string.Empty;
			this.ARGB = 0;
		}

		public XmlColor( Color color )
		{
			if( color.IsNamedColor == true )
			{
				this.Name = color.Name;
			}
			else if( color.IsEmpty == true )
			{
				// Color.Empty is not a named color and its ARGB is 0, which would read back as
				// transparent black, so it is stored under a reserved name.
				this.Name = XmlColor.EmptyColorName;
			}
			else
			{
				this.Name = string.Empty;
			}

			// ARGB is always stored, though ToColor ignores it when a name is present.
			this.ARGB = color.ToArgb();
		}
		#endregion

		#region PUBLIC METHODS

		public Color ToColor()
		{
			// If we have found a valid color name, create a wrapper
			// from the color name; otherwise, create the color
			// from the ARGB value

			if( this.Name.Length > 0 )
			{
				// take care of the Color.Empty constant as it is not
				// a named color
				if( this.Name == XmlColor.EmptyColorName )
					return Color.Empty;

				return Color.FromName( this.Name );
			}
			else
			{
				return Color.FromArgb( this.ARGB );
			}
		}

		#endregion
	}



	// ************************************
	// XmlFont serializer class
	// ************************************

	[Browsable( false )]
	[EditorBrowsable( EditorBrowsableState.Never )]
	[XmlType( "Font" )]
	public class XmlFont
	{
		[XmlAttribute( "family" )]
		public string FontFamily;

		[XmlAttribute( "units" )]
		public GraphicsUnit GraphicsUnit;

		[XmlAttribute( "size" )]
		public float Size;

		[XmlAttribute( "style" )]
		public FontStyle Style;

		#region CONSTRUCTORS

		/// <summary>
		/// Size starts at 0, which the Font constructor rejects, so ToFont needs deserialized
		/// values.
		/// </summary>
		public XmlFont()
		{
			this.FontFamily = string.Empty;
			this.GraphicsUnit = GraphicsUnit.Point;
			this.Size = 0;
			this.Style = FontStyle.Regular;
		}

		public XmlFont( Font font )
		{
			if( font == null )
				throw new ArgumentNullException( "font" );

			this.FontFamily = font.FontFamily.Name;
			this.GraphicsUnit = font.Unit;
			this.Size = font.Size;
			this.Style = font.Style;
		}
		#endregion

		#region PUBLIC METHODS

		public Font ToFont()
		{
			return new Font( this.FontFamily, this.Size, this.Style, this.GraphicsUnit );
		}

		#endregion
	}

	// ************************************
	// XmlImage serializer class
	// ************************************

	[XmlType( "Image" )]
	[Browsable( false )]
	[EditorBrowsable( EditorBrowsableState.Never )]
	public class XmlImage
	{
		/// <summary>
		/// Private, so not serialized; XmlSerializer goes through the public Data property instead.
		/// </summary>
		private MemoryStream m_data;

		#region CONSTRUCTORS

		public XmlImage()
		{
			m_data = null;
		}

		public XmlImage( Image image )
		{
			if( image == null )
			{
				m_data = null;
			}
			else
			{
				m_data = new MemoryStream();

				try
				{
					// For some format types, e.g. Gif, the image's format type cannot be
					// retrieved from its RawFormat property.
					image.Save( m_data, image.RawFormat );
				}
				catch
				{
					// By default, use the PNG ("portable network graphics") format type.
					image.Save( m_data, ImageFormat.Png );
				}
			}
		}

		#endregion

		/// <summary>
		/// Returns null when there is no data or it is empty. The new stream is not disposed
		/// because GDI+ needs it open for the image's lifetime.
		/// </summary>
		public Image ToImage()
		{
			if( ( m_data == null ) || ( m_data.Length == 0 ) )
				return null;

			// Wrap a copy of the stored bytes inside a MemoryStream object
			// to create the Image object
			return Image.FromStream( new MemoryStream( m_data.ToArray() ) );
		}

		// We allow Data to be set to null as we will manage a property's invalid value.
		[XmlElement( IsNullable = true )]
		public Byte[] Data
		{
			get
			{
				if( m_data == null )
					return null;

				// Returns a fresh copy on each read, so changing the array does not alter the
				// stored image.
				return m_data.ToArray();
			}
			
			set
			{
				m_data = ( value != null ) ? new MemoryStream( value ) : null;
			}
		}
	}
}
