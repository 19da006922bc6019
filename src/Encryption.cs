/*
 * XORs a buffer in place with a repeating key, then waits for Enter.
 */
using System;

namespace decrypt_img
{
    class Encryption
    {
        static public void encrypt(byte[] dest, int destlen, byte[] source, int srclen)
        {
            
                for (int i = 0; i < destlen; i++)
                {
                    // The index wraps, so with a 54-byte key, data byte 54 reuses key byte 0.
                    dest[i] = (byte)(dest[i] ^ source[i % srclen]);
                }
            Console.WriteLine("DONE: enter to quit");
            Console.ReadLine();
        }
        
    }
}
