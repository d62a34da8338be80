/*
 * Returns strings by integer id, reading them from an embedded resource stream and caching each
 * result. On the first call the stream header is read, and it decides whether one shared key or
 * per-record keys are used. Each record is XOR-decoded and cached. Once the cache reaches its
 * expected size, the stream and key material are released and reads go lock-free.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

internal static class StringLookup
{
    /// <summary>
    /// The initial capacity equals the entry count that marks loading as complete.
    /// </summary>
    private static readonly Dictionary<int, string> cache = new Dictionary<int, string>(0xf8);
    private static BinaryReader reader;
    private static byte[] fixedKey;
    private static short keyLength;
    private static bool debugMode;
    private static byte[] publicKeyToken;
    private static bool completed;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string Lookup(int id)
    {
        // After completion, reads skip the lock; an id that was never cached returns null.
        if (completed)
        {
            cache.TryGetValue(id, out string cached);
            return cached;
        }
        string str;
        lock (cache)
        {
            if (cache.TryGetValue(id, out str))
            {
                return str;
            }
            // The resource is opened lazily on the first cache miss. If the masked header length
            // is nonzero, a shared key follows it; if it is zero, a key length value follows
            // instead.
            if (reader == null)
            {
                Assembly executingAssembly = Assembly.GetExecutingAssembly();
                debugMode = false;
                reader = new BinaryReader(executingAssembly.GetManifestResourceStream("\u200B\u2005\u2006\u2005\u2002\u200B\u2008\u2003\u2000\u2000\u2001\u2004"));
                short fixedKeyLength = (short)(reader.ReadInt16() ^ 0x6196);
                if (fixedKeyLength == 0)
                {
                    keyLength = (short)(reader.ReadInt16() ^ 0x5e89);
                }
                else
                {
                    fixedKey = reader.ReadBytes(fixedKeyLength);
                }
                publicKeyToken = executingAssembly.GetName().GetPublicKeyToken();
                // An empty token is treated as no token, so an unsigned assembly skips the token
                // pass below.
                if ((publicKeyToken != null) && (publicKeyToken.Length == 0))
                {
                    publicKeyToken = null;
                }
            }
            // The id, XORed with a constant, gives the byte offset of this string's record in the
            // stream.
            int position = id ^ -1035187089;
            reader.BaseStream.Position = position;
            byte[] key;
            if (fixedKey != null)
            {
                key = fixedKey;
            }
            else
            {
                // A key length of -1 means each record carries its own masked length prefix; a
                // length of zero gives a null key.
                short length = (keyLength == -1) ? (short)(reader.ReadInt16() ^ -3418 ^ position) : keyLength;
                key = (length == 0) ? null : reader.ReadBytes(length);
            }
            int count = reader.ReadInt32() ^ position ^ -228131896;
            // The top bit of the masked count marks one-byte characters; it is cleared to leave
            // the byte count.
            bool singleByteChars = (count & int.MinValue) != 0;
            if (singleByteChars)
            {
                count &= int.MaxValue;
            }
            byte[] buffer = Cipher.ApplyKeystream(key, reader.ReadBytes(count));
            if ((publicKeyToken != null) != debugMode)
            {
                // With debugMode false, this runs only when the assembly has a token. Each byte is
                // XORed with token byte i & 7 rotated left three bits, so 0x21 becomes 0x09.
                for (int i = 0; i < count; i++)
                {
                    byte tokenByte = publicKeyToken[i & 7];
                    tokenByte = (byte)((tokenByte << 3) | (tokenByte >> 5));
                    buffer[i] = (byte)(buffer[i] ^ tokenByte);
                }
            }
            if (singleByteChars && !debugMode)
            {
                // Single-byte records widen each byte to one char; the others are read as UTF-16
                // little-endian.
                char[] chars = new char[count];
                for (int j = 0; j < count; j++)
                {
                    chars[j] = (char)buffer[j];
                }
                str = new string(chars);
            }
            else
            {
                str = Encoding.Unicode.GetString(buffer, 0, buffer.Length);
            }
            if (debugMode)
            {
                str = ((id + count) ^ 0xe4a78).ToString("X");
            }
            // Interned so that equal strings share one instance.
            str = string.Intern(str);
            cache.Add(id, str);
            // At 248 entries every string is cached, so the reader and keys are dropped and later
            // calls use only the lock-free path.
            if (cache.Count == 0xf8)
            {
                reader.Close();
                reader = null;
                publicKeyToken = null;
                fixedKey = null;
                completed = true;
            }
            return str;
        }
    }
}
