/*
 * Brings a loaded file up to the current field layout and menu by choosing conversion steps from
 * its FileEdition and FileVersion. MatchingVersion is the entry point. It first moves any data
 * still in OldT into the new tables. It then runs the field conversions in a fixed order:
 * Convert28V20, ConvertOld_28To29, then Convert29V20. Last, it merges the menu templates embedded
 * as XML resources into MainMenu, or into MainMenuBK when isYotei holds, and renumbers SORT so
 * that visible entries come first. Every step edits D in place, and only the edition and version
 * checks decide which steps run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.IO;
using System.Reflection;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    public class ConvertOpen
    {
        /// <summary>
        /// Any exception is passed on to the caller, including the LambdaException from a failed
        /// move to the new tables. Steps that already ran before the failure are not undone here.
        /// </summary>
        public static void MatchingVersion(DataManager D)
        {
            try
            {
                // The move runs before anything else, so every later conversion reads and writes
                // the moved data.
                if (D.OldT.Tables.Count > 0)
                {
                    //新DBへ移動
                    MoveToNewDB(D);
                }
                //一時対応 2016v2.0準備版、2017v1.0準備版で変更。
                double fileVersion = Convert.ToDouble(D.FileVersion);
                // && binds tighter than ||, so this block runs for every 2016 file and for 2017
                // files at version 1 or lower. For example, a 2016 file at 2.5 skips Convert28V20
                // but still gets ConvertOld_28To29, Convert29V20 and the menu rebuild. A 2017 file
                // at 1.0 gets only Convert29V20 and the menu rebuild.
                if (D.FileEdition == "2016" ||
                    D.FileEdition == "2017" && fileVersion <= 1)
                {
                    if (D.FileEdition == "2016")
                    {
                        if (fileVersion < 2)
                        {
                            //2016v1.0から2016v2.0へ変換          
                            Convert28V20(D);
                        }
                        //2016法人のv4.0から2016法人のv5.0へ変更
                        ConvertOld_28To29(D);
                    }
                    //2016から2017へ変換
                    Convert29V20(D);
                    //メニューの情報を更新
                    MainMenuDataSet mds_teiki = new MainMenuDataSet();
                    // mds_teiki is filled from MenuData.xml and mds_yotei from MenuData_Yotei.xml.
                    // Both are read fresh from resources embedded in this assembly.
                    MainMenuDataSet mds_yotei = new MainMenuDataSet();
                    //定期申告の管理データ取得
                    Assembly myAssembly = Assembly.GetExecutingAssembly();
                    mds_teiki.Clear();

                    // GetManifestResourceStream returns null for a resource name that is not
                    // embedded, and the StreamReader constructor then throws. A renamed resource
                    // therefore stops the whole conversion.
                    Stream myStream = myAssembly.GetManifestResourceStream("Hand.Fendevio.Hojin29.MenuData.xml");
                    StreamReader myStreamReader = new StreamReader(myStream, Encoding.GetEncoding("UTF-8"));
                    mds_teiki.ReadXml(myStreamReader);
                    //予定納税の管理データ取得
                    mds_yotei.Clear();

                    myStream = myAssembly.GetManifestResourceStream("Hand.Fendevio.Hojin29.MenuData_Yotei.xml");
                    myStreamReader = new StreamReader(myStream, Encoding.GetEncoding("UTF-8"));
                    mds_yotei.ReadXml(myStreamReader);

                    // isYotei is true only when X_SHINKOKUKBNkubunCD is exactly 27. It decides
                    // which table receives the MenuData.xml template and is also passed to every
                    // renumbering pass below.
                    bool isYotei = D["X_SHINKOKUKBNkubunCD"].I == 27;

                    //メニューを更新、追加
                    if (isYotei)//予定納税チェックOn
                    {
                        // While isYotei holds, MainMenuBK keeps the menu built from MenuData.xml
                        // and MainMenu holds the MenuData_Yotei.xml menu. Each table is therefore
                        // merged with its own template.
                        MenuManager.DeleteMenuData(mds_teiki.Tables["MainMenu"], D.T.Tables["MainMenuBK"]);
                        MenuManager.UpdateMenuData(mds_teiki.Tables["MainMenu"], D.T.Tables["MainMenuBK"]);
                        MenuManager.AddMenuData(mds_teiki.Tables["MainMenu"], D.T.Tables["MainMenuBK"]);
                        //予定納税の場合、通常メニューにあるものを反映
                        MenuManager.UpdateMenuData(mds_yotei.Tables["MainMenu"], D.T.Tables["MainMenu"]);
                        MenuManager.AddMenuData(mds_yotei.Tables["MainMenu"], D.T.Tables["MainMenu"]);
                    }
                    else
                    {
                        // Without isYotei, the MenuData.xml template goes straight into MainMenu.
                        // Any MainMenuBK is dropped, because that table is used only while isYotei
                        // holds.
                        MenuManager.DeleteMenuData(mds_teiki.Tables["MainMenu"], D.T.Tables["MainMenu"]);
                        MenuManager.UpdateMenuData(mds_teiki.Tables["MainMenu"], D.T.Tables["MainMenu"]);
                        MenuManager.AddMenuData(mds_teiki.Tables["MainMenu"], D.T.Tables["MainMenu"]);
                        if (D.T.Tables.Contains("MainMenuBK"))
                        {
                            D.T.Tables.Remove("MainMenuBK");
                        }
                    }
                    // The ordering passes run after the template merge, oldest first, with
                    // ConvertMenu last. ConvertMenu compacts the SORT values the earlier passes
                    // assign, so it must come after them.
                    if (D.FileEdition == "2016")
                    {
                        if (fileVersion < 2)
                        {
                            //メニューの入れ替え（v1.0からv2.0へ）          
                            ConvertMenu28V1To28V2(D, mds_teiki.Tables["MainMenu"], isYotei);
                        }
                        //メニューを更新。
                        ConvertMenu28To29(D, mds_teiki.Tables["MainMenu"], isYotei);
                    }
                    ConvertMenu(D, mds_teiki.Tables["MainMenu"], isYotei);
                }
                //2017v1.0以降だった場合。
                if (D.FileEdition == "2017" && fileVersion > 1.0004)
                {
                    //2017v1.8以前だった場合。
                    if (fileVersion <= 1.0008)
                    {
                        //印鑑録の出力を一指示
                        D["C06500_T_1_1_35"].A = FieldAttribute.Normal2;
                    }
                    //2017v1.12以前だった場合。
                    if (fileVersion <= 1.0012)
                    {
                        //メニューの情報を更新
                        MainMenuDataSet mds_teiki = new MainMenuDataSet();
                        // This block is reached only for 2017 files above 1.0004 and at most
                        // 1.0012. A 2017 file above 1.0 but not above 1.0004 matches neither block
                        // and is left unchanged. The merge repeats the one in the first block, but
                        // afterwards only ConvertMenu is applied.
                        MainMenuDataSet mds_yotei = new MainMenuDataSet();
                        //定期申告の管理データ取得
                        Assembly myAssembly = Assembly.GetExecutingAssembly();
                        mds_teiki.Clear();

                        Stream myStream = myAssembly.GetManifestResourceStream("Hand.Fendevio.Hojin29.MenuData.xml");
                        StreamReader myStreamReader = new StreamReader(myStream, Encoding.GetEncoding("UTF-8"));
                        mds_teiki.ReadXml(myStreamReader);
                        //予定納税の管理データ取得
                        mds_yotei.Clear();

                        myStream = myAssembly.GetManifestResourceStream("Hand.Fendevio.Hojin29.MenuData_Yotei.xml");
                        myStreamReader = new StreamReader(myStream, Encoding.GetEncoding("UTF-8"));
                        mds_yotei.ReadXml(myStreamReader);

                        // The same check as in the first block, so both blocks put the
                        // MenuData.xml template in the same table.
                        bool isYotei = D["X_SHINKOKUKBNkubunCD"].I == 27;

                        //メニューを更新、追加
                        if (isYotei)//予定納税チェックOn
                        {
                            MenuManager.DeleteMenuData(mds_teiki.Tables["MainMenu"], D.T.Tables["MainMenuBK"]);
                            MenuManager.UpdateMenuData(mds_teiki.Tables["MainMenu"], D.T.Tables["MainMenuBK"]);
                            MenuManager.AddMenuData(mds_teiki.Tables["MainMenu"], D.T.Tables["MainMenuBK"]);
                            //予定納税の場合、通常メニューにあるものを反映
                            MenuManager.UpdateMenuData(mds_yotei.Tables["MainMenu"], D.T.Tables["MainMenu"]);
                            MenuManager.AddMenuData(mds_yotei.Tables["MainMenu"], D.T.Tables["MainMenu"]);
                        }
                        else
                        {
                            MenuManager.DeleteMenuData(mds_teiki.Tables["MainMenu"], D.T.Tables["MainMenu"]);
                            MenuManager.UpdateMenuData(mds_teiki.Tables["MainMenu"], D.T.Tables["MainMenu"]);
                            MenuManager.AddMenuData(mds_teiki.Tables["MainMenu"], D.T.Tables["MainMenu"]);
                            if (D.T.Tables.Contains("MainMenuBK"))
                            {
                                D.T.Tables.Remove("MainMenuBK");
                            }
                        }
                        //メニューを更新。
                        ConvertMenu(D, mds_teiki.Tables["MainMenu"], isYotei);
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Runs only for 2016 files below 2.0. It adjusts read-only attributes, removes whole forms
        /// and deletes single fields. A field whose attribute is already RONLY_SEL keeps it in
        /// every case here.
        /// </summary>
        private static void Convert28V20(DataManager D)
        {
            //スバル法テラス関係の帳票の非表示化 対象フィールド名修正
            if (D["H01010_T_8_1_3"].A != FieldAttribute.RONLY_SEL)
            {
                D["H01010_T_8_1_3"].A = FieldAttribute.RONLY_SEL_UJ;
            }
            // 事業税の青色繰越欠損 繰越の計は計算フィールドにする
            if (D["H06020_T_1_1_24"].A != FieldAttribute.RONLY_SEL_UJ && D["H06020_T_1_1_24"].A != FieldAttribute.RONLY_SEL)
            {
                // This branch is reached only when the attribute is neither RONLY_SEL_UJ nor
                // RONLY_SEL. A nonzero C value then gives RONLY_SEL, and zero gives RONLY_SEL_UJ.
                if (D["H06020_T_1_1_24"].C != 0)
                {
                    D["H06020_T_1_1_24"].A = FieldAttribute.RONLY_SEL;
                }
                else
                {
                    D["H06020_T_1_1_24"].A = FieldAttribute.RONLY_SEL_UJ;
                }
            }
            //所得金額が0なら住民税減免・事業税減免理由非表示
            if (D["H04000_T_14_1_1"].I == 0)
            {
                if (D["H04000_T_2_2_11"].A != FieldAttribute.RONLY_SEL)
                {
                    D["H04000_T_2_2_11"].A = FieldAttribute.RONLY_SEL_UJ;
                }
            }
            // 削除テーブル削除
            List<string> list = new List<string>();

            // The form ids are collected first and then removed together by the single
            // DeleteFormIdDatas call below.
            list.Add("HT0042"); // 取崩明細1
            list.Add("HT0035"); // 繰入明細2
            list.Add("HT0029"); // 特別勘定金額の損金算入額等の計算明細

            D.DeleteFormIdDatas(list);
			
			//旧利子割還付金額
            D.DeleteField("C10000_T_1_2_8");
            D.DeleteField("C10002_T_1_2_8");

            //別表七（一）土地譲渡損失対象資産取得価額の損金不算入額等の計算
            D.DeleteField("C22020_T_1_1_10");
            D.DeleteField("C22021_T_1_1_10");
        }

        /// <summary>
        /// Moves H06023, H06024 and H06025 right after H06020, and H06043 right after H06040, among
        /// the level-1 HOJIN entries, and makes them visible. It works on MainMenuBK when isYotei_
        /// holds, otherwise on MainMenu. The four ids are selected by id, so hidden rows are found
        /// as well.
        /// </summary>
        private static void ConvertMenu28V1To28V2(DataManager D_, DataTable newTable_, bool isYotei_)
        {
            //予定納税チェック時か否かで処理分け
            string tableName = isYotei_ ? "MainMenuBK" : "MainMenu";
            //表示位置を直接管理
            DataRow[] dr = D_.T.Tables[tableName].Select(
                            "KUBUN = 'HOJIN' AND " +
                                "(VISIBLE = 'true' OR ID = 'H06023' OR ID = 'H06024' OR ID = 'H06025' OR ID = 'H06043') AND " +
                                "LEVEL = 1",
                            "SORT");
            //可変メニュー対応
            int[] startSortList = { -1, -1, -1, -1 };//非表示から表示に々替わるメニュー番号
            // -1 marks a slot whose anchor entry was not met. The slot order matches
            // startSortList: slots 0 to 2 follow H06020, and slot 3 follows H06040.
            int[] nextSortList = { -1, -1, -1, -1};//交替時に使用する数値(非表示に交替メニュー番号を代入してください。)

            int k = 1;//連番
            // Example with sorted rows H06020, H06023, X. H06020 gets SORT 1 and reserves 2, 3 and
            // 4, leaving k at 4; k++ then makes 5. H06023 records index 1 and is skipped, and X
            // gets 5. Afterwards H06023 takes SORT 2 and becomes visible, and 3 and 4 stay unused
            // when H06024 and H06025 are absent.
            for (int i = 0; i < dr.Length; i++)
            {
                // Target entries are not numbered here. Their index into dr is kept so their SORT
                // can be set after all other rows have been numbered.
                switch (dr[i]["ID"].ToString())
                {
                    case "H06023":
                        startSortList[0] = i;//表示に変更するメニュー番号入り
                        continue;
                    case "H06024":
                        startSortList[1] = i;
                        continue;
                    case "H06025":
                        startSortList[2] = i;
                        continue;
                    case "H06043":
                        startSortList[3] = i;
                        continue;

                }
                dr[i]["SORT"] = k;
                switch (dr[i]["ID"].ToString())
                {
                    case "H06020":
                        //BK番号
                        nextSortList[0] = k += 1;
                        nextSortList[1] = k += 1;
                        nextSortList[2] = k += 1;
                        break;
                    case "H06040":
                        nextSortList[3] = k += 1;
                        break;
                }

                k++;
            }

            //表示に変更する番号が入っているのなら表示。
            for (int j = 0; j < startSortList.Length; j++)
            {
                // A target row is moved only when both it and its anchor were found. If the anchor
                // is missing, the slot stays -1 and the row keeps its old SORT and visibility.
                if (startSortList[j] >= 0 && nextSortList[j] > 0)
                {
                    dr[startSortList[j]]["SORT"] = nextSortList[j];
                    dr[startSortList[j]]["VISIBLE"] = true;
                }
            }
        }

        /// <summary>
        /// Uses the same slot reservation as ConvertMenu28V1To28V2. H06370 and H06510 get the two
        /// SORT values right after H06350, one and two above it, and are made visible. The table is
        /// chosen by isYotei_ in the same way.
        /// </summary>
        private static void ConvertMenu28To29(DataManager D_, DataTable newTable_, bool isYotei_)
        {
            //予定納税チェック時か否かで処理分け
            string tableName = isYotei_ ? "MainMenuBK" : "MainMenu";
            DataRow[] dr = D_.T.Tables[tableName].Select(
                            "KUBUN = 'HOJIN' AND " +
                            "(VISIBLE = 'true' OR ID = 'H06370' OR ID = 'H06510') AND " + 
                            "LEVEL = 1",
                            "SORT");
            //可変メニュー対応
            int[] startSortList = { -1, -1 };//非表示から表示に々替わるメニュー番号
            int[] nextSortList = { -1, -1 };//交替時に使用する数値(非表示に交替メニュー番号を代入してください。)

            int k = 1;//連番
            for (int i = 0; i < dr.Length; i++)
            {
                switch (dr[i]["ID"].ToString())
                {
                    case "H06370":
                        startSortList[0] = i;//表示に変更するメニュー番号入り
                        continue;
                    case "H06510":
                        startSortList[1] = i;
                        continue;
                }
                dr[i]["SORT"] = k;
                switch (dr[i]["ID"].ToString())
                {
                    case "H06350":
                        //BK番号
                        nextSortList[0] = k += 1;
                        nextSortList[1] = k += 1;
                        break;
                }

                k++;

            }
            //表示に変更する番号が入っているのなら表示。
            for (int j = 0; j < startSortList.Length; j++)
            {
                // If H06350 is not among the selected rows, both slots stay -1 and neither target
                // row changes.
                if (startSortList[j] >= 0 && nextSortList[j] >0)
                {
                    dr[startSortList[j]]["SORT"] = nextSortList[j];
                    dr[startSortList[j]]["VISIBLE"] = true;
                }
            }
        }
        #region 28→28v2のデータベースのコンバート
        /// <summary>
        /// 旧複写対象税務伺相違フィールド削除
        /// </summary>
        /// <param name="D">汎用クラス</param>
        private static void ConvertOld_28To29(DataManager D)
        {
            //別表一(二)複写対象税務伺相違
            D.DeleteField("K01000_T_2_1_13");
            D.DeleteField("K01000_T_2_1_17");
            D.DeleteField("K01000_T_4_1_2");		
			//法人基本情報複写対象税務伺相違
            D.DeleteField("H03010_T_1_2_22");
            D.DeleteField("H03010_T_1_2_23");
            //損金経理計
            D.DeleteField("H04000_T_2_1_3");
            D.DeleteField("H04000_T_2_2_3");
            //別表一･二(三)(令和元年度追加コンバート)
            D.DeleteField("H05020_T_2_3_1");
            D.DeleteField("H05020_T_2_4_5");
            D.DeleteField("H05020_T_2_5_5");
            D.DeleteField("H05020_T_2_6_5");
            //別表六（一）
            D.DeleteField("H06010_T_1_1_1");
            D.DeleteField("H06010_T_1_1_2");
            D.DeleteField("H06010_T_1_1_3");
            D.DeleteField("H06010_T_1_1_4");
            D.DeleteField("H06010_T_1_1_6");
            D.DeleteField("H06010_T_1_1_7");
            D.DeleteField("H06010_T_1_2_1");
            D.DeleteField("H06010_T_1_2_2");
            D.DeleteField("H06010_T_1_2_3");
            D.DeleteField("H06010_T_1_2_4");
            D.DeleteField("H06010_T_1_2_6");
            D.DeleteField("H06010_T_1_2_7");
            D.DeleteField("H06010_T_1_3_1");
            D.DeleteField("H06010_T_1_3_2");
            D.DeleteField("H06010_T_1_3_3");
            D.DeleteField("H06010_T_1_3_4");
            D.DeleteField("H06010_T_1_3_6");
            D.DeleteField("H06010_T_1_3_7");
            D.DeleteField("H06010_T_1_3_14");
            D.DeleteField("H06010_T_3_1_3");
            D.DeleteField("H06010_T_3_2_1");
            D.DeleteField("H06010_T_3_2_2");
            D.DeleteField("H06010_T_3_2_3");
            //旧税制明白表に印字する
            D.DeleteField("H06310_T_1_1_8");
            //別表十(十五)
            D.DeleteField("H06260_T_1_2_12");
            D.DeleteField("H06260_T_1_2_13");
            D.DeleteField("H06260_T_1_2_14");
            D.DeleteField("H06260_T_1_7_1");
            D.DeleteField("H06260_T_1_7_2");
            D.DeleteField("H06260_T_1_7_3");
            //付加価値所要内訳書計
            D.DeleteField("H11012_T_1_2_15");
            //利子割額還付金額損金不算入額
            D.DeleteField("LITRAN_T_2_1_10");
            D.DeleteField("LITRAN_T_2_2_10");
            D.DeleteField("LITRAN_T_2_3_10");
            D.DeleteField("LITRAN_T_2_4_10");
            D.DeleteField("LITRAN_T_2_5_10");
            D.DeleteField("LITRAN_T_2_6_10");
            //調整控除損金不算入額
            D.DeleteField("LFUKEN_T_2_3_7");
            D.DeleteField("LFUKEN_T_2_4_7");
            D.DeleteField("LFUKEN_T_2_5_7");
            D.DeleteField("LFUKEN_T_2_7_7");
            //旧一括償却資産損金不算入額等の計算
            D.DeleteField("C06440_T_0_0_CALC");
            // Removes C06440_T_1_1_1 through C06440_T_1_3_5, 15 fields in all, after the CALC
            // field above.
            for (int i = 1; i <= 5; i++)
            {
                D.DeleteField("C06440_T_1_1_" + i);
                D.DeleteField("C06440_T_1_2_" + i);
                D.DeleteField("C06440_T_1_3_" + i);
            }
            D.DeleteField("C06440_T_5_1_1");
            D.DeleteField("C06440_T_5_1_2");
            //旧被先等法税額控除の計算明細
            D.DeleteField("C09200_T_0_0_CALC");
            // The _1_1_, _1_2_ and _1_4_ series run to 24, while _1_3_ stops at 23, so _1_3_ gets
            // its own loop below.
            for (int i = 1; i <= 24; i++)
            {
                D.DeleteField("C09200_T_1_1_" + i);
                D.DeleteField("C09200_T_1_2_" + i);
                D.DeleteField("C09200_T_1_4_" + i);
            }
            for (int i = 1; i <= 23; i++)
            {
                D.DeleteField("C09200_T_1_3_" + i);
            }
        }
        #endregion

        #region 28→29のデータベースのコンバート
        /// <summary>
        /// Applied to every file the first block of MatchingVersion accepts. It inserts two rows
        /// into HTEKIY1, sets two field attributes to RONLY_SEL_UJ and deletes a set of fields.
        /// </summary>
        private static void Convert29V20(DataManager D)
        {
            //付加価値所要内訳書 別表五(四)事業所(16>20へ変更)
            for (int i = 31; i < D.T.Tables["HTEKIY1"].Rows.Count; i++)
            {
                // Rows from index 31 onward get VIEWIDX = index + 3 before the inserts below push
                // them down by two. For example, the row at 31 gets 34 and ends up at index 33.
                DataRow dr = D.T.Tables["HTEKIY1"].Rows[i];
                dr.BeginEdit();
                dr["VIEWIDX"] = (i + 3);
                dr.EndEdit();
            }

            // Inserting at 31 twice, first with VIEWIDX 33 and then 32, leaves 32 at index 31 and
            // 33 at index 32, just ahead of the renumbered rows. InsertAt appends when 31 is past
            // the end, so a shorter table gets both rows at its end and the loop above changes
            // nothing.
            for (int i = 2; i > 0; i--)
            {
                DataRow dr = D.T.Tables["HTEKIY1"].NewRow();
                dr["VIEWIDX"] = (31 + i);
                D.T.Tables["HTEKIY1"].Rows.InsertAt(dr, 31);
            }

            //期限内納付税額等の計算 <表記凍結>
            D["H06320_T_1_1_4"].A = FieldAttribute.RONLY_SEL_UJ;

            //交際費損金不算入額の計算 <表記凍結>
            D["C06500_T_1_1_10"].A = FieldAttribute.RONLY_SEL_UJ;

            //旧基準年度の課税標準額等の計算
            D.DeleteField("HT0036_T_0_0_CALC");
            // The HT0036 fields are removed in series of 9, 3, 4, 5 and 5, after the CALC field.
            for (int i = 1; i <= 9; i++)
            {
                D.DeleteField("HT0036_T_1_1_" + i);
            }
            for (int i = 1; i <= 3; i++)
            {
                D.DeleteField("HT0036_T_1_2_" + i);
            }
            for (int i = 1; i <= 4; i++)
            {
                D.DeleteField("HT0036_T_1_3_" + i);
            }
            for (int i = 1; i <= 5; i++)
            {
                D.DeleteField("HT0036_T_1_4_" + i);
                D.DeleteField("HT0036_T_1_5_" + i);
            }
            //その他の法人税特別控除額等の計算明細
            D.DeleteField("HT0024_T_1_3_1");

            //積立金等の明細
            D.DeleteField("CSYKEI_T_1_1_7");
            D.DeleteField("CSYKEI_T_1_1_8");
            D.DeleteField("CSYKEI_T_1_1_15");
            D.DeleteField("CSYKEI_T_1_1_17");
        }
        #endregion

        /// <summary>
        /// Renumbers level-1 SORT separately for HOJIN and TIHOU entries. Visible rows get 1 to n
        /// in their current order. Hidden rows follow, in the order given by the template table
        /// newTable_.
        /// </summary>
        private static void ConvertMenu(DataManager D_, DataTable newTable_, bool isYotei_)
        {
            //予定納税チェック時か否かで処理分け
            string tableName = isYotei_ ? "MainMenuBK" : "MainMenu";
            //前書の表示位置を直接管理
            DataRow[] dr = D_.T.Tables[tableName].Select("KUBUN = 'HOJIN' AND VISIBLE = 'true' AND LEVEL = 1", "SORT");
            // i is not reset after the visible rows, so the hidden rows continue from n + 1.
            int i = 1;
            foreach (DataRow myDataRow in dr)
            {
                myDataRow["SORT"] = i;
                i++;
            }
            dr = D_.T.Tables[tableName].Select("KUBUN = 'HOJIN' AND VISIBLE = 'false' AND LEVEL = 1", "SORT");

            //非表示の前書の表示位置をアップデート
            DataRow[] dr2 = newTable_.Select();
            // A hidden row takes the SORT of the template row with the same ID and KUBUN. Rows
            // missing from the template keep their old SORT and are ordered among the others by
            // it. Example: 3 visible rows become 1 to 3; hidden X (template SORT 10) and Y
            // (template 5) are then reselected as Y, X and numbered 4 and 5.
            foreach (DataRow r in dr)
            {
                foreach (DataRow r2 in dr2)
                {
                    if (r["ID"].ToString() == r2["ID"].ToString() && r["KUBUN"].ToString() == r2["KUBUN"].ToString())
                    {
                        r["SORT"] = r2["SORT"];
                        break;
                    }
                }
            }
            // Selected again because the earlier selection was ordered by the old SORT values, not
            // the ones just copied in.
            dr = D_.T.Tables[tableName].Select("KUBUN = 'HOJIN' AND VISIBLE = 'false' AND LEVEL = 1", "SORT");
            foreach (DataRow myDataRow in dr)
            {
                myDataRow["SORT"] = i;
                i++;
            }
            //通常の表示位置を直接管理
            dr = D_.T.Tables[tableName].Select("KUBUN = 'TIHOU' AND VISIBLE = 'true' AND LEVEL = 1", "SORT");
            // i restarts at 1 because TIHOU entries are numbered on their own, apart from HOJIN.
            i = 1;
            foreach (DataRow myDataRow in dr)
            {
                myDataRow["SORT"] = i;
                i++;
            }
            dr = D_.T.Tables[tableName].Select("KUBUN = 'TIHOU' AND VISIBLE = 'false' AND LEVEL = 1", "SORT");

            //非表示の通常の表示位置をアップデート
            dr2 = newTable_.Select();
            foreach (DataRow r in dr)
            {
                foreach (DataRow r2 in dr2)
                {
                    if (r["ID"].ToString() == r2["ID"].ToString() && r["KUBUN"].ToString() == r2["KUBUN"].ToString())
                    {
                        r["SORT"] = r2["SORT"];
                        break;
                    }
                }
            }
            dr = D_.T.Tables[tableName].Select("KUBUN = 'TIHOU' AND VISIBLE = 'false' AND LEVEL = 1", "SORT");
            foreach (DataRow myDataRow in dr)
            {
                myDataRow["SORT"] = i;
                i++;
            }
        }

        /// <summary>
        /// D.T.Clear empties the rows of every table in T but keeps the tables. MainMenuBK from
        /// OldT is then carried over before Utility.MoveToNewDB moves the rest, and its rows in
        /// OldT are cleared first.
        /// </summary>
        private static void MoveToNewDB(DataManager D)
        {
            try
            {
                D.T.Clear();
                if (D.OldT.Tables.Contains("MainMenuBK"))
                {
                    if (D.T.Tables.Contains("MainMenuBK"))
                    {
                        D.T.Tables.Remove("MainMenuBK");
                    }
                    // A copy is added because a DataTable can belong to only one DataSet. Any
                    // existing MainMenuBK is removed before this line because Tables.Add rejects a
                    // duplicate name.
                    D.T.Tables.Add(D.OldT.Tables["MainMenuBK"].Copy());
                    D.OldT.Tables["MainMenuBK"].Rows.Clear();
                }

                //新DBへ移行
                if (Utility.MoveToNewDB(D, null, true) == false)
                {
                    // A false return becomes an exception that MatchingVersion passes on, so none
                    // of the conversions run after a failed move.
                    throw new LambdaException("ConvertOpen : DB移行失敗");
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
