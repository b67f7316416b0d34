using System;
using System.Drawing;

namespace Xceed.Utils.Drawing
{
  /// <summary>
  /// Provides methods to load and create fonts from private font files.
  /// File format .ttf or .otf.
  /// </summary>
  internal sealed class PrivateFontManager
  {
    /// <summary>
    /// All members are static, and the private constructor prevents instances.
    /// </summary>
    private PrivateFontManager()
    {
    }

    /// <summary>
    /// One collection is shared by every caller. Every access below locks on it, so loads and font
    /// creation from different threads do not interleave.
    /// </summary>
    private static System.Drawing.Text.PrivateFontCollection _fontCollection = new System.Drawing.Text.PrivateFontCollection();

    /// <summary>
    /// Gets an array of all <see cref="T:System.Drawing.FontFamily"/> objects associated with this <see cref="T:System.Drawing.Text.PrivateFontCollection"/>.
    /// </summary>
    /// <value>An array of <see cref="T:System.Drawing.FontFamily"/> objects.</value>
    public static System.Drawing.FontFamily[] Families
    {
      get
      {
        // The read takes the same lock as the add methods, so it cannot overlap a concurrent add.
        lock( _fontCollection )
        {
          return _fontCollection.Families;
        }
      }
    }

    /// <summary>
    /// Adds the specified font file to this <see cref="T:System.Drawing.Text.PrivateFontCollection"/> object.
    /// </summary>
    /// <param name="fileName">A <b>String</b> that is the font file that must be added to this <see cref="T:System.Drawing.Text.PrivateFontCollection"/> object.</param>
    /// <exception cref="System.ArgumentNullException">The <paramref name="fileName"/> is <b>null</b>.</exception>
    /// <exception cref="System.ArgumentException">The <paramref name="fileName"/> is an empty string.</exception>
    /// <exception cref="System.ArgumentException">The <paramref name="fileName"/> doesn't exist.</exception>
    /// <exception cref="System.OutOfMemoryException">An exception occurs because the file is an invalid font file.</exception>
    public static void AddFontFile( string fileName )
    {
      // Arguments are checked up front so callers get ArgumentNullException or ArgumentException
      // rather than an error from the collection itself.
      if( fileName == null )
      {
        throw new ArgumentNullException( "fileName" );
      }

      if( fileName.Length == 0 )
      {
        throw new ArgumentException( "The name of the file cannot be an empty string.", "fileName" );
      }

      // Only the file's existence is checked here. Its contents are left to AddFontFile.
      if( !System.IO.File.Exists( fileName ) )
      {
        throw new ArgumentException( "The font file must exist.", "fileName" );
      }

      lock( _fontCollection )
      {
        _fontCollection.AddFontFile( fileName );
      }
    }

    /// <summary>
    /// Adds the specified font resource from the executing assemlby to this <see cref="T:System.Drawing.Text.PrivateFontCollection"/> object.
    /// </summary>
    /// <param name="fontResourceName">A <b>String</b> that is the font resource that must be added to this <see cref="T:System.Drawing.Text.PrivateFontCollection"/> object.</param>
    /// <exception cref="System.ArgumentNullException">The <paramref name="fontResourceName"/> is <b>null</b>.</exception>
    /// <exception cref="System.ArgumentException">The <paramref name="fontResourceName"/> is an empty string.</exception>
    /// <exception cref="System.ArgumentException">The <paramref name="fontResourceName"/> was not found in the executing assembly.</exception>
    /// <exception cref="System.OutOfMemoryException">An exception occurs because the file is an invalid font file.</exception>
    public static void AddFontResource( string fontResourceName )
    {
      // Resources are resolved in the assembly that defines this class, not the caller's. The name
      // must match a resource embedded there.
      AddFontResource( typeof( PrivateFontManager ).Assembly, fontResourceName );
    }

