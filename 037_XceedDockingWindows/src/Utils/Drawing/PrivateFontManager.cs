/*
 * Keeps one process-wide PrivateFontCollection and fills it with fonts, either from font files on
 * disk or from assembly resources copied into unmanaged memory. It then builds Font objects from
 * families found in that collection by name. Every member that touches the collection locks on the
 * collection object itself, so loading fonts, listing families and creating fonts never overlap. A
 * family has to be added before CreateFont can find it by name.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Xceed.Utils.Drawing
{
  internal sealed class PrivateFontManager
  {
    private PrivateFontManager()
    {
    }

    /// <summary>
    /// Created once, when the type is first used, and also serves as the lock object for every
    /// member.
    /// </summary>
    private static PrivateFontCollection _fontCollection = new PrivateFontCollection();

    public static FontFamily[] Families
    {
      get
      {
        lock( _fontCollection )
        {
          return _fontCollection.Families;
        }
      }
    }

    /// <summary>
    /// Validates the path before taking the lock: null gives ArgumentNullException, while an empty
    /// string or a path that File.Exists reports as missing gives ArgumentException.
    /// </summary>
    public static void AddFontFile( string fileName )
    {
      if( fileName == null )
        throw new ArgumentNullException( "fileName" );

      if( fileName.Length == 0 )
        throw new ArgumentException( "The name of the file cannot be an empty string.", "fileName" );

      if( !File.Exists( fileName ) )
        throw new ArgumentException( "The font file must exist.", "fileName" );

      lock( _fontCollection )
      {
        _fontCollection.AddFontFile( fileName );
      }
    }

    /// <summary>
    /// Looks up the resource in the assembly that contains this class.
    /// </summary>
    public static void AddFontResource( string fontResourceName )
    {
      PrivateFontManager.AddFontResource( typeof( PrivateFontManager ).Assembly, fontResourceName );
    }

    /// <summary>
    /// Reads the whole resource into a managed array, copies it into an AllocHGlobal block of the
    /// same length, and hands that block to AddMemoryFont.
    /// </summary>
    public static void AddFontResource( Assembly assembly, string fontResourceName )
    {
      if( assembly == null )
        throw new ArgumentNullException( "assembly" );
      if( fontResourceName == null )
        throw new ArgumentNullException( "fontResourceName" );
      if( fontResourceName.Length == 0 )
        throw new ArgumentException( "The name of the resource cannot be an empty string.", "fontResourceName" );

      // Retrieve font resource
      using( Stream fontResourceStream = assembly.GetManifestResourceStream( fontResourceName ) )
      {
        // GetManifestResourceStream returns null for an unknown name, and that is reported here as
        // an ArgumentException on the name.
        if( fontResourceStream == null )
        {
          throw new ArgumentException( "The specified resource name was not found in the specified assembly.", "fontResourceName" );
        }

        // The same Int32 count sizes the managed array, the unmanaged block and the AddMemoryFont
        // call, so all three agree.
        Int32 fontSize = ( Int32 )fontResourceStream.Length;

        byte[] fontResource = new byte[ fontSize ];
        fontResourceStream.Read( fontResource, 0, fontSize );

        // Add font file to the private memory-based font collection
        IntPtr fontMemPointer = Marshal.AllocHGlobal( fontSize );
        try
        {
          Marshal.Copy( fontResource, 0, fontMemPointer, fontSize );
          lock( _fontCollection )
          {
            _fontCollection.AddMemoryFont( fontMemPointer, fontSize );
          }
        }
        catch
        {
          // Note: PrivateFontCollection.AddMemoryFont keeps using the buffer it is given,
          // so the font file buffer is only freed when it could not be added to the collection.

          Marshal.FreeHGlobal( fontMemPointer );
          throw;
        }
      }
    }

    /// <summary>
    /// The FontFamily is resolved by name inside the private collection and is disposed once the
    /// Font has been built; the returned Font belongs to the caller, who must dispose it.
    /// </summary>
    public static Font CreateFont( string familyName, float emSize )
    {
      lock( _fontCollection )
      {
        using( FontFamily family = new FontFamily( familyName, _fontCollection ) )
        {
          return new Font( family, emSize );
        }
      }
    }

    /// <summary>
    /// This overload and the ones below differ only in which Font constructor arguments they pass
    /// through.
    /// </summary>
    public static Font CreateFont( string familyName, float emSize, FontStyle style )
    {
      lock( _fontCollection )
      {
        using( FontFamily family = new FontFamily( familyName, _fontCollection ) )
        {
          return new Font( family, emSize, style );
        }
      }
    }

    public static Font CreateFont( string familyName, float emSize, GraphicsUnit unit )
    {
      lock( _fontCollection )
      {
        using( FontFamily family = new FontFamily( familyName, _fontCollection ) )
        {
          return new Font( family, emSize, unit );
        }
      }
    }

    public static Font CreateFont( string familyName, float emSize, FontStyle style, GraphicsUnit unit )
    {
      lock( _fontCollection )
      {
        using( FontFamily family = new FontFamily( familyName, _fontCollection ) )
        {
          return new Font( family, emSize, style, unit );
        }
      }
    }

    public static Font CreateFont( string familyName, float emSize, FontStyle style, GraphicsUnit unit, byte gdiCharSet )
    {
      lock( _fontCollection )
      {
        using( FontFamily family = new FontFamily( familyName, _fontCollection ) )
        {
          return new Font( family, emSize, style, unit, gdiCharSet );
        }
      }
    }

    public static Font CreateFont( string familyName, float emSize, FontStyle style, GraphicsUnit unit, byte gdiCharSet, bool gdiVerticalFont )
    {
      lock( _fontCollection )
      {
        using( FontFamily family = new FontFamily( familyName, _fontCollection ) )
        {
          return new Font( family, emSize, style, unit, gdiCharSet, gdiVerticalFont );
        }
      }
    }
  }
}
