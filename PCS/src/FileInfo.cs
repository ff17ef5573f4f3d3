/*
 * Defines an XML-serializable data model and a native loader. In FileInfo and Room, rooms are
 * written as a Rooms array of Room elements. The tile bitmap is written as a byte array because
 * the Bitmap property itself is skipped. PropLoader wraps four cdecl exports of Propellent.dll and
 * initialises the library in its constructor, before Compile or Download can be called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace PCS
{
    public enum DrawModes
    {
        None,
        Stamp,
        Selection,
        Fill,
        Square,
        FilledSquare,
        Line
    }

    public enum TreeGroups
    {
        Rooms,
        Sprites,
        Sounds
    }

    [XmlRoot("FileInfo")]
    public class FileInfo
    {
        private Bitmap tilesgraphic = null;

        [XmlIgnore]
        public Bitmap TilesGraphic
        {
            get { return tilesgraphic; }
            set { tilesgraphic = value; }
        }

        [XmlArray("Rooms")]
        [XmlArrayItem("Room", typeof(Room))]
        public List<Room> Rooms
        {
            get { return element_rooms; }
            set { element_rooms = value; }
        }
        /// <summary>
        /// Serialized form of TilesGraphic. The getter encodes through the Bitmap type's
        /// TypeConverter, so every read re-encodes the image. The setter decodes by building a new
        /// Bitmap over the bytes. Null maps to null in both directions.
        /// </summary>
        [XmlElement("TilesGraphic")]
        public byte[] PictureByteArray
        {
            get
            {
                if (this.tilesgraphic != null)
                {
                    TypeConverter converter = TypeDescriptor.GetConverter(this.tilesgraphic.GetType());
                    return (byte[])converter.ConvertTo(this.tilesgraphic, typeof(byte[]));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (value != null)
                {
                    // The MemoryStream is not disposed here, because a Bitmap created from a
                    // stream needs that stream for the bitmap's whole lifetime.
                    this.tilesgraphic = new Bitmap(new MemoryStream(value));
                }
                else
                {
                    this.tilesgraphic = null;
                }
            }
        }

        /// <summary>
        /// Starts empty, so Rooms is non-null on a new instance until the setter assigns another
        /// value.
        /// </summary>
        private List<Room> element_rooms = new List<Room>();

    }
    /// <summary>
    /// One room as stored in XML: Name, xSize and ySize become attributes, and Data becomes a
    /// base64 element. Nothing here ties the length of Data to xSize times ySize.
    /// </summary>
    public class Room
    {
        private string attribute_name;
        [XmlAttribute("Name")]
        public string Name
        {
            get { return attribute_name; }
            set { attribute_name = value; }
        }

        private int attribute_xsize;
        [XmlAttribute("xSize")]
        public int xSize
        {
            get { return attribute_xsize; }
            set { attribute_xsize = value; }
        }

        private int attribute_ysize;
        [XmlAttribute("ySize")]
        public int ySize
        {
            get { return attribute_ysize; }
            set { attribute_ysize = value; }
        }

        private byte[] attribute_data;
        [XmlElement("Data")]
        public byte[] Data
        {
            get { return attribute_data; }
            set { attribute_data = value; }
        }

    }

    public enum SerializedFormat
    {
        Binary,
        Document
    }

    public class PropLoader
    {
        private bool mPropDllLoaded = false;

        [DllImport("Propellent.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern void InitPropellent(IntPtr WinHandel, bool StorePrefs, IntPtr PChar);

        [DllImport("Propellent.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern void FinalizePropellent();

        [DllImport("Propellent.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern void DownloadToPropeller(StringBuilder Filename, byte Command);

        [DllImport("Propellent.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern void CompileSource(StringBuilder Filename, bool ShowError);


        private String mCurrentFile = "";

        /// <summary>
        /// Any exception from InitPropellent, such as the DLL failing to load, is discarded.
        /// mPropDllLoaded is then set to true in every case, and this is the only place it changes.
        /// </summary>
        public PropLoader(IntPtr handle)
        {
            try
            {
                InitPropellent(handle, false, IntPtr.Zero);
            }
            catch (Exception)
            {
            }

            mPropDllLoaded = true;
        }
        /// <summary>
        /// Compiles with errors shown, then calls DownloadToPropeller with a null name and command
        /// 1. Neither call checks the loaded flag or sits in a try block, so exceptions from them
        /// reach the caller.
        /// </summary>
        public void Compile(String FileName)
        {
            CompileSource(new StringBuilder(FileName), true);
            DownloadToPropeller(null, 1);
        }
        /// <summary>
        /// Forwards the name and mode to the DLL only when the flag is set. Any exception from the
        /// call is swallowed, so a failure is silent.
        /// </summary>
        public void Download(string FileName, byte Mode)
        {
            try
            {
                if (mPropDllLoaded)
                {
                    DownloadToPropeller(new StringBuilder(FileName), Mode);

                }
            }
            catch (Exception)
            {

            }
        }
    }
}
