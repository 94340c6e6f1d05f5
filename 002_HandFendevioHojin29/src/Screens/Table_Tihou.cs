/*
 * Declares the local-tax screens as TableScreen subclasses, most of which only forward the
 * DataManager and a HojinHelp constant. Several classes share one form: the two CKYOTU screens and
 * the five CJIGYO screens set FormId themselves and pass the same help constant, so they differ
 * only by class type. Three screens override DBReDraw: they let base.DBReDraw finish and then
 * switch tax fields' editability from a processing option read through D. The two municipal
 * screens both read the C20000 option, so one setting governs both of them.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 共通売上金額調書（申告区分が地方税）
    /// </summary>
    public class Table_CKYOTU_1 : TableScreen
    {
        public Table_CKYOTU_1(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_CKYOTU)
        {
            // This constructor matches Table_CKYOTU_0 exactly, help constant and FormId alike, so
            // in this code only the type separates the two.
            this.FormId = "CKYOTU";
        }
    }

    /// <summary>
    /// 共通売上金額調書（申告区分が地方税以外）
    /// </summary>
    public class Table_CKYOTU_0 : TableScreen
    {
        public Table_CKYOTU_0(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_CKYOTU)
        {
            this.FormId = "CKYOTU";
        }
    }

    /// <summary>
    /// 事業別売上金額等の内訳書（K01000_T_1_1_40 が 1、CKYOTU_T_3_1_2 が 1）
    /// </summary>
    public class Table_CJIGYO_4 : TableScreen
    {
        /// <summary>
        /// Uses the same help constant and FormId as the other CJIGYO variants in this file and as
        /// Table_CJIGYO_0. Which variant applies is stated only in the class comment and is not
        /// checked here.
        /// </summary>
        public Table_CJIGYO_4(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_CJIGYO)
        {
            this.FormId = "CJIGYO";
        }
    }

    /// <summary>
    /// 事業別売上金額等の内訳書（K01000_T_1_1_40 が 1、CKYOTU_T_3_1_2 が 2）
    /// </summary>
    public class Table_CJIGYO_5 : TableScreen
    {
        public Table_CJIGYO_5(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_CJIGYO)
        {
            this.FormId = "CJIGYO";
        }
    }

    /// <summary>
    /// 事業別売上金額等の内訳書（K01000_T_1_1_40 が 1）
    /// </summary>
    public class Table_CJIGYO_3 : TableScreen
    {
        public Table_CJIGYO_3(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_CJIGYO)
        {
            this.FormId = "CJIGYO";
        }
    }

    /// <summary>
    /// 事業別売上金額等の内訳書（CKYOTU_T_3_1_2 が 1）
    /// </summary>
    public class Table_CJIGYO_1 : TableScreen
    {
        /// <summary>
        /// CJIGYO_1 and CJIGYO_2 differ from the other variants only in the conditions named in
        /// their class comments; the constructors are identical apart from the class.
        /// </summary>
        public Table_CJIGYO_1(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_CJIGYO)
        {
            this.FormId = "CJIGYO";
        }
    }

    /// <summary>
    /// 事業別売上金額等の内訳書（CKYOTU_T_3_1_2 が 2）
    /// </summary>
    public class Table_CJIGYO_2 : TableScreen
    {
        public Table_CJIGYO_2(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_CJIGYO)
        {
            this.FormId = "CJIGYO";
        }
    }

    /// <summary>
    /// 都道府県計算書
    /// </summary>
    public class Table_C06003 : TableScreen
    {
        /// <summary>
        /// Unlike Table_C06002, this screen derives directly from TableScreen, so it has no
        /// prefecture list and no grid-driven ViewIdx.
        /// </summary>
        public Table_C06003(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_C06003)
        {
        }

        /// <summary>
        /// 処理選択「法人税額を編集する」（C06000_T_1_1_4 が 1）なら法人税額（C26）を入力できる
        /// </summary>
        public override void DBReDraw()
        {
            base.DBReDraw();
            // Reads the C06000 option and field, just as Table_C06002 does. C06000_D_1_C26 gets
            // true only when C06000_T_1_1_4 is exactly 1, so a change to that option affects both
            // screens alike.
            this.SetEditableByOption("C06000_D_1_C26", this.D["C06000_T_1_1_4"].I == 1);
        }
    }

    /// <summary>
    /// 特別控除税額に関する明細書
    /// </summary>
    public class Table_C06100 : TableScreen
    {
        /// <summary>
        /// Like most screens here, this one only forwards to the base with its own help constant.
        /// </summary>
        public Table_C06100(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_C06100)
        {
        }
    }

    /// <summary>
    /// 特別控除税額の計算に関する明細書（租税特別措置法第68条の15第2項第2号の規定の適用を受ける法人用）
    /// </summary>
    public class Table_C06110 : TableScreen
    {
        public Table_C06110(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_C06110)
        {
        }
    }

    /// <summary>
    /// 収益事業の事業種目
    /// </summary>
    public class Table_C06230 : TableScreen
    {
        public Table_C06230(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_C06230)
        {
        }
    }

    /// <summary>
    /// みなし準備金
    /// </summary>
    public class Table_C06430 : TableScreen
    {
        public Table_C06430(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_C06430)
        {
        }
    }

    /// <summary>
    /// 交際費等の明細書
    /// </summary>
    public class Table_C06500 : TableScreen
    {
        public Table_C06500(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_C06500)
        {
        }
    }

    /// <summary>
    /// 貸倒引当金に関する明細書
    /// </summary>
    public class Table_C06520 : TableScreen
    {
        public Table_C06520(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_C06520)
        {
        }
    }

    /// <summary>
    /// 船舶積立金管理書
    /// </summary>
    public class Table_C06522 : TableScreen
    {
        public Table_C06522(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_C06522)
        {
        }
    }

    /// <summary>
    /// 異常危険準備金
    /// </summary>
    public class Table_C06523 : TableScreen
    {
        public Table_C06523(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_C06523)
        {
        }
    }

    /// <summary>
    /// 元受正味保有率
    /// </summary>
    public class Table_C06524 : TableScreen
    {
        public Table_C06524(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_C06524)
        {
        }
    }

    /// <summary>
    /// 代理出資金の取戻損
    /// </summary>
    public class Table_C06530 : TableScreen
    {
        public Table_C06530(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_C06530)
        {
        }
    }

    /// <summary>
    /// 特別配当損失保険料あるいは経験工事費損失保険料
    /// </summary>
    public class Table_C06532 : TableScreen
    {
        public Table_C06532(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_C06532)
        {
        }
    }

    /// <summary>
    /// 決済保証準備金（決済保証業者）
    /// </summary>
    public class Table_C06540 : TableScreen
    {
        public Table_C06540(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_C06540)
        {
        }
    }

    /// <summary>
    /// 決済保証準備金（登録金融商品取引業者）
    /// </summary>
    public class Table_C06550 : TableScreen
    {
        public Table_C06550(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_C06550)
        {
        }
    }

    /// <summary>
    /// 特別区民税・都民税申告書
    /// </summary>
    public class Table_C06900 : TableScreen
    {
        public Table_C06900(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_C06900)
        {
        }
    }

    /// <summary>
    /// 事業税計算書
    /// </summary>
    public class Table_C07001 : TableScreen
    {
        public Table_C07001(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_C07001)
        {
        }
    }

    /// <summary>
    /// 適用額の計算書
    /// </summary>
    public class Table_C10000 : TableScreen
    {
        /// <summary>
        /// C10000, C10001 and C10002 each pass a distinct help constant and set no FormId.
        /// </summary>
        public Table_C10000(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_C10000)
        {
        }
    }

    /// <summary>
    /// 適用額の計算書（K01000_T_1_1_40 が 1）
    /// </summary>
    public class Table_C10002 : TableScreen
    {
        public Table_C10002(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_C10002)
        {
        }
    }

    /// <summary>
    /// 適用額の計算書
    /// </summary>
    public class Table_C10001 : TableScreen
    {
        public Table_C10001(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_C10001)
        {
        }
    }

    /// <summary>
    /// 市町村民税計算書（法人税割）
    /// </summary>
    public class Table_C20000 : TableScreen
    {
        public Table_C20000(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_C20000)
        {
        }

        /// <summary>
        /// 処理選択（C20000_T_1_1_4）の「法人税額を編集する」（1）なら法人税額（C26）、「調整後基準税額を編集する」（2）なら調整後基準税額（C27）を入力できる
        /// </summary>
        public override void DBReDraw()
        {
            base.DBReDraw();
            // Both calls read the same option, so at most one field gets true. A value of 1 passes
            // true for C26 only, 2 passes true for C27 only, and 0 or any other value passes false
            // for both.
            this.SetEditableByOption("C20000_D_1_C26", this.D["C20000_T_1_1_4"].I == 1);
            this.SetEditableByOption("C20000_D_1_C27", this.D["C20000_T_1_1_4"].I == 2);
        }
    }

    /// <summary>
    /// 市町村民税計算書（法人税割）
    /// </summary>
    public class Table_C20001 : TableScreen
    {
        public Table_C20001(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_C20001)
        {
        }

        /// <summary>
        /// 処理選択（C20000_T_1_1_4）の「法人税額を編集する」（1）なら法人税額（C26）、「調整後基準税額を編集する」（2）なら調整後基準税額（C27）を入力できる
        /// </summary>
        public override void DBReDraw()
        {
            base.DBReDraw();
            // Reads the same C20000 keys as Table_C20000, so both screens follow one option value
            // and toggle the same two fields.
            this.SetEditableByOption("C20000_D_1_C26", this.D["C20000_T_1_1_4"].I == 1);
            this.SetEditableByOption("C20000_D_1_C27", this.D["C20000_T_1_1_4"].I == 2);
        }
    }

    /// <summary>
    /// 資金収支計算書
    /// </summary>
    public class Table_C22020 : TableScreen
    {
        public Table_C22020(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_C22020)
        {
        }
    }

    /// <summary>
    /// 資金収支計算書（K01000_T_1_1_40 が 1）
    /// </summary>
    public class Table_C22021 : TableScreen
    {
        /// <summary>
        /// The K01000_T_1_1_40 condition in the class comment is not checked here; this constructor
        /// only forwards.
        /// </summary>
        public Table_C22021(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_C22021)
        {
        }
    }

    /// <summary>
    /// 市町村民税計算書（均等割）
    /// </summary>
    public class Table_C20300 : TableScreen
    {
        public Table_C20300(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_C20300)
        {
        }
    }

    /// <summary>
    /// 減価償却システム機器リース加減算
    /// </summary>
    public class Table_CIRYOU : TableScreen
    {
        /// <summary>
        /// Forwards the DataManager and its help constant and does nothing more.
        /// </summary>
        public Table_CIRYOU(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_CIRYOU)
        {
        }
    }
}
