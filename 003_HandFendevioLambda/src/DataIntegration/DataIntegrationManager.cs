/*
 * Connects the host program to a cloud data-integration library that ships as two DLLs and is
 * reached only through reflection. The constructor decides whether integration applies.
 * LoadAssembly loads both DLLs from the startup folder, builds the library's main object and binds
 * its proxy and login dialog events to private methods here. ToolbarVersionup adds a menu button
 * and a hidden logout toolbar. DataIntegrationProcess runs an optional check, logs in and shows
 * the data list, and Logout hides the toolbar and ends the library session. Every library member
 * is found by name at run time through UtilityDynamicDll, so a renamed member fails only when it
 * is called.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Lambda.DataIntegration
{
    public class DataIntegrationManager : IDisposable
    {
        /// <summary>
        /// MS-DOSアプリと会計ソフトをつなぐ
        /// 　「データ連動+印刷プログラム Edition Cloud」をプロジェクトに参照設定(ユーザコントロール入りdll)
        /// </summary>
        private Assembly dicAssembly = null;

        /// <summary>
        /// コマンドメニュー用メイン
        /// 　「データ連動+印刷プログラム Edition Cloud」をプロジェクトに参照設定(コマンドメニュー表示入りdll)
        /// </summary>
        private Assembly dicDispAssembly = null;
        
        /// <summary>
        /// 共通メイン
        /// 　「データ連動+印刷プログラム Edition Cloud」をプロジェクトに参照設定(共通メインdll)
        /// </summary>
        private object dicInstance = null;

        /// <summary>
        /// ユーザコントロールdllファイル名
        /// </summary>
        private string dicDispDllFileName = "DataIntegrationForCloudDisp.dll";
        
        /// <summary>
        /// コマンドメニュー表示dllファイル名
        /// </summary>
        private string dicDllFileName = "DataIntegrationForCloud.dll";
        
        /// <summary>
        /// デバッグ用プロパティ
        /// </summary>
        private bool isDebug = false;
        
        /// <summary>
        /// インストールされているアプリケーション
        /// </summary>
        private ProductType product = ProductType.UNKNOWN;

        /// <summary>
        /// メッセージ管理
        /// </summary>
        private MessageManager messageManagerLambda = null;

        #region 会計連動

        /// <summary>
        /// 会計ソフトのデータの取得を行うかどうか
        /// </summary>
        private bool isTargetAccounting = false;
        #endregion

        #region マイナンバー連動

        /// <summary>
        /// マイナンバーのデータの取得を行うかどうか
        /// </summary>
        private bool isTargetMynumber = false;
        #endregion

        /// <summary>
        /// データ連動+印刷プログラム Edition Cloudのdllが同じ場所にあるかどうか
        /// </summary>
        private bool isDataIntegration = false;

        /// <summary>
        /// Signature of a caller-supplied check on the DataManager; returning false makes
        /// DataIntegrationProcess stop before login.
        /// </summary>
        public delegate bool InvokeDataCheck01(DataManager dm_);
        /// <summary>
        /// Optional hook; when it is null, DataIntegrationProcess skips the check and goes straight
        /// to login.
        /// </summary>
        public InvokeDataCheck01 DataCheck01;

        public DataIntegrationManager(ProductType product_, bool isDebug_, MessageManager messageManagerLambda_)
        {
            this.product = product_;
            this.isDebug = isDebug_;
            this.messageManagerLambda = messageManagerLambda_;

            // Accounting integration is switched on only in debug mode and only for CA300, MA100,
            // CA400 and KS300; in every other case IsTarget stays false and LoadAssembly does
            // nothing.
            if (this.isDebug == true)
            {
                // The four case labels share one block; any other product leaves the flag false.
                switch (this.product)
                {
                    // 会計ソフトデータ取得対象
                    case ProductType.CA300:
                    case ProductType.MA100:
                    case ProductType.CA400:
                    case ProductType.KS300:
                        {
                            this.isTargetAccounting = true;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// データ連動対象か
        /// </summary>
        public bool IsTarget 
        {
            get
            {
                // True when either kind of integration applies; in the code shown, only the
                // accounting flag is ever set to true.
                return this.isTargetAccounting || this.isTargetMynumber;
            }
        }

        /// <summary>
        /// データ連動+印刷プログラム Edition Cloudのdllが同じ場所にあるか
        /// </summary>
        public bool IsDataIntegration
        {
            get
            {
                // Becomes true only after every step of LoadAssembly succeeds; ToolbarVersionup
                // checks it before adding any tools.
                return this.isDataIntegration;
            }
        }

        /// <summary>
        /// アセンブリをロードする
        /// </summary>
        public void LoadAssembly()
        {
            // Returning here leaves dicInstance null and IsDataIntegration false, so later
            // reflection helpers called on dicInstance return without acting.
            if(this.IsTarget == false)
            {
                return;
            }

            try
            {
                // Both DLLs must be in Application.StartupPath. The main DLL is loaded first, and
                // the catch blocks rely on that order to tell which file failed.
                this.dicAssembly = Assembly.LoadFile(Path.Combine(Application.StartupPath, this.dicDllFileName));
                this.dicDispAssembly = Assembly.LoadFile(Path.Combine(Application.StartupPath, this.dicDispDllFileName));
                // Calls the library class's six-argument constructor: debug flag, common
                // directory, proxy setting, both loaded assemblies, and the product as an int,
                // which lets the library build forms from the display DLL itself.
                this.dicInstance = this.dicAssembly.CreateInstance("Hand.Fendevio.DataIntegrationForCloud.DataIntegrationForCloud", false,
                    BindingFlags.CreateInstance, null, new object[] { this.isDebug, FendevioCommonConfigManager.GetInstance().CommonDirectory, ConfigManager.GetInstance().Setting.IsUseProxyServer, this.dicAssembly, this.dicDispAssembly, (int)this.product }, null, null);
                // Binds the private ShowDialogProxyPassword to the library's ShowDialogProxy
                // event; the method is found by name with Instance and NonPublic flags, so
                // renaming it breaks this binding at run time.
                this.dicInstance.GetType().GetEvent("ShowDialogProxy").AddEventHandler(this.dicInstance, Delegate.CreateDelegate(this.dicInstance.GetType().GetEvent("ShowDialogProxy").EventHandlerType, null, this.GetType().GetMethod("ShowDialogProxyPassword", BindingFlags.Instance | BindingFlags.NonPublic)));
                // Same binding for the login dialog; the ShowDialogLogin parameter list must match
                // the event's delegate type.
                this.dicInstance.GetType().GetEvent("ShowDialogLogin").AddEventHandler(this.dicInstance, Delegate.CreateDelegate(this.dicInstance.GetType().GetEvent("ShowDialogLogin").EventHandlerType, null, this.GetType().GetMethod("ShowDialogLogin", BindingFlags.Instance | BindingFlags.NonPublic)));

                // Reached only when loading, construction and both event bindings all succeed.
                this.isDataIntegration = true;
            }
            catch (BadImageFormatException)
            {
                // A DLL file exists but cannot be loaded as an assembly into this process.
                this.messageManagerLambda.MessageShow("M236");
            }
            catch (FileNotFoundException)
            {
                // If dicAssembly is still null the first load failed, so the main DLL name is
                // reported; otherwise the display DLL name is shown.
                this.messageManagerLambda.MessageShow("M237", new string[1] { this.dicAssembly == null ? this.dicDllFileName : this.dicDispDllFileName });
            }
            catch (Exception e)
            {
                // Any other failure is shown with the same file-name choice plus full exception
                // detail. If the type name is not found, CreateInstance returns null and the
                // following GetType call throws, which lands here; isDataIntegration stays false.
                this.messageManagerLambda.MessageShow("M238", new string[2] { (this.dicAssembly == null ? this.dicDllFileName : this.dicDispDllFileName), UtilityDynamicDll.GetExceptionDetailString(e) });
            }
        }

        /// <summary>
        /// ツールバーにデータ連動のメニューを追加
        /// </summary>
        /// <param name="ultraToolbarsManager_"></param>
        public void ToolbarVersionup(UltraToolbarsManager ultraToolbarsManager_)
        {
            // Without a loaded library, the toolbar is left unchanged.
            if (this.IsDataIntegration == false)
            {
                return;
            }

            // データ連動のログインボタンをメニューへ追加
            ButtonTool menuTool;
            // Tools are looked up by key first, so repeated calls reuse the button instead of
            // adding a duplicate; a new button is also placed in the existing "デバッグ" popup menu.
            if (ultraToolbarsManager_.Tools.Exists("会計データ連動") == false)
            {
                menuTool = new ButtonTool("会計データ連動");
                menuTool.SharedProps.Caption = "会計データ連動";
                menuTool.SharedProps.Category = "デバッグ";
                ultraToolbarsManager_.Tools.Add(menuTool);
                (ultraToolbarsManager_.Tools["デバッグ"] as PopupMenuTool).Tools.AddTool("会計データ連動");
            }
            else
            {
                menuTool = (ButtonTool)ultraToolbarsManager_.Tools["会計データ連動"];
            }
            // Visibility is forced on for both a newly created and an existing button.
            menuTool.SharedProps.Visible = true;

            // ログアウトボタンを追加
            ButtonTool buttonTool;
            // The Logout tool is created only once; an existing one is left as it is.
            if (ultraToolbarsManager_.Tools.Exists("Logout") == false)
            {
                buttonTool = new ButtonTool("Logout");
                buttonTool.SharedProps.Caption = "ログアウト";
                buttonTool.SharedProps.Visible = true;        
                ultraToolbarsManager_.Tools.Add(buttonTool);
            }

            UltraToolbar ultraToolbar;
            // The logout toolbar is built only once: fixed in place, not customizable or hideable,
            // with a green gradient and only the Logout tool on it.
            if(ultraToolbarsManager_.Toolbars.Exists("LogoutToolbar") == false)
            {
                ultraToolbarsManager_.Toolbars.AddToolbar("LogoutToolbar");
                ultraToolbar = ultraToolbarsManager_.Toolbars["LogoutToolbar"];
                ultraToolbar.Settings.AllowCustomize = DefaultableBoolean.False;
                ultraToolbar.Settings.AllowDockBottom = DefaultableBoolean.False;
                ultraToolbar.Settings.AllowDockLeft = DefaultableBoolean.False;
                ultraToolbar.Settings.AllowDockRight = DefaultableBoolean.False;
                ultraToolbar.Settings.AllowDockTop = DefaultableBoolean.False;
                ultraToolbar.Settings.AllowFloating = DefaultableBoolean.False;
                ultraToolbar.Settings.AllowHiding = DefaultableBoolean.False;
                ultraToolbar.Settings.Appearance.BackColor = Color.LightGreen;
                ultraToolbar.Settings.Appearance.BackColor2 = Color.LimeGreen;
                ultraToolbar.Settings.Appearance.BackGradientStyle = (GradientStyle)23;
                ultraToolbar.Settings.FillEntireRow = DefaultableBoolean.False;
                ultraToolbar.Text = "ログアウトツールバー";
                ultraToolbar.Tools.AddTool("Logout");

                // Places the new toolbar just after FileToolBar on the same docked row. Every
                // toolbar to its right on that row first moves one column along, for example with
                // FileToolBar at column 1, a toolbar at column 2 moves to 3 and the logout toolbar
                // takes column 2.
                int FileToolBarRow = ultraToolbarsManager_.Toolbars["FileToolBar"].DockedRow;
                int FileToolBarColumn = ultraToolbarsManager_.Toolbars["FileToolBar"].DockedColumn;
                foreach (UltraToolbar x in ultraToolbarsManager_.Toolbars)
                {
                    if ((x.DockedRow == FileToolBarRow) && (x.DockedColumn > FileToolBarColumn))
                    {
                        x.DockedColumn++;
                    }
                }
                ultraToolbarsManager_.Toolbars["LogoutToolBar"].DockedRow = FileToolBarRow;
                ultraToolbarsManager_.Toolbars["LogoutToolBar"].DockedColumn = FileToolBarColumn + 1;
            }
            else
            {
                ultraToolbar = ultraToolbarsManager_.Toolbars["LogoutToolbar"];             
            }
            // Kept hidden until Login sees an active session; Logout hides it again.
            ultraToolbar.Visible = false;
        }

        /// <summary>
        /// Passes product ID and version to the library by property name; SetProperty does nothing
        /// when dicInstance is null because LoadAssembly did not create it.
        /// </summary>
        public void SetProductInfo(string productID_, string version_)
        {
            UtilityDynamicDll.SetProperty(this.dicInstance, "ProductID", productID_);
            UtilityDynamicDll.SetProperty(this.dicInstance, "ProductVersion", version_);
        }

        /// <summary>
        /// データ連動（会計データ取得/データ選択画面表示）
        /// </summary>
        /// <param name="dm_"></param>
        /// <param name="ultraToolbarsManager_"></param>
        public void DataIntegrationProcess(DataManager dm_, UltraToolbarsManager ultraToolbarsManager_)
        {
            if(this.DataCheck01 != null)
            {
                if(DataCheck01(dm_) == false)
                {
                    return;
                }
            }

            try
            {
                // The data list opens only after a successful login dialog or when the library
                // already reports a session.
                if (this.Login(ultraToolbarsManager_) == true)
                {
                    // 会計データ一覧画面表示
                    this.DataList(dm_);
                }
            }
            catch (Exception e)
            {
                // Exceptions from reflected calls arrive wrapped in TargetInvocationException;
                // unwrapping yields the exception the library threw.
                Exception ex = UtilityDynamicDll.GetCauseException(e);

                try
                {
                    // When the cause is not of the library's FendevioCloudException type, the
                    // conversion or a property read throws and control moves to the catch below,
                    // which treats the error as unexpected.
                    Type type = dicAssembly.GetType("Hand.Fendevio.DataIntegrationForCloud.FendevioCloudException");
                    Object obj = Convert.ChangeType(ex, type);

                    // 強制ログアウト
                    bool isForcedLogout = (bool)UtilityDynamicDll.GetProperty(obj, "IsForcedLogout");
                    // The library has asked for the session to end, so the toolbar is hidden and
                    // the library's Logout is called.
                    if (isForcedLogout == true)
                    {
                        Logout(ultraToolbarsManager_);
                    }
                    // FendevioCloudExceptionは例外処理済み
                    else if ((bool)UtilityDynamicDll.GetProperty(obj, "IsProcessed") == false)
                    {
                        // Rethrows the original exception, which the bare catch below takes at
                        // once. As a result, only exceptions the library marks as processed and
                        // not forcing logout are dropped without a message.
                        throw;
                    }
                }
                catch
                {
                    // 想定していない例外
                    //ここからバグリポート
                    messageManagerLambda.MessageShow("M00", new string[2] { "エラーが発生したため、ログインしている場合も一度ログアウトします", UtilityDynamicDll.GetExceptionDetailString(ex) });
                    // After the message, any session is ended so the next attempt starts from the
                    // login dialog.
                    Logout(ultraToolbarsManager_);
                }
            }
        }

        // プロキシのダイアログ
        private string[] ShowDialogProxyPassword()
        {
            // Stays null when the dialog is not confirmed, so the library receives null instead of
            // credentials; otherwise it holds the user name, then the password.
            string[] ret = null;
            using (DialogProxyPassword f = new DialogProxyPassword())
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    ret = new string[] { f.UserName, f.Password };
                }
            }
            return ret;
        }

        // ログインのダイアログ
        private bool ShowDialogLogin(bool isStart2StepAuth_, object dicInstance_, Assembly dicAssembly_, Assembly dicDispAssembly_)
        {
            // The login form comes from the display assembly, built with the library assemblies,
            // the library instance, the program icon and the two-step flag; the result is true
            // only for DialogResult.OK.
            object formLogin = dicDispAssembly_.CreateInstance("Hand.Fendevio.DataIntegrationForCloudDisp.Login.FormLogin", false,
                                BindingFlags.CreateInstance, null, new object[] { dicAssembly_, dicInstance_, LambdaMainProperty.ProgramIcon,isStart2StepAuth_ }, null, null);
            try
            {
                return UtilityDynamicDll.ShowDialog(formLogin) == DialogResult.OK;
            }
            finally
            {
                // The finally block disposes the form through reflection even when showing it
                // throws.
                UtilityDynamicDll.InvokeMethod(formLogin, "Dispose", null);
            }
        }

        /// <summary>
        /// ログイン
        /// </summary>
        /// <param name="ultraToolbarsManager_"></param>
        /// <returns></returns>
        private bool Login(UltraToolbarsManager ultraToolbarsManager_)
        {
            // The proxy setting is copied again on each login attempt, so a settings change made
            // after LoadAssembly still takes effect.
            UtilityDynamicDll.SetProperty(this.dicInstance, "IsUseProxyServer", ConfigManager.GetInstance().Setting.IsUseProxyServer);
            bool isLogin = false;
            // The dialog is shown only when the library reports no session. The toolbar follows
            // the library's IsLogin after the dialog, while the returned value follows the dialog
            // result.
            if ((bool)UtilityDynamicDll.GetProperty(dicInstance, "IsLogin") == false)
            {
                isLogin = this.ShowDialogLogin(false, dicInstance, dicAssembly, dicDispAssembly);
                if ((bool)UtilityDynamicDll.GetProperty(dicInstance, "IsLogin") == true)
                {
                    ultraToolbarsManager_.Toolbars["LogoutToolbar"].Visible = true;
                   }
            }
            else
            {
                // An existing session counts as logged in without showing any dialog.
                isLogin = true;
            }

            return isLogin;
        }

        /// <summary>
        /// 会計データ一覧表示
        /// </summary>
        /// <param name="dm_"></param>
        private void DataList(DataManager dm_)
        {
            // Picks the date type passed to the data list form as a string: 1 for MA100 and any
            // product not listed, 2 for CA300, and for CA400 it depends on a DataManager item.
            int dateType;
            switch (this.product)
            {
                // マイナンバー
                case ProductType.MA100:
                    dateType = 1;
                    break;

                // 会研
                case ProductType.CA300:
                    dateType = 2;
                    break;

                // 会管　2/1から、消卸得、給与、星
                case ProductType.CA400:
                    // Example: when item K01000_T_1_1_28 holds 0 the type is 1; any other value
                    // gives 2.
                    dateType = (dm_["K01000_T_1_1_28"].I == 0) ? 1 : 2;
                    break;

                // 会計、連動　3社対応
                default:
                    dateType = 1;
                    break;
            }

            // The data list form is built from the display assembly with the same assemblies,
            // instance and icon as the login form; its dialog result is not used.
            object formDataList = dicDispAssembly.CreateInstance("Hand.Fendevio.DataIntegrationForCloudDisp.DataSelect.FormDataList", false,
                               BindingFlags.CreateInstance, null, new object[] { dicAssembly, dicInstance, LambdaMainProperty.ProgramIcon, dateType.ToString() }, null, null);

            try
            {
                UtilityDynamicDll.ShowDialog(formDataList);
            }
            finally
            {
                UtilityDynamicDll.InvokeMethod(formDataList, "Dispose", null);
            }
        }

        /// <summary>
        /// ログアウト
        /// </summary>
        /// <param name="ultraToolbarsManager_"></param>
        public void Logout(UltraToolbarsManager ultraToolbarsManager_)
        {
            // Checks that the toolbar exists because Logout can run before ToolbarVersionup
            // created it; the library's Logout is called either way, and that call does nothing
            // when dicInstance is null.
            if(ultraToolbarsManager_.Toolbars.Exists("LogoutToolbar")== true)
            {
                ultraToolbarsManager_.Toolbars["LogoutToolbar"].Visible = false;
            }
            UtilityDynamicDll.InvokeMethod(dicInstance, "Logout", null);
        }

        #region IDisposable メンバー

        /// <summary>
        /// Guards against running the release steps more than once.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// 解放処理の実装
        /// </summary>
        private void Dispose(bool disposing_)
        {
            if (this.disposed == true)
            {
                return;
            }

            // The library object is disposed only on the explicit Dispose path; the finalizer path
            // leaves other managed objects alone.
            if (disposing_ == true)
            {
                UtilityDynamicDll.InvokeMethod(this.dicInstance, "Dispose", null);
            }
            this.disposed = true;
        }

        /// <summary>
        /// リソースの破棄
        /// </summary>
        public virtual void Dispose()
        {
            this.Dispose(true);
            // After an explicit Dispose the finalizer has nothing left to do, so it is suppressed.
            GC.SuppressFinalize(this);
        }

        ~DataIntegrationManager()
        {
            this.Dispose(false);
        }
        #endregion
    }
}
