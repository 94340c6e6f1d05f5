/*
 * Switches the menu tables in D_.T between the current MainMenu and the menu from the embedded
 * MenuData_Yotei.xml. While the switch is on, the previous menu is kept in MainMenuBK.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using System.Data;

using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    public static class MenuConvert
    {
        /// <summary>
        /// 予定納税通知印字のON／OFF時
        /// </summary>
        /// <param name="isYotei_">予定納税通知印字チェック</param>
        /// <param name="D_">dataset</param>
        public static void YoteiMenuEdit(bool isYotei_, DataManager D_)
        {
            //予定納税通知印字チェック時
            if (isYotei_)
            {
                //予定納税通知印字用のデータセットを作成し中身に通常用データを代入。
                MainMenuDataSet yoteiMenuDs = new MainMenuDataSet();

                Assembly myAssembly_2 = Assembly.GetExecutingAssembly();
                Stream myStream_2 = myAssembly_2.GetManifestResourceStream("Hand.Fendevio.Hojin29.MenuData_Yotei.xml");
                StreamReader myStreamReader_2 = new StreamReader(myStream_2, Encoding.GetEncoding("UTF-8"));

                //管理データ取得
                yoteiMenuDs.ReadXml(myStreamReader_2);
                // hasBackup is read before MainMenu is replaced. Switching on twice therefore
                // keeps the first backup instead of saving the MenuData_Yotei.xml menu as the
                // backup.
                bool hasBackup = D_.T.Tables.Contains("MainMenuBK") && D_.T.Tables["MainMenuBK"].Rows.Count > 0;
                DataSet ds = new DataSet();
                // The copy is renamed inside a separate DataSet, so it never shares a name with a
                // table in D_.T.
                ds.Tables.Add(D_.T.Tables["MainMenu"].Copy());
                ds.Tables["MainMenu"].TableName = "MainMenuBK";
                D_.T.Tables.Remove("MainMenu");
                D_.T.Tables.Add(yoteiMenuDs.Tables["MainMenu"].Copy());
                // A non-empty MainMenuBK already holds the regular menu and is kept; otherwise any
                // earlier MainMenuBK is dropped first because Add would fail on a duplicate table name.
                if (!hasBackup)
                {
                    if (D_.T.Tables.Contains("MainMenuBK") && D_.T.Tables.CanRemove(D_.T.Tables["MainMenuBK"]))
                    {
                        D_.T.Tables.Remove("MainMenuBK");
                    }
                    D_.T.Tables.Add(ds.Tables["MainMenuBK"].Copy());
                }
            }
            else //OFF時
            {
                // The string indexer returns null when MainMenuBK is absent. With no backup rows
                // nothing changes. MainMenu is removed before the rename because table names must
                // be unique in the collection.
                if (D_.T.Tables["MainMenuBK"] != null && D_.T.Tables["MainMenuBK"].Rows.Count > 0)
                {
                    D_.T.Tables.Remove("MainMenu");
                    D_.T.Tables["MainMenuBK"].TableName = "MainMenu";
                }                
            }
        }
    }
}
