namespace PCS.Properties {
    using System;


    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal partial class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PCS.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap _lock {
            get {
                object obj = ResourceManager.GetObject("_lock", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap aggiornaFRW16 {
            get {
                object obj = ResourceManager.GetObject("aggiornaFRW16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap button_annulla_modifiche {
            get {
                object obj = ResourceManager.GetObject("button_annulla_modifiche", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Cambia_PIN {
            get {
                object obj = ResourceManager.GetObject("Cambia_PIN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap catalogue {
            get {
                object obj = ResourceManager.GetObject("catalogue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap close1 {
            get {
                object obj = ResourceManager.GetObject("close1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap left {
            get {
                object obj = ResourceManager.GetObject("left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap OK {
            get {
                object obj = ResourceManager.GetObject("OK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap plug_usb {
            get {
                object obj = ResourceManager.GetObject("plug_usb", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap right {
            get {
                object obj = ResourceManager.GetObject("right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap test {
            get {
                object obj = ResourceManager.GetObject("test", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap user {
            get {
                object obj = ResourceManager.GetObject("user", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string IDS_FRMTEST_LBLHELPSTEP2 {
            get {
                return ResourceManager.GetString("IDS_FRMTEST_LBLHELPSTEP2", resourceCulture);
            }
        }

        internal static string IDS_FRMTEST_THIS {
            get {
                return ResourceManager.GetString("IDS_FRMTEST_THIS", resourceCulture);
            }
        }

        internal static string IDS_NO_COM_PORT {
            get {
                return ResourceManager.GetString("IDS_NO_COM_PORT", resourceCulture);
            }
        }

        internal static string IDS_OBJECT_CODE {
            get {
                return ResourceManager.GetString("IDS_OBJECT_CODE", resourceCulture);
            }
        }

        internal static string IDS_PROMPT_OK {
            get {
                return ResourceManager.GetString("IDS_PROMPT_OK", resourceCulture);
            }
        }

        internal static string IDS_RPT_TEST_CORRENTI {
            get {
                return ResourceManager.GetString("IDS_RPT_TEST_CORRENTI", resourceCulture);
            }
        }

        internal static string IDS_RPT_TEST_DATA {
            get {
                return ResourceManager.GetString("IDS_RPT_TEST_DATA", resourceCulture);
            }
        }

        internal static string IDS_RPT_TEST_DATA_ORA {
            get {
                return ResourceManager.GetString("IDS_RPT_TEST_DATA_ORA", resourceCulture);
            }
        }

        internal static string IDS_RPT_TEST_DIAGNOSTICO {
            get {
                return ResourceManager.GetString("IDS_RPT_TEST_DIAGNOSTICO", resourceCulture);
            }
        }

        internal static string IDS_RPT_TEST_ESITO {
            get {
                return ResourceManager.GetString("IDS_RPT_TEST_ESITO", resourceCulture);
            }
        }

        internal static string IDS_RPT_TEST_ESITO_TEST {
            get {
                return ResourceManager.GetString("IDS_RPT_TEST_ESITO_TEST", resourceCulture);
            }
        }

        internal static string IDS_RPT_TEST_IMPOSTAZIONI {
            get {
                return ResourceManager.GetString("IDS_RPT_TEST_IMPOSTAZIONI", resourceCulture);
            }
        }

        internal static string IDS_RPT_TEST_ND {
            get {
                return ResourceManager.GetString("IDS_RPT_TEST_ND", resourceCulture);
            }
        }

        internal static string IDS_RPT_TEST_ORA {
            get {
                return ResourceManager.GetString("IDS_RPT_TEST_ORA", resourceCulture);
            }
        }

        internal static string IDS_RPT_TEST_SEC {
            get {
                return ResourceManager.GetString("IDS_RPT_TEST_SEC", resourceCulture);
            }
        }

        internal static string IDS_RPT_TEST_TEMPO_SGANCIO {
            get {
                return ResourceManager.GetString("IDS_RPT_TEST_TEMPO_SGANCIO", resourceCulture);
            }
        }

        internal static string IDS_RPT_TEST_TEMPO_SGANCIO1 {
            get {
                return ResourceManager.GetString("IDS_RPT_TEST_TEMPO_SGANCIO1", resourceCulture);
            }
        }

        internal static string IDS_RPT_TEST_TIPO_TEST {
            get {
                return ResourceManager.GetString("IDS_RPT_TEST_TIPO_TEST", resourceCulture);
            }
        }

        internal static string IDS_SWS10_NOT_COMPATIBLE {
            get {
                return ResourceManager.GetString("IDS_SWS10_NOT_COMPATIBLE", resourceCulture);
            }
        }

        internal static string IDS_SWS10_NOT_OBJ {
            get {
                return ResourceManager.GetString("IDS_SWS10_NOT_OBJ", resourceCulture);
            }
        }

        internal static string IDS_TEST_FAIL {
            get {
                return ResourceManager.GetString("IDS_TEST_FAIL", resourceCulture);
            }
        }

        internal static string IDS_WARNING_ICU {
            get {
                return ResourceManager.GetString("IDS_WARNING_ICU", resourceCulture);
            }
        }
    }
}
