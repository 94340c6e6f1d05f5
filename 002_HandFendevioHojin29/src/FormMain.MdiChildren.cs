/*
 * Creates, configures and shows the main form's MDI child windows, and keeps the toolbar and menu
 * enabled states in step with the active child and the loaded data. GetMdiChildInstance turns a
 * string id into a new form that shares _dataManager. A few ids pick their form class from values
 * already in _dataManager. SettingMdi names that form id_ + "_" + kubun_, attaches it to this
 * form, wires its state-change events and shows it. That same name is the key
 * GetProcessSelectToolEnable matches when MenuEnableSet recomputes tool states, which happens on
 * child activation, after a settings reset and after calculation in the C20000 and C20001 forms.
 */
using System;
using System.IO;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using Infragistics.Win.UltraWinToolbars;

namespace Hand.Fendevio.Hojin29
{
    public partial class FormMain : FormMainBase
    {
        /// <summary>
        /// Maps an id to a new child form instance, passing every form the same _dataManager so all
        /// windows read and write one data set. The match is exact and case-sensitive, and an id
        /// with no case returns null, so callers must check for null before configuring the result.
        /// Each call builds a fresh instance; reuse of an open window is decided by the caller
        /// through the window name, not here.
        /// </summary>
        private FormMDIBase GetMdiChildInstance(string id_)
        {
            // Stays null unless one of the cases below assigns it, which is how an unknown id is
            // reported to the caller.
            FormMDIBase mdi = null;

            switch (id_)
            {
                case "K01000":
                    mdi = new Table_K01000(_dataManager);
                    break;
                case "KYOTEI":
                    mdi = new Table_KYOTEI(_dataManager);
                    break;
                case "KZKIHO":
                    mdi = new Table_KZKIHO(_dataManager);
                    break;
                case "KZDAIS":
                    mdi = new Table_KZDAIS(_dataManager);
                    break;
                case "KZTMP1":
                    mdi = new Table_KZTMP1(_dataManager);
                    break;
                case "KZTMP2":
                    mdi = new Table_KZTMP2(_dataManager);
                    break;
                case "MEMO00":
                    mdi = new Table_MEMO(_dataManager);
                    break;
                case "H01011":
                    mdi = new Table_H01011(_dataManager);
                    break;
                case "H01012":
                    mdi = new Table_H01012(_dataManager);
                    break;
                case "H01021":
                    mdi = new Table_H01021(_dataManager);
                    break;
                case "H01022":
                    mdi = new Table_H01022(_dataManager);
                    break;
                case "H02000":
                    mdi = new Table_H02000(_dataManager);
                    break;
                case "H03010":
                    mdi = new Table_H03010(_dataManager);
                    break;
                case "H04000":
                    mdi = new Table_H04000(_dataManager);
                    break;
                case "H05010":
                    mdi = new Table_H05010(_dataManager);
                    break;
                case "H05020":
                    mdi = new Table_H05020(_dataManager);
                    break;
                case "H06013":
                    mdi = new Table_H06013(_dataManager);
                    break;
                case "H06020":
                    mdi = new Table_H06020(_dataManager);
                    break;
                case "H06023":
                    mdi = new Table_H06023(_dataManager);
                    break;
                case "H06024":
                    mdi = new Table_H06024(_dataManager);
                    break;
                case "H06025":
                    mdi = new Table_H06025(_dataManager);
                    break;
                case "H06022":
                    mdi = new Table_H06022(_dataManager);
                    break;
                case "H06030":
                    mdi = new Table_H06030(_dataManager);
                    break;
                case "H06031":
                    mdi = new Table_H06031(_dataManager);
                    break;
                case "H06040":
                    mdi = new Table_H06040(_dataManager);
                    break;
                case "H06043":
                    mdi = new Table_H06043(_dataManager);
                    break;
                case "H06042":
                    mdi = new Table_H06042(_dataManager);
                    break;
                case "H06060":
                    mdi = new Table_H06060(_dataManager);
                    break;
                case "H06070":
                    mdi = new Table_H06070(_dataManager);
                    break;
                case "H06261":
                    mdi = new Table_H06261(_dataManager);
                    break;
                case "H06262":
                    mdi = new Table_H06262(_dataManager);
                    break;
                case "H06170":
                    mdi = new Table_H06170(_dataManager);
                    break;
                case "H06490":
                    mdi = new Table_H06490(_dataManager);
                    break;
                case "H06520":
                    mdi = new Table_H06520(_dataManager);
                    break;
                case "H06500":
                    mdi = new Table_H06500(_dataManager);
                    break;
                case "H06340":
                    mdi = new Table_H06340(_dataManager);
                    break;
                case "H06350":
                    mdi = new Table_H06350(_dataManager);
                    break;
                case "H06370":
                    mdi = new Table_H06370(_dataManager);
                    break;
                case "H06510":
                    mdi = new Table_H06510(_dataManager);
                    break;
                case "H06380":
                    mdi = new Table_H06380(_dataManager);
                    break;
                case "H06390":
                    mdi = new Table_H06390(_dataManager);
                    break;
                case "H06256":
                    mdi = new Table_H06256(_dataManager);
                    break;
                case "H06200":
                    mdi = new Table_H06200(_dataManager);
                    break;
                case "H06201":
                    mdi = new Table_H06201(_dataManager);
                    break;
                case "H07010":
                    mdi = new Table_H07010(_dataManager);
                    break;
                case "H07020":
                    mdi = new Table_H07020(_dataManager);
                    break;
                case "H07030":
                    mdi = new Table_H07030(_dataManager);
                    break;
                case "H08000":
                    mdi = new Table_H08000(_dataManager);
                    break;
                case "H08020":
                    mdi = new Table_H08020(_dataManager);
                    break;
                case "H10070":
                    mdi = new Table_H10070(_dataManager);
                    break;
                case "H11010":
                    mdi = new Table_H11010(_dataManager);
                    break;
                case "H11012":
                    mdi = new Table_H11012(_dataManager);
                    break;
                case "H11020":
                    mdi = new Table_H11020(_dataManager);
                    break;
                case "H14020":
                    mdi = new Table_H14020(_dataManager);
                    break;
                case "H14040":
                     mdi = new Table_H14040(_dataManager);
                     break;
                case "H15000":
                    mdi = new Table_H15000(_dataManager);
                    break;
                case "H16010":
                    mdi = new Table_H16010(_dataManager);
                    break;
                case "H16020":
                    mdi = new Table_H16020(_dataManager);
                    break;
                case "H16040":
                    mdi = new Table_H16040(_dataManager);
                    break;
                case "H16060":
                    mdi = new Table_H16060(_dataManager);
                    break;
                case "H16070":
                    mdi = new Table_H16070(_dataManager);
                    break;
                case "H16080":
                    mdi = new Table_H16080(_dataManager);
                    break;
                case "H16090":
                    mdi = new Table_H16090(_dataManager);
                    break;
                case "H16100":
                    mdi = new Table_H16100(_dataManager);
                    break;
                case "H18000":
                    mdi = new Table_H18000(_dataManager);
                    break;
                case "HKANPU":
                    mdi = new Table_HKANPU(_dataManager);
                    break;
                case "HTEKIY":
                    mdi = new Table_HTEKIY(_dataManager);
                    break;
                case "HSAIEK":
                    mdi = new Table_HSAIEK(_dataManager);
                    break;
                case "HT0037":
                    mdi = new Table_HT0037(_dataManager);
                    break;
                case "HT0002":
                    mdi = new Table_HT0002(_dataManager);
                    break;
                case "HT0046":
                    mdi = new Table_HT0046(_dataManager);
                    break;
                case "HT0038":
                    mdi = new Table_HT0038(_dataManager);
                    break;
                case "HT0053":
                    mdi = new Table_HT0053(_dataManager);
                    break;
                case "HT0049":
                    mdi = new Table_HT0049(_dataManager);
                    break;
                case "HT0043":
                    mdi = new Table_HT0043(_dataManager);
                    break;
                case "HT0051":
                    mdi = new Table_HT0051(_dataManager);
                    break;
                case "HT0047":
                    mdi = new Table_HT0047(_dataManager);
                    break;
                case "HT0006":
                    mdi = new Table_HT0006(_dataManager);
                    break;
                case "HT0048":
                    mdi = new Table_HT0048(_dataManager);
                    break;
                case "HT0052":
                    mdi = new Table_HT0052(_dataManager);
                    break;
                case "HT0007":
                    mdi = new Table_HT0007(_dataManager);
                    break;
                case "HT0015":
                    mdi = new Table_HT0015(_dataManager);
                    break;
                case "HT0044":
                    mdi = new Table_HT0044(_dataManager);
                    break;
                case "HT0050":
                    mdi = new Table_HT0050(_dataManager);
                    break;
                case "HT0018":
                    mdi = new Table_HT0018(_dataManager);
                    break;
                case "HT0045":
                    mdi = new Table_HT0045(_dataManager);
                    break;
                case "HT0019":
                    mdi = new Table_HT0019(_dataManager);
                    break;
                case "HT0023":
                    mdi = new Table_HT0023(_dataManager);
                    break;
                case "HT0024":
                    mdi = new Table_HT0024(_dataManager);
                    break;
                case "HT0026":
                    mdi = new Table_HT0026(_dataManager);
                    break;
                case "HT0027":
                    mdi = new Table_HT0027(_dataManager);
                    break;
                case "HT0040":
                    mdi = new Table_HT0040(_dataManager);
                    break;
                case "HT0030":
                    mdi = new Table_HT0030(_dataManager);
                    break;
                case "HT0041":
                    mdi = new Table_HT0041(_dataManager);
                    break;
                case "HT0054":
                    mdi = new Table_HT0054(_dataManager);
                    break;
                case "HT0032":
                    mdi = new Table_HT0032(_dataManager);
                    break;
                case "HT0033":
                    mdi = new Table_HT0033(_dataManager);
                    break;
                case "HT0034":
                    mdi = new Table_HT0034(_dataManager);
                    break;
                case "CKYOTU":
                     // The form class depends on the declaration kind stored under
                     // "X_SHINKOKUKBNkubunCD": when it equals ShinkokuKubun.地方税 the _1 variant is
                     // built, and any other value gives the _0 variant. Changing that value later
                     // does not swap an already open window, because the choice is made only at
                     // construction.
                     if (_dataManager["X_SHINKOKUKBNkubunCD"].I == (int)ShinkokuKubun.地方税)
                         mdi = new Table_CKYOTU_1(_dataManager);
                     else
                         mdi = new Table_CKYOTU_0(_dataManager);
                    break;
                case "CJIGYO":
                    // Two stored values pick one of six variants. "K01000_T_1_1_40" selects the
                    // outer branch (1 versus anything else), then "CKYOTU_T_3_1_2" selects within
                    // it: 1, 2, or any other value. For example, 1 and 2 give Table_CJIGYO_5, 1
                    // and 0 give Table_CJIGYO_3, 0 and 1 give Table_CJIGYO_1, and 0 and 3 give
                    // Table_CJIGYO_0.
                    if (_dataManager["K01000_T_1_1_40"].C == 1)
                    {
                        if (_dataManager["CKYOTU_T_3_1_2"].C == 1)
                        {
                            mdi = new Table_CJIGYO_4(_dataManager);
                        }
                        else if (_dataManager["CKYOTU_T_3_1_2"].C == 2)
                        {
                            mdi = new Table_CJIGYO_5(_dataManager);
                        }
                        else
                        {
                            mdi = new Table_CJIGYO_3(_dataManager);
                        }
                    }
                    else
                    {
                         if (_dataManager["CKYOTU_T_3_1_2"].C == 1)
                             mdi = new Table_CJIGYO_1(_dataManager);
                         else if (_dataManager["CKYOTU_T_3_1_2"].C == 2)
                             mdi = new Table_CJIGYO_2(_dataManager);
                         else
                             mdi = new Table_CJIGYO_0(_dataManager);
                    }
                     
                    break;
                case "C06002":
                    mdi = new Table_C06002(_dataManager);
                    break;
                case "C06003":
                    mdi = new Table_C06003(_dataManager);
                    break;
                case "C06100":
                    mdi = new Table_C06100(_dataManager);
                    break;
                case "C06110":
                    mdi = new Table_C06110(_dataManager);
                    break;
                case "C06230":
                    mdi = new Table_C06230(_dataManager);
                    break;
                // This id builds the same class as "C06230". The two windows stay distinct only
                // because SettingMdi names each one with its own id, so lookups by name and the
                // per-name tool rules treat them separately.
                case "C20230":
                    mdi = new Table_C06230(_dataManager);
                    break;
                case "C06430":
                    mdi = new Table_C06430(_dataManager);
                    break;
                case "C06500":
                    mdi = new Table_C06500(_dataManager);
                    break;
                case "C06520":
                    mdi = new Table_C06520(_dataManager);
                    break;
                case "C06522":
                    mdi = new Table_C06522(_dataManager);
                    break;
                case "C06523":
                    mdi = new Table_C06523(_dataManager);
                    break;
                case "C06524":
                    mdi = new Table_C06524(_dataManager);
                    break;
                case "C06530":
                    mdi = new Table_C06530(_dataManager);
                    break;
                case "C06532":
                    mdi = new Table_C06532(_dataManager);
                    break;
                case "C06540":
                    mdi = new Table_C06540(_dataManager);
                    break;
                case "C06550":
                    mdi = new Table_C06550(_dataManager);
                    break;
                case "C06560":
                    mdi = new Table_C06560(_dataManager);
                    break;
                case "C06570":
                    mdi = new Table_C06570(_dataManager);
                    break;
                case "C06900":
                    mdi = new Table_C06900(_dataManager);
                    break;
                case "C06140":
                    mdi = new Table_C06140(_dataManager);
                    break;
                case "C07001":
                    mdi = new Table_C07001(_dataManager);
                    break;
                case "C10000":
                    // When "K01000_T_1_1_40" is 1, this id and "C10001" both build Table_C10002.
                    // The two ids are still told apart by the window name SettingMdi assigns.
                    if (_dataManager["K01000_T_1_1_40"].C != 1)//単一会社
                        mdi = new Table_C10000(_dataManager);
                    else
                        mdi = new Table_C10002(_dataManager);
                    break;
                case "C10001":
                    if (_dataManager["K01000_T_1_1_40"].C != 1)//単一会社
                        mdi = new Table_C10001(_dataManager);
                    else
                        mdi = new Table_C10002(_dataManager);
                    break;
                case "C20000":
                    mdi = new Table_C20000(_dataManager);
                    // Only the C20000 and C20001 forms get this subscription, so that a
                    // recalculation inside them can re-evaluate the "処理選択" tool. That tool's state
                    // for these forms depends on calculated table values, see the C20000_TIHOU
                    // rule in GetProcessSelectToolEnable.
                    mdi.AfterCalcurate += new FormMDIBase.InvokeAfterCalcurate(_form_AfterCalcurate);
                    break;
                case "C20001":
                    mdi = new Table_C20001(_dataManager);
                    mdi.AfterCalcurate += new FormMDIBase.InvokeAfterCalcurate(_form_AfterCalcurate);
                    break;
                case "C22020":
                    if (_dataManager["K01000_T_1_1_40"].C != 1)//単一会社
                        mdi = new Table_C22020(_dataManager);
                    else
                        mdi = new Table_C22021(_dataManager);
                    break;
                case "C20300":
                    mdi = new Table_C20300(_dataManager);
                    break;
                case "CIRYOU":
                    mdi = new Table_CIRYOU(_dataManager);
                    break;
                case "NKYOTU":
                    mdi = new Table_NKYOTU(_dataManager);
                    break;
                case "NFUKE1":
                    mdi = new Table_NFUKE1(_dataManager);
                    break;
                case "NSICHO":
                    mdi = new Table_NSICHO(_dataManager);
                    break;
                case "LITRAN":
                    mdi = new Table_LITRAN(_dataManager);
                    break;
                case "LFUKEN":
                    mdi = new Table_LFUKEN(_dataManager);
                    break;
                case "LSICHO":
                    mdi = new Table_LSICHO(_dataManager);
                    break;
                case "LKURIC":
                    mdi = new Table_LKURIC(_dataManager);
                    break;
                case "DKIHON":
                    mdi = new Table_DKIHON(_dataManager);
                    break;
                case "DORGNZ":
                    mdi = new Table_DORGNZ(_dataManager);
                    break;
                case "DZAIMU":
                    mdi = new Table_DZAIMU(_dataManager);
                    break;
                case "DSOUFU":
                    mdi = new Table_DSOUFU(_dataManager);
                    break;
            }
          
            // Returns null for any id not listed above.
            return mdi;
        }

