// A plain stand-in for the Innovatrics IDKit SDK (Innovatrics.IEngine), which no registry serves.
// It is no fingerprint engine: a template is the grey levels sampled on an 8x8 grid of each image.
using System.Collections.Generic;
using System.Drawing;

namespace Innovatrics.IEngine
{
    public enum TemplateFormat { IDKit25 }

    public class IDKit
    {
        private static readonly IDKit instance = new IDKit();
        public int MaxRotation { get; set; }
        public int IdentificationSpeed { get; set; }
        public int TemplateSize { get; set; }

        public static IDKit GetInstance() { return instance; }
    }

    public class Fingerprint
    {
        internal readonly byte[] Grey = new byte[64];

        public Fingerprint(Bitmap image)
        {
            for (int i = 0; i < 64; i++)
            {
                Color pixel = image.GetPixel(i % 8 * image.Width / 8, i / 8 * image.Height / 8);
                Grey[i] = (byte)((pixel.R + pixel.G + pixel.B) / 3);
            }
        }
    }

    public class User
    {
        private readonly List<byte> template = new List<byte>();

        public void Add(Fingerprint fingerprint) { template.AddRange(fingerprint.Grey); }

        public byte[] ExportTemplate(TemplateFormat format) { return template.ToArray(); }
    }
}
