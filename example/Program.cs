/*
 * Loads each command-line path as a bitmap, builds one template from them, then prints its byte
 * length and Base64 text.
 */
using System;
using System.Drawing;
using IDKitFP;

class Program
{
    static void Main(string[] args)
    {
        byte[] template = new IDKitTemplate(Array.ConvertAll(args, file => new Bitmap(file))).IDKitFPTemplate;
        Console.WriteLine(template.Length + " bytes");
        Console.WriteLine(Convert.ToBase64String(template));
    }
}