        /// <summary>
        /// Opens a window only for "H06170", using the same id_ + "_" + kubun_ naming as the normal
        /// path. When a window with that name already exists it is activated instead of duplicated.
        /// For any other id with no existing window, mdi stays null and nothing happens.
        /// </summary>
        protected void MakeMdiChildDebug(string id_, string kubun_, string text_)
        {
            FormMDIBase mdi = null;

            if (!IsMdiChildExistence(id_ + "_" + kubun_))
            {
                switch (id_)
                {
                    case "H06170":
                        mdi = new Table_H06170(_dataManager);
                        break;
                }
                if (mdi != null)
                {
                    SettingMdi(mdi, id_, kubun_, text_);
                }
             }
            else
            {
                ActivateMdi(id_ + "_" + kubun_);
            }
        }

        /// <summary>
        /// Runs after a calculation in a subscribed child form and refreshes only the "処理選択" tool.
        /// It recomputes the value against whichever child is active, not necessarily the form that
        /// raised the event. Other ids fall through with no effect.
        /// </summary>
        private void _form_AfterCalcurate(string ID_, string fieldNo_, DataRow row_)
        {
            switch (ID_)
            {
                case "C20000":
                case "C20001":
                    // BeginUpdate is paired with EndUpdate in the finally block, so the toolbar's
                    // batched update is closed even if the enable check throws.
                    Toolbars.BeginUpdate();
                    try
                    {
                        // With no active child the tool is disabled without calling
                        // GetProcessSelectToolEnable.
                        bool flg = (this.ActiveMdiChild != null)
                        && GetProcessSelectToolEnable("処理選択", this.ActiveMdiChild.Name);
                        this.MenuEnableSetSub("処理選択", flg);
                    }
                    finally
                    {
                        Toolbars.EndUpdate();
                    }
                    break;
            }
        }

