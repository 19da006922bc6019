/*
 * Asks for a data file and a key file, XORs the data with the key, and writes the result next to
 * the input with a ".bkenc" suffix. Both paths must exist and the key must be exactly 54 bytes;
 * otherwise it prints a message and exits without writing.
 */
using System;
using System.IO;

namespace decrypt_img
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("welcome to the boston key party encryption");
            Console.WriteLine("we encrypted this picture, but forgot the password");
            Console.WriteLine("can you recover it for us?");
            Console.Write("give me a file: ");
            string inputFile = Console.ReadLine();
            // Saved here because inputFile is reused below for the key path.
            string opFile = inputFile;
            if (File.Exists(inputFile))
            {
                Console.WriteLine("Got it, you want to encrypt {0}", inputFile);
            }
            else
            {
                Console.WriteLine("that's not even a file, bye!");
                return;
            }
            byte[] input = File.ReadAllBytes(inputFile);
            Console.WriteLine("now give your encryption key in a file: ");
            inputFile = Console.ReadLine();
            if (File.Exists(inputFile))
            {
                Console.WriteLine("Got it, your key is {0}", inputFile);

            }
            else
            {
                Console.WriteLine("that's not even a file, bye!");
                return;
            }
            byte[] key = File.ReadAllBytes(inputFile);
            if (key.Length != 54)
            {
                Console.WriteLine("sorry, but the bkpe standard mandates a key length of 54 bytes");
                return;
            }
            // Changes input in place; encrypt also blocks on Enter before the output file is
            // written.
            Encryption.encrypt(input, input.Length, key, key.Length);
            // FileMode.Create overwrites any existing output file of the same name.
            FileStream file = new FileStream(opFile + ".bkenc", FileMode.Create, FileAccess.Write);
            file.Write(input, 0, input.Length);
            file.Close();
        }
    }


}
