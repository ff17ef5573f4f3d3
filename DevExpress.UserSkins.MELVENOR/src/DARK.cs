/*
 * Supplies two fixed two-string arrays, one for a dark skin and one for a white skin.
 */
namespace DevExpress.UserSkins.MELVENOR
{
    public class DARK
    {
        public DARK()
        {
        }
        /// <summary>
        /// Each read builds a new array, so a caller that changes its elements never alters what
        /// later reads return.
        /// </summary>
        public string[] DarkSkinInfo
        {
            get
            {
                return new string[] { "DARK", "dark." };
            }
        }
        public string[] WhiteSkinInfo
        {
            get
            {
                return new string[] { "WHITE", "white." };
            }
        }
    }
}