        /// <summary>
        /// Configures a form that is used as a dialog owned by this main form rather than as an MDI
        /// child. DialogFormMainBase is set in place of MdiParent, the icon is copied from this
        /// form, and the method neither shows nor activates the form. The event wiring and message
        /// manager match SettingMdi, so state changes in the dialog still reach the main form's
        /// handlers.
        /// </summary>
        public void SettingMdiDialog(FormMDIBase mdi_, string id_, string kubun_, string text_)
        {
            try
            {
                // At a DPI other than 96 the title label is undocked during setup and re-docked to
                // Top afterwards. The as-cast yields null for any other form type, and the
                // exception that follows is absorbed by the empty catch, so other dialogs skip
                // this step and setup continues.
                if (ControlsManager.GetInstance().DPI != 96f)
                {
                    (mdi_ as Dialog_C06000JIgyoZeiMenjyo).titleLabel.Dock = DockStyle.None;
                }
            }
            catch
            {
            }

            // Layout is suspended before scrolling and property changes so the form lays out once,
            // at ResumeLayout.
            mdi_.SuspendLayout();
            mdi_.ControlScroll();

            // The name uses the same id_ + "_" + kubun_ format as MDI children, so the per-name
            // tool rules can match dialogs as well.
            mdi_.Name = id_ + "_" + kubun_;
            mdi_.Text = text_;
            // This link to the main form replaces MdiParent, which keeps the form out of the MDI
            // child collection and out of ActiveMdiChild.
            mdi_.DialogFormMainBase = this;
            mdi_.MessageMan = messageManagerKobetu;
            mdi_.ChangeOverWriteState += ChangeOverWeiteState;
            mdi_.ChangeSelectComboBox += ChangeSelectComboBox;
            mdi_.ChangeRowEditState += ChangeRowEditState;
            mdi_.ChangeCellEditState += ChangeCellEditState;
            mdi_.ChangeSaveState += ChangeSaveState;
            mdi_.ChangePageState += ChangePageState;
            mdi_.Icon = Icon;
            mdi_.CalcColor = configManager.Setting.ColorIndex;
            mdi_.SetContextMenuStrip(contextMenuStrip1);

            try
            {
                if (ControlsManager.GetInstance().DPI != 96f)
                {
                    (mdi_ as Dialog_C06000JIgyoZeiMenjyo).titleLabel.Dock = DockStyle.Top;
                }
            }
            catch
            {
            }

            // Resumes layout after the title label is re-docked to Top, so the docked layout is
            // computed with everything already set.
            mdi_.ResumeLayout();
        }

