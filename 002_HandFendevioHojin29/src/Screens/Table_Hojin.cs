/*
 * Defines one screen class per form. Each is a TableScreen whose constructor only passes the data
 * manager and a help ID up and adds nothing else. The help ID is the HojinHelp.HP_TABLE_ constant
 * named after the class's own form, except for H06060, H06070 and H06256, which pass 0. The
 * screens' fields are generated by the base class, not declared here.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 別表一（一）
    /// </summary>
    public class Table_H01011 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_H01011, and the data manager becomes this screen's D.
        /// </summary>
        public Table_H01011(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H01011)
        {
        }
    }

    /// <summary>
    /// 別表一（一）次葉
    /// </summary>
    public class Table_H01012 : TableScreen
    {
        /// <summary>
        /// Help on F1 is HP_TABLE_H01012; nothing else is added to TableScreen.
        /// </summary>
        public Table_H01012(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H01012)
        {
        }
    }

    /// <summary>
    /// 別表一（二）
    /// </summary>
    public class Table_H01021 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_H01021; the body is empty because TableScreen does the work.
        /// </summary>
        public Table_H01021(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H01021)
        {
        }
    }

    /// <summary>
    /// 別表一（二）次葉
    /// </summary>
    public class Table_H01022 : TableScreen
    {
        /// <summary>
        /// Help is HP_TABLE_H01022, shown through TableScreen's F1 handling.
        /// </summary>
        public Table_H01022(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H01022)
        {
        }
    }

    /// <summary>
    /// 別表一　次葉
    /// </summary>
    public class Table_H02000 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_H02000; the data manager is stored by the base.
        /// </summary>
        public Table_H02000(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H02000)
        {
        }
    }

    /// <summary>
    /// 事業の状況_２
    /// </summary>
    public class Table_H03010 : TableScreen
    {
        /// <summary>
        /// Help on F1 is HP_TABLE_H03010; no behaviour beyond TableScreen.
        /// </summary>
        public Table_H03010(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H03010)
        {
        }
    }

    /// <summary>
    /// 別表二
    /// </summary>
    public class Table_H04000 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_H04000, and the data manager becomes D in the base.
        /// </summary>
        public Table_H04000(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H04000)
        {
        }
    }

    /// <summary>
    /// 別表五（一）
    /// </summary>
    public class Table_H05010 : TableScreen
    {
        /// <summary>
        /// Help is HP_TABLE_H05010; the constructor only forwards its arguments.
        /// </summary>
        public Table_H05010(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H05010)
        {
        }
    }

    /// <summary>
    /// 第六号様式別表五（二）
    /// </summary>
    public class Table_H05020 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_H05020; nothing screen-specific is added here.
        /// </summary>
        public Table_H05020(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H05020)
        {
        }
    }

    /// <summary>
    /// １項減免法人税額及び２項減免法人税額の計算
    /// </summary>
    public class Table_H06013 : TableScreen
    {
        /// <summary>
        /// Help on F1 is HP_TABLE_H06013, passed straight to TableScreen.
        /// </summary>
        public Table_H06013(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H06013)
        {
        }
    }

    /// <summary>
    /// 所得税額の控除明細
    /// </summary>
    public class Table_H06020 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_H06020; the data manager is stored by the base.
        /// </summary>
        public Table_H06020(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H06020)
        {
        }
    }

    /// <summary>
    /// 保険差益等の特別勘定の金額の計算等に関する明細書
    /// </summary>
    public class Table_H06023 : TableScreen
    {
        /// <summary>
        /// Help is HP_TABLE_H06023; the body is empty.
        /// </summary>
        public Table_H06023(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H06023)
        {
        }
    }

    /// <summary>
    /// 特別勘定損金算入限度額
    /// </summary>
    public class Table_H06024 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_H06024; there is no row selection on the screen side.
        /// </summary>
        public Table_H06024(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H06024)
        {
        }
    }

    /// <summary>
    /// 特別勘定取崩額
    /// </summary>
    public class Table_H06025 : TableScreen
    {
        /// <summary>
        /// Help on F1 is HP_TABLE_H06025, through TableScreen.OnKeyDown.
        /// </summary>
        public Table_H06025(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H06025)
        {
        }
    }

    /// <summary>
    /// 国外関連者間で行った取引の調整額
    /// </summary>
    public class Table_H06022 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_H06022; only the arguments are forwarded.
        /// </summary>
        public Table_H06022(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H06022)
        {
        }
    }

    /// <summary>
    /// 同族会社の留保金額に関する明細書（一）
    /// </summary>
    public class Table_H06030 : TableScreen
    {
        /// <summary>
        /// Help is HP_TABLE_H06030; nothing else is added.
        /// </summary>
        public Table_H06030(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H06030)
        {
        }
    }

    /// <summary>
    /// 法人税等（税金）の納付状況の明細書
    /// </summary>
    public class Table_H06040 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_H06040, and the data manager becomes D.
        /// </summary>
        public Table_H06040(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H06040)
        {
        }
    }

    /// <summary>
    /// 所得税額の控除不足額が生じた場合等の課税の特例に関する明細書
    /// </summary>
    public class Table_H06043 : TableScreen
    {
        /// <summary>
        /// Help on F1 is HP_TABLE_H06043; the body is empty.
        /// </summary>
        public Table_H06043(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H06043)
        {
        }
    }

    /// <summary>
    /// H06042
    /// </summary>
    public class Table_H06042 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_H06042; no behaviour beyond TableScreen.
        /// </summary>
        public Table_H06042(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H06042)
        {
        }
    }

    /// <summary>
    /// H06060
    /// </summary>
    public class Table_H06060 : TableScreen
    {
        /// <summary>
        /// Passes 0, so F1 on this screen opens the help contents rather than a form page.
        /// </summary>
        public Table_H06060(DataManager dataManager_)
            : base(dataManager_, 0)
        {
        }
    }

    /// <summary>
    /// H06070
    /// </summary>
    public class Table_H06070 : TableScreen
    {
        /// <summary>
        /// Also passes 0, so F1 opens the help contents.
        /// </summary>
        public Table_H06070(DataManager dataManager_)
            : base(dataManager_, 0)
        {
        }
    }

    /// <summary>
    /// 収益事業の売上及び収益一覧表
    /// </summary>
    public class Table_H06261 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_H06261; the data manager is stored by the base.
        /// </summary>
        public Table_H06261(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H06261)
        {
        }
    }

    /// <summary>
    /// 収益事業の所得金額計算書
    /// </summary>
    public class Table_H06262 : TableScreen
    {
        /// <summary>
        /// Help on F1 is HP_TABLE_H06262; nothing else is added.
        /// </summary>
        public Table_H06262(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H06262)
        {
        }
    }

    /// <summary>
    /// 寄附金の損金算入に関する明細書
    /// </summary>
    public class Table_H06170 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_H06170; only the arguments are forwarded.
        /// </summary>
        public Table_H06170(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H06170)
        {
        }
    }

    /// <summary>
    /// 交際費等の損金算入に関する明細書
    /// </summary>
    public class Table_H06490 : TableScreen
    {
        /// <summary>
        /// Help is HP_TABLE_H06490, through TableScreen's F1 handling.
        /// </summary>
        public Table_H06490(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H06490)
        {
        }
    }

    /// <summary>
    /// 貸倒引当金の計上額に関する明細書
    /// </summary>
    public class Table_H06520 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_H06520; the body is empty.
        /// </summary>
        public Table_H06520(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H06520)
        {
        }
    }

    /// <summary>
    /// 評価換え等により増加した簿価資産の少額償却
    /// </summary>
    public class Table_H06500 : TableScreen
    {
        /// <summary>
        /// Help on F1 is HP_TABLE_H06500; no screen-specific code.
        /// </summary>
        public Table_H06500(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H06500)
        {
        }
    }

    /// <summary>
    /// 給与等に係る税額控除額の計算
    /// </summary>
    public class Table_H06340 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_H06340, and the data manager becomes D.
        /// </summary>
        public Table_H06340(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H06340)
        {
        }
    }

    /// <summary>
    /// 減価償却資産の償却額の計算に関する明細書
    /// </summary>
    public class Table_H06350 : TableScreen
    {
        /// <summary>
        /// Help is HP_TABLE_H06350; nothing else is added to TableScreen.
        /// </summary>
        public Table_H06350(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H06350)
        {
        }
    }

    /// <summary>
    /// 増加試験研究費の税額控除額の計算に関する明細書
    /// </summary>
    public class Table_H06370 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_H06370; only the arguments are forwarded.
        /// </summary>
        public Table_H06370(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H06370)
        {
        }
    }

    /// <summary>
    /// 教育訓練費の明細書
    /// </summary>
    public class Table_H06510 : TableScreen
    {
        /// <summary>
        /// Help on F1 is HP_TABLE_H06510; the body is empty.
        /// </summary>
        public Table_H06510(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H06510)
        {
        }
    }

    /// <summary>
    /// 雇用者給与等支給額が増加した場合の法人税額の特別控除に関する明細書
    /// </summary>
    public class Table_H06380 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_H06380; no behaviour beyond the base.
        /// </summary>
        public Table_H06380(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H06380)
        {
        }
    }

    /// <summary>
    /// 公益社団法人又は公益財団法人等に対して寄附金を支出した場合の法人税額の特別控除額の計算に関する明細書
    /// </summary>
    public class Table_H06390 : TableScreen
    {
        /// <summary>
        /// Help is HP_TABLE_H06390; the data manager is stored by TableScreen.
        /// </summary>
        public Table_H06390(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H06390)
        {
        }
    }

    /// <summary>
    /// H06256
    /// </summary>
    public class Table_H06256 : TableScreen
    {
        /// <summary>
        /// Passes 0, so F1 opens the help contents, as for H06060 and H06070.
        /// </summary>
        public Table_H06256(DataManager dataManager_)
            : base(dataManager_, 0)
        {
        }
    }

    /// <summary>
    /// 租税公課の納付状況等に関する明細書
    /// </summary>
    public class Table_H06200 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_H06200; nothing else is added.
        /// </summary>
        public Table_H06200(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H06200)
        {
        }
    }

    /// <summary>
    /// 留保金額の計算に関する明細書
    /// </summary>
    public class Table_H06201 : TableScreen
    {
        /// <summary>
        /// Help on F1 is HP_TABLE_H06201; only the arguments are forwarded.
        /// </summary>
        public Table_H06201(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H06201)
        {
        }
    }

    /// <summary>
    /// 受取配当等の益金不算入額の明細書（控除対象配当等の額があ る場合）
    /// </summary>
    public class Table_H07010 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_H07010; the body is empty.
        /// </summary>
        public Table_H07010(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H07010)
        {
        }
    }

    /// <summary>
    /// 受取配当等の益金不算入額の明細書（控除対象配当等の額が ない場合）
    /// </summary>
    public class Table_H07020 : TableScreen
    {
        /// <summary>
        /// Help is HP_TABLE_H07020, through TableScreen.OnKeyDown.
        /// </summary>
        public Table_H07020(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H07020)
        {
        }
    }

    /// <summary>
    /// 相殺表
    /// </summary>
    public class Table_H07030 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_H07030, and the data manager becomes D.
        /// </summary>
        public Table_H07030(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H07030)
        {
        }
    }

    /// <summary>
    /// 外国人管理支配会社等の保有株式等の明細書
    /// </summary>
    public class Table_H08000 : TableScreen
    {
        /// <summary>
        /// Help on F1 is HP_TABLE_H08000; no screen-specific code.
        /// </summary>
        public Table_H08000(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H08000)
        {
        }
    }

    /// <summary>
    /// 外国関係会社の課税対象金額及び受領した剰余金の配当等の額等に係る益金不算入額の計算に関する明細書
    /// </summary>
    public class Table_H08020 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_H08020; nothing else is added.
        /// </summary>
        public Table_H08020(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H08020)
        {
        }
    }

    /// <summary>
    /// 特定同族会社の留保控除額の計算に関する明細書（同族会社以外の法人用）
    /// </summary>
    public class Table_H10070 : TableScreen
    {
        /// <summary>
        /// Help is HP_TABLE_H10070; only the arguments are forwarded.
        /// </summary>
        public Table_H10070(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H10070)
        {
        }
    }

    /// <summary>
    /// 土地の選択課税に関する明細書
    /// </summary>
    public class Table_H11010 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_H11010; the body is empty.
        /// </summary>
        public Table_H11010(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H11010)
        {
        }
    }

    /// <summary>
    /// 土地譲渡益に対する税額の計算表
    /// </summary>
    public class Table_H11012 : TableScreen
    {
        /// <summary>
        /// Help on F1 is HP_TABLE_H11012; no behaviour beyond TableScreen.
        /// </summary>
        public Table_H11012(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H11012)
        {
        }
    }

    /// <summary>
    /// 有価証券の譲渡益の課税の特例に関する明細書
    /// </summary>
    public class Table_H11020 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_H11020; the data manager is stored by the base.
        /// </summary>
        public Table_H11020(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H11020)
        {
        }
    }

    /// <summary>
    /// 四面法一部分解申告書
    /// </summary>
    public class Table_H14020 : TableScreen
    {
        /// <summary>
        /// Help is HP_TABLE_H14020; nothing else is added.
        /// </summary>
        public Table_H14020(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H14020)
        {
        }
    }

    /// <summary>
    /// 更正の請求書（嘆願書）
    /// </summary>
    public class Table_H15000 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_H15000; only the arguments are forwarded.
        /// </summary>
        public Table_H15000(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H15000)
        {
        }
    }

    /// <summary>
    /// 別表十六（六）
    /// </summary>
    public class Table_H16060 : TableScreen
    {
        /// <summary>
        /// Help on F1 is HP_TABLE_H16060; the body is empty.
        /// </summary>
        public Table_H16060(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H16060)
        {
        }
    }

    /// <summary>
    /// 別表十六（七）
    /// </summary>
    public class Table_H16070 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_H16070, and the data manager becomes D.
        /// </summary>
        public Table_H16070(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H16070)
        {
        }
    }

    /// <summary>
    /// 別表十六（八）
    /// </summary>
    public class Table_H16080 : TableScreen
    {
        /// <summary>
        /// Help is HP_TABLE_H16080; no screen-specific code.
        /// </summary>
        public Table_H16080(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H16080)
        {
        }
    }

    /// <summary>
    /// 課税売上割合・控除対象仕入税額等の計算表　一括比例配分方式用（平成23年4月1日以後終了課税期間分）
    /// </summary>
    public class Table_H16090 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_H16090; nothing else is added.
        /// </summary>
        public Table_H16090(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H16090)
        {
        }
    }

    /// <summary>
    /// 課税売上割合・控除対象仕入税額等の計算表　個別対応方式用（平成23年4月1日以後終了課税期間分）
    /// </summary>
    public class Table_H16100 : TableScreen
    {
        /// <summary>
        /// Help on F1 is HP_TABLE_H16100; only the arguments are forwarded.
        /// </summary>
        public Table_H16100(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H16100)
        {
        }
    }

    /// <summary>
    /// 法人事業概況説明書
    /// </summary>
    public class Table_H18000 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_H18000; the body is empty.
        /// </summary>
        public Table_H18000(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H18000)
        {
        }
    }

    /// <summary>
    /// HKANPU
    /// </summary>
    public class Table_HKANPU : TableScreen
    {
        /// <summary>
        /// Help is HP_TABLE_HKANPU; the screen adds nothing beyond TableScreen.
        /// </summary>
        public Table_HKANPU(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_HKANPU)
        {
        }
    }

    /// <summary>
    /// HSAIEK
    /// </summary>
    public class Table_HSAIEK : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_HSAIEK; the data manager is stored by the base.
        /// </summary>
        public Table_HSAIEK(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_HSAIEK)
        {
        }
    }

    /// <summary>
    /// HT0037
    /// </summary>
    public class Table_HT0037 : TableScreen
    {
        /// <summary>
        /// Help on F1 is HP_TABLE_HT0037; nothing else is added.
        /// </summary>
        public Table_HT0037(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_HT0037)
        {
        }
    }

    /// <summary>
    /// HT0002
    /// </summary>
    public class Table_HT0002 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_HT0002; only the arguments are forwarded.
        /// </summary>
        public Table_HT0002(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_HT0002)
        {
        }
    }

    /// <summary>
    /// HT0046
    /// </summary>
    public class Table_HT0046 : TableScreen
    {
        /// <summary>
        /// Help is HP_TABLE_HT0046; the body is empty.
        /// </summary>
        public Table_HT0046(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_HT0046)
        {
        }
    }

    /// <summary>
    /// HT0038
    /// </summary>
    public class Table_HT0038 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_HT0038, and the data manager becomes D.
        /// </summary>
        public Table_HT0038(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_HT0038)
        {
        }
    }

    /// <summary>
    /// HT0053
    /// </summary>
    public class Table_HT0053 : TableScreen
    {
        /// <summary>
        /// Help on F1 is HP_TABLE_HT0053; no screen-specific code.
        /// </summary>
        public Table_HT0053(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_HT0053)
        {
        }
    }

    /// <summary>
    /// HT0049
    /// </summary>
    public class Table_HT0049 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_HT0049; nothing else is added.
        /// </summary>
        public Table_HT0049(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_HT0049)
        {
        }
    }

    /// <summary>
    /// HT0043
    /// </summary>
    public class Table_HT0043 : TableScreen
    {
        /// <summary>
        /// Help is HP_TABLE_HT0043; only the arguments are forwarded.
        /// </summary>
        public Table_HT0043(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_HT0043)
        {
        }
    }

    /// <summary>
    /// HT0051
    /// </summary>
    public class Table_HT0051 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_HT0051; the body is empty.
        /// </summary>
        public Table_HT0051(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_HT0051)
        {
        }
    }

    /// <summary>
    /// HT0047
    /// </summary>
    public class Table_HT0047 : TableScreen
    {
        /// <summary>
        /// Help on F1 is HP_TABLE_HT0047; no behaviour beyond TableScreen.
        /// </summary>
        public Table_HT0047(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_HT0047)
        {
        }
    }

    /// <summary>
    /// HT0006
    /// </summary>
    public class Table_HT0006 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_HT0006; the data manager is stored by the base.
        /// </summary>
        public Table_HT0006(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_HT0006)
        {
        }
    }

    /// <summary>
    /// HT0048
    /// </summary>
    public class Table_HT0048 : TableScreen
    {
        /// <summary>
        /// Help is HP_TABLE_HT0048; nothing else is added.
        /// </summary>
        public Table_HT0048(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_HT0048)
        {
        }
    }

    /// <summary>
    /// HT0052
    /// </summary>
    public class Table_HT0052 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_HT0052; only the arguments are forwarded.
        /// </summary>
        public Table_HT0052(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_HT0052)
        {
        }
    }

    /// <summary>
    /// HT0007
    /// </summary>
    public class Table_HT0007 : TableScreen
    {
        /// <summary>
        /// Help on F1 is HP_TABLE_HT0007; the body is empty.
        /// </summary>
        public Table_HT0007(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_HT0007)
        {
        }
    }

    /// <summary>
    /// HT0015
    /// </summary>
    public class Table_HT0015 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_HT0015, and the data manager becomes D.
        /// </summary>
        public Table_HT0015(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_HT0015)
        {
        }
    }

    /// <summary>
    /// HT0044
    /// </summary>
    public class Table_HT0044 : TableScreen
    {
        /// <summary>
        /// Help is HP_TABLE_HT0044; no screen-specific code.
        /// </summary>
        public Table_HT0044(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_HT0044)
        {
        }
    }

    /// <summary>
    /// HT0050
    /// </summary>
    public class Table_HT0050 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_HT0050; nothing else is added.
        /// </summary>
        public Table_HT0050(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_HT0050)
        {
        }
    }

    /// <summary>
    /// HT0018
    /// </summary>
    public class Table_HT0018 : TableScreen
    {
        /// <summary>
        /// Help on F1 is HP_TABLE_HT0018; only the arguments are forwarded.
        /// </summary>
        public Table_HT0018(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_HT0018)
        {
        }
    }

    /// <summary>
    /// HT0045
    /// </summary>
    public class Table_HT0045 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_HT0045; the body is empty.
        /// </summary>
        public Table_HT0045(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_HT0045)
        {
        }
    }

    /// <summary>
    /// HT0019
    /// </summary>
    public class Table_HT0019 : TableScreen
    {
        /// <summary>
        /// Help is HP_TABLE_HT0019; no behaviour beyond TableScreen.
        /// </summary>
        public Table_HT0019(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_HT0019)
        {
        }
    }

    /// <summary>
    /// HT0023
    /// </summary>
    public class Table_HT0023 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_HT0023; the data manager is stored by the base.
        /// </summary>
        public Table_HT0023(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_HT0023)
        {
        }
    }

    /// <summary>
    /// HT0024
    /// </summary>
    public class Table_HT0024 : TableScreen
    {
        /// <summary>
        /// Help on F1 is HP_TABLE_HT0024; nothing else is added.
        /// </summary>
        public Table_HT0024(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_HT0024)
        {
        }
    }

    /// <summary>
    /// HT0026
    /// </summary>
    public class Table_HT0026 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_HT0026; only the arguments are forwarded.
        /// </summary>
        public Table_HT0026(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_HT0026)
        {
        }
    }

    /// <summary>
    /// HT0027
    /// </summary>
    public class Table_HT0027 : TableScreen
    {
        /// <summary>
        /// Help is HP_TABLE_HT0027; the body is empty.
        /// </summary>
        public Table_HT0027(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_HT0027)
        {
        }
    }

    /// <summary>
    /// HT0040
    /// </summary>
    public class Table_HT0040 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_HT0040, and the data manager becomes D.
        /// </summary>
        public Table_HT0040(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_HT0040)
        {
        }
    }

    /// <summary>
    /// HT0030
    /// </summary>
    public class Table_HT0030 : TableScreen
    {
        /// <summary>
        /// Help on F1 is HP_TABLE_HT0030; no screen-specific code.
        /// </summary>
        public Table_HT0030(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_HT0030)
        {
        }
    }

    /// <summary>
    /// HT0041
    /// </summary>
    public class Table_HT0041 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_HT0041; nothing else is added.
        /// </summary>
        public Table_HT0041(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_HT0041)
        {
        }
    }

    /// <summary>
    /// HT0054
    /// </summary>
    public class Table_HT0054 : TableScreen
    {
        /// <summary>
        /// Help is HP_TABLE_HT0054; only the arguments are forwarded.
        /// </summary>
        public Table_HT0054(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_HT0054)
        {
        }
    }

    /// <summary>
    /// HT0032
    /// </summary>
    public class Table_HT0032 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_HT0032; the body is empty.
        /// </summary>
        public Table_HT0032(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_HT0032)
        {
        }
    }

    /// <summary>
    /// HT0033
    /// </summary>
    public class Table_HT0033 : TableScreen
    {
        /// <summary>
        /// Help on F1 is HP_TABLE_HT0033; no behaviour beyond TableScreen.
        /// </summary>
        public Table_HT0033(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_HT0033)
        {
        }
    }

    /// <summary>
    /// HT0034
    /// </summary>
    public class Table_HT0034 : TableScreen
    {
        /// <summary>
        /// F1 opens HP_TABLE_HT0034; the data manager is stored by the base like every screen
        /// above.
        /// </summary>
        public Table_HT0034(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_HT0034)
        {
        }
    }
}
