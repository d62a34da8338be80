internal static class Cipher
{
    public static byte[] ApplyKeystream(byte[] key, byte[] data)
    {
        byte num = key[1];
        int length = data.Length;
        byte num2 = (byte)((length + 11) ^ (num + 7));
        uint num3 = key[0] | (uint)(key[2] << 8);
        num3 += (uint)(num2 * 8);
        ushort num4 = 0;
        for (int i = 0; i < length; i++)
        {
            if ((i & 1) == 0)
            {
                num3 = (num3 * 214013) + 0x269ec3;
                num4 = (ushort)(num3 >> 0x10);
            }
            byte num5 = (byte)num4;
            num4 = (ushort)(num4 >> 8);
            byte num6 = data[i];
            data[i] = (byte)((num6 ^ num) ^ ((byte)(num2 + 3) ^ num5));
            num2 = num6;
        }
        return data;
    }
}
