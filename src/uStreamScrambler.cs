/*
 * Scrambles bytes on their way into another stream with a one-byte XOR key; reading, seeking and
 * length are refused with NotSupportedException. Because XOR with the same key twice gives back
 * the original byte, a reader undoes the scrambling with the same key.
 */
using System;
using System.IO;

namespace Veltelio.Postprocessor.Utilities
{
  /// <summary>
  /// A write-only stream that XORs every byte with the key and writes it on to the inner stream,
  /// which it disposes with itself.
  /// </summary>
  public class uStreamScrambler : Stream
  {
    public uStreamScrambler(Stream a_inner, int a_key)
    {
      m_inner = a_inner;
      // Only the low byte of the key is kept, so a key of 300 scrambles with 44.
      m_key = (byte)a_key;
    }

    public override bool CanRead { get { return false; } }

    public override bool CanSeek { get { return false; } }

    public override bool CanWrite { get { return true; } }

    public override long Length { get { throw new NotSupportedException(); } }

    public override long Position
    {
      get { throw new NotSupportedException(); }
      set { throw new NotSupportedException(); }
    }

    public override void Write(byte[] a_buffer, int a_offset, int a_count)
    {
      // The XOR goes into a fresh array, so the caller's buffer is left unchanged.
      var scrambled = new byte[a_count];
      for (int i = 0; i < a_count; i++)
      {
        scrambled[i] = (byte)(a_buffer[a_offset + i] ^ m_key);
      }
      m_inner.Write(scrambled, 0, a_count);
    }

    public override void Flush()
    {
      m_inner.Flush();
    }

    public override int Read(byte[] a_buffer, int a_offset, int a_count)
    {
      throw new NotSupportedException();
    }

    public override long Seek(long a_offset, SeekOrigin a_origin)
    {
      throw new NotSupportedException();
    }

    public override void SetLength(long a_length)
    {
      throw new NotSupportedException();
    }

    protected override void Dispose(bool a_disposing)
    {
      // The inner stream is disposed only on an explicit Dispose, not from a finalizer.
      if (a_disposing)
      {
        m_inner.Dispose();
      }
      base.Dispose(a_disposing);
    }

    private readonly Stream m_inner;
    private readonly byte m_key;
  }
}
