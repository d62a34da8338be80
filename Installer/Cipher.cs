/// <summary>
/// XORs a byte array in place with a keystream built from key bytes 0 to 2 and the data length,
/// then returns that same array; the key must hold at least three bytes.
/// </summary>
internal static class Cipher
{
    public static byte[] ApplyKeystream(byte[] key, byte[] data)
    {
        byte mask = key[1];
        int length = data.Length;
        byte feedback = (byte)((length + 11) ^ (mask + 7));
        uint seed = key[0] | (uint)(key[2] << 8);
        seed += (uint)(feedback * 8);
        ushort stream = 0;
        for (int i = 0; i < length; i++)
        {
            if ((i & 1) == 0)
            {
                // One linear congruential step gives 16 bits, and these are used low byte first
                // across two data bytes.
                seed = (seed * 214013) + 0x269ec3;
                stream = (ushort)(seed >> 0x10);
            }
            byte streamByte = (byte)stream;
            stream = (ushort)(stream >> 8);
            byte encrypted = data[i];
            data[i] = (byte)(encrypted ^ mask ^ (feedback + 3) ^ streamByte);
            // Feedback takes the byte as it was before the XOR, so each output byte depends on the
            // previous input byte.
            feedback = encrypted;
        }
        return data;
    }
}
