/*
 * Holds a static class whose SetValue method accepts a DataManager and returns at once, reading or
 * changing nothing.
 */
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinDock;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Hojin29.Properties; 
 

namespace Hand.Fendevio.Hojin29 {
    public static class BeforeLoad {
        /// <summary>
        /// A null D causes no error here, because the body never uses it.
        /// </summary>
        public static void SetValue(DataManager D) {

        }
    }


}
