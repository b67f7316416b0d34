using System;
using System.IO;

namespace Xceed.Utils.Streams
{
  /// <summary>
  /// Holds only the Find helper; instances carry no state.
  /// </summary>
  internal class PassThroughStream
  {
    public PassThroughStream()
    {
    }

    /// <summary>
    /// Checks the starting stream first, then follows InnerStream through each IPassThroughStream
    /// wrapper. It returns the first stream that is a T, or null. The search stops at a wrapper
    /// that is not IPassThroughStream or whose InnerStream is null. Nothing limits the depth, so a
    /// chain must end.
    /// </summary>
    public static T Find<T>( Stream stream ) where T : class
    {
      T streamFound = null;

      while( ( stream != null ) && ( ( streamFound = stream as T ) == null ) )
      {
        IPassThroughStream passThroughStream = stream as IPassThroughStream;
        if( passThroughStream != null )
          stream = passThroughStream.InnerStream;
        else
          stream = null;
      }

      return streamFound;
    }
  }

  internal interface ITransientStream
  {
    bool Transient
    {
      get;
      set;
    }
  }

  /// <summary>
  /// Forwards every member to the inner stream. Disposing it drops only the reference and never
  /// closes the inner stream, which stays with its owner.
  /// </summary>
  internal class TransientStream : Stream, ITransientStream, IPassThroughStream
  {
    private bool m_disposed = false;
    private Stream m_innerStream;

    /// <summary>
    /// Kept private so that no instance exists without an inner stream. m_innerStream is non-null
    /// until disposal.
    /// </summary>
    private TransientStream()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="TransientStream"/> class.
    /// </summary>
    /// <param name="innerStream">The inner stream.</param>
    public TransientStream( Stream innerStream )
    {
      if( innerStream == null )
        throw new ArgumentNullException( "innerStream" );

      m_innerStream = innerStream;
    }

    /// <summary>
    /// Runs only the same reference-dropping path, with no managed cleanup.
    /// </summary>
    ~TransientStream()
    {
      this.Dispose( false );
    }

    public bool Transient
    {
      get
      {
        return true;
      }

      // Setting true is accepted and changes nothing. Only false throws.
      set
      {
        if( value == false )
          throw new System.InvalidOperationException( "The TransientStream class does not allow the Transient property to be set to false." );
      }
    }

    /// <summary>
    /// Gets a value indicating whether the current stream supports reading.
    /// </summary>
    /// <returns>true if the stream supports reading; false if the stream is closed or was opened with write-only access.
    ///          </returns>
    /// <PermissionSet>
    /// 	<IPermission class="System.Security.Permissions.FileIOPermission, mscorlib, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Read="ReadAccess"/>
    /// </PermissionSet>
    public override bool CanRead
    {
      get
      {
        // Even the capability properties throw after disposal instead of reporting false.
        this.CheckIfDisposed();
        return m_innerStream.CanRead;
      }
    }
    /// <summary>
    /// Gets a value indicating whether the current stream supports seeking.
    /// </summary>
    /// <returns>true if the stream supports seeking; false if the stream is closed or was opened with write-only access.
    ///          </returns>
    /// <PermissionSet>
    /// 	<IPermission class="System.Security.Permissions.FileIOPermission, mscorlib, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Read="ReadAccess"/>
    /// </PermissionSet>
    public override bool CanSeek
    {
      get
      {
        this.CheckIfDisposed();
        return m_innerStream.CanSeek;
      }
    }
    /// <summary>
    /// Gets a value indicating whether the current stream supports writing.
    /// </summary>
    /// <returns>true if the stream supports writing; false if the stream is closed or was opened with read-only access.
    ///          </returns>
    /// <PermissionSet>
    /// 	<IPermission class="System.Security.Permissions.FileIOPermission, mscorlib, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Write="ReadAccess"/>
    /// </PermissionSet>
    public override bool CanWrite
    {
      get
      {
        this.CheckIfDisposed();
        return m_innerStream.CanWrite;
      }
    }
    /// <summary>
    /// Gets the length in bytes of the stream.
    /// </summary>
    /// <returns>
    /// A long value representing the length of the stream in bytes.
    ///          </returns>
    /// <exception cref="T:System.NotSupportedException">
    ///               <para>A class derived from Stream does not support seeking.</para>
    ///             </exception>
    /// <exception cref="T:System.ObjectDisposedException">Methods were called after the stream was closed.</exception>
    public override long Length
    {
      get
      {
        this.CheckIfDisposed();
        // Argument checks and NotSupportedException come from the inner stream, not from this
        // wrapper.
        return m_innerStream.Length;
      }
    }
    /// <summary>
    /// Gets or sets the position within the current stream.
    /// </summary>
    /// <returns>
    /// The current position within the stream.
    ///          </returns>
    /// <exception cref="T:System.IO.IOException">
    ///               <para>An I/O error occurs.</para>
    ///             </exception>
    /// <exception cref="T:System.NotSupportedException">
    ///               <para>The stream does not support seeking.</para>
    ///             </exception>
    /// <exception cref="T:System.ObjectDisposedException">Methods were called after the stream was closed.</exception>
    public override long Position
    {
      get
      {
        this.CheckIfDisposed();
        return m_innerStream.Position;
      }

      set
      {
        this.CheckIfDisposed();
        m_innerStream.Position = value;
      }
    }

