namespace DevExpress.UserSkins.MELVENOR
{
    public class DARK
    {
        public DARK()
        {
        }
        /// <summary>
        /// Index 0 holds the skin name, index 1 its description.
        /// </summary>
        public string[] SkinInfo1
        {
            get
            {
                // A new array is built on every read, so caller edits never affect later reads.
                string[] info = new string[2];
                info[0] = "DARK";
                info[1] = "dark.";
                return info;
            }
        }
        public string[] SkinInfo2
        {
            get
            {
                string[] info = new string[2];
                info[0] = "WHITE";
                info[1] = "white.";
                return info;
            }
        }
    }
}
