/*
 * Builds one fingerprint template byte array from an array of bitmaps by adding the first three to
 * an engine user and exporting in the IDKit25 format. The bitmap constructor computes the template
 * at once, but the setter does not, so getIDKitFPTemplate must be called again before
 * IDKitFPTemplate reflects new bitmaps.
 */
using System;
using System.Drawing;

namespace IDKitFP
{
    public class IDKitTemplate
    {
        private System.Drawing.Bitmap[] _IDKitRawTemplate;
        private byte[]  _IDKitFPTemplate;
        private Innovatrics.IEngine.IDKit idkit;
        private Innovatrics.IEngine.User idkituser;

        //Constructor
        public IDKitTemplate() { }

        public IDKitTemplate(System.Drawing.Bitmap[] RawIDkitFP)
        {
            _IDKitRawTemplate = RawIDkitFP;
            _IDKitFPTemplate = getIDKitFPTemplate();
        }

        public System.Drawing.Bitmap[] IDKitRawTemplate
        {
            get { return _IDKitRawTemplate; }
            set { _IDKitRawTemplate = value; }
        }

        public byte[] IDKitFPTemplate
        {
            get { return _IDKitFPTemplate; }
        }

        public byte[] getIDKitFPTemplate()
        {
            // A null bitmap array also clears any earlier template rather than leaving it in
            // place.
            if (_IDKitRawTemplate == null)
                _IDKitFPTemplate = null;
            else
                _IDKitFPTemplate = ProcessIDKit();
            return _IDKitFPTemplate;
        }

        private byte[] ProcessIDKit()
        {
            // The engine settings are applied again on every call.
            idkit                                       = Innovatrics.IEngine.IDKit.GetInstance();

            idkit.MaxRotation                           = 45;
            idkit.IdentificationSpeed                   = 8;
            idkit.TemplateSize                          = 1600;

            idkituser                                   = new Innovatrics.IEngine.User();

            // Exactly indices 0 to 2 are read, so fewer than three bitmaps throws
            // IndexOutOfRangeException and any extras are ignored.
            for (int i = 0; i < 3; i++)
            {
                idkituser.Add(new Innovatrics.IEngine.Fingerprint(new Bitmap(_IDKitRawTemplate[i])));
            }

            return idkituser.ExportTemplate(Innovatrics.IEngine.TemplateFormat.IDKit25);
        }

    }
}