        /// <summary>
        /// Builds a child window from a form produced by GetMdiChildInstance. The order matters:
        /// layout is suspended, DPI-sensitive containers are undocked, the name, parent and event
        /// handlers are set, the icon is chosen by kubun_, the form is shown, color and context
        /// menu are applied, containers are re-docked to Fill, and only then is layout resumed and
        /// the window activated. Each call adds handlers, so it is meant for a newly created form.
        /// </summary>
        private void SettingMdi(FormMDIBase mdi_,string id_,string kubun_,string text_)
        {
            mdi_.SuspendLayout();
            try
            {
                // Only at a DPI other than 96, the listed forms have their main tab control or
                // split container undocked before the form is shown. Each case casts to the class
                // the factory builds for that id. If the cast or access fails, the empty catch
                // lets setup continue with docking unchanged.
                if (ControlsManager.GetInstance().DPI != 96f)
                {
                    switch (id_)
                    {
                        case "KZTMP1":
                            (mdi_ as Table_KZTMP1).tabControl1.Dock = DockStyle.None;
                            break;
                        case "KZTMP2":
                            (mdi_ as Table_KZTMP2).tabControl1.Dock = DockStyle.None;
                            break;
                        case "H14040":
                            (mdi_ as Table_H14040).splitContainer1.Dock = DockStyle.None;
                            break;
                        case "H16010":
                            (mdi_ as Table_H16010).splitContainer1.Dock = DockStyle.None;
                            break;
                        case "H16020":
                           (mdi_ as Table_H16020).splitContainer1.Dock = DockStyle.None;
                            break;
                        case "H16040":
                            (mdi_ as Table_H16040).splitContainer1.Dock = DockStyle.None;
                            break;
                    }
                }
            }
            catch
            {
            }

            // Scrolling is set up while the DPI-sensitive containers are still undocked.
            mdi_.ControlScroll();

            // This name is the key for finding an open window and for the tool rules, e.g. id
            // "H01011" with kubun "HOJIN" gives "H01011_HOJIN".
            mdi_.Name = id_ + "_" + kubun_;
            mdi_.Text = text_;
            // Setting MdiParent before Show makes the form open inside this window as an MDI
            // child.
            mdi_.MdiParent = this;
            mdi_.MessageMan = messageManagerKobetu;
            mdi_.ChangeOverWriteState += ChangeOverWeiteState;
            mdi_.ChangeSelectComboBox += ChangeSelectComboBox;
            mdi_.ChangeRowEditState += ChangeRowEditState;
            mdi_.ChangeCellEditState += ChangeCellEditState;
            mdi_.ChangeSaveState += ChangeSaveState;
            mdi_.ChangePageState += ChangePageState;

            // Picks the icon from the kubun_ category. A kubun_ outside these six values leaves
            // whatever icon the form already has.
            if (kubun_ == "KIHON")
                mdi_.Icon = global::Hand.Fendevio.Hojin29.Properties.Resources.Kihon;
            else  if (kubun_ == "HOJIN")
                mdi_.Icon = global::Hand.Fendevio.Hojin29.Properties.Resources.Hojinzei;
            else if (kubun_ == "TIHOU")
                mdi_.Icon = global::Hand.Fendevio.Hojin29.Properties.Resources.Tihouzei;
            else if (kubun_ == "NOFU")
                mdi_.Icon = global::Hand.Fendevio.Hojin29.Properties.Resources.Nofusho;
            else if (kubun_ == "ITIRAN")
                mdi_.Icon = global::Hand.Fendevio.Hojin29.Properties.Resources.Itiran;
            else if (kubun_ == "DENSHI")
                mdi_.Icon = global::Hand.Fendevio.Hojin29.Properties.Resources.Denshi;

            // The form is shown before CalcColor and the context menu are applied, and before its
            // containers are re-docked.
            mdi_.Show();
            mdi_.CalcColor = configManager.Setting.ColorIndex;
            mdi_.SetContextMenuStrip(contextMenuStrip1);

            try
            {
                // Restores Fill docking for the same forms undocked above, now that the form has
                // been shown at the current DPI. The cast and access failures are absorbed the
                // same way as in the first block.
                if (ControlsManager.GetInstance().DPI != 96f)
                {
                    switch (id_)
                    {
                        case "KZTMP1":
                            (mdi_ as Table_KZTMP1).tabControl1.Dock = DockStyle.Fill;
                            break;
                        case "KZTMP2":
                            (mdi_ as Table_KZTMP2).tabControl1.Dock = DockStyle.Fill;
                            break;
                        case "H14040":
                            (mdi_ as Table_H14040).splitContainer1.Dock = DockStyle.Fill;
                            break;
                        case "H16010":
                            (mdi_ as Table_H16010).splitContainer1.Dock = DockStyle.Fill;
                            break;
                        case "H16020":
                            (mdi_ as Table_H16020).splitContainer1.Dock = DockStyle.Fill;
                            break;
                        case "H16040":
                            (mdi_ as Table_H16040).splitContainer1.Dock = DockStyle.Fill;
                            break;
                    }
                }
            }
            catch
            {
            }

            // Resumes layout after re-docking, so the Fill layout is computed once for the final
            // size.
            mdi_.ResumeLayout();

            // Brings the new child to the front as the active MDI child.
            mdi_.Activate();

        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Recomputes the enabled state of the menu and toolbar items from the loaded data and the
        /// active child, then lets the base class apply its own rules. Both the toolbar and the
        /// report tree are held in update mode while items change, and both are released in the
        /// finally block even if a lookup throws.
        /// </summary>
        public override void MenuEnableSet()
        {
            // Most items below are enabled only while IsDataAlive is true.
            bool flg = _dataManager.IsDataAlive;

            Toolbars.BeginUpdate();
            this.TreeTyohyo.BeginUpdate();

            try
            {
                MenuEnableSetSub("あて名印刷", flg);
                MenuEnableSetSub("基本情報", flg);
                MenuEnableSetSub("法人税", flg);
                MenuEnableSetSub("地方税", flg);
                MenuEnableSetSub("納付書", flg);
                MenuEnableSetSub("一覧", flg);
                MenuEnableSetSub("電子申告", flg);
                MenuEnableSetSub("納付書伝送ファイル作成", flg);
                // Enabled only when data is loaded, the declaration kind is not 27, the status is
                // not DataStatusType.Denshi and the data is not read-only. All four conditions
                // must hold, and the next item uses the same rule.
                MenuEnableSetSub("減価償却データ連動",
                    (_dataManager["X_SHINKOKUKBNkubunCD"].I != 27 && _dataManager["X_STATUS"].S != DataStatusType.Denshi.ToString() && !_dataManager.IsReadOnly)
                    && flg);

                MenuEnableSetSub("テキストファイルの出力",
                    (_dataManager["X_SHINKOKUKBNkubunCD"].I != 27 && _dataManager["X_STATUS"].S != DataStatusType.Denshi.ToString() && !_dataManager.IsReadOnly)
                    && flg);

                // These two items ignore IsDataAlive and depend only on the declaration kind not
                // being 27.
                MenuEnableSetSub("帳票メニューの設定", _dataManager["X_SHINKOKUKBNkubunCD"].I != 27);
                MenuEnableSetSub("OCR印刷", _dataManager["X_SHINKOKUKBNkubunCD"].I != 27);

                // Each of the three child-specific tools is disabled when no child is active.
                // Otherwise its state comes from GetProcessSelectToolEnable with the active
                // child's name.
                bool flgtool = this.ActiveMdiChild != null
                    && GetProcessSelectToolEnable("処理選択", this.ActiveMdiChild.Name);
                MenuEnableSetSub("処理選択", flgtool);

                flgtool = this.ActiveMdiChild != null && GetProcessSelectToolEnable("印字設定", this.ActiveMdiChild.Name);
                MenuEnableSetSub("印字設定", flgtool);

                flgtool = this.ActiveMdiChild != null && GetProcessSelectToolEnable("印刷プレビュー", this.ActiveMdiChild.Name);
                MenuEnableSetSub("印刷プレビュー", flgtool);
            }
            finally
            {
                // Both EndUpdate calls run in the finally block, so neither control is left in
                // update mode.
                Toolbars.EndUpdate();
                this.TreeTyohyo.EndUpdate();
            }

            // The base implementation runs after the local updates have been released, outside the
            // batched update.
            base.MenuEnableSet();
        }

        /// <summary>
        /// Decides whether a tool is enabled for a window name of the form id_kubun. It returns
        /// false for an empty or null name, for an unknown processType_, and for any name not
        /// listed under "処理選択". Under "印刷プレビュー" the default is inverted: listed names are disabled
        /// and every other name is enabled, so "H06060_HOJIN" gives false while "H01011_HOJIN"
        /// gives true.
        /// </summary>
        protected override bool GetProcessSelectToolEnable(string processType_, string formName_)
        {
            // Starts as false, so any path that assigns nothing reports the tool as disabled.
            bool flg = false;

            if (string.IsNullOrEmpty(formName_))
            {
                return flg;
            }

            if (processType_ == "処理選択")
            {
                switch (formName_)
                {
                    case "H01011_HOJIN":
                        // Enabled only when the declaration kind equals ShinkokuKubun.確定.
                        flg = _dataManager["X_SHINKOKUKBNkubunCD"].I == (int)ShinkokuKubun.確定;
                        break;
                    case "H03010_HOJIN":
                    case "H04000_HOJIN":
                    case "H05010_HOJIN":
                    case "H06350_HOJIN":
                    case "H06370_HOJIN":
                    case "H06380_HOJIN":
                    case "H06261_HOJIN":
                    case "H07010_HOJIN":
                    case "H07030_HOJIN":
                    case "H08000_HOJIN":
                    case "H11010_HOJIN":
                    case "H11012_HOJIN":
                    case "H14010_HOJIN":
                    case "H16010_HOJIN":
                    case "H16020_HOJIN":
                    case "H16040_HOJIN":
                    case "H16060_HOJIN":
                    // These names, including this TIHOU one, always enable the tool regardless of
                    // the data.
                    case "CKYOTU_TIHOU":
                        flg = true;
                        break;
                    case "C06002_TIHOU":
                    case "C06003_TIHOU":
                        // The opposite of the CKYOTU rule: enabled for every declaration kind
                        // except ShinkokuKubun.地方税.
                        flg = _dataManager["X_SHINKOKUKBNkubunCD"].I != (int)ShinkokuKubun.地方税;
                        break;
                    case "C20000_TIHOU":
                    case "C20001_TIHOU":
                        // For the 地方税 declaration kind, the tool is enabled only if at least one
                        // row of table "C200001" has C28 or C29 above 12.1. For example, a row
                        // with C28 = 15 enables it, while rows all at or below 12.1 leave it
                        // disabled. The "VIEWIDX" sort order does not affect the count. For other
                        // declaration kinds the tool is always enabled.
                        if (_dataManager["X_SHINKOKUKBNkubunCD"].I == (int)ShinkokuKubun.地方税)
                            flg = _dataManager.T.Tables["C200001"].Select("(C28 > 12.1) OR (C29 > 12.1)", "VIEWIDX").Length > 0;
                        else
                            flg = true;
                        break;
                    case "H06200_HOJIN":
                        // Follows MenuUtility.IsFormSelected for the "H06261" form in the "HOJIN"
                        // category, so this window's tool depends on another form's selection.
                        flg = MenuUtility.IsFormSelected(_dataManager, "H06261", "HOJIN");
                        break;
                    default:
                        break;
                }
            }
            else if (processType_ == "印字設定")
            {
                // Matches on the active child's name rather than formName_. The callers in this
                // file pass that same name, so the results agree.
                switch (this.ActiveMdiChild.Name)
                {
                    case "K01000_KIHON":
                    case "KYOTEI_KIHON":
                    case "C06002_TIHOU":
                    case "C20000_TIHOU":
                    case "H01011_HOJIN":
                    case "H01021_HOJIN":
                    case "H07010_HOJIN":
                    case "HKANPU_HOJIN":
                    case "C07001_TIHOU":
                    case "C20300_TIHOU":
                    case "C06900_TIHOU":
                        flg = true;
                        break;
                }
            }
            else if (processType_ == "印刷プレビュー")
            {
                // Preview is disabled for the listed windows and enabled for all others, including
                // names that have no other rule.
                switch (this.ActiveMdiChild.Name)
                {
                    case "KZKIHO_KIHON":
                    case "CKYOTU_TIHOU":
                    case "NKYOTU_NOFU":
                    case "DKIHON_DENSHI":
                    case "H06060_HOJIN":
                    case "H06070_HOJIN":
                    case "H06256_HOJIN":
                    case "MEMO00_KIHON":
                        flg = false;
                        break;
                    default:
                        flg = true;
                        break;
                }
            }

            // Returns the computed state. The caller applies it through MenuEnableSetSub with the
            // same tool key.
            return flg;
        }

        private void FormMain_MdiChildActivate(object sender, EventArgs e)
        {//MDI子ウインド切り替え時にメニューの使用可/不可制御
            // Menu states are recomputed first, then TreeActive runs for the newly active child.
            MenuEnableSet();
            TreeActive();
        }

        private void ultraButtonMenuSet_Click(object sender, EventArgs e)
        {
            // Reuses the toolbar click handler by building a click event for the "帳票メニューの設定" tool,
            // so the button and the toolbar item share one code path.
            ultraToolbarsManager1_ToolClick(sender, new ToolClickEventArgs(this.Toolbars.Tools["帳票メニューの設定"], null));
        }

        /// <summary>
        /// Runs the base settings reset, then empties the column settings file and resets the
        /// backup log settings, and refreshes the menus only when the base reset reports success.
        /// The two file resets run whether or not the base reset succeeded, and the base result is
        /// returned unchanged.
        /// </summary>
        protected override bool UltraSettingReset()
        {
            bool ret = base.UltraSettingReset();

            // Opening with append set to false truncates the file, creating it if it is absent,
            // and writing an empty string leaves it empty.
            using (StreamWriter sw = new StreamWriter(
                UserControlGenkaImport1.COLUMNSETTING_FILENAME, false))
            {
                sw.Write(string.Empty);
            }

            // The form is created only to call SettingFileReset and is disposed by the using block
            // without being shown.
            using (FormBackupLog fb = new FormBackupLog())
            {
                fb.SettingFileReset();
            }

            // The menu refresh is skipped when the base reset returns false.
            if (ret)
            {
                this.MenuEnableSet();
            }
            return ret;
        }
    }
}
