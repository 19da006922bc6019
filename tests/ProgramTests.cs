/*
 * Runs a console program with typed answers and checks its output: a file XORed with a repeated
 * 54-byte key, a second run that restores it, and refusal messages for bad input.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

public class ProgramTests
{
    static string Run(params string[] typed)
    {
        var output = new StringWriter();
        // Each typed answer becomes one input line, so Run(file, key) answers two prompts in
        // order.
        Console.SetIn(new StringReader(string.Join("\n", typed) + "\n"));
        Console.SetOut(output);
        // Calls the program's entry point with no arguments.
        Assembly.Load("decrypt_img").EntryPoint.Invoke(null, new object[] { new string[0] });
        return output.ToString();
    }

    [Fact]
    public void EncryptsWithRepeatedKeyAndDecryptsBack()
    {
        string file = Path.GetTempFileName(), key = Path.GetTempFileName();
        byte[] data = new byte[100], keyBytes = new byte[54];
        new Random(1).NextBytes(data);
        new Random(2).NextBytes(keyBytes);
        File.WriteAllBytes(file, data);
        File.WriteAllBytes(key, keyBytes);
        Run(file, key);
        byte[] encrypted = File.ReadAllBytes(file + ".bkenc");
        for (int i = 0; i < data.Length; i++)
            Assert.Equal(data[i] ^ keyBytes[i % 54], encrypted[i]);
        // XOR undoes itself, so a second run restores the data.
        Run(file + ".bkenc", key);
        Assert.Equal(data, File.ReadAllBytes(file + ".bkenc.bkenc"));
    }

    [Fact]
    public void RefusesMissingFilesAndEmptyKey()
    {
        string file = Path.GetTempFileName(), key = Path.GetTempFileName();
        File.WriteAllText(file, "picture");
        Assert.Contains("that's not even a file, bye!", Run(file + ".none"));
        Assert.Contains("that's not even a file, bye!", Run(file, key + ".none"));
        // GetTempFileName creates an empty file, so this key has zero bytes.
        Assert.Contains("mandates a key length of 54 bytes", Run(file, key));
        Assert.False(File.Exists(file + ".bkenc"));
    }
}
