/*
 * Base for tests that drive the real main window. The constructor gives each instance its own
 * temporary folder for settings and data, replaces message boxes with a hook that records every
 * message and answers it, and shows FormMain; Dispose closes the windows, removes the hook and
 * deletes the folder. The helpers act as a user would: Click presses a menu or toolbar item by its
 * text, Open shows a form by its menu key, Editor finds the form's edit box, and WhenShown acts on
 * the next modal dialog. D reads the window's private data manager by reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Hojin29;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Tests
{
    /// <summary>
    /// メイン画面を開くテストの土台：作業フォルダと設定、メッセージの応答、メニュー・ダイアログの操作
    /// </summary>
    public abstract class MainWindowTest : IDisposable
    {
        /// <summary>
        /// A new GUID per instance keeps test folders apart; Dispose deletes the whole tree,
        /// including the config and data subfolders.
        /// </summary>
        protected readonly string folder = Path.Combine(Path.GetTempPath(), "Hojin29Test" + Guid.NewGuid().ToString("N"));
        protected readonly FormMain main;

        /// <summary>表示されたメッセージ（タイトル：本文）</summary>
        protected readonly List<string> messages = new List<string>();

        /// <summary>
        /// 確認（OK/キャンセル）は OK、保存するか等の問い（はい/いいえ）は question_ で答える
        /// </summary>
        protected MainWindowTest(DialogResult question_)
        {
            // Set before FormMain is built, so configuration found through XDG_CONFIG_HOME lands
            // under the test folder.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(this.folder, "config"));
            ConfigManager.GetInstance().Setting.CurrentDirectory = Path.Combine(this.folder, "data");
            Directory.CreateDirectory(this.DataFolder);
            // Each message is recorded as caption：text. OK and OK/Cancel boxes get OK, and every
            // other button set gets question_, so the subclass decides Yes/No questions.
            MessageManager.TestAnswer = (text, caption, buttons, icon) =>
            {
                this.messages.Add(caption + "：" + text);
                return buttons == MessageBoxButtons.OK || buttons == MessageBoxButtons.OKCancel ? DialogResult.OK : question_;
            };
            this.main = new FormMain();
            this.main.Show();
            // DoEvents lets work queued during Show run before the test body starts.
            Application.DoEvents();
        }

        public void Dispose()
        {
            // Modified is cleared before closing, so the windows close without unsaved changes in
            // the open data.
            this.D.Modified = false;
            foreach (Form child in this.main.MdiChildren)
            {
                child.Close();
            }
            this.main.Close();
            // The hook is a static member, so it is cleared before another test class installs its
            // own.
            MessageManager.TestAnswer = null;
            Directory.Delete(this.folder, true);
        }

        protected string DataFolder
        {
            get { return ConfigManager.GetInstance().Setting.CurrentDirectory; }
        }

        /// <summary>
        /// メイン画面が開いているデータ
        /// </summary>
        protected DataManager D
        {
            // Reads FormMainBase's private _dataManager field through reflection on every access,
            // so the value always follows the data the window has open right now.
            get { return (DataManager)typeof(FormMainBase).GetField("_dataManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.main); }
        }

        /// <summary>
        /// メニュー・ツールバーの項目を押す
        /// </summary>
        protected void Click(string text_)
        {
            // Looks through every ToolStrip under the main window, drop-down items included, and
            // clicks the first enabled item with exactly this text. First throws if there is none.
            Controls<ToolStrip>(this.main).SelectMany(s => Items(s.Items)).First(i => i.Text == text_ && i.Enabled).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Depth-first walk: each item is yielded before the items of its drop-down.
        /// </summary>
        protected static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items_)
        {
            foreach (ToolStripItem item in items_)
            {
                yield return item;
                ToolStripDropDownItem drop = item as ToolStripDropDownItem;
                if (drop != null)
                {
                    foreach (ToolStripItem child in Items(drop.DropDownItems))
                    {
                        yield return child;
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first walk over the control tree, each match before its children. The (T)(object)
        /// cast is needed because T has no constraint.
        /// </summary>
        protected static IEnumerable<T> Controls<T>(Control parent_)
        {
            foreach (Control c in parent_.Controls)
            {
                if (c is T)
                {
                    yield return (T)(object)c;
                }
                foreach (T t in Controls<T>(c))
                {
                    yield return t;
                }
            }
        }

        /// <summary>
        /// 帳票画面をメニューのキー key_ で開く
        /// </summary>
        protected FormMDIBase Open(string key_)
        {
            // The same key is passed as both arguments. DoEvents lets the form appear before
            // SearchChildForm looks it up by that key.
            this.main.TyouhyouShow(key_, key_);
            Application.DoEvents();
            return this.main.SearchChildForm(key_);
        }

        /// <summary>
        /// 事業年度 H29.4.1～H30.3.31（12 か月）を入力する
        /// </summary>
        protected static void FullYear(DataManager d_)
        {
            // Holds pairs of field suffix and value; the loop steps by two, so period[i] completes
            // the X_JIGYONENDO field name and period[i + 1] is its value.
            string[] period = { "FROMyy", "29", "FROMmm", "4", "FROMdd", "1", "TOyy", "30", "TOmm", "3", "TOdd", "31" };
            for (int i = 0; i < period.Length; i += 2)
            {
                d_["X_JIGYONENDO" + period[i]].SS = period[i + 1];
            }
        }

        /// <summary>
        /// 画面の編集コントロール
        /// </summary>
        protected static laTextBox Editor(FormMDIBase form_)
        {
            return Controls<laTextBox>(form_).First(t => t.Name == "laTextBox1");
        }

        /// <summary>
        /// 次に開くモーダルの T で act_ を行う
        /// </summary>
        protected static void WhenShown<T>(Action<T> act_) where T : Form
        {
            // ShowDialog blocks the test's call, so a timer ticking every 50 ms looks for a
            // visible modal T and runs act_ inside the dialog's message loop. The timer is
            // disposed before act_, so it acts only once. It must be armed before the click that
            // opens the dialog.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal);
                if (form != null)
                {
                    timer.Dispose();
                    act_(form);
                }
            };
            timer.Start();
        }

        /// <summary>
        /// 帳票ツリーで区分 section_ の下に表示されている帳票のキー
        /// </summary>
        protected string[] Tree(string section_)
        {
            // Uses the first TreeView found and the top-level node whose Text is section_, then
            // returns the Name of each child. First throws if the section is missing.
            return Controls<TreeView>(this.main).First().Nodes.Cast<TreeNode>().First(n => n.Text == section_).Nodes.Cast<TreeNode>().Select(n => n.Name).ToArray();
        }
    }
}
