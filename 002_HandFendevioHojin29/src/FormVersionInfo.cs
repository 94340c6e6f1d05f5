/*
 * Shows the Hojin29 version dialog on FormVersionInfoBase. Static properties read each module's
 * ProductVersion from the file version resource of a DLL in the application's startup folder. On
 * load, the product name, version and year are set, and one row per module is added through
 * ModuleVersionAdd. Rows for the master file and up to two schema entries follow. Any exception
 * while the rows are gathered shows a single reinstall-error dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using System.Diagnostics;
using System.IO;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Athena;
using Hand.Fendevio.Athena.DenshiMaster2;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// ProgramVersion is a fixed literal; every other version shown comes from files or library
    /// calls at load time.
    /// </summary>
    public class FormVersionInfo : FormVersionInfoBase
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FormVersionInfo()
        {
            // この呼び出しはデザイナーで必要です。
            InitializeComponent();
        }

        /// <summary>
        /// プログラムのバージョン
        /// </summary>
        public static string ProgramVersion
        {
            get
            {
                // This constant, not any assembly attribute, is what Load puts in
                // base.ProductVersion.
                return "2.0";
            }
        }
        /// <summary>
        /// Lambdaのバージョン
        /// </summary>
        public static string LambdaDLLVersion
        {
            get
            {
                // The path is built from Application.StartupPath, not the current directory. If
                // the file is missing, GetVersionInfo throws FileNotFoundException, which surfaces
                // in the Load handler's catch.
                System.Diagnostics.FileVersionInfo fvi =
                    System.Diagnostics.FileVersionInfo.GetVersionInfo(
                        System.IO.Path.Combine(Application.StartupPath, "Lambda2.dll"));
                // ProductVersion can be null when the file has no version resource. The same
                // pattern repeats in each DLL property below.
                return fvi.ProductVersion;
            }
        }
        /// <summary>
        /// DenshiMasterのバージョン
        /// </summary>
        public static string DenshiMasterDLLVersion
        {
            get
            {
                System.Diagnostics.FileVersionInfo fvi =
                    System.Diagnostics.FileVersionInfo.GetVersionInfo(
                        System.IO.Path.Combine(Application.StartupPath, "DenshiMaster2.dll"));
                return fvi.ProductVersion;
            }
        }
        /// <summary>
        /// FendevioCommonのバージョン
        /// </summary>
        public static string FendevioCommonDLLVersion
        {
            get
            {
                System.Diagnostics.FileVersionInfo fvi =
                    System.Diagnostics.FileVersionInfo.GetVersionInfo(
                        System.IO.Path.Combine(Application.StartupPath, "FendevioCommon2.dll"));
                return fvi.ProductVersion;
            }
        }
        /// <summary>
        /// FendevioSharedのバージョン
        /// </summary>
        public static string FendevioSharedDLLVersion
        {
            get
            {
                System.Diagnostics.FileVersionInfo fvi =
                    System.Diagnostics.FileVersionInfo.GetVersionInfo(
                        System.IO.Path.Combine(Application.StartupPath, "FendevioShared29.dll"));
                return fvi.ProductVersion;
            }
        }
        /// <summary>
        /// Printのバージョン
        /// </summary>
        public static string PrintDLLVersion
        {
            get
            {
                System.Diagnostics.FileVersionInfo fvi =
                    System.Diagnostics.FileVersionInfo.GetVersionInfo(
                        System.IO.Path.Combine(Application.StartupPath, "HojinPrn29.dll"));
                return fvi.ProductVersion;
            }
        }
        /// <summary>
        /// GenkaDataのバージョン
        /// </summary>
        public static string GenkaDataDLLVersion
        {
            get
            {
                System.Diagnostics.FileVersionInfo fvi =
                    System.Diagnostics.FileVersionInfo.GetVersionInfo(
                        System.IO.Path.Combine(Application.StartupPath, "GenkaData24.dll"));
                return fvi.ProductVersion;
            }
        }
        /// <summary>
        /// SchemaCheckのバージョン
        /// </summary>
        public static string SchemaCheckDLLVersion
        {
            get
            {
                System.Diagnostics.FileVersionInfo fvi =
                    System.Diagnostics.FileVersionInfo.GetVersionInfo(
                        System.IO.Path.Combine(Application.StartupPath, "SchemaCheck.dll"));
                return fvi.ProductVersion;
            }
        }
        /// <summary>
        /// フォームロード
        /// </summary>
        private void FormVersionInfo_Load(object sender, EventArgs e)
        {
            //製品名
            base.ProductName = "魔法陣 法人税・地方税 平成29年度版";

            //製品バージョン
            base.ProductVersion = ProgramVersion;

            //著作権年
            base.CopyRightYear = "2017";

            // The rows are added in call order, so if one property throws, the rows already added
            // remain and the later ones are skipped before the error dialog appears.
            try
            {
                //プログラムフォルダ以下DLLバージョンを取得
                base.ModuleVersionAdd("Lambda2.dll", LambdaDLLVersion);
                base.ModuleVersionAdd("DenshiMaster2.dll", DenshiMasterDLLVersion);
                base.ModuleVersionAdd("FendevioCommon2.dll", FendevioCommonDLLVersion);
                base.ModuleVersionAdd("FendevioShared29.dll", FendevioSharedDLLVersion);
                // The displayed order is the order of these calls, which differs from the order
                // the properties are declared in.
                base.ModuleVersionAdd("GenkaData24.dll", GenkaDataDLLVersion);
                base.ModuleVersionAdd("HojinPrn29.dll", PrintDLLVersion);
                // The master file version comes from MasterFileLibrary, not from FileVersionInfo.
                base.ModuleVersionAdd("Master.xml", MasterFileLibrary.GetMasterFileVersion());
                base.ModuleVersionAdd("SchemaCheck.dll", SchemaCheckDLLVersion);
                //スキーマのバージョン
                string schemaVersion = SchemaCheck.SchemaUtility.GetSchemaFileVersion(DM);
                // Only an exactly empty string skips the schema rows.
                if (schemaVersion != "")
                {
                    // For "A,1,B,2" the parts are A, 1, B and 2, giving rows (A,1) and (B,2). For
                    // "A,1" the second row gets empty name and version. Any parts beyond the
                    // fourth are ignored.
                    string[] splits = schemaVersion.Split(',');
                    base.ModuleVersionAdd(splits.Length > 0 ? splits[0] : "",
                        splits.Length > 1 ? splits[1] : "");
                    base.ModuleVersionAdd(splits.Length > 2 ? splits[2] : "",
                        splits.Length > 3 ? splits[3] : "");
                }
            }
            catch (Exception)
            {
                // The caught exception is discarded; only this fixed message, with its longer
                // detail text and title, is shown.
                MessageManager.SimpleMessageShow("エラー",
                    "システムの一部が壊れています" + System.Environment.NewLine + "魔法陣をアンインストールして、再度インストールしてください",
                    "システムの一部が壊れています" + System.Environment.NewLine +
                    "魔法陣をアンインストールして、再度インストールしてください" + System.Environment.NewLine +
                    "このまま作業を続けないでください。", "FENDEVIO SYSTEM ERROR", MessageIconType.Error);
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent here never creates components, so it stays null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormVersionInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(724, 453);
            this.Margin = new System.Windows.Forms.Padding(36, 58, 36, 58);
            this.Name = "FormVersionInfo";
            this.Load += new System.EventHandler(this.FormVersionInfo_Load);
            this.ResumeLayout(false);
        }
    }
}
