/*
 * Finds the docked pane registered under SchemaCheckPaneName in a dock manager, and either closes
 * or reopens it or returns the dock area that holds it.
 */
using Infragistics.Win.UltraWinDock;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// メイン画面のドッキングペインの操作（スキーマチェック結果のペイン = panel2 を入れたペイン）
    /// </summary>
    public static class UtilityDockMan
    {
        /// <summary>
        /// スキーマチェック結果のペインのコントロール名
        /// </summary>
        public const string SchemaCheckPaneName = "panel2";

        /// <summary>
        /// スキーマチェック結果のペインを開く・閉じる
        /// </summary>
        public static void SchemaCheckPaneForceOpenClose(UltraDockManager dockManager_, bool open_)
        {
            DockableControlPane pane = dockManager_.ControlPanes[SchemaCheckPaneName];
            // Closed is the inverse of open_: true shows the pane again, false hides it without
            // removing it.
            pane.Closed = !open_;
        }

        /// <summary>
        /// スキーマチェック結果のペインの領域
        /// </summary>
        public static DockAreaPane GetSchemaCheckDockAreaPane(UltraDockManager dockManager_)
        {
            // The pane is looked up by key on every call, so it must already be registered under
            // that name, as in the method above.
            return dockManager_.ControlPanes[SchemaCheckPaneName].DockAreaPane;
        }
    }
}
