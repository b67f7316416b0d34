/*
 * Turns a fixed list of property descriptors into XML child elements and parses them back onto an
 * object. Save opens an element with the given name only once the first qualifying property is
 * found, then writes each property through WriteProperty, which picks a text form by type. Load
 * hands every descriptor in the same list to ReadProperty, which finds the matching child of the
 * given node by case-insensitive name and converts it back. Primitives and enums are stored as
 * element text, while Font, Color, Margins, PaperSize and StringDictionary each have a paired
 * Write and Read helper that uses attributes or child elements.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;

using System.Xml;

namespace Xceed.Utils.XmlSerialization
{
  internal class XmlPropertySerializer
  {
    /// <summary>
    /// The list is kept by reference and used by both Save and Load, so a property missing from it
    /// is neither written nor read.
    /// </summary>
    public XmlPropertySerializer( IList propertiesToSerialize )
    {

      m_propertiesToSerialize = propertiesToSerialize;

    }

    /// <summary>
    /// Writes nothing at all when no property qualifies, so an object left at its defaults produces
    /// no element; otherwise the output is one element named by name with a child for each
    /// qualifying property.
    /// </summary>
    public void Save(
      string name,
      object o,
      XmlTextWriter writer )
    {

      // Set once the start element is written; it makes the opening lazy and tells the end of the
      // method whether a matching close is owed.
      bool startingElementNeeded = false;

      if( name == null )
        throw new ArgumentNullException( "name" );

      if( o == null )
        throw new ArgumentNullException( "o" );

      if( writer == null )
        throw new ArgumentNullException( "writer" );

      // A read-only StringDictionary property still qualifies when it has entries, because
      // ReadStringDictionary fills the existing dictionary instead of setting the property.
      foreach( PropertyDescriptor propertyDescriptor in m_propertiesToSerialize )
      {
        // Only save properties that needs to be saved.
        // StringDictionary is handled as a special case because Serialize
        // returns true only if the object is not null, even when the dictionary is empty.

        if( ( ( !propertyDescriptor.IsReadOnly ) && propertyDescriptor.ShouldSerializeValue( o ) )
          || ( ( propertyDescriptor.PropertyType == StringDictionaryType ) && ( ( (StringDictionary)propertyDescriptor.GetValue( o ) ).Count > 0 ) ) )
        {
          if( startingElementNeeded == false )
          {
            startingElementNeeded = true;
            writer.WriteStartElement( name );
          }

          // WriteProperty throws NotSupportedException for a type it has no branch for, and by
          // then the start element may already be open.
          WriteProperty( o, propertyDescriptor, writer );
        }
      }

      if( startingElementNeeded == true )
        writer.WriteEndElement();

    }

    /// <summary>
    /// gridElementNode is the element whose children hold the properties, as Save wrote them; its
    /// own name is not checked. Properties with no matching child keep their current values, and a
    /// conversion error stops the loop with earlier properties already set.
    /// </summary>
    public void Load(
      object o,
      XmlNode gridElementNode )
    {
      if( o == null )
        throw new ArgumentNullException( "o" );

      if( gridElementNode == null )
        throw new ArgumentNullException( "gridElementNode" );

      // Go trough the existing properties of the XmlGrid to see what needs to be loaded.
      foreach( PropertyDescriptor propertyDescriptor in m_propertiesToSerialize )
      {
        ReadProperty( o, propertyDescriptor, gridElementNode );
      }
    }

    /// <summary>
    /// Finds the first child whose local name equals the descriptor name, ignoring case under the
    /// invariant culture, and converts its content by the property type; with no usable child the
    /// property is left alone.
    /// </summary>
    private void ReadProperty(
      object o,
      PropertyDescriptor propertyDescriptor,
      XmlNode gridElementNode )
    {
      string innerText = string.Empty;
      bool propertyNodeExists = false;

      XmlNode propertyNode = null;

      // The first child with a matching name ends the search whatever its node type, so a later
      // match is never looked at; a match that is neither element nor text jumps to Validate with
      // propertyNodeExists still false.
      for( int i = 0; i < gridElementNode.ChildNodes.Count; i++ )
      {
        // We look only at the Element node because a None element can contain
        // a Text element as child node.

        propertyNode = gridElementNode.ChildNodes[ i ];

        if( String.Compare( propertyNode.LocalName, propertyDescriptor.Name, true, CultureInfo.InvariantCulture ) == 0 )
        {
          switch( propertyNode.NodeType )
          {
            case XmlNodeType.Element: // Value stored as an element 
              // InnerText joins the text of all descendants, so for an element that carries only
              // attributes it is an empty string.
              innerText = propertyNode.InnerText;
              propertyNodeExists = true;
              goto Validate;

            case XmlNodeType.Text: // Value stored as an attrbiute with Text node type
              innerText = propertyNode.Value;
              propertyNodeExists = true;
              goto Validate;

            default:
              goto Validate;
          }
        }
      }


    // Reached both from a match inside the loop and by falling out of it; propertyNodeExists tells
    // the two apart, and propertyNode is only read when it is true.
    Validate:

      if( propertyNodeExists == true )
      {
        // Enum.Parse ignores case and accepts the comma-separated names that WriteProperty
        // produces for flag combinations, such as "Bold, Italic"; only the ArgumentException for
        // an unknown name is swallowed, leaving the property unchanged.
        if( propertyDescriptor.PropertyType.IsEnum == true )
        {
          // Enums

          if( innerText != null )
          {
            try
            {
              propertyDescriptor.SetValue( o, Enum.Parse( propertyDescriptor.PropertyType, innerText, true ) );
            }
            catch( ArgumentException )
            {
              // Enum type is not valid
            }
          }
        }
        else
        {
          // Primitive types use the culture-independent XmlConvert forms that WriteProperty
          // writes; a malformed value throws FormatException out of Load. For example,
          // XmlConvert.ToBoolean accepts "true", "false", "1" and "0" but rejects "True".
          switch( Type.GetTypeCode( propertyDescriptor.PropertyType ) )
          {
            case TypeCode.Boolean:
              propertyDescriptor.SetValue( o, XmlConvert.ToBoolean( innerText ) );
              break;

            case TypeCode.Byte:
              propertyDescriptor.SetValue( o, XmlConvert.ToByte( innerText ) );
              break;

            case TypeCode.Char:
              propertyDescriptor.SetValue( o, XmlConvert.ToChar( innerText ) );
              break;

            case TypeCode.DateTime:
              propertyDescriptor.SetValue( o, XmlConvert.ToDateTime( innerText ) );
              break;

            case TypeCode.Decimal:
              propertyDescriptor.SetValue( o, XmlConvert.ToDecimal( innerText ) );
              break;

            case TypeCode.Double:
              propertyDescriptor.SetValue( o, XmlConvert.ToDouble( innerText ) );
              break;

            case TypeCode.Int16:
              propertyDescriptor.SetValue( o, XmlConvert.ToInt16( innerText ) );
              break;

            case TypeCode.Int32:
              propertyDescriptor.SetValue( o, XmlConvert.ToInt32( innerText ) );
              break;

            case TypeCode.Int64:
              propertyDescriptor.SetValue( o, XmlConvert.ToInt64( innerText ) );
              break;

            case TypeCode.SByte:
              propertyDescriptor.SetValue( o, XmlConvert.ToSByte( innerText ) );
              break;

            case TypeCode.Single:
              propertyDescriptor.SetValue( o, XmlConvert.ToSingle( innerText ) );
              break;

            case TypeCode.String:
              // The text is set as is, so an empty element reads back as an empty string.
              propertyDescriptor.SetValue( o, innerText );
              break;

            case TypeCode.UInt16:
              propertyDescriptor.SetValue( o, XmlConvert.ToUInt16( innerText ) );
              break;

            case TypeCode.UInt32:
              propertyDescriptor.SetValue( o, XmlConvert.ToUInt32( innerText ) );
              break;

            case TypeCode.UInt64:
              propertyDescriptor.SetValue( o, XmlConvert.ToUInt64( innerText ) );
              break;

            default:
              // Composite types are read from the attributes or children of the matched node
              // rather than from innerText; any other type is skipped silently here, whereas
              // WriteProperty throws for it.
              if( propertyDescriptor.PropertyType == FontType )
              {
                ReadFont( o, propertyDescriptor, propertyNode );
              }
              else if( propertyDescriptor.PropertyType == ColorType )
              {
                ReadColor( o, propertyDescriptor, propertyNode );
              }
              else if( propertyDescriptor.PropertyType == MarginsType )
              {
                ReadMargins( o, propertyDescriptor, propertyNode );
              }
              else if( propertyDescriptor.PropertyType == PaperSizeType )
              {
                ReadPaperSize( o, propertyDescriptor, propertyNode );
              }
              else if( propertyDescriptor.PropertyType == StringDictionaryType )
              {
                ReadStringDictionary( o, propertyDescriptor, propertyNode );
              }
              break;
          }
        }
      }
    }

    /// <summary>
    /// Writes one child element named after the property, choosing the text form by checking for an
    /// enum first and then by TypeCode, so an enum, whose TypeCode is that of its integral base,
    /// never reaches the numeric cases.
    /// </summary>
    private void WriteProperty(
      object o,
      PropertyDescriptor propertyDescriptor,
      XmlTextWriter writer )
    {
      if( propertyDescriptor.PropertyType.IsEnum == true )
      {
        // ToString writes a combination of flags as comma-separated names, which Enum.Parse
        // reads back.
        writer.WriteElementString(
          propertyDescriptor.Name,
          propertyDescriptor.GetValue( o ).ToString() );
      }
      else
      {
        // Each primitive is unboxed to its exact type before XmlConvert formats it invariantly;
        // for example, a double 1.5 becomes "1.5" under any culture and a bool becomes "true",
        // matching what ReadProperty parses.
        switch( Type.GetTypeCode( propertyDescriptor.PropertyType ) )
        {
          case TypeCode.Boolean:
            writer.WriteElementString( propertyDescriptor.Name, XmlConvert.ToString( (bool)propertyDescriptor.GetValue( o ) ) );
            break;

          case TypeCode.Byte:
            writer.WriteElementString( propertyDescriptor.Name, XmlConvert.ToString( (byte)propertyDescriptor.GetValue( o ) ) );
            break;

          case TypeCode.Char:
            writer.WriteElementString( propertyDescriptor.Name, XmlConvert.ToString( (char)propertyDescriptor.GetValue( o ) ) );
            break;

          case TypeCode.DateTime:
            writer.WriteElementString( propertyDescriptor.Name, XmlConvert.ToString( (DateTime)propertyDescriptor.GetValue( o ) ) );
            break;

          case TypeCode.Decimal:
            writer.WriteElementString( propertyDescriptor.Name, XmlConvert.ToString( (decimal)propertyDescriptor.GetValue( o ) ) );
            break;

          case TypeCode.Double:
            writer.WriteElementString( propertyDescriptor.Name, XmlConvert.ToString( (double)propertyDescriptor.GetValue( o ) ) );
            break;

          case TypeCode.Int16:
            writer.WriteElementString( propertyDescriptor.Name, XmlConvert.ToString( (short)propertyDescriptor.GetValue( o ) ) );
            break;

          case TypeCode.Int32:
            writer.WriteElementString( propertyDescriptor.Name, XmlConvert.ToString( (int)propertyDescriptor.GetValue( o ) ) );
            break;

          case TypeCode.Int64:
            writer.WriteElementString( propertyDescriptor.Name, XmlConvert.ToString( (long)propertyDescriptor.GetValue( o ) ) );
            break;

          case TypeCode.SByte:
            writer.WriteElementString( propertyDescriptor.Name, XmlConvert.ToString( (sbyte)propertyDescriptor.GetValue( o ) ) );
            break;

          case TypeCode.Single:
            writer.WriteElementString( propertyDescriptor.Name, XmlConvert.ToString( (float)propertyDescriptor.GetValue( o ) ) );
            break;

          case TypeCode.String:
            // Strings go out unconverted; the writer escapes markup characters in the text.
            writer.WriteElementString( propertyDescriptor.Name, (string)propertyDescriptor.GetValue( o ) );
            break;

          case TypeCode.UInt16:
            writer.WriteElementString( propertyDescriptor.Name, XmlConvert.ToString( (ushort)propertyDescriptor.GetValue( o ) ) );
            break;

          case TypeCode.UInt32:
            writer.WriteElementString( propertyDescriptor.Name, XmlConvert.ToString( (uint)propertyDescriptor.GetValue( o ) ) );
            break;

          case TypeCode.UInt64:
            writer.WriteElementString( propertyDescriptor.Name, XmlConvert.ToString( (ulong)propertyDescriptor.GetValue( o ) ) );
            break;

          default:
            if( propertyDescriptor.PropertyType == FontType )
            {
              WriteFont( o, propertyDescriptor, writer );
            }
            else if( propertyDescriptor.PropertyType == ColorType )
            {
              WriteColor( o, propertyDescriptor, writer );
            }
            else if( propertyDescriptor.PropertyType == MarginsType )
            {
              WriteMargins( o, propertyDescriptor, writer );
            }
            else if( propertyDescriptor.PropertyType == PaperSizeType )
            {
              WritePaperSize( o, propertyDescriptor, writer );
            }
            else if( propertyDescriptor.PropertyType == StringDictionaryType )
            {
              WriteStringDictionary( o, propertyDescriptor, writer );
            }
            else
            {
              throw new NotSupportedException(
                "The " + propertyDescriptor.Name + " cannot be serialized." );
            }

            break;
        }
      }
    }

    /// <summary>
    /// Rebuilds a Font only when both the family and size attributes are present, otherwise the
    /// property keeps its value; units and style are optional and decide which Font constructor
    /// runs.
    /// </summary>
    private void ReadFont(
      object o,
      PropertyDescriptor propertyDescriptor,
      XmlNode propertyNode )
    {
      string family = string.Empty;
      GraphicsUnit unit = GraphicsUnit.Display;
      float size = 0;
      FontStyle style = FontStyle.Regular;

      bool familyExists = false;
      bool unitExists = false;
      bool sizeExists = false;
      bool styleExists = false;

      // Attribute names match case-insensitively; units and style are parsed as enum names
      // ignoring case, and an unknown name throws an ArgumentException that is not caught here.
      foreach( XmlAttribute attr in propertyNode.Attributes )
      {
        if( String.Compare( attr.LocalName, FamilyAttributeName, true, CultureInfo.InvariantCulture ) == 0 )
        {
          family = attr.Value;
          familyExists = true;
        }
        else if( String.Compare( attr.LocalName, UnitAttributeName, true, CultureInfo.InvariantCulture ) == 0 )
        {
          unit = (GraphicsUnit)Enum.Parse( GraphicsUnitType, attr.Value, true );
          unitExists = true;
        }
        else if( String.Compare( attr.LocalName, SizeAttributeName, true, CultureInfo.InvariantCulture ) == 0 )
        {
          size = XmlConvert.ToSingle( attr.Value );
          sizeExists = true;
        }
        else if( String.Compare( attr.LocalName, StyleAttributeName, true, CultureInfo.InvariantCulture ) == 0 )
        {
          style = (FontStyle)Enum.Parse( FontStyleType, attr.Value, true );
          styleExists = true;
        }
      }

      Font font;

      // Example: family="Arial" size="9" style="Bold" with no units attribute takes the
      // three-argument constructor, giving a 9-point bold Arial because that constructor defaults
      // to points.
      if( familyExists == true )
      {
        if( sizeExists == true )
        {
          if( unitExists == true )
          {
            if( styleExists == true )
            {
              font = new Font( family, size, style, unit );
            }
            else
            {
              font = new Font( family, size, unit );
            }
          }
          else
          {
            if( styleExists == true )
            {
              font = new Font( family, size, style );
            }
            else
            {
              font = new Font( family, size );
            }
          }

          propertyDescriptor.SetValue( o, font );
        }
      }
    }

    /// <summary>
    /// A null font still writes an empty element; ReadFont then finds no family and leaves the
    /// property as it was, so loading does not reset it to null.
    /// </summary>
    private void WriteFont(
      object o,
      PropertyDescriptor propertyDescriptor,
      XmlTextWriter writer )
    {
      Font font = (Font)propertyDescriptor.GetValue( o );
      writer.WriteStartElement( propertyDescriptor.Name );

      if( font != null )
      {
        // Units are written as the enum member name and style through ToString, which gives
        // comma-separated names for combined flags, both matching what ReadFont parses; size is
        // written invariantly.
        writer.WriteAttributeString( FamilyAttributeName, font.FontFamily.Name );
        writer.WriteAttributeString( UnitAttributeName, Enum.GetName( GraphicsUnitType, font.Unit ) );
        writer.WriteAttributeString( SizeAttributeName, XmlConvert.ToString( font.Size ) );
        writer.WriteAttributeString( StyleAttributeName, font.Style.ToString() );
      }

      writer.WriteEndElement();
    }

    /// <summary>
    /// Builds the color from the name attribute first, then lets the argb attribute replace it when
    /// its value differs from the named color's; with neither attribute the property becomes
    /// Color.Empty.
    /// </summary>
    private void ReadColor(
      object o,
      PropertyDescriptor propertyDescriptor,
      XmlNode propertyNode )
    {
      Color color = Color.Empty;

      // Attributes are handled in document order, and WriteColor writes name before argb; if argb
      // came first, a later name attribute would overwrite it.
      foreach( XmlAttribute attr in propertyNode.Attributes )
      {
        if( String.Compare( attr.LocalName, NameAttributeName, true, CultureInfo.InvariantCulture ) == 0 )
        {
          color = Color.FromName( attr.Value );
        }
        else if( String.Compare( attr.LocalName, ARGBAttributeName, true, CultureInfo.InvariantCulture ) == 0 )
        {
          int val = XmlConvert.ToInt32( attr.Value );

          // Example: name="Red" argb="-65536" keeps the named Red, since Red's ARGB 0xFFFF0000 is
          // -65536 as a signed int; any other argb value replaces it with an unnamed color built
          // from those bits.
          if( val != color.ToArgb() )
          {
            color = Color.FromArgb( val );
          }
        }
      }

      propertyDescriptor.SetValue( o, color );
    }

    private void WriteColor(
       object o,
       PropertyDescriptor propertyDescriptor,
       XmlTextWriter writer )
    {
      // ToArgb is written as a signed decimal int, so opaque colors appear negative.
      Color color = (Color)propertyDescriptor.GetValue( o );
      writer.WriteStartElement( propertyDescriptor.Name );
      writer.WriteAttributeString( NameAttributeName, color.Name );
      writer.WriteAttributeString( ARGBAttributeName, XmlConvert.ToString( color.ToArgb() ) );
      writer.WriteEndElement();
    }

    /// <summary>
    /// Starts from a default Margins and overwrites only the sides present as attributes, so a
    /// missing side keeps the default; the result always replaces the property.
    /// </summary>
    private void ReadMargins(
      object o,
      PropertyDescriptor propertyDescriptor,
      XmlNode propertyNode )
    {
      Margins margins = new Margins();

      foreach( XmlAttribute attr in propertyNode.Attributes )
      {
        if( String.Compare( attr.LocalName, LeftAttributeName, true, CultureInfo.InvariantCulture ) == 0 )
        {
          margins.Left = XmlConvert.ToInt32( attr.Value );
        }
        else if( String.Compare( attr.LocalName, TopAttributeName, true, CultureInfo.InvariantCulture ) == 0 )
        {
          margins.Top = XmlConvert.ToInt32( attr.Value );
        }
        else if( String.Compare( attr.LocalName, RightAttributeName, true, CultureInfo.InvariantCulture ) == 0 )
        {
          margins.Right = XmlConvert.ToInt32( attr.Value );
        }
        else if( String.Compare( attr.LocalName, BottomAttributeName, true, CultureInfo.InvariantCulture ) == 0 )
        {
          margins.Bottom = XmlConvert.ToInt32( attr.Value );
        }
      }

      propertyDescriptor.SetValue( o, margins );
    }

    private void WriteMargins(
      object o,
      PropertyDescriptor propertyDescriptor,
      XmlTextWriter writer )
    {
      Margins margins = (Margins)propertyDescriptor.GetValue( o );
      writer.WriteStartElement( propertyDescriptor.Name );
      writer.WriteAttributeString( LeftAttributeName, XmlConvert.ToString( margins.Left ) );
      writer.WriteAttributeString( TopAttributeName, XmlConvert.ToString( margins.Top ) );
      writer.WriteAttributeString( RightAttributeName, XmlConvert.ToString( margins.Right ) );
      writer.WriteAttributeString( BottomAttributeName, XmlConvert.ToString( margins.Bottom ) );
      writer.WriteEndElement();
    }

    /// <summary>
    /// Any dimension missing from the node falls back to the values below, and a missing name to an
    /// empty string; the new PaperSize always replaces the property.
    /// </summary>
    private void ReadPaperSize(
      object o,
      PropertyDescriptor propertyDescriptor,
      XmlNode propertyNode )
    {
      // Default size properties from microsoft paper size class.
      string paperName = String.Empty;
      int width = 850;
      int height = 1100;

      foreach( XmlAttribute attr in propertyNode.Attributes )
      {
        if( String.Compare( attr.LocalName, PaperNameAttributeName, true, CultureInfo.InvariantCulture ) == 0 )
        {
          paperName = attr.Value;
        }
        else if( String.Compare( attr.LocalName, HeightAttributeName, true, CultureInfo.InvariantCulture ) == 0 )
        {
          height = XmlConvert.ToInt32( attr.Value );
        }
        else if( String.Compare( attr.LocalName, WidthAttributeName, true, CultureInfo.InvariantCulture ) == 0 )
        {
          width = XmlConvert.ToInt32( attr.Value );
        }
      }

      propertyDescriptor.SetValue( o, new PaperSize( paperName, width, height ) );
    }

    private void WritePaperSize(
      object o,
      PropertyDescriptor propertyDescriptor,
      XmlTextWriter writer )
    {
      // Only the name and dimensions are stored; Kind is not written, so ReadPaperSize rebuilds
      // the paper from these three values alone.
      PaperSize paperSize = (PaperSize)propertyDescriptor.GetValue( o );
      writer.WriteStartElement( propertyDescriptor.Name );
      writer.WriteAttributeString( PaperNameAttributeName, paperSize.PaperName );
      writer.WriteAttributeString( WidthAttributeName, XmlConvert.ToString( paperSize.Width ) );
      writer.WriteAttributeString( HeightAttributeName, XmlConvert.ToString( paperSize.Height ) );
      writer.WriteEndElement();
    }

    /// <summary>
    /// Never calls SetValue: entries are merged into the dictionary the getter returns, so an
    /// existing key takes the node's text and keys absent from the XML stay as they were.
    /// </summary>
    private void ReadStringDictionary(
      object o,
      PropertyDescriptor propertyDescriptor,
      XmlNode propertyNode )
    {
      StringDictionary stringDictionary = (StringDictionary)propertyDescriptor.GetValue( o );

      // Add to the existing values
      if( propertyNode.HasChildNodes )
      {
        foreach( XmlNode stringDictionaryChildNode in propertyNode.ChildNodes )
        {
          // Each child's local name becomes the key and its InnerText the value; StringDictionary
          // folds keys to lower case.
          stringDictionary[ stringDictionaryChildNode.LocalName ] = stringDictionaryChildNode.InnerText;
        }
      }
    }

    /// <summary>
    /// Each entry becomes a child element named by its key, with the value as text; keys come out
    /// in lower case as StringDictionary stores them, and ReadStringDictionary reads them back as
    /// keys.
    /// </summary>
    private void WriteStringDictionary(
      object o,
      PropertyDescriptor propertyDescriptor,
      XmlTextWriter writer )
    {
      StringDictionary stringDictionary = (StringDictionary)propertyDescriptor.GetValue( o );
      writer.WriteStartElement( propertyDescriptor.Name );
      foreach( DictionaryEntry entry in stringDictionary )
      {
        writer.WriteElementString( (string)entry.Key, (string)entry.Value );
      }
      writer.WriteEndElement();
    }

    private IList m_propertiesToSerialize;

    /// <summary>
    /// Attribute names shared by the Write and Read helpers; Color and PaperSize both use "name",
    /// and each helper reads only the attributes of its own element.
    /// </summary>
    private static string FamilyAttributeName = "family";
    private static string UnitAttributeName = "units";
    private static string SizeAttributeName = "size";
    private static string StyleAttributeName = "style";
    private static string NameAttributeName = "name";
    private static string ARGBAttributeName = "argb";
    private static string LeftAttributeName = "left";
    private static string TopAttributeName = "top";
    private static string RightAttributeName = "right";
    private static string BottomAttributeName = "bottom";
    private static string PaperNameAttributeName = "name";
    private static string WidthAttributeName = "width";
    private static string HeightAttributeName = "height";

    /// <summary>
    /// Compared by identity with PropertyType, so only properties declared with exactly these types
    /// take the special paths; FontStyleType and GraphicsUnitType serve the Font attributes.
    /// </summary>
    private static readonly Type ColorType = typeof( Color );
    private static readonly Type FontStyleType = typeof( FontStyle );
    private static readonly Type FontType = typeof( Font );
    private static readonly Type GraphicsUnitType = typeof( GraphicsUnit );
    private static readonly Type StringDictionaryType = typeof( StringDictionary );

    private static readonly Type MarginsType = typeof( Margins );
    private static readonly Type PaperSizeType = typeof( PaperSize );
  }
}