    public System.IO.Stream InnerStream
    {
      // Not guarded by the disposed check. After disposal it returns null, which ends a
      // PassThroughStream.Find search here.
      get
      {
        return m_innerStream;
      }
    }

    /// <summary>
    /// Clears all buffers for this stream and causes any buffered data to be written to the underlying device.
    /// </summary>
    /// <exception cref="T:System.IO.IOException">
    ///               <para>An I/O error occurs.</para>
    ///             </exception>
    /// <exception cref="T:System.NotSupportedException">
    ///               <para>The stream does not support seeking.</para>
    ///             </exception>
    /// <exception cref="T:System.ObjectDisposedException">Methods were called after the stream was closed.</exception>
    /// <PermissionSet>
    /// 	<IPermission class="System.Security.Permissions.FileIOPermission, mscorlib, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Read="ReadAccess"/>
    /// </PermissionSet>
    public override void Flush()
    {
      this.CheckIfDisposed();
      m_innerStream.Flush();
    }

    /// <summary>
    /// When overridden in a derived class, sets the position within the current stream.
    /// </summary>
    /// <param name="offset">A byte offset relative to the origin parameter.</param>
    /// <param name="origin">
    ///               <see cref="T:System.IO.SeekOrigin"/> indicating the reference point used to obtain the new position.
    ///             </param>
    /// <returns>
    /// The new position within the current stream.
    ///          </returns>
    /// <exception cref="T:System.IO.IOException">
    ///               <para>An I/O error occurs.</para>
    ///             </exception>
    /// <exception cref="T:System.NotSupportedException">
    ///               <para>The stream does not support seeking.</para>
    ///             </exception>
    /// <exception cref="T:System.ObjectDisposedException">Methods were called after the stream was closed.</exception>
    /// <PermissionSet>
    /// 	<IPermission class="System.Security.Permissions.FileIOPermission, mscorlib, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Read="ReadAccess"/>
    /// </PermissionSet>
    public override long Seek( long offset, System.IO.SeekOrigin origin )
    {
      this.CheckIfDisposed();
      return m_innerStream.Seek( offset, origin );
    }
    /// <summary>
    /// sets the length of the current stream.
    /// </summary>
    /// <param name="value">The desired length of the current stream in bytes.</param>
    /// <exception cref="T:System.IO.IOException">
    ///               <para>An I/O error occurs.</para>
    ///             </exception>
    /// <exception cref="T:System.NotSupportedException">
    ///               <para>The stream does not support seeking.</para>
    ///             </exception>
    /// <exception cref="T:System.ObjectDisposedException">Methods were called after the stream was closed.</exception>
    public override void SetLength( long value )
    {
      this.CheckIfDisposed();
      m_innerStream.SetLength( value );
    }
    /// <summary>
    /// Reads a block of bytes from the stream and writes the data in a given buffer.
    /// </summary>
    /// <param name="buffer">
    ///               When this method returns, contains the specified byte array with the values between <paramref name="offset"/> and (<paramref name="offset"/> + <paramref name="count"/> - 1) replaced by the characters read from the current stream.
    ///             </param>
    /// <param name="offset">The index of <paramref name="buffer"/> at which to begin writing.</param>
    /// <param name="count">The maximum number of bytes to read.</param>
    /// <returns>
    /// The total number of bytes read into the buffer.
    ///          </returns>
    /// <exception cref="T:System.ArgumentException">The sum of <paramref name="offset"/> and <paramref name="count"/> is larger than the buffer length.</exception>
    /// <exception cref="T:System.ArgumentNullException">
    ///               <paramref name="buffer"/> is null.</exception>
    /// <exception cref="T:System.ArgumentOutOfRangeException">
    ///               <paramref name="offset"/> or count is negative.</exception>
    /// <exception cref="T:System.IO.IOException">
    ///               <para>An I/O error occurs.</para>
    ///             </exception>
    /// <exception cref="T:System.NotSupportedException">
    ///               <para>The stream does not support reading.</para>
    ///             </exception>
    /// <exception cref="T:System.ObjectDisposedException">Methods were called after the stream was closed.</exception>
    /// <PermissionSet>
    /// 	<IPermission class="System.Security.Permissions.FileIOPermission, mscorlib, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Read="ReadAccess"/>
    /// </PermissionSet>
    public override int Read( byte[] buffer, int offset, int count )
    {
      this.CheckIfDisposed();
      // No buffering or position tracking is added, so the inner stream's position moves with
      // every call.
      return m_innerStream.Read( buffer, offset, count );
    }
    /// <summary>
    /// Writes a block of bytes to this stream using data from a buffer.
    /// </summary>
    /// <param name="buffer">The buffer containing data to write to the stream.</param>
    /// <param name="offset">The byte offset in <paramref name="buffer"/> at which to begin writing from.</param>
    /// <param name="count">The maximum number of bytes to write.</param>
    /// <exception cref="T:System.ArgumentException">The sum of <paramref name="offset"/> and <paramref name="count"/> is greater than the buffer length.</exception>
    /// <exception cref="T:System.ArgumentNullException">
    ///               <paramref name="buffer"/> is null.</exception>
    /// <exception cref="T:System.ArgumentOutOfRangeException">
    ///               <paramref name="offset"/> or count is negative.</exception>
    /// <exception cref="T:System.IO.IOException">
    ///               <para>An I/O error occurs.</para>
    ///             </exception>
    /// <exception cref="T:System.NotSupportedException">
    ///               <para>The stream does not support writing.</para>
    ///             </exception>
    /// <exception cref="T:System.ObjectDisposedException">Methods were called after the stream was closed.</exception>
    public override void Write( byte[] buffer, int offset, int count )
    {
      this.CheckIfDisposed();
      m_innerStream.Write( buffer, offset, count );
    }
    /// <summary>
    /// Reads a byte from the stream and advances the position within the stream by one byte, or returns -1 if at the end of the stream.
    /// </summary>
    /// <returns>
    /// The unsigned byte cast to an Int32, or -1 if at the end of the stream.
    ///          </returns>
    /// <exception cref="T:System.NotSupportedException">
    ///               <para>The stream does not support reading.</para>
    ///             </exception>
    /// <exception cref="T:System.ObjectDisposedException">Methods were called after the stream was closed.</exception>
    public override int ReadByte()
    {
      this.CheckIfDisposed();
      return m_innerStream.ReadByte();
    }
    /// <summary>
    /// Writes a byte to the current position in the stream.
    /// </summary>
    /// <param name="value">A byte value written to the stream.</param>
    /// <exception cref="T:System.IO.IOException">
    ///               <para>An I/O error occurs.</para>
    ///             </exception>
    /// <exception cref="T:System.NotSupportedException">
    ///               <para>The stream does not support writing.</para>
    ///             </exception>
    /// <exception cref="T:System.ObjectDisposedException">Methods were called after the stream was closed.</exception>
    public override void WriteByte( byte value )
    {
      this.CheckIfDisposed();
      m_innerStream.WriteByte( value );
    }

    /// <summary>
    /// Releases the reference to the inner stream held by the <see cref="TransientStream"/>, leaving the inner stream open.
    /// </summary>
    /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
    protected override void Dispose( bool disposing )
    {
      // The flag makes repeated Dispose calls, including the one from the finalizer, no-ops. The
      // disposing argument is ignored because there is nothing else to release.
      if( !m_disposed )
      {
        m_innerStream = null;
        m_disposed = true;
      }
    }

    /// <summary>
    /// Each forwarder calls this first, so use after disposal raises ObjectDisposedException
    /// instead of a NullReferenceException on the cleared field.
    /// </summary>
    private void CheckIfDisposed()
    {
      if( m_disposed )
        throw new System.ObjectDisposedException( "TransientStream", "Cannot access a stream once it has been closed." );
    }
  }
}
