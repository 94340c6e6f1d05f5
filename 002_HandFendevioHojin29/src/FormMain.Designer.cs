using Hand.Fendevio.Lambda;
using Hand.Fendevio.FendevioCipher;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.MyNumberAPI;
using Hand.Fendevio.SchemaCheck;

namespace Hand.Fendevio.Hojin29
{
    partial class FormMain
    {
        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            Hand.Fendevio.Lambda.DataManager dataManager2 = new Hand.Fendevio.Lambda.DataManager();
            Hand.Fendevio.FendevioCipher.CipherDataManager cipherDataManager1 = new Hand.Fendevio.FendevioCipher.CipherDataManager();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            LinkDataManager linkDataManager1 = new LinkDataManager();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("帳票の追加・削除・並び替え\r\nなどを行う画面を開きます", Infragistics.Win.ToolTipImage.Default, "帳票メニューの設定", Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.ucSchemaError = new Hand.Fendevio.SchemaCheck.UCSchemaError();
            this.messageSetting1 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting2 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting3 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting4 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting5 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting6 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting7 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting8 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting9 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting10 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting11 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting12 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting13 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting14 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting15 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting16 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting17 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting18 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting19 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting20 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting21 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting22 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting23 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting24 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting25 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting26 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting27 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting28 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting29 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting30 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting31 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting32 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting33 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting34 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting35 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting36 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting37 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting38 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting39 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting40 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting41 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting42 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting43 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting44 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting45 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting46 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting47 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting48 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting49 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting50 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting51 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting52 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting53 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting54 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting55 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting56 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting57 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting58 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting59 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting60 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting61 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting62 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting63 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting64 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting65 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting66 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting67 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting68 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting69 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting70 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting71 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting72 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting73 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting74 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting75 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting76 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting77 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting78 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting79 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting80 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting81 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageSetting82 = new Hand.Fendevio.FendevioCommon2.MessageSetting();
            this.messageButton1 = new Hand.Fendevio.FendevioCommon2.MessageButton();
            this.messageButton2 = new Hand.Fendevio.FendevioCommon2.MessageButton();
            this.messageButton3 = new Hand.Fendevio.FendevioCommon2.MessageButton();
            this.messageButton4 = new Hand.Fendevio.FendevioCommon2.MessageButton();
            this.messageButton5 = new Hand.Fendevio.FendevioCommon2.MessageButton();
            this.messageButton6 = new Hand.Fendevio.FendevioCommon2.MessageButton();
            this.messageButton7 = new Hand.Fendevio.FendevioCommon2.MessageButton();
            this.messageButton8 = new Hand.Fendevio.FendevioCommon2.MessageButton();
            this.messageButton9 = new Hand.Fendevio.FendevioCommon2.MessageButton();
            this.messageButton10 = new Hand.Fendevio.FendevioCommon2.MessageButton();
            this.messageButton11 = new Hand.Fendevio.FendevioCommon2.MessageButton();
            this.messageButton12 = new Hand.Fendevio.FendevioCommon2.MessageButton();
            this.messageButton13 = new Hand.Fendevio.FendevioCommon2.MessageButton();
            this.messageButton14 = new Hand.Fendevio.FendevioCommon2.MessageButton();
            this.messageButton15 = new Hand.Fendevio.FendevioCommon2.MessageButton();
            this.messageButton16 = new Hand.Fendevio.FendevioCommon2.MessageButton();
            this.messageButton17 = new Hand.Fendevio.FendevioCommon2.MessageButton();
            this.messageButton18 = new Hand.Fendevio.FendevioCommon2.MessageButton();
            this.messageButton19 = new Hand.Fendevio.FendevioCommon2.MessageButton();
            this.messageButton20 = new Hand.Fendevio.FendevioCommon2.MessageButton();
            this.messageButton21 = new Hand.Fendevio.FendevioCommon2.MessageButton();
            this.messageButton22 = new Hand.Fendevio.FendevioCommon2.MessageButton();
            this.messageButton23 = new Hand.Fendevio.FendevioCommon2.MessageButton();
            this.messageButton24 = new Hand.Fendevio.FendevioCommon2.MessageButton();
            this.messageButton25 = new Hand.Fendevio.FendevioCommon2.MessageButton();
            this.messageButton26 = new Hand.Fendevio.FendevioCommon2.MessageButton();
            this.messageButton27 = new Hand.Fendevio.FendevioCommon2.MessageButton();
            this.messageButton28 = new Hand.Fendevio.FendevioCommon2.MessageButton();
            this.messageButton29 = new Hand.Fendevio.FendevioCommon2.MessageButton();
            this.messageButton30 = new Hand.Fendevio.FendevioCommon2.MessageButton();
            this.messageButton31 = new Hand.Fendevio.FendevioCommon2.MessageButton();
            this.messageButton32 = new Hand.Fendevio.FendevioCommon2.MessageButton();
            this.messageButton33 = new Hand.Fendevio.FendevioCommon2.MessageButton();

            ((System.ComponentModel.ISupportInitialize)(this.mainMenuDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabbedMdiManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).BeginInit();
            this.windowDockingArea2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.dockableWindow1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataManager2
            // 
            dataManager2.AllCalculate = true;
            dataManager2.Ban = "";
            dataManager2.CheckSaveFileDBList = null;
            dataManager2.CheckSaveFileTreeList = null;
            cipherDataManager1.DataFile = null;
            cipherDataManager1.FilePath = "";
            cipherDataManager1.FileVersion = "";
            cipherDataManager1.IsInUse = false;
            cipherDataManager1.IsKanriTool = false;
            cipherDataManager1.IsReadOnly = false;
            cipherDataManager1.Modified = false;
            cipherDataManager1.Procuct = Hand.Fendevio.FendevioCommon2.ProductType.Blank;
            cipherDataManager1.ReadOnlyErrorMode = Hand.Fendevio.FendevioCommon2.Win32ErrorCode.ERROR_SUCCESS;
            dataManager2.CipherD = cipherDataManager1;
            dataManager2.DataFile = null;
            dataManager2.Edition = 0;
            dataManager2.ExcludeReCalcChange = false;
            dataManager2.FileEdition = "";
            dataManager2.FilePath = "";
            dataManager2.FileVersion = "";
            dataManager2.InitialShinkokuKubun = "";
            dataManager2.InvokeEvent = true;
            dataManager2.IsCautionAccessAuthority = true;
            dataManager2.IsCautionCloudPrint = true;
            dataManager2.IsCautionCloudPrintPreview = true;
            dataManager2.IsCautionMynumberPreview = true;
            dataManager2.IsCautionMynumberPreview2 = true;
            dataManager2.IsCautionMynumberPrint = true;
            dataManager2.IsCautionMynumberPrint2 = true;
            dataManager2.IsCompress = true;
            dataManager2.IsExistCloudData = true;
            dataManager2.IsHenkanMode = false;
            dataManager2.IsInUse = false;
            dataManager2.IsOldEdition = false;
            dataManager2.IsOverUploadData = false;
            dataManager2.IsReadOnly = false;
            dataManager2.IsSaveSameDirectory = Hand.Fendevio.Lambda.CurrentDirecotryConfirmType.Default;
            linkDataManager1.CustomerID = "";
            linkDataManager1.CustomerIDLambda = "";
            linkDataManager1.DataID = "";
            linkDataManager1.Hash = "";
            linkDataManager1.IsAccessAuthority = "";
            linkDataManager1.IsEditAuthority = "";
            linkDataManager1.IsGroupAuthority = true;
            linkDataManager1.IsLogin = false;
            linkDataManager1.IsMenuSignIn = true;
            linkDataManager1.IsUseProxyServer = false;
            linkDataManager1.PaID = "";
            linkDataManager1.Password = "";
            linkDataManager1.ProxyPassword = null;
            linkDataManager1.ProxyUserName = null;
            linkDataManager1.UserID = "";
            linkDataManager1.VerifyKey = "";
            dataManager2.LinkD = linkDataManager1;
            dataManager2.ListAuthorityErr = null;
            dataManager2.ListBirthErr = ((System.Collections.Generic.List<string[]>)(resources.GetObject("dataManager2.ListBirthErr")));
            dataManager2.ListNotExistMynumber = ((System.Collections.Generic.List<string[]>)(resources.GetObject("dataManager2.ListNotExistMynumber")));
            dataManager2.LoadDBType = Hand.Fendevio.Lambda.DBType.Origin;
            dataManager2.MessageMan = this.messageManagerLambda;
            dataManager2.MessageManKobetu = null;
            dataManager2.ModeSettei = null;
            dataManager2.Modified = false;
            dataManager2.myHash = null;
            dataManager2.OldTSetVersionUpType = Hand.Fendevio.Lambda.OldTSetVersionUpType.Hojin;
            dataManager2.Operation = Hand.Fendevio.Lambda.FendevioOperationType.Hojin;
            dataManager2.Product = Hand.Fendevio.FendevioCommon2.ProductType.Blank;
            dataManager2.ProductID = null;
            dataManager2.ProgressDialog2 = null;
            dataManager2.ReadOnlyErrorMode = Hand.Fendevio.FendevioCommon2.Win32ErrorCode.ERROR_SUCCESS;
            dataManager2.RecalculateFlag = false;
            dataManager2.SaveDBType = Hand.Fendevio.Lambda.DBType.Cloud;
            dataManager2.StorageForLoad = null;
            dataManager2.StorageForSave = null;
            dataManager2.Version = "";
            this.UCDataListRecentOpen.DataManager = dataManager2;
            this.UCDataListRecentOpen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UCDataListRecentOpen.Location = new System.Drawing.Point(205, 188);
            this.UCDataListRecentOpen.Size = new System.Drawing.Size(559, 172);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 247);
            // 
            // messageManagerKobetu
            // 
            this.messageManagerKobetu.MessageButtons.AddRange(new Hand.Fendevio.FendevioCommon2.MessageButton[] {this.messageButton1,
            this.messageButton2,
            this.messageButton3,
            this.messageButton4,
            this.messageButton5,
            this.messageButton6,
            this.messageButton7,
            this.messageButton8,
            this.messageButton9,
            this.messageButton10,
            this.messageButton11,
            this.messageButton12,
            this.messageButton13,
            this.messageButton14,
            this.messageButton15,
            this.messageButton16,
            this.messageButton17,
            this.messageButton18,
            this.messageButton19,
            this.messageButton20,
            this.messageButton21,
            this.messageButton22,
            this.messageButton23,
            this.messageButton24,
            this.messageButton25,
            this.messageButton26,
            this.messageButton27,
            this.messageButton28,
            this.messageButton29,
            this.messageButton30,
            this.messageButton31,
            this.messageButton32,
            this.messageButton33});
            this.messageManagerKobetu.MessageSettings.AddRange(new Hand.Fendevio.FendevioCommon2.MessageSetting[] {this.messageSetting1,
            this.messageSetting2,
            this.messageSetting3,
            this.messageSetting4,
            this.messageSetting5,
            this.messageSetting6,
            this.messageSetting7,
            this.messageSetting8,
            this.messageSetting9,
            this.messageSetting10,
            this.messageSetting11,
            this.messageSetting12,
            this.messageSetting13,
            this.messageSetting14,
            this.messageSetting15,
            this.messageSetting16,
            this.messageSetting17,
            this.messageSetting18,
            this.messageSetting19,
            this.messageSetting20,
            this.messageSetting21,
            this.messageSetting22,
            this.messageSetting23,
            this.messageSetting24,
            this.messageSetting25,
            this.messageSetting26,
            this.messageSetting27,
            this.messageSetting28,
            this.messageSetting29,
            this.messageSetting30,
            this.messageSetting31,
            this.messageSetting32,
            this.messageSetting33,
            this.messageSetting34,
            this.messageSetting35,
            this.messageSetting36,
            this.messageSetting37,
            this.messageSetting38,
            this.messageSetting39,
            this.messageSetting40,
            this.messageSetting41,
            this.messageSetting42,
            this.messageSetting43,
            this.messageSetting44,
            this.messageSetting45,
            this.messageSetting46,
            this.messageSetting47,
            this.messageSetting48,
            this.messageSetting49,
            this.messageSetting50,
            this.messageSetting51,
            this.messageSetting52,
            this.messageSetting53,
            this.messageSetting54,
            this.messageSetting55,
            this.messageSetting56,
            this.messageSetting57,
            this.messageSetting58,
            this.messageSetting59,
            this.messageSetting60,
            this.messageSetting61,
            this.messageSetting62,
            this.messageSetting63,
            this.messageSetting64,
            this.messageSetting65,
            this.messageSetting66,
            this.messageSetting67,
            this.messageSetting68,
            this.messageSetting69,
            this.messageSetting70,
            this.messageSetting71,
            this.messageSetting72,
            this.messageSetting73,
            this.messageSetting74,
            this.messageSetting75,
            this.messageSetting76,
            this.messageSetting77,
            this.messageSetting78,
            this.messageSetting79,
            this.messageSetting80,
            this.messageSetting81,
            this.messageSetting82});
            // 
            // ultraButtonMenuSet
            // 
            ultraToolTipInfo1.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo1.ToolTipText = "帳票の追加・削除・並び替え\r\nなどを行う画面を開きます";
            ultraToolTipInfo1.ToolTipTitle = "帳票メニューの設定";
            this.ultraToolTipManager1.SetUltraToolTip(this.ultraButtonMenuSet, ultraToolTipInfo1);
            this.ultraButtonMenuSet.Click += new System.EventHandler(this.ultraButtonMenuSet_Click);
            // 
            // ultraTabbedMdiManager1
            // 
            this.ultraTabbedMdiManager1.TabGroupSettings.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            this.ultraTabbedMdiManager1.TabGroupSettings.CloseButtonLocation = Infragistics.Win.UltraWinTabs.TabCloseButtonLocation.Tab;
            this.ultraTabbedMdiManager1.TabGroupSettings.TabButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            this.ultraTabbedMdiManager1.TabGroupSettings.TabStyle = Infragistics.Win.UltraWinTabs.TabStyle.VisualStudio2005;
            appearance1.BackColor = System.Drawing.Color.AliceBlue;
            appearance1.BackColor2 = System.Drawing.Color.LightBlue;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.BackwardDiagonal;
            appearance1.FontData.BoldAsString = "True";
            this.ultraTabbedMdiManager1.TabSettings.ActiveTabAppearance = appearance1;
            this.ultraTabbedMdiManager1.TabSettings.AllowClose = Infragistics.Win.DefaultableBoolean.True;
            this.ultraTabbedMdiManager1.TabSettings.DisplayFormIcon = Infragistics.Win.DefaultableBoolean.True;
            this.ultraTabbedMdiManager1.TabSettings.HotTrack = Infragistics.Win.DefaultableBoolean.True;
            appearance2.FontData.BoldAsString = "True";
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraTabbedMdiManager1.TabSettings.HotTrackTabAppearance = appearance2;
            // 
            // ultraDockManager1
            // 
            this.ultraDockManager1.DefaultGroupSettings.ForceSerialization = true;
            this.ultraDockManager1.DefaultPaneSettings.ForceSerialization = true;
            appearance10.BackColor = System.Drawing.Color.White;
            this.ultraDockManager1.NavigatorSettings.ItemDescriptionAreaAppearance = appearance10;
            this.ultraDockManager1.NavigatorSettings.MdiListCaption = "帳票一覧";
            appearance12.BackColor = System.Drawing.Color.MidnightBlue;
            appearance12.BackColor2 = System.Drawing.Color.SteelBlue;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance12.FontData.SizeInPoints = 12F;
            appearance12.ForeColor = System.Drawing.Color.White;
            this.ultraDockManager1.NavigatorSettings.SelectedItemAppearance = appearance12;
            // 
            // _FormMainBaseAutoHideControl
            // 
            this._FormMainBaseAutoHideControl.Location = new System.Drawing.Point(0, 0);
            this._FormMainBaseAutoHideControl.Size = new System.Drawing.Size(334, 1010);
            // 
            // _FormMainBaseUnpinnedTabAreaTop
            // 
            this._FormMainBaseUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 188);
            this._FormMainBaseUnpinnedTabAreaTop.Size = new System.Drawing.Size(764, 0);
            // 
            // _FormMainBaseUnpinnedTabAreaBottom
            // 
            this._FormMainBaseUnpinnedTabAreaBottom.Size = new System.Drawing.Size(764, 0);
            // 
            // _FormMainBaseUnpinnedTabAreaRight
            // 
            this._FormMainBaseUnpinnedTabAreaRight.Location = new System.Drawing.Point(764, 188);
            this._FormMainBaseUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 322);
            // 
            // _FormMainBaseUnpinnedTabAreaLeft
            // 
            this._FormMainBaseUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 188);
            this._FormMainBaseUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 322);
            // 
            // windowDockingArea2
            // 
            this.windowDockingArea2.Location = new System.Drawing.Point(0, 188);
            this.windowDockingArea2.Size = new System.Drawing.Size(205, 322);
            // 
            // dockableWindow2
            // 
            this.dockableWindow2.Size = new System.Drawing.Size(200, 322);
            this.dockableWindow2.TabIndex = 56;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucSchemaError);
            this.panel2.Size = new System.Drawing.Size(559, 119);
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Size = new System.Drawing.Size(559, 145);
            this.dockableWindow1.TabIndex = 57;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.Images.SetKeyName(0, "データの上書き保存.png");
            this.imageList1.Images.SetKeyName(1, "データの新規作成.png");
            this.imageList1.Images.SetKeyName(2, "データを開く.png");
            this.imageList1.Images.SetKeyName(3, "印刷プレビュー.png");
            this.imageList1.Images.SetKeyName(4, "最近開いたデータを開く.png");
            this.imageList1.Images.SetKeyName(5, "魔法陣を終了する.png");
            this.imageList1.Images.SetKeyName(6, "データのステータス変更.png");
            this.imageList1.Images.SetKeyName(7, "データのバックアップ.png");
            this.imageList1.Images.SetKeyName(8, "データのリストア.png");
            this.imageList1.Images.SetKeyName(9, "データを管理する.png");
            this.imageList1.Images.SetKeyName(10, "データを削除.png");
            this.imageList1.Images.SetKeyName(11, "OCR印刷.png");
            this.imageList1.Images.SetKeyName(12, "宛名印刷.png");
            this.imageList1.Images.SetKeyName(13, "印刷.png");
            this.imageList1.Images.SetKeyName(14, "個別印刷.png");
            this.imageList1.Images.SetKeyName(15, "白紙印刷.png");
            this.imageList1.Images.SetKeyName(16, "テキストのコピー.png");
            this.imageList1.Images.SetKeyName(17, "テキストの切り取り.png");
            this.imageList1.Images.SetKeyName(18, "テキストの貼付.png");
            this.imageList1.Images.SetKeyName(19, "リスト選択用のデータ編集.png");
            this.imageList1.Images.SetKeyName(20, "行の挿入.png");
            this.imageList1.Images.SetKeyName(21, "行の削除.png");
            this.imageList1.Images.SetKeyName(22, "行のコピー.png");
            this.imageList1.Images.SetKeyName(23, "行の貼付.png");
            this.imageList1.Images.SetKeyName(24, "行を上へ移動.png");
            this.imageList1.Images.SetKeyName(25, "行を下へ移動.png");
            this.imageList1.Images.SetKeyName(26, "列を挿入.png");
            this.imageList1.Images.SetKeyName(27, "列を削除.png");
            this.imageList1.Images.SetKeyName(28, "列をコピー.png");
            this.imageList1.Images.SetKeyName(29, "列の貼付.png");
            this.imageList1.Images.SetKeyName(30, "列を左へ移動.png");
            this.imageList1.Images.SetKeyName(31, "列を右へ移動.png");
            this.imageList1.Images.SetKeyName(32, "上書き属性の切り替え.png");
            this.imageList1.Images.SetKeyName(33, "帳票の選択、表示順序の設定.png");
            this.imageList1.Images.SetKeyName(34, "バージョン情報画面を開く.png");
            this.imageList1.Images.SetKeyName(35, "ヘルプを開く.png");
            this.imageList1.Images.SetKeyName(36, "ヘルプ目次を開く.png");
            this.imageList1.Images.SetKeyName(37, "プログラムの各種設定.png");
            this.imageList1.Images.SetKeyName(38, "処理の選択.png");
            this.imageList1.Images.SetKeyName(39, "アクティブなウィンドウを閉じる.png");
            this.imageList1.Images.SetKeyName(40, "子ウィンドウのタブ表示オンオフ.png");
            this.imageList1.Images.SetKeyName(41, "ページ設定.png");
            this.imageList1.Images.SetKeyName(42, "次へS.png");
            this.imageList1.Images.SetKeyName(43, "戻るS.png");
            this.imageList1.Images.SetKeyName(44, "help16.gif");
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.Images.SetKeyName(0, "データの上書き保存.png");
            this.imageList2.Images.SetKeyName(1, "データの新規作成.png");
            this.imageList2.Images.SetKeyName(2, "データを開く.png");
            this.imageList2.Images.SetKeyName(3, "印刷プレビュー.png");
            this.imageList2.Images.SetKeyName(4, "最近開いたデータを開く.png");
            this.imageList2.Images.SetKeyName(5, "魔法陣を終了する.png");
            this.imageList2.Images.SetKeyName(6, "データのステータス変更.png");
            this.imageList2.Images.SetKeyName(7, "データのバックアップ.png");
            this.imageList2.Images.SetKeyName(8, "データのリストア.png");
            this.imageList2.Images.SetKeyName(9, "データを管理する.png");
            this.imageList2.Images.SetKeyName(10, "データを削除.png");
            this.imageList2.Images.SetKeyName(11, "OCR印刷.png");
            this.imageList2.Images.SetKeyName(12, "宛名印刷.png");
            this.imageList2.Images.SetKeyName(13, "印刷.png");
            this.imageList2.Images.SetKeyName(14, "個別印刷.png");
            this.imageList2.Images.SetKeyName(15, "白紙印刷.png");
            this.imageList2.Images.SetKeyName(16, "テキストのコピー.png");
            this.imageList2.Images.SetKeyName(17, "テキストの切り取り.png");
            this.imageList2.Images.SetKeyName(18, "テキストの貼付.png");
            this.imageList2.Images.SetKeyName(19, "リスト選択用のデータ編集.png");
            this.imageList2.Images.SetKeyName(20, "行の挿入.png");
            this.imageList2.Images.SetKeyName(21, "行の削除.png");
            this.imageList2.Images.SetKeyName(22, "行のコピー.png");
            this.imageList2.Images.SetKeyName(23, "行の貼付.png");
            this.imageList2.Images.SetKeyName(24, "行を上へ移動.png");
            this.imageList2.Images.SetKeyName(25, "行を下へ移動.png");
            this.imageList2.Images.SetKeyName(26, "列を挿入.png");
            this.imageList2.Images.SetKeyName(27, "列を削除.png");
            this.imageList2.Images.SetKeyName(28, "列をコピー.png");
            this.imageList2.Images.SetKeyName(29, "列の貼付.png");
            this.imageList2.Images.SetKeyName(30, "列を左へ移動.png");
            this.imageList2.Images.SetKeyName(31, "列を右へ移動.png");
            this.imageList2.Images.SetKeyName(32, "上書き属性の切り替え.png");
            this.imageList2.Images.SetKeyName(33, "帳票の選択、表示順序の設定.png");
            this.imageList2.Images.SetKeyName(34, "バージョン情報画面を開く.png");
            this.imageList2.Images.SetKeyName(35, "ヘルプを開く.png");
            this.imageList2.Images.SetKeyName(36, "ヘルプ目次を開く.png");
            this.imageList2.Images.SetKeyName(37, "プログラムの各種設定.png");
            this.imageList2.Images.SetKeyName(38, "処理の選択.png");
            this.imageList2.Images.SetKeyName(39, "アクティブなウィンドウを閉じる.png");
            this.imageList2.Images.SetKeyName(40, "子ウィンドウのタブ表示オンオフ.png");
            this.imageList2.Images.SetKeyName(41, "ページ設定.png");
            this.imageList2.Images.SetKeyName(42, "次へL.png");
            this.imageList2.Images.SetKeyName(43, "戻るL.png");
            this.imageList2.Images.SetKeyName(44, "help32.gif");
            // 
            // ucSchemaError
            // 
            this.ucSchemaError.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSchemaError.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucSchemaError.Location = new System.Drawing.Point(0, 0);
            this.ucSchemaError.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ucSchemaError.MessageMan = null;
            this.ucSchemaError.Name = "ucSchemaError";
            this.ucSchemaError.Size = new System.Drawing.Size(559, 119);
            this.ucSchemaError.TabIndex = 0;
            // 
            // messageSetting1
            // 
            this.messageSetting1.AcceptButton = "HOJIN001Yes";
            this.messageSetting1.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting1.Button")));
            this.messageSetting1.CancelButton = "HOJIN001No";
            this.messageSetting1.CheckBoxText = "";
            this.messageSetting1.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Question;
            this.messageSetting1.ID = "HOJIN001";
            this.messageSetting1.MessageDetail = "";
            this.messageSetting1.MessageMain = "事業年度を入力してください\r\n処理を継続しますか？";
            this.messageSetting1.Title = "基本情報";
            // 
            // messageSetting2
            // 
            this.messageSetting2.AcceptButton = "HOJIN002OK";
            this.messageSetting2.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting2.Button")));
            this.messageSetting2.CancelButton = "HOJIN002Cancel";
            this.messageSetting2.CheckBoxText = "";
            this.messageSetting2.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Question;
            this.messageSetting2.ID = "HOJIN002";
            this.messageSetting2.MessageDetail = "";
            this.messageSetting2.MessageMain = "別表一（一）が開いています\r\n別表一（一）を閉じてよろしいですか？";
            this.messageSetting2.Title = "基本情報";
            // 
            // messageSetting3
            // 
            this.messageSetting3.AcceptButton = "HOJIN003OK";
            this.messageSetting3.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting3.Button")));
            this.messageSetting3.CancelButton = "HOJIN003Cancel";
            this.messageSetting3.CheckBoxText = "";
            this.messageSetting3.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Question;
            this.messageSetting3.ID = "HOJIN003";
            this.messageSetting3.MessageDetail = "";
            this.messageSetting3.MessageMain = "別表一（二）が開いています\r\n別表一（二）を閉じてよろしいですか？";
            this.messageSetting3.Title = "基本情報";
            // 
            // messageSetting4
            // 
            this.messageSetting4.AcceptButton = "HOJINOK";
            this.messageSetting4.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting4.Button")));
            this.messageSetting4.CancelButton = "";
            this.messageSetting4.CheckBoxText = "";
            this.messageSetting4.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting4.ID = "HOJIN004";
            this.messageSetting4.MessageDetail = "";
            this.messageSetting4.MessageMain = "事業年度の終了年月が処理対象外の期間のものです\r\nこの事業年度に対応する年度のプログラムで処理をしてください\r\n処理を継続される場合には税法の改訂内容への適合はユーザーご自身でご判断ください\r\n魔法陣は責任を負いかねます" +
                "\r\n\r\nまた次年度のプログラムでは前年度のプログラムで作成したデータは繰越処理のみが可能で、そのまま読み込むことはできません";
            this.messageSetting4.Title = "基本情報";
            // 
            // messageSetting5
            // 
            this.messageSetting5.AcceptButton = "HOJIN005Yes";
            this.messageSetting5.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting5.Button")));
            this.messageSetting5.CancelButton = "HOJIN005No";
            this.messageSetting5.CheckBoxText = "";
            this.messageSetting5.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Question;
            this.messageSetting5.ID = "HOJIN005";
            this.messageSetting5.MessageDetail = "";
            this.messageSetting5.MessageMain = "金融機関の入力内容はクリアされます\r\nよろしいですか？";
            this.messageSetting5.Title = "還付金融機関";
            // 
            // messageSetting6
            // 
            this.messageSetting6.AcceptButton = "HOJIN006Yes";
            this.messageSetting6.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting6.Button")));
            this.messageSetting6.CancelButton = "HOJIN006No";
            this.messageSetting6.CheckBoxText = "";
            this.messageSetting6.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Question;
            this.messageSetting6.ID = "HOJIN006";
            this.messageSetting6.MessageDetail = "";
            this.messageSetting6.MessageMain = "ゆうちょ銀行の入力内容はクリアされます\r\nよろしいですか？";
            this.messageSetting6.Title = "還付金融機関";
            // 
            // messageSetting7
            // 
            this.messageSetting7.AcceptButton = "HOJIN007Yes";
            this.messageSetting7.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting7.Button")));
            this.messageSetting7.CancelButton = "HOJIN007No";
            this.messageSetting7.CheckBoxText = "";
            this.messageSetting7.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Question;
            this.messageSetting7.ID = "HOJIN007";
            this.messageSetting7.MessageDetail = "";
            this.messageSetting7.MessageMain = "処理を継続しますか？";
            this.messageSetting7.Title = "別表五（一） 利益積立金及び資本金等の額";
            // 
            // messageSetting8
            // 
            this.messageSetting8.AcceptButton = "HOJINOK";
            this.messageSetting8.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting8.Button")));
            this.messageSetting8.CancelButton = "";
            this.messageSetting8.CheckBoxText = "";
            this.messageSetting8.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting8.ID = "HOJIN008";
            this.messageSetting8.MessageDetail = "";
            this.messageSetting8.MessageMain = "市町村名を登録してください";
            this.messageSetting8.Title = "事業所情報";
            // 
            // messageSetting9
            // 
            this.messageSetting9.AcceptButton = "HOJINOK";
            this.messageSetting9.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting9.Button")));
            this.messageSetting9.CancelButton = "";
            this.messageSetting9.CheckBoxText = "";
            this.messageSetting9.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting9.ID = "HOJIN009";
            this.messageSetting9.MessageDetail = "";
            this.messageSetting9.MessageMain = "事業所情報に都道府県コードの登録がありません";
            this.messageSetting9.Title = "<0>";
            // 
            // messageSetting10
            // 
            this.messageSetting10.AcceptButton = "HOJINOK";
            this.messageSetting10.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting10.Button")));
            this.messageSetting10.CancelButton = "";
            this.messageSetting10.CheckBoxText = "";
            this.messageSetting10.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting10.ID = "HOJIN010";
            this.messageSetting10.MessageDetail = "";
            this.messageSetting10.MessageMain = "事業所情報に市町村名の登録がありません";
            this.messageSetting10.Title = "<0>";
            // 
            // messageSetting11
            // 
            this.messageSetting11.AcceptButton = "HOJINOK";
            this.messageSetting11.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting11.Button")));
            this.messageSetting11.CancelButton = "";
            this.messageSetting11.CheckBoxText = "";
            this.messageSetting11.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting11.ID = "HOJIN011";
            this.messageSetting11.MessageDetail = "";
            this.messageSetting11.MessageMain = "事業所情報に都道府県コード（48）の登録がありません";
            this.messageSetting11.Title = "第六号様式別表四の三 均等割額計算（東京都）";
            // 
            // messageSetting12
            // 
            this.messageSetting12.AcceptButton = "HOJINOK";
            this.messageSetting12.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting12.Button")));
            this.messageSetting12.CancelButton = "";
            this.messageSetting12.CheckBoxText = "";
            this.messageSetting12.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting12.ID = "HOJIN012";
            this.messageSetting12.MessageDetail = "";
            this.messageSetting12.MessageMain = "外形標準課税適用対象法人ではありません\r\n法人税別表五（一）（清算中の場合は地方税の共通情報）の入力を確認して下さい";
            this.messageSetting12.Title = "<0>";
            // 
            // messageSetting13
            // 
            this.messageSetting13.AcceptButton = "HOJINOK";
            this.messageSetting13.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting13.Button")));
            this.messageSetting13.CancelButton = "";
            this.messageSetting13.CheckBoxText = "";
            this.messageSetting13.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting13.ID = "HOJIN013";
            this.messageSetting13.MessageDetail = "";
            this.messageSetting13.MessageMain = "分割法人に該当した場合の入力画面です";
            this.messageSetting13.Title = "<0>";
            // 
            // messageSetting14
            // 
            this.messageSetting14.AcceptButton = "HOJINOK";
            this.messageSetting14.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting14.Button")));
            this.messageSetting14.CancelButton = "";
            this.messageSetting14.CheckBoxText = "";
            this.messageSetting14.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting14.ID = "HOJIN014";
            this.messageSetting14.MessageDetail = "";
            this.messageSetting14.MessageMain = "全角文字の入力があります\r\n半角文字で入力してください";
            this.messageSetting14.Title = "納付書の共通情報";
            // 
            // messageSetting15
            // 
            this.messageSetting15.AcceptButton = "HOJIN015OK";
            this.messageSetting15.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting15.Button")));
            this.messageSetting15.CancelButton = "HOJIN015Cancel";
            this.messageSetting15.CheckBoxText = "";
            this.messageSetting15.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Question;
            this.messageSetting15.ID = "HOJIN015";
            this.messageSetting15.MessageDetail = "";
            this.messageSetting15.MessageMain = "eLTAXを利用する場合、事業所情報に地方公共団体コードの入力が必要になります\r\n地方公共団体コードの入力により、20号様式の内容が多くの場合にクリアされます\r\nこれは事業所情報の市町村名が" +
                "、入力された地方公共団体コードから再計上されるためです\r\n地方公共団体コードの入力後の20号様式の内容の見直しをお願いします\r\n事業所情報の入力画面を開きます。よろしいですか？";
            this.messageSetting15.Title = "基本情報";
            // 
            // messageSetting16
            // 
            this.messageSetting16.AcceptButton = "HOJIN016Yes";
            this.messageSetting16.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting16.Button")));
            this.messageSetting16.CancelButton = "HOJIN016No";
            this.messageSetting16.CheckBoxText = "";
            this.messageSetting16.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Question;
            this.messageSetting16.ID = "HOJIN016";
            this.messageSetting16.MessageDetail = "";
            this.messageSetting16.MessageMain = "地方公共団体コードが未入力の事務所があります\r\n入力を確認してください\r\n\r\n処理を継続しますか?";
            this.messageSetting16.Title = "事業所情報";
            // 
            // messageSetting17
            // 
            this.messageSetting17.AcceptButton = "HOJIN017Yes";
            this.messageSetting17.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting17.Button")));
            this.messageSetting17.CancelButton = "HOJIN017No";
            this.messageSetting17.CheckBoxText = "";
            this.messageSetting17.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Question;
            this.messageSetting17.ID = "HOJIN017";
            this.messageSetting17.MessageDetail = "";
            this.messageSetting17.MessageMain = "地方公共団体コードが未入力の事業所があります\r\nこのままではeLTAXを利用することができません\r\n\r\n事業所情報の入力を行いますか?";
            this.messageSetting17.Title = "事業所情報";
            // 
            // messageSetting18
            // 
            this.messageSetting18.AcceptButton = "HOJIN018OK";
            this.messageSetting18.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting18.Button")));
            this.messageSetting18.CancelButton = "HOJIN018Cancel";
            this.messageSetting18.CheckBoxText = "";
            this.messageSetting18.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Question;
            this.messageSetting18.ID = "HOJIN018";
            this.messageSetting18.MessageDetail = "";
            this.messageSetting18.MessageMain = "地方税の事業所情報から事業所等の名称、所在地、期末従業者数の受入を行います\r\n\r\n実行した場合は、既存の内容は消去されます\r\nよろしいですか？";
            this.messageSetting18.Title = "データ受入";
            // 
            // messageSetting19
            // 
            this.messageSetting19.AcceptButton = "HOJINOK";
            this.messageSetting19.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting19.Button")));
            this.messageSetting19.CancelButton = "";
            this.messageSetting19.CheckBoxText = "";
            this.messageSetting19.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting19.ID = "HOJIN019";
            this.messageSetting19.MessageDetail = "";
            this.messageSetting19.MessageMain = "取得価額の合計額が限度額を超えています";
            this.messageSetting19.Title = "別表十六（七） 少額減価償却資産";
            // 
            // messageSetting20
            // 
            this.messageSetting20.AcceptButton = "";
            this.messageSetting20.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting20.Button")));
            this.messageSetting20.CancelButton = "";
            this.messageSetting20.CheckBoxText = "";
            this.messageSetting20.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting20.ID = "HOJIN020";
            this.messageSetting20.MessageDetail = "";
            this.messageSetting20.MessageMain = "eLTAX利用者IDには半角英数字「0～9、a～z、A～Z」以外の文字は使用できません\r\n再入力してください";
            this.messageSetting20.Title = "eLTAX利用文字の制限";
            // 
            // messageSetting21
            // 
            this.messageSetting21.AcceptButton = "HOJIN021OK";
            this.messageSetting21.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting21.Button")));
            this.messageSetting21.CancelButton = "HOJIN021Cancel";
            this.messageSetting21.CheckBoxText = "";
            this.messageSetting21.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Question;
            this.messageSetting21.ID = "HOJIN021";
            this.messageSetting21.MessageDetail = "";
            this.messageSetting21.MessageMain = "帳票を削除します\r\n削除した帳票データはすべてクリアされます\r\nよろしいですか？";
            this.messageSetting21.Title = "帳票削除の確認";
            // 
            // messageSetting22
            // 
            this.messageSetting22.AcceptButton = "HOJIN022OK";
            this.messageSetting22.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting22.Button")));
            this.messageSetting22.CancelButton = "HOJIN022Cancel";
            this.messageSetting22.CheckBoxText = "";
            this.messageSetting22.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Question;
            this.messageSetting22.ID = "HOJIN022";
            this.messageSetting22.MessageDetail = "";
            this.messageSetting22.MessageMain = "この法人データは予定申告の必要はありません\r\n処理を続行しますか？\r\n\r\n法人№：<0>\r\n法人名：<1>";
            this.messageSetting22.Title = "予定申告データの作成";
            // 
            // messageSetting23
            // 
            this.messageSetting23.AcceptButton = "HOJINOK";
            this.messageSetting23.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting23.Button")));
            this.messageSetting23.CancelButton = "";
            this.messageSetting23.CheckBoxText = "";
            this.messageSetting23.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting23.ID = "HOJIN023";
            this.messageSetting23.MessageDetail = "";
            this.messageSetting23.MessageMain = "この帳票は平成20年4月1日以降に開始する事業年度では使用できません";
            this.messageSetting23.Title = "<0>";
            // 
            // messageSetting24
            // 
            this.messageSetting24.AcceptButton = "HOJINOK";
            this.messageSetting24.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting24.Button")));
            this.messageSetting24.CancelButton = "";
            this.messageSetting24.CheckBoxText = "";
            this.messageSetting24.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting24.ID = "HOJIN024";
            this.messageSetting24.MessageDetail = "";
            this.messageSetting24.MessageMain = "平成20年4月1日以降に開始する事業年度では、\r\nこの様式ではなく、新様式での処理が必要です";
            this.messageSetting24.Title = "<0>";
            // 
            // messageSetting25
            // 
            this.messageSetting25.AcceptButton = "HOJINOK";
            this.messageSetting25.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting25.Button")));
            this.messageSetting25.CancelButton = "";
            this.messageSetting25.CheckBoxText = "";
            this.messageSetting25.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting25.ID = "HOJIN025";
            this.messageSetting25.MessageDetail = "";
            this.messageSetting25.MessageMain = "平成20年4月1日以降に開始する事業年度では、\r\nこの様式ではなく、別表六（十四）での処理が必要です";
            this.messageSetting25.Title = "<0>";
            // 
            // messageSetting26
            // 
            this.messageSetting26.AcceptButton = "HOJINOK";
            this.messageSetting26.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting26.Button")));
            this.messageSetting26.CancelButton = "";
            this.messageSetting26.CheckBoxText = "";
            this.messageSetting26.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting26.ID = "HOJIN026";
            this.messageSetting26.MessageDetail = "";
            this.messageSetting26.MessageMain = "入力された値は、集計値と異なります\r\n入力値：<0>\r\n集計値：<1>";
            this.messageSetting26.Title = "財務諸表－集計値";
            // 
            // messageSetting27
            // 
            this.messageSetting27.AcceptButton = "HOJINOK";
            this.messageSetting27.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting27.Button")));
            this.messageSetting27.CancelButton = "";
            this.messageSetting27.CheckBoxText = "";
            this.messageSetting27.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting27.ID = "HOJIN027";
            this.messageSetting27.MessageDetail = "";
            this.messageSetting27.MessageMain = "「<0>」が含まれる項目は見つかりませんでした";
            this.messageSetting27.Title = "財務諸表－検索";
            // 
            // messageSetting28
            // 
            this.messageSetting28.AcceptButton = "HOJINOK";
            this.messageSetting28.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting28.Button")));
            this.messageSetting28.CancelButton = "";
            this.messageSetting28.CheckBoxText = "";
            this.messageSetting28.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting28.ID = "HOJIN028";
            this.messageSetting28.MessageDetail = "";
            this.messageSetting28.MessageMain = "平成20年3月31日以前に開始する事業年度では、\r\nこの様式ではなく、旧様式での処理が必要です";
            this.messageSetting28.Title = "<0>";
            // 
            // messageSetting29
            // 
            this.messageSetting29.AcceptButton = "HOJINOK";
            this.messageSetting29.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting29.Button")));
            this.messageSetting29.CancelButton = "";
            this.messageSetting29.CheckBoxText = "";
            this.messageSetting29.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting29.ID = "HOJIN029";
            this.messageSetting29.MessageDetail = "";
            this.messageSetting29.MessageMain = "この帳票は平成20年3月31日以前開始事業年度では使用できません";
            this.messageSetting29.Title = "<0>";
            // 
            // messageSetting30
            // 
            this.messageSetting30.AcceptButton = "HOJINOK";
            this.messageSetting30.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting30.Button")));
            this.messageSetting30.CancelButton = "";
            this.messageSetting30.CheckBoxText = "";
            this.messageSetting30.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting30.ID = "HOJIN030";
            this.messageSetting30.MessageDetail = "";
            this.messageSetting30.MessageMain = "所得割の超過税率が適用された都道府県がありません";
            this.messageSetting30.Title = "<0>";
            // 
            // messageSetting31
            // 
            this.messageSetting31.AcceptButton = "HOJINOK";
            this.messageSetting31.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting31.Button")));
            this.messageSetting31.CancelButton = "";
            this.messageSetting31.CheckBoxText = "";
            this.messageSetting31.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting31.ID = "HOJIN031";
            this.messageSetting31.MessageDetail = "";
            this.messageSetting31.MessageMain = "この帳票は平成20年9月30日以前開始事業年度では使用できません";
            this.messageSetting31.Title = "<0>";
            // 
            // messageSetting32
            // 
            this.messageSetting32.AcceptButton = "HOJINOK";
            this.messageSetting32.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting32.Button")));
            this.messageSetting32.CancelButton = "";
            this.messageSetting32.CheckBoxText = "";
            this.messageSetting32.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting32.ID = "HOJIN032";
            this.messageSetting32.MessageDetail = "";
            this.messageSetting32.MessageMain = "納付書伝送ファイル作成は、三井住友銀行につきましては\r\n新しい納付書様式に対応しておりません";
            this.messageSetting32.Title = "納付書伝送ファイル作成";
            // 
            // messageSetting33
            // 
            this.messageSetting33.AcceptButton = "HOJINOK";
            this.messageSetting33.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting33.Button")));
            this.messageSetting33.CancelButton = "";
            this.messageSetting33.CheckBoxText = "";
            this.messageSetting33.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.StopSign;
            this.messageSetting33.ID = "HOJIN033";
            this.messageSetting33.MessageDetail = "インポートするファイルが指定されていません。\r\n[参照]ボタンをクリックし、ファイルを指定して下さい。";
            this.messageSetting33.MessageMain = "ファイルが指定されていません";
            this.messageSetting33.Title = "財務諸表－インポート";
            // 
            // messageSetting34
            // 
            this.messageSetting34.AcceptButton = "HOJINOK";
            this.messageSetting34.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting34.Button")));
            this.messageSetting34.CancelButton = "";
            this.messageSetting34.CheckBoxText = "";
            this.messageSetting34.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.StopSign;
            this.messageSetting34.ID = "HOJIN034";
            this.messageSetting34.MessageDetail = "<1>。\r\n再度ファイルを指定しなおして下さい。";
            this.messageSetting34.MessageMain = "指定されたファイルを読み込みできません\r\nファイルパス名：<0>";
            this.messageSetting34.Title = "財務諸表－インポート";
            // 
            // messageSetting35
            // 
            this.messageSetting35.AcceptButton = "HOJINOK";
            this.messageSetting35.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting35.Button")));
            this.messageSetting35.CancelButton = "";
            this.messageSetting35.CheckBoxText = "";
            this.messageSetting35.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.StopSign;
            this.messageSetting35.ID = "HOJIN035";
            this.messageSetting35.MessageDetail = "指定されたファイルはインポートできません。\r\n<1>";
            this.messageSetting35.MessageMain = "指定されたファイルはインポートできません\r\nファイルパス名：<0>";
            this.messageSetting35.Title = "財務諸表－インポート";
            // 
            // messageSetting36
            // 
            this.messageSetting36.AcceptButton = "HOJINOK";
            this.messageSetting36.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting36.Button")));
            this.messageSetting36.CancelButton = "";
            this.messageSetting36.CheckBoxText = "";
            this.messageSetting36.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Error;
            this.messageSetting36.ID = "HOJIN036";
            this.messageSetting36.MessageDetail = "ファイルの読込時にエラーが発生しました。\r\n確認後、再度ファイルを指定しなおして下さい。\r\n\r\n<0>\r\n\r\n<1>";
            this.messageSetting36.MessageMain = "ファイルの読込時にエラーが発生しました\r\nファイルの読込ができませんでした";
            this.messageSetting36.Title = "財務諸表－インポート";
            // 
            // messageSetting37
            // 
            this.messageSetting37.AcceptButton = "HOJINOK";
            this.messageSetting37.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting37.Button")));
            this.messageSetting37.CancelButton = "";
            this.messageSetting37.CheckBoxText = "";
            this.messageSetting37.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting37.ID = "HOJIN037";
            this.messageSetting37.MessageDetail = "";
            this.messageSetting37.MessageMain = "<0>を選択してください";
            this.messageSetting37.Title = "財務諸表－インポート";
            // 
            // messageSetting38
            // 
            this.messageSetting38.AcceptButton = "HOJINOK";
            this.messageSetting38.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting38.Button")));
            this.messageSetting38.CancelButton = "";
            this.messageSetting38.CheckBoxText = "";
            this.messageSetting38.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting38.ID = "HOJIN038";
            this.messageSetting38.MessageDetail = "<0>を選択してください。\r\n「帳票名」「科目名」「金額(当期)」はすべて選択が必須です。\r\n\r\nファイル内に３項目すべてない場合はインポート処理を行うことができません。\r\nその場合インポートファ" +
                "イルに列を追加し、再度インポート処理を行ってください。";
            this.messageSetting38.MessageMain = "<0>を選択してください";
            this.messageSetting38.Title = "財務諸表－インポート";
            // 
            // messageSetting39
            // 
            this.messageSetting39.AcceptButton = "HOJINOK";
            this.messageSetting39.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting39.Button")));
            this.messageSetting39.CancelButton = "";
            this.messageSetting39.CheckBoxText = "";
            this.messageSetting39.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Error;
            this.messageSetting39.ID = "HOJIN039";
            this.messageSetting39.MessageDetail = "財務諸表データ計算中にエラーが発生しました。\r\nプログラムを終了し、最初からインポート処理を行ってください。\r\n\r\n<0>";
            this.messageSetting39.MessageMain = "財務諸表データ計算中にエラーが発生しました";
            this.messageSetting39.Title = "財務諸表－インポート";
            // 
            // messageSetting40
            // 
            this.messageSetting40.AcceptButton = "HOJINOK";
            this.messageSetting40.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting40.Button")));
            this.messageSetting40.CancelButton = "";
            this.messageSetting40.CheckBoxText = "";
            this.messageSetting40.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting40.ID = "HOJIN040";
            this.messageSetting40.MessageDetail = "財務諸表インポートログのCSVファイルを保存しました。\r\n\r\nファイル名：<0>\r\nパス名：<1>";
            this.messageSetting40.MessageMain = "財務諸表インポートログのCSVファイルを保存しました\r\nファイル名：<0>";
            this.messageSetting40.Title = "財務諸表－インポート";
            // 
            // messageSetting41
            // 
            this.messageSetting41.AcceptButton = "HOJINOK";
            this.messageSetting41.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting41.Button")));
            this.messageSetting41.CancelButton = "";
            this.messageSetting41.CheckBoxText = "";
            this.messageSetting41.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting41.ID = "HOJIN041";
            this.messageSetting41.MessageDetail = "";
            this.messageSetting41.MessageMain = "【インポート項目の設定】で「帳票名」「科目名」「金額(当期)」に同じ列を設定することはできません";
            this.messageSetting41.Title = "財務諸表－インポート";
            // 
            // messageSetting42
            // 
            this.messageSetting42.AcceptButton = "HOJINOK";
            this.messageSetting42.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting42.Button")));
            this.messageSetting42.CancelButton = "";
            this.messageSetting42.CheckBoxText = "";
            this.messageSetting42.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting42.ID = "HOJIN042";
            this.messageSetting42.MessageDetail = "";
            this.messageSetting42.MessageMain = "平成21年4月1日以降に開始する事業年度では、\r\nこの様式ではなく、新様式での処理が必要です";
            this.messageSetting42.Title = "<0>";
            // 
            // messageSetting43
            // 
            this.messageSetting43.AcceptButton = "HOJINOK";
            this.messageSetting43.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting43.Button")));
            this.messageSetting43.CancelButton = "";
            this.messageSetting43.CheckBoxText = "";
            this.messageSetting43.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting43.ID = "HOJIN043";
            this.messageSetting43.MessageDetail = "";
            this.messageSetting43.MessageMain = "平成21年3月31日以前に開始する事業年度では、\r\nこの様式ではなく、旧様式での処理が必要です";
            this.messageSetting43.Title = "<0>";
            // 
            // messageSetting44
            // 
            this.messageSetting44.AcceptButton = "HOJINOK";
            this.messageSetting44.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting44.Button")));
            this.messageSetting44.CancelButton = "";
            this.messageSetting44.CheckBoxText = "";
            this.messageSetting44.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting44.ID = "HOJIN044";
            this.messageSetting44.MessageDetail = "";
            this.messageSetting44.MessageMain = "この帳票は平成21年3月31日以前開始事業年度では使用できません";
            this.messageSetting44.Title = "<0>";
            // 
            // messageSetting45
            // 
            this.messageSetting45.AcceptButton = "HOJINOK";
            this.messageSetting45.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting45.Button")));
            this.messageSetting45.CancelButton = "";
            this.messageSetting45.CheckBoxText = "";
            this.messageSetting45.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting45.ID = "HOJIN045";
            this.messageSetting45.MessageDetail = "";
            this.messageSetting45.MessageMain = "非中小法人等の法人税率の特例の不適用等は、\r\n平成22年4月1日以後開始する事業年度からの適用です。";
            this.messageSetting45.Title = "基本情報";
            // 
            // messageSetting46
            // 
            this.messageSetting46.AcceptButton = "HOJINOK";
            this.messageSetting46.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting46.Button")));
            this.messageSetting46.CancelButton = "";
            this.messageSetting46.CheckBoxText = "";
            this.messageSetting46.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting46.ID = "HOJIN046";
            this.messageSetting46.MessageDetail = "";
            this.messageSetting46.MessageMain = "事業年度が平成22年3月以前に変更されました。\r\n非中小法人等のチェックボックスをオフに変更します。";
            this.messageSetting46.Title = "基本情報";
            // 
            // messageSetting47
            // 
            this.messageSetting47.AcceptButton = "HOJIN015OK";
            this.messageSetting47.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting47.Button")));
            this.messageSetting47.CancelButton = "HOJIN015Cancel";
            this.messageSetting47.CheckBoxText = "";
            this.messageSetting47.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Question;
            this.messageSetting47.ID = "HOJIN047";
            this.messageSetting47.MessageDetail = "";
            this.messageSetting47.MessageMain = "eLTAXを利用する場合、事業所情報に地方公共団体コードの入力が必要になります\r\n地方公共団体コードの入力により、20号の3様式の内容が多くの場合にクリアされますので、見直しをお願い" +
                "します\r\n事業所情報の入力画面を開きます。よろしいですか？";
            this.messageSetting47.Title = "基本情報";
            // 
            // messageSetting48
            // 
            this.messageSetting48.AcceptButton = "HOJINOK";
            this.messageSetting48.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting48.Button")));
            this.messageSetting48.CancelButton = "";
            this.messageSetting48.CheckBoxText = "";
            this.messageSetting48.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting48.ID = "HOJIN048";
            this.messageSetting48.MessageDetail = "";
            this.messageSetting48.MessageMain = "連動の対象となる別表が帳票メニューに表示されていません";
            this.messageSetting48.Title = "減価償却データ連動";
            // 
            // messageSetting49
            // 
            this.messageSetting49.AcceptButton = "HOJINOK";
            this.messageSetting49.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting49.Button")));
            this.messageSetting49.CancelButton = "HOJINCancel";
            this.messageSetting49.CheckBoxText = "";
            this.messageSetting49.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting49.ID = "HOJIN049";
            this.messageSetting49.MessageDetail = "";
            this.messageSetting49.MessageMain = "データ連動処理を開始します。\r\n各別表の既に入力済みのデータは削除されます。\r\nよろしいですか？";
            this.messageSetting49.Title = "減価償却データ連動";
            // 
            // messageSetting50
            // 
            this.messageSetting50.AcceptButton = "HOJINOK";
            this.messageSetting50.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting50.Button")));
            this.messageSetting50.CancelButton = "";
            this.messageSetting50.CheckBoxText = "";
            this.messageSetting50.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting50.ID = "HOJIN050";
            this.messageSetting50.MessageDetail = "連動する減価償却のデータが選択されていません。\r\nデータを選択してから「次へ」を押して下さい。";
            this.messageSetting50.MessageMain = "連動するデータを選択してください";
            this.messageSetting50.Title = "減価償却データ連動";
            // 
            // messageSetting51
            // 
            this.messageSetting51.AcceptButton = "HOJINOK";
            this.messageSetting51.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting51.Button")));
            this.messageSetting51.CancelButton = "";
            this.messageSetting51.CheckBoxText = "";
            this.messageSetting51.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Error;
            this.messageSetting51.ID = "HOJIN051";
            this.messageSetting51.MessageDetail = resources.GetString("messageSetting51.MessageDetail");
            this.messageSetting51.MessageMain = "データ連動処理中にエラーが発生しました";
            this.messageSetting51.Title = "減価償却データ連動";
            // 
            // messageSetting52
            // 
            this.messageSetting52.AcceptButton = "HOJINOK";
            this.messageSetting52.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting52.Button")));
            this.messageSetting52.CancelButton = "";
            this.messageSetting52.CheckBoxText = "";
            this.messageSetting52.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting52.ID = "HOJIN052";
            this.messageSetting52.MessageDetail = "";
            this.messageSetting52.MessageMain = "申告区分が中間の場合、適用額明細書を作成する必要はありません";
            this.messageSetting52.Title = "適用額明細書";
            // 
            // messageSetting53
            // 
            this.messageSetting53.AcceptButton = "HOJINOK";
            this.messageSetting53.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting53.Button")));
            this.messageSetting53.CancelButton = "HOJINCancel";
            this.messageSetting53.CheckBoxText = "";
            this.messageSetting53.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Question;
            this.messageSetting53.ID = "HOJIN053";
            this.messageSetting53.MessageDetail = "";
            this.messageSetting53.MessageMain = "電子申告変換科目の設定を行った明細の再取込を行いますがよろしいですか？";
            this.messageSetting53.Title = "再取込の確認";
            // 
            // messageSetting54
            // 
            this.messageSetting54.AcceptButton = "HOJINOK";
            this.messageSetting54.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting54.Button")));
            this.messageSetting54.CancelButton = "";
            this.messageSetting54.CheckBoxText = "";
            this.messageSetting54.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting54.ID = "HOJIN054";
            this.messageSetting54.MessageDetail = "電子申告変換科目が設定されている項目は勘定科目マッチングリストに登録されます。\r\n勘定科目マッチングリスト画面より設定を行うこともできます。\r\n次回インポートを行う際、勘定科目マッチングリストの設定が優先されます。";
            this.messageSetting54.MessageMain = "インポートされなかった明細の再取込を実行しました。";
            this.messageSetting54.Title = "再取込の終了";
            // 
            // messageSetting55
            // 
            this.messageSetting55.AcceptButton = "";
            this.messageSetting55.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting55.Button")));
            this.messageSetting55.CancelButton = "";
            this.messageSetting55.CheckBoxText = "";
            this.messageSetting55.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Error;
            this.messageSetting55.ID = "HOJIN055";
            this.messageSetting55.MessageDetail = "";
            this.messageSetting55.MessageMain = "選択された電子申告変換科目は、すでに他のインポート勘定科目の電子申告変換科目として設定されています。\r\n電子申告変換科目を重複して設定することはできません。";
            this.messageSetting55.Title = "重複エラー";
            // 
            // messageSetting56
            // 
            this.messageSetting56.AcceptButton = "";
            this.messageSetting56.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting56.Button")));
            this.messageSetting56.CancelButton = "";
            this.messageSetting56.CheckBoxText = "";
            this.messageSetting56.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Error;
            this.messageSetting56.ID = "HOJIN056";
            this.messageSetting56.MessageDetail = "";
            this.messageSetting56.MessageMain = "選択された電子申告変換科目は、すでに勘定科目マッチングリストで設定されています。\r\n電子申告変換科目を重複して設定することはできません。\r\n";
            this.messageSetting56.Title = "重複エラー";
            // 
            // messageSetting57
            // 
            this.messageSetting57.AcceptButton = "HOJINOK";
            this.messageSetting57.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting57.Button")));
            this.messageSetting57.CancelButton = "";
            this.messageSetting57.CheckBoxText = "";
            this.messageSetting57.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Error;
            this.messageSetting57.ID = "HOJIN057";
            this.messageSetting57.MessageDetail = "";
            this.messageSetting57.MessageMain = "以下のインポート勘定科目が重複しています。\r\n重複した状態で設定を保存することはできません。\r\n帳票名 ： <0>\r\nインポート勘定科目 ： <1>";
            this.messageSetting57.Title = "重複エラー";
            // 
            // messageSetting58
            // 
            this.messageSetting58.AcceptButton = "HOJINOK";
            this.messageSetting58.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting58.Button")));
            this.messageSetting58.CancelButton = "HOJINCancel";
            this.messageSetting58.CheckBoxText = "";
            this.messageSetting58.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Question;
            this.messageSetting58.ID = "HOJIN058";
            this.messageSetting58.MessageDetail = "勘定科目マッチングリストでパターン設定に影響する勘定科目を電子申告変換科目として設定している場合、" +
                "設定は未設定の状態に変更されます。必要に応じて再設定を行ってください。";
            this.messageSetting58.MessageMain = "個別表示パターン設定を変更します。\r\n変更したパターン設定に影響する入力済みの値は削除されますがよろしいですか？";
            this.messageSetting58.Title = "変更の確認";
            // 
            // messageSetting59
            // 
            this.messageSetting59.AcceptButton = "HOJINOK";
            this.messageSetting59.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting59.Button")));
            this.messageSetting59.CancelButton = "";
            this.messageSetting59.CheckBoxText = "";
            this.messageSetting59.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Question;
            this.messageSetting59.ID = "HOJIN059";
            this.messageSetting59.MessageDetail = "このままインポートを終了しても、電子申告変換科目が設定されている項目は勘定科目マッチングリストに登" +
                "録されます。\r\nインポート終了後に勘定科目マッチングリスト画面より設定を行うこともできます。\r\n次回インポートを行う際、勘定科目マッチングリストの設定が優先されます。";
            this.messageSetting59.MessageMain = "電子申告変換科目を設定後に再取込を行っていない項目があります。\r\nこのまま終了してもよろしいですか？";
            this.messageSetting59.Title = "インポート終了の確認";
            // 
            // messageSetting60
            // 
            this.messageSetting60.AcceptButton = "HOJINOK";
            this.messageSetting60.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting60.Button")));
            this.messageSetting60.CancelButton = "HOJINCancel";
            this.messageSetting60.CheckBoxText = "";
            this.messageSetting60.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Question;
            this.messageSetting60.ID = "HOJIN060";
            this.messageSetting60.MessageDetail = "電子申告変換科目が未設定の項目がある場合は、勘定科目マッチングリストに登録されます。\r\n" +
                "インポート終了後に勘定科目マッチングリスト画面より設定を行うこともできます。\r\n" +
                "次回インポートを行う際、勘定科目マッチングリストの設定が優先されます。";
            this.messageSetting60.MessageMain = "インポートを終了します。\r\nこのまま終了してもよろしいですか？";
            this.messageSetting60.Title = "インポート終了の確認";
            // 
            // messageSetting61
            // 
            this.messageSetting61.AcceptButton = "HOJINOK";
            this.messageSetting61.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting61.Button")));
            this.messageSetting61.CancelButton = "";
            this.messageSetting61.CheckBoxText = "";
            this.messageSetting61.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Error;
            this.messageSetting61.ID = "HOJIN061";
            this.messageSetting61.MessageDetail = "先に帳票名をリストから選択し、「設定」を行ってください。";
            this.messageSetting61.MessageMain = "先に帳票名を選択してください。";
            this.messageSetting61.Title = "未入力エラー";
            // 
            // messageSetting62
            // 
            this.messageSetting62.AcceptButton = "HOJINYes";
            this.messageSetting62.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting62.Button")));
            this.messageSetting62.CancelButton = "HOJINNo";
            this.messageSetting62.CheckBoxText = "";
            this.messageSetting62.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Question;
            this.messageSetting62.ID = "HOJIN062";
            this.messageSetting62.MessageDetail = "";
            this.messageSetting62.MessageMain = "選択している行を削除しますか？";
            this.messageSetting62.Title = "削除の確認";
            // 
            // messageSetting63
            // 
            this.messageSetting63.AcceptButton = "HOJINOK";
            this.messageSetting63.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting63.Button")));
            this.messageSetting63.CancelButton = "";
            this.messageSetting63.CheckBoxText = "";
            this.messageSetting63.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting63.ID = "HOJIN063";
            this.messageSetting63.MessageDetail = "";
            this.messageSetting63.MessageMain = "この帳票は平成23年3月31日以前開始事業年度では使用できません";
            this.messageSetting63.Title = "別表六（二十六） 雇用者の数が増加した場合の特別控除";
            // 
            // messageSetting64
            // 
            this.messageSetting64.AcceptButton = "HOJINOK";
            this.messageSetting64.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting64.Button")));
            this.messageSetting64.CancelButton = "";
            this.messageSetting64.CheckBoxText = "";
            this.messageSetting64.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Error;
            this.messageSetting64.ID = "HOJIN064";
            this.messageSetting64.MessageDetail = "以下のデータはエラーによりデータ連動に失敗しました。\r\n\r\n　　<0>\r\n\r\n減価償却プログラムで開いているデータはデータ連動できません。\r\nいったんデータを閉じてから行ってください。";
            this.messageSetting64.MessageMain = "エラー発生によりデータ連動は失敗しました";
            this.messageSetting64.Title = "データ連動エラー";
            // 
            // messageSetting65
            // 
            this.messageSetting65.AcceptButton = "HOJINOK";
            this.messageSetting65.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting65.Button")));
            this.messageSetting65.CancelButton = "";
            this.messageSetting65.CheckBoxText = "";
            this.messageSetting65.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Error;
            this.messageSetting65.ID = "HOJIN065";
            this.messageSetting65.MessageDetail = "以下のデータはエラーによりデータ連動に失敗しました。\r\n\r\n　　<0>\r\n\r\n選択された減価償却データは、法人税・地方税システムの読込対象連動バージョンより" +
                "\r\n新しいバージョンのデータです。\r\n法人税・地方税システムのアップデートを行い、連動をやりなおしてください。";
            this.messageSetting65.MessageMain = "エラー発生によりデータ連動は失敗しました";
            this.messageSetting65.Title = "データ連動エラー";
            // 
            // messageSetting66
            // 
            this.messageSetting66.AcceptButton = "HOJINOK";
            this.messageSetting66.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting66.Button")));
            this.messageSetting66.CancelButton = "";
            this.messageSetting66.CheckBoxText = "";
            this.messageSetting66.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Error;
            this.messageSetting66.ID = "HOJIN066";
            this.messageSetting66.MessageDetail = "以下のデータはエラーによりデータ連動に失敗しました。\r\n\r\n　　<0>\r\n\r\n選択された減価償却データは、法人税・地方税システムの読込対象連動バージョンより" +
                "\r\n古いバージョンのデータです。\r\n最新の減価償却システムで保存しなおしてから、連動をやりなおしてください。";
            this.messageSetting66.MessageMain = "エラー発生によりデータ連動は失敗しました";
            this.messageSetting66.Title = "データ連動エラー";
            // 
            // messageSetting67
            // 
            this.messageSetting67.AcceptButton = "HOJIN068Yes";
            this.messageSetting67.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting67.Button")));
            this.messageSetting67.CancelButton = "HOJIN068No";
            this.messageSetting67.CheckBoxText = "";
            this.messageSetting67.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Question;
            this.messageSetting67.ID = "HOJIN068";
            this.messageSetting67.MessageDetail = "";
            this.messageSetting67.MessageMain = "提出先地方公共団体の提出先名が選択されておりません\r\n\r\n提出先名の選択を行いますか？";
            this.messageSetting67.Title = "提出先地方公共団体";
            // 
            // messageSetting68
            // 
            this.messageSetting68.AcceptButton = "HOJINOK";
            this.messageSetting68.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting68.Button")));
            this.messageSetting68.CancelButton = "";
            this.messageSetting68.CheckBoxText = "";
            this.messageSetting68.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting68.ID = "HOJIN070";
            this.messageSetting68.MessageDetail = "・第二十号様式又は第二十号様式一覧入力の画面で「オプション(G)」メニューから\r\n　「処理選択(X)」へ進んでいただくと、税率の一律2.6％控除の調整を行うことができます。" +
                "\r\n・第六号様式都道府県民税・事業税申告書の税率については自動計算により計上されます。";
            this.messageSetting68.MessageMain = "平成26年10月1日以降開始する事業年度より地方法人税が適用されます\r\nこれに伴い、地方税の税率も変更となります\r\n魔法陣では市町村民税の税率が入力項目となっておりますので\r\n繰越後" +
                "の第二十号様式の税率にご留意ください\r\n\r\n第二十号様式の処理選択画面で税率を一括調整することが可能です\r\n（下の詳細参照）";
            this.messageSetting68.Title = "第二十号様式税率";
            // 
            // messageSetting69
            // 
            this.messageSetting69.AcceptButton = "HOJINOK";
            this.messageSetting69.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting69.Button")));
            this.messageSetting69.CancelButton = "";
            this.messageSetting69.CheckBoxText = "";
            this.messageSetting69.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting69.ID = "HOJIN071";
            this.messageSetting69.MessageDetail = "";
            this.messageSetting69.MessageMain = "平成26年10月1日以降に開始する事業年度より地方法人税が適用されます\r\nこれに伴い、地方税の税率も変更となります\r\n\r\n現在ご登録いただいている市町村の第二十号様式の中に\r\n" +
                "税率が旧税率のまま変更されていないものが含まれている\r\n可能性がありますのでご注意ください";
            this.messageSetting69.Title = "第二十号様式税率";
            // 
            // messageSetting70
            // 
            this.messageSetting70.AcceptButton = "HOJINOK";
            this.messageSetting70.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting70.Button")));
            this.messageSetting70.CancelButton = "HOJINCancel";
            this.messageSetting70.CheckBoxText = "";
            this.messageSetting70.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Question;
            this.messageSetting70.ID = "HOJIN073";
            this.messageSetting70.MessageDetail = "";
            this.messageSetting70.MessageMain = "「医療法人等に係る所得金額の計算書」が使用されています。\r\n地方税様式「第六号様式別表五　所得金額に関する計算書」も\r\n必要になると思われますのでご確認ください。";
            this.messageSetting70.Title = "帳票の確認";
            // 
            // messageSetting71
            // 
            this.messageSetting71.AcceptButton = "HOJINOK";
            this.messageSetting71.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting71.Button")));
            this.messageSetting71.CancelButton = "";
            this.messageSetting71.CheckBoxText = "";
            this.messageSetting71.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting71.ID = "HOJIN074";
            this.messageSetting71.MessageDetail = "";
            this.messageSetting71.MessageMain = "地方税様式「第六号様式別表五　所得金額に関する計算書」が\r\n必要になると思われます。\r\n帳票メニューの設定から様式の追加を行って下さい。";
            this.messageSetting71.Title = "帳票追加の確認";
            // 
            // messageSetting72
            // 
            this.messageSetting72.AcceptButton = "HOJINOK";
            this.messageSetting72.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting72.Button")));
            this.messageSetting72.CancelButton = "";
            this.messageSetting72.CheckBoxText = "";
            this.messageSetting72.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting72.ID = "HOJIN075";
            this.messageSetting72.MessageDetail = "";
            this.messageSetting72.MessageMain = "この帳票は平成27年3月31日以前開始事業年度では使用できません";
            this.messageSetting72.Title = "<0>";
            // 
            // messageSetting73
            // 
            this.messageSetting73.AcceptButton = "HOJINOK";
            this.messageSetting73.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting73.Button")));
            this.messageSetting73.CancelButton = "";
            this.messageSetting73.CheckBoxText = "";
            this.messageSetting73.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting73.ID = "HOJIN076";
            this.messageSetting73.MessageDetail = "";
            this.messageSetting73.MessageMain = "この帳票は平成27年4月1日以後開始事業年度では使用できません。";
            this.messageSetting73.Title = "<0>";
            // 
            // messageSetting74
            // 
            this.messageSetting74.AcceptButton = "HOJINOK";
            this.messageSetting74.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting74.Button")));
            this.messageSetting74.CancelButton = "";
            this.messageSetting74.CheckBoxText = "";
            this.messageSetting74.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting74.ID = "HOJIN077";
            this.messageSetting74.MessageDetail = "";
            this.messageSetting74.MessageMain = "この帳票は平成27年4月1日から平成30年3月31日までに\r\n開始する事業年度で使用します";
            this.messageSetting74.Title = "<0>";
            // 
            // messageSetting75
            // 
            this.messageSetting75.AcceptButton = "HOJINOK";
            this.messageSetting75.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting75.Button")));
            this.messageSetting75.CancelButton = "";
            this.messageSetting75.CheckBoxText = "";
            this.messageSetting75.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting75.ID = "HOJIN078";
            this.messageSetting75.MessageDetail = "";
            this.messageSetting75.MessageMain = "この帳票は平成27年4月1日から平成31年3月31日までに\r\n開始する事業年度で使用します\r\nまた申告区分が「中間」の場合、適用はありません";
            this.messageSetting75.Title = "<0>";
            // 
            // messageSetting76
            // 
            this.messageSetting76.AcceptButton = "HOJIN079OK";
            this.messageSetting76.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting76.Button")));
            this.messageSetting76.CancelButton = "HOJIN079Cancel";
            this.messageSetting76.CheckBoxText = "";
            this.messageSetting76.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Question;
            this.messageSetting76.ID = "HOJIN079";
            this.messageSetting76.MessageDetail = "";
            this.messageSetting76.MessageMain = "法人税別表六（二十三）から雇用者給与等支給増加額等の受入を行います。\r\n\r\n実行した場合は、「１．雇用者給与等支給増加額等の計算」内の既存の内容は消去されます。\r\nよろしいですか？";
            this.messageSetting76.Title = "データ受入";
            // 
            // messageSetting77
            // 
            this.messageSetting77.AcceptButton = "HOJINOK";
            this.messageSetting77.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting77.Button")));
            this.messageSetting77.CancelButton = "";
            this.messageSetting77.CheckBoxText = "";
            this.messageSetting77.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting77.ID = "HOJIN080";
            this.messageSetting77.MessageDetail = "";
            this.messageSetting77.MessageMain = "この帳票は平成27年8月10日以後終了事業年度では使用できませんので\r\n別表六（十八）、六（十八）付表をご利用下さい。";
            this.messageSetting77.Title = "<0>";
            // 
            // messageSetting78
            // 
            this.messageSetting78.AcceptButton = "HOJINOK";
            this.messageSetting78.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting78.Button")));
            this.messageSetting78.CancelButton = "";
            this.messageSetting78.CheckBoxText = "";
            this.messageSetting78.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting78.ID = "HOJIN081";
            this.messageSetting78.MessageDetail = "";
            this.messageSetting78.MessageMain = "この帳票は平成27年8月9日以前終了事業年度では使用できませんので\r\n別表六（十七）をご利用下さい。";
            this.messageSetting78.Title = "<0>";
            // 
            // messageSetting79
            // 
            this.messageSetting79.AcceptButton = "HOJINOK";
            this.messageSetting79.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting79.Button")));
            this.messageSetting79.CancelButton = "";
            this.messageSetting79.CheckBoxText = "";
            this.messageSetting79.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting79.ID = "HOJIN082";
            this.messageSetting79.MessageDetail = "";
            this.messageSetting79.MessageMain = "法人税別表六（二十三）が帳票メニューに追加されておりませんので\r\nデータ受入することができません。\r\n必要に応じて帳票メニューの設定で追加処理を行ってください。";
            this.messageSetting79.Title = "データ受入";
            // 
            // messageSetting80
            // 
            this.messageSetting80.AcceptButton = "HOJINOK";
            this.messageSetting80.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting80.Button")));
            this.messageSetting80.CancelButton = "";
            this.messageSetting80.CheckBoxText = "";
            this.messageSetting80.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.StopSign;
            this.messageSetting80.ID = "HOJIN083";
            this.messageSetting80.MessageDetail = "";
            this.messageSetting80.MessageMain = "誤った法人番号が入力されています\r\n入力された番号の確認を行ってください";
            this.messageSetting80.Title = "マイナンバー入力エラー（番号誤り）";
            // 
            // messageSetting81
            // 
            this.messageSetting81.AcceptButton = "HOJINOK";
            this.messageSetting81.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting81.Button")));
            this.messageSetting81.CancelButton = "";
            this.messageSetting81.CheckBoxText = "";
            this.messageSetting81.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting81.ID = "HOJIN084";
            this.messageSetting81.MessageDetail = "";
            this.messageSetting81.MessageMain = "別表六（二）付表一の「別表六（二）付表二及び付表三の使用区分」がすべて\"使用しない\"になっています\r\n付表二又は付表三を使用する場合には使用区分を変更して下さい";
            this.messageSetting81.Title = "<0>";
            // 
            // messageSetting82
            // 
            this.messageSetting82.AcceptButton = "HOJINOK";
            this.messageSetting82.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting82.Button")));
            this.messageSetting82.CancelButton = "";
            this.messageSetting82.CheckBoxText = "";
            this.messageSetting82.IconType = Hand.Fendevio.FendevioCommon2.MessageIconType.Warning;
            this.messageSetting82.ID = "HOJIN087";
            this.messageSetting82.MessageDetail = "";
            this.messageSetting82.MessageMain = "使用区分を「使用しない」に変更すると以下の項目の国外所得対応分の値が０となります\r\n・国外事業所等の負債利子損金不算入「10」\r\n・銀行等資本の負債利子損金算入額  " +
                " 「17」";
            this.messageSetting82.Title = "<0>";
            // 
            // messageButton1
            // 
            this.messageButton1.Enable = false;
            this.messageButton1.ID = "HOJINOK";
            this.messageButton1.Text = "&OK";
            this.messageButton1.Tooltip = "";
            // 
            // messageButton2
            // 
            this.messageButton2.Enable = false;
            this.messageButton2.ID = "HOJINHelp";
            this.messageButton2.Text = "ヘルプ(&H)";
            this.messageButton2.Tooltip = "ヘルプを表示します";
            // 
            // messageButton3
            // 
            this.messageButton3.Enable = false;
            this.messageButton3.ID = "HOJIN001Yes";
            this.messageButton3.Text = "はい(&Y)";
            this.messageButton3.Tooltip = "事業年度を入力します";
            // 
            // messageButton4
            // 
            this.messageButton4.Enable = false;
            this.messageButton4.ID = "HOJIN001No";
            this.messageButton4.Text = "いいえ(&N)";
            this.messageButton4.Tooltip = "基本情報の画面を閉じます";
            // 
            // messageButton5
            // 
            this.messageButton5.Enable = false;
            this.messageButton5.ID = "HOJIN002OK";
            this.messageButton5.Text = "&OK";
            this.messageButton5.Tooltip = "別表一（一）の画面を閉じます";
            // 
            // messageButton6
            // 
            this.messageButton6.Enable = false;
            this.messageButton6.ID = "HOJIN002Cancel";
            this.messageButton6.Text = "キャンセル";
            this.messageButton6.Tooltip = "法人区分を「普通」に戻します";
            // 
            // messageButton7
            // 
            this.messageButton7.Enable = false;
            this.messageButton7.ID = "HOJIN003OK";
            this.messageButton7.Text = "&OK";
            this.messageButton7.Tooltip = "別表一（二）の画面を閉じます";
            // 
            // messageButton8
            // 
            this.messageButton8.Enable = false;
            this.messageButton8.ID = "HOJIN003Cancel";
            this.messageButton8.Text = "キャンセル";
            this.messageButton8.Tooltip = "法人区分を元に戻します";
            // 
            // messageButton9
            // 
            this.messageButton9.Enable = false;
            this.messageButton9.ID = "HOJIN005Yes";
            this.messageButton9.Text = "はい(&Y)";
            this.messageButton9.Tooltip = "金融機関の入力内容をクリアします";
            // 
            // messageButton10
            // 
            this.messageButton10.Enable = false;
            this.messageButton10.ID = "HOJIN005No";
            this.messageButton10.Text = "いいえ(&N)";
            this.messageButton10.Tooltip = "還付金融機関を「金融機関」に戻します";
            // 
            // messageButton11
            // 
            this.messageButton11.Enable = false;
            this.messageButton11.ID = "HOJIN006Yes";
            this.messageButton11.Text = "はい(&Y)";
            this.messageButton11.Tooltip = "ゆうちょ銀行等の入力内容をクリアします";
            // 
            // messageButton12
            // 
            this.messageButton12.Enable = false;
            this.messageButton12.ID = "HOJIN006No";
            this.messageButton12.Text = "いいえ(&N)";
            this.messageButton12.Tooltip = "還付金融機関を「ゆうちょ銀行等」に戻します";
            // 
            // messageButton13
            // 
            this.messageButton13.Enable = false;
            this.messageButton13.ID = "HOJIN007Yes";
            this.messageButton13.Text = "はい(&Y)";
            this.messageButton13.Tooltip = "別表五（一）の入力に戻ります";
            // 
            // messageButton14
            // 
            this.messageButton14.Enable = false;
            this.messageButton14.ID = "HOJIN007No";
            this.messageButton14.Text = "いいえ(&N)";
            this.messageButton14.Tooltip = "このまま別表五（一）を閉じます";
            // 
            // messageButton15
            // 
            this.messageButton15.Enable = false;
            this.messageButton15.ID = "HOJIN015OK";
            this.messageButton15.Text = "&OK";
            this.messageButton15.Tooltip = "事業所情報の入力画面を開きます\r\n（第十号様式、第２２号の２様式を開いている場合は閉じます）";
            // 
            // messageButton16
            // 
            this.messageButton16.Enable = false;
            this.messageButton16.ID = "HOJIN015Cancel";
            this.messageButton16.Text = "キャンセル";
            this.messageButton16.Tooltip = "「eLTaxを利用」のチェックボックスをOFFに戻します";
            // 
            // messageButton17
            // 
            this.messageButton17.Enable = false;
            this.messageButton17.ID = "HOJIN016Yes";
            this.messageButton17.Text = "はい(&Y)";
            this.messageButton17.Tooltip = "地方公共団体コードの入力に戻ります";
            // 
            // messageButton18
            // 
            this.messageButton18.Enable = false;
            this.messageButton18.ID = "HOJIN016No";
            this.messageButton18.Text = "いいえ(&N)";
            this.messageButton18.Tooltip = "このまま事業所情報の入力画面を閉じます";
            // 
            // messageButton19
            // 
            this.messageButton19.Enable = false;
            this.messageButton19.ID = "HOJIN017Yes";
            this.messageButton19.Text = "はい(&Y)";
            this.messageButton19.Tooltip = "事業所情報の入力画面を開いて、地方公共団体コードの入力を行います";
            // 
            // messageButton20
            // 
            this.messageButton20.Enable = false;
            this.messageButton20.ID = "HOJIN017No";
            this.messageButton20.Text = "いいえ(&N)";
            this.messageButton20.Tooltip = "このまま保存します";
            // 
            // messageButton21
            // 
            this.messageButton21.Enable = false;
            this.messageButton21.ID = "HOJIN018OK";
            this.messageButton21.Text = "&OK";
            this.messageButton21.Tooltip = "既存の内容を消去して事業所情報からデータを受入ます";
            // 
            // messageButton22
            // 
            this.messageButton22.Enable = false;
            this.messageButton22.ID = "HOJIN018Cancel";
            this.messageButton22.Text = "キャンセル";
            this.messageButton22.Tooltip = "データ受入を中止します";
            // 
            // messageButton23
            // 
            this.messageButton23.Enable = false;
            this.messageButton23.ID = "HOJIN021OK";
            this.messageButton23.Text = "&OK";
            this.messageButton23.Tooltip = "削除した帳票データをクリアします";
            // 
            // messageButton24
            // 
            this.messageButton24.Enable = false;
            this.messageButton24.ID = "HOJIN021Cancel";
            this.messageButton24.Text = "キャンセル";
            this.messageButton24.Tooltip = "「帳票メニューの設定」画面に戻ります";
            // 
            // messageButton25
            // 
            this.messageButton25.Enable = false;
            this.messageButton25.ID = "HOJIN022OK";
            this.messageButton25.Text = "&OK";
            this.messageButton25.Tooltip = "このデータの予定申告データ作成を続行します";
            // 
            // messageButton26
            // 
            this.messageButton26.Enable = false;
            this.messageButton26.ID = "HOJIN022Cancel";
            this.messageButton26.Text = "キャンセル";
            this.messageButton26.Tooltip = "このデータの予定申告データ作成は中止します";
            // 
            // messageButton27
            // 
            this.messageButton27.Enable = false;
            this.messageButton27.ID = "HOJINCancel";
            this.messageButton27.Text = "キャンセル";
            this.messageButton27.Tooltip = "";
            // 
            // messageButton28
            // 
            this.messageButton28.Enable = false;
            this.messageButton28.ID = "HOJINYes";
            this.messageButton28.Text = "はい(&Y)";
            this.messageButton28.Tooltip = "";
            // 
            // messageButton29
            // 
            this.messageButton29.Enable = false;
            this.messageButton29.ID = "HOJINNo";
            this.messageButton29.Text = "いいえ(&N)";
            this.messageButton29.Tooltip = "";
            // 
            // messageButton30
            // 
            this.messageButton30.Enable = false;
            this.messageButton30.ID = "HOJIN068Yes";
            this.messageButton30.Text = "はい(&Y)";
            this.messageButton30.Tooltip = "提出先地方公共団体の入力画面を開いて、提出先名の選択を行います";
            // 
            // messageButton31
            // 
            this.messageButton31.Enable = false;
            this.messageButton31.ID = "HOJIN068No";
            this.messageButton31.Text = "いいえ(&N)";
            this.messageButton31.Tooltip = "このまま保存します";
            // 
            // messageButton32
            // 
            this.messageButton32.Enable = false;
            this.messageButton32.ID = "HOJIN079Cancel";
            this.messageButton32.Text = "キャンセル";
            this.messageButton32.Tooltip = "データ受入を中止します";
            // 
            // messageButton33
            // 
            this.messageButton33.Enable = false;
            this.messageButton33.ID = "HOJIN079OK";
            this.messageButton33.Text = "&OK";
            this.messageButton33.Tooltip = "既存の内容を消去して法人税別表六（二十一）からデータを受入ます";
            // 
            // FormMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(764, 543);
            this.Name = "FormMain";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.MdiChildActivate += new System.EventHandler(this.FormMain_MdiChildActivate);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.Controls.SetChildIndex(this._FormMainBaseUnpinnedTabAreaRight, 0);
            this.Controls.SetChildIndex(this._FormMainBaseUnpinnedTabAreaLeft, 0);
            this.Controls.SetChildIndex(this._FormMainBaseUnpinnedTabAreaBottom, 0);
            this.Controls.SetChildIndex(this._FormMainBaseUnpinnedTabAreaTop, 0);
            this.Controls.SetChildIndex(this.windowDockingArea2, 0);
            this.Controls.SetChildIndex(this.UCDataListRecentOpen, 0);
            this.Controls.SetChildIndex(this._FormMainBaseAutoHideControl, 0);

            ((System.ComponentModel.ISupportInitialize)(this.mainMenuDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabbedMdiManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).EndInit();
            this.windowDockingArea2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.dockableWindow1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
