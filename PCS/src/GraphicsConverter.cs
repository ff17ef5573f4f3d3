/*
 * Maps bitmap pixels to palette bytes by nearest colour. The constructor builds a table of 86
 * colour-to-byte pairs once from a palette resource image. ConvertBitmapToBytes and ConvertColors
 * look up each pixel through ClosestColorMatch and return either the matched byte or the matched
 * colour. ConvertTile splits a sheet into square tiles and concatenates each tile's bytes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace PCS
{
    class GraphicsConverter
    {
        public enum DataType
        {
            BYTE,
            WORD,
            LONG
        }

        /// <summary>
        /// Key is the ARGB palette colour; Value is the byte emitted for it.
        /// </summary>
        private List<KeyValuePair<int, int>> ColorTable;

        public GraphicsConverter()
        {
            ColorTable = CreateColorTable();
        }

        /// <summary>
        /// Tiles go row by row, left to right, and integer division drops partial tiles. For
        /// example, a 20×17 sheet with bits 8 yields 2×2 tiles, so four byte runs are appended in
        /// that order.
        /// </summary>
        public byte[] ConvertTile(Bitmap bm, int bits)
        {
            List<byte> Data = new List<byte>();
            int w = bm.Width;
            int h = bm.Height;

            for (int row = 0; row < (bm.Height / bits); row++)
            {
                for (int tile = 0; tile < (bm.Width / bits); tile++)
                {
                    Data.AddRange(ConvertBitmapToBytes(utils.GetTileBitmap(tile, row, bits, bm)));
                }
            }


            return Data.ToArray();

        }
        /// <summary>
        /// Writes one byte per pixel in row-major order at index y*Width+x; in an 8-wide bitmap,
        /// pixel (3,2) goes to index 19.
        /// </summary>
        public byte[] ConvertBitmapToBytes(Bitmap bm)
        {

            byte[] ret = new byte[bm.Width * bm.Height];
            for (int y = 0; y < bm.Height; y++)
            {
                for (int x = 0; x < bm.Width; x++)
                {
                    KeyValuePair<int, int> match = ClosestColorMatch(ColorTable, bm.GetPixel(x, y).ToArgb());
                    ret[(y * bm.Width) + x] = (byte)(match).Value;

                }
            }
            return ret;
        }
        /// <summary>
        /// Rewrites the given bitmap in place and returns that same instance.
        /// </summary>
        public Bitmap ConvertColors(Bitmap bm)
        {
            for (int y = 0; y < bm.Height; y++)
            {
                for (int x = 0; x < bm.Width; x++)
                {
                    KeyValuePair<int, int> match = ClosestColorMatch(ColorTable, bm.GetPixel(x, y).ToArgb());
                   
                    bm.SetPixel(x, y, Color.FromArgb(match.Key));
                }
            }
            return bm;
        }
        /// <summary>
        /// Reads the first 86 pixels of the resource's top row, so the resource must be at least
        /// that wide. The first 80 pixels get byte y*16+10+x, with y varying fastest; for example,
        /// pixel 35 (x=2, y=3) gets 60. The last six pixels get bytes 2 to 7.
        /// </summary>
        private List<KeyValuePair<int, int>> CreateColorTable()
        {
            List<KeyValuePair<int, int>> KeyL = new List<KeyValuePair<int, int>>();
            Bitmap cl = PCS.Properties.Resources.hicolorPaletee;

            int c;
            int p;
            int i = 0;

            for (int x = 0; x < 5; x++)
            {
                for (int y = 0; y < 16; y++)
                {
                    var col = cl.GetPixel(i, 0);
                    c = col.ToArgb();
                    p = ((y * 16) + 10 + x);
                    KeyL.Add(new KeyValuePair<int, int>(c, p));
                    i++;
                }
            }

            for (int x = 0; x < 6; x++)
            {
                c = cl.GetPixel(i, 0).ToArgb();
                p = x + 2;
                KeyL.Add(new KeyValuePair<int, int>(c, p));
                i++;
            }





            return KeyL;
        }

  
        /// <summary>
        /// Compares squared RGB distance and ignores alpha. The first entry is always taken, and a
        /// later one replaces it only when strictly closer, so ties keep the earlier entry. An
        /// empty table returns the default pair (0, 0). For example, 0x102030 against 0x112233
        /// gives a distance of 1+4+9 = 14.
        /// </summary>
        private KeyValuePair<int, int> ClosestColorMatch(List<KeyValuePair<int, int>> lColorTable, int ColorMatch)
        {
            int r,g,b,dist,index;
            int closest = 195076;
            int c1 = (ColorMatch >> 16) & 0xFF;
            int c2 = (ColorMatch >> 8) & 0xFF;
            int c3 = (ColorMatch) & 0xFF;

            KeyValuePair<int, int> result = new KeyValuePair<int, int>();

            index = -1;
            closest = 0;
            int i = 0;
            foreach (KeyValuePair<int, int> k in lColorTable)
            {
                r = (k.Key >> 16) & 0xFF;
                g = (k.Key >> 8) & 0xFF;
                b = (k.Key) & 0xFF;


                dist = ((r - c1) * (r - c1)) + ((g - c2) * (g - c2)) + ((b - c3) * (b - c3));
                if (dist < closest || index == -1)
                {
                    index = i;
                    closest = dist;
                    r = k.Key;
                    result = k;
                }
                ++i;
            }

            return result;
        }


    }
}