    /// <summary>
    /// Adds the specified font resource from the specified assembly to this <see cref="T:System.Drawing.Text.PrivateFontCollection"/> object.
    /// </summary>
    /// <param name="assembly">The assembly containing the specified font resource.</param>
    /// <param name="fontResourceName">A <b>String</b> that is the font resource that must be added to this <see cref="T:System.Drawing.Text.PrivateFontCollection"/> object.</param>
    /// <exception cref="System.ArgumentNullException">The <paramref name="assembly"/> or the <paramref name="fontResourceName"/> is <b>null</b>.</exception>
    /// <exception cref="System.ArgumentException">The <paramref name="fontResourceName"/> is an empty string.</exception>
    /// <exception cref="System.ArgumentException">The <paramref name="fontResourceName"/> was not found in the specified <paramref name="assembly"/>.</exception>
    /// <exception cref="System.OutOfMemoryException">An exception occurs because the file is an invalid font file.</exception>
    public static void AddFontResource( System.Reflection.Assembly assembly, string fontResourceName )
    {
      // These are the same checks as AddFontFile, with the assembly tested first, so a call with
      // both arguments null reports "assembly".
      if( assembly == null )
      {
        throw new ArgumentNullException( "assembly" );
      }

      if( fontResourceName == null )
      {
        throw new ArgumentNullException( "fontResourceName" );
      }

      if( fontResourceName.Length == 0 )
      {
        throw new ArgumentException( "The name of the resource cannot be an empty string.", "fontResourceName" );
      }

      // GetManifestResourceStream returns null for an unknown name, and that is turned into an
      // ArgumentException. The using block closes the stream on every path, including that throw.
      using( System.IO.Stream stream = assembly.GetManifestResourceStream( fontResourceName ) )
      {
        if( stream == null )
        {
          throw new ArgumentException( "The specified resource name was not found in the specified assembly.", "fontResourceName" );
        }

        // The whole resource is read into a managed buffer sized from the stream length.
        int fileSize = (int)stream.Length;
        byte[] fontData = new byte[ fileSize ];
        stream.Read( fontData, 0, fileSize );

        // The font data has to be contained in a continuous buffer, so copy it to unmanaged memory
        IntPtr data = System.Runtime.InteropServices.Marshal.AllocHGlobal( fileSize );

        try
        {
          // AddMemoryFont keeps using the block it is given, so it is released only when Copy or
          // AddMemoryFont fails.
          System.Runtime.InteropServices.Marshal.Copy( fontData, 0, data, fileSize );
          // Only the collection call holds the lock. Reading and copying the resource happen
          // outside it.
          lock( _fontCollection )
          {
            _fontCollection.AddMemoryFont( data, fileSize );
          }
        }
        catch
        {
          System.Runtime.InteropServices.Marshal.FreeHGlobal( data );
          throw;
        }
      }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="T:System.Drawing.Font"/> class using the specified size.
    /// </summary>
    /// <param name="familyName">The name of the <see cref="T:System.Drawing.FontFamily"/> of the new <see cref="T:System.Drawing.Font"/>.</param>
    /// <param name="emSize">The em-size, in points, of the new <see cref="T:System.Drawing.Font"/>.</param>
    /// <exception cref="ArgumentException">
    /// The <paramref name="familyName"/> was not found in the <see cref="PrivateFontManager.Families"/>.
    /// </exception>
    /// <returns>A <see cref="T:System.Drawing.Font"/> from a suitable font file.</returns>
    public static System.Drawing.Font CreateFont( string familyName, float emSize )
    {
      // The family is looked up only in the private collection, never among installed fonts, and
      // an unknown name makes the FontFamily constructor throw ArgumentException. The family is
      // disposed once the Font has been built from it.
      lock( _fontCollection )
      {
        using( var fontFamily = new FontFamily( familyName, _fontCollection ) )
        {
          return new System.Drawing.Font( fontFamily, emSize );
        }
      }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="T:System.Drawing.Font"/> class in the specified style using the specified size.
    /// </summary>
    /// <param name="familyName">The name of the <see cref="T:System.Drawing.FontFamily"/> of the new <see cref="T:System.Drawing.Font"/>.</param>
    /// <param name="emSize">The em-size, in points, of the new <see cref="T:System.Drawing.Font"/>.</param>
    /// <param name="style">A combination of the <see cref="T:System.Drawing.FontStyle"/> enumeration values that are used to set the style of the new <see cref="T:System.Drawing.Font"/>.</param>
    /// <exception cref="ArgumentException">
    /// The <paramref name="familyName"/> was not found in the <see cref="PrivateFontManager.Families"/>.
    /// </exception>
    /// <returns>A <see cref="T:System.Drawing.Font"/> from a suitable font file.</returns>
    public static System.Drawing.Font CreateFont( string familyName, float emSize, System.Drawing.FontStyle style )
    {
      // Same lookup, lock and family lifetime as the size-only overload, plus the given style.
      lock( _fontCollection )
      {
        using( var fontFamily = new FontFamily( familyName, _fontCollection ) )
        {
          return new System.Drawing.Font( fontFamily, emSize, style );
        }
      }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="T:System.Drawing.Font"/> class in the specified unit and with the specified size.
    /// </summary>
    /// <param name="familyName">The name of the <see cref="T:System.Drawing.FontFamily"/> of the new <see cref="T:System.Drawing.Font"/>.</param>
    /// <param name="emSize">The em-size, in points, of the new <see cref="T:System.Drawing.Font"/>.</param>
    /// <param name="unit">The <see cref="T:System.Drawing.GraphicsUnit"/> of the new <see cref="T:System.Drawing.Font"/>.</param>
    /// <exception cref="ArgumentException">
    /// The <paramref name="familyName"/> was not found in the <see cref="PrivateFontManager.Families"/>.
    /// </exception>
    /// <returns>A <see cref="T:System.Drawing.Font"/> from a suitable font file.</returns>
    public static System.Drawing.Font CreateFont( string familyName, float emSize, System.Drawing.GraphicsUnit unit )
    {
      // Same lookup as above. The unit decides how emSize is read, for example as pixels instead
      // of points.
      lock( _fontCollection )
      {
        using( var fontFamily = new FontFamily( familyName, _fontCollection ) )
        {
          return new System.Drawing.Font( fontFamily, emSize, unit );
        }
      }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="T:System.Drawing.Font"/> class in the specified size, style and unit.
    /// </summary>
    /// <param name="familyName">The name of the <see cref="T:System.Drawing.FontFamily"/> of the new <see cref="T:System.Drawing.Font"/>.</param>
    /// <param name="emSize">The em-size, in points, of the new <see cref="T:System.Drawing.Font"/>.</param>
    /// <param name="style">A combination of the <see cref="T:System.Drawing.FontStyle"/> enumeration values that are used to set the style of the new <see cref="T:System.Drawing.Font"/>.</param>
    /// <param name="unit">The <see cref="T:System.Drawing.GraphicsUnit"/> of the new <see cref="T:System.Drawing.Font"/>.</param>
    /// <exception cref="ArgumentException">
    /// The <paramref name="familyName"/> was not found in the <see cref="PrivateFontManager.Families"/>.
    /// </exception>
    /// <returns>A <see cref="T:System.Drawing.Font"/> from a suitable font file.</returns>
    public static System.Drawing.Font CreateFont( string familyName, float emSize, System.Drawing.FontStyle style,
                                                     System.Drawing.GraphicsUnit unit )
    {
      // Combines style and unit. The family is still disposed before the Font is returned.
      lock( _fontCollection )
      {
        using( var fontFamily = new FontFamily( familyName, _fontCollection ) )
        {
          return new System.Drawing.Font( fontFamily, emSize, style, unit );
        }
      }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="T:System.Drawing.Font"/> class in the specified size, style, unit
    /// and character set.
    /// </summary>
    /// <param name="familyName">The name of the <see cref="T:System.Drawing.FontFamily"/> of the new <see cref="T:System.Drawing.Font"/>.</param>
    /// <param name="emSize">The em-size, in points, of the new <see cref="T:System.Drawing.Font"/>.</param>
    /// <param name="style">A combination of the <see cref="T:System.Drawing.FontStyle"/> enumeration values that are used to set the style of the new <see cref="T:System.Drawing.Font"/>.</param>
    /// <param name="unit">The <see cref="T:System.Drawing.GraphicsUnit"/> of the new <see cref="T:System.Drawing.Font"/>.</param>
    /// <param name="gdiCharSet">A Byte that specifies a GDI character set to use for the font.</param>
    /// <exception cref="ArgumentException">
    /// The <paramref name="familyName"/> was not found in the <see cref="PrivateFontManager.Families"/>.
    /// </exception>
    /// <returns>A <see cref="T:System.Drawing.Font"/> from a suitable font file.</returns>
    public static System.Drawing.Font CreateFont( string familyName, float emSize, System.Drawing.FontStyle style,
                                                     System.Drawing.GraphicsUnit unit, byte gdiCharSet )
    {
      // The GDI character set is passed to the Font constructor unchanged.
      lock( _fontCollection )
      {
        using( var fontFamily = new FontFamily( familyName, _fontCollection ) )
        {
          return new System.Drawing.Font( fontFamily, emSize, style, unit, gdiCharSet );
        }
      }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="T:System.Drawing.Font"/> class in the specified size, style, unit,
    /// character set, and font mapping.
    /// </summary>
    /// <param name="familyName">The name of the <see cref="T:System.Drawing.FontFamily"/> of the new <see cref="T:System.Drawing.Font"/>.</param>
    /// <param name="emSize">The em-size, in points, of the new <see cref="T:System.Drawing.Font"/>.</param>
    /// <param name="style">A combination of the <see cref="T:System.Drawing.FontStyle"/> enumeration values that are used to set the style of the new <see cref="T:System.Drawing.Font"/>.</param>
    /// <param name="unit">The <see cref="T:System.Drawing.GraphicsUnit"/> of the new <see cref="T:System.Drawing.Font"/>.</param>
    /// <param name="gdiCharSet">A Byte that specifies a GDI character set to use for the font.</param>
    /// <param name="gdiVerticalFont">This parameter is ignored for a <see cref="T:System.Drawing.Font"/>. <b>true</b> to specify a font whose characters are
    /// rotated 90 degrees clockwise and are displayed in @fonts; otherwise, <b>false</b>.</param>
    /// <exception cref="ArgumentException">
    /// The <paramref name="familyName"/> was not found in the <see cref="PrivateFontManager.Families"/>.
    /// </exception>
    /// <returns>A <see cref="T:System.Drawing.Font"/> from a suitable font file.</returns>
    public static System.Drawing.Font CreateFont( string familyName, float emSize, System.Drawing.FontStyle style,
                                                     System.Drawing.GraphicsUnit unit, byte gdiCharSet, bool gdiVerticalFont )
    {
      // Also forwards gdiVerticalFont. As in every overload, the lock is held while the family is
      // resolved and the Font is constructed.
      lock( _fontCollection )
      {
        using( var fontFamily = new FontFamily( familyName, _fontCollection ) )
        {
          return new System.Drawing.Font( fontFamily, emSize, style, unit, gdiCharSet, gdiVerticalFont );
        }
      }
    }
  }
}
