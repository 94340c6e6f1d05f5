/*
 * Declares three screens that add nothing to TableScreen but a constructor handing the shared
 * DataManager and a help id to the base. The memo screen instead passes 0 as its help id and
 * assigns its FormId itself.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 基本情報
    /// </summary>
    public class Table_KYOTEI : TableScreen
    {
        public Table_KYOTEI(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_KYOTEI)
        {
        }
    }

    /// <summary>
    /// KZDAIS
    /// </summary>
    public class Table_KZDAIS : TableScreen
    {
        public Table_KZDAIS(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_KZDAIN)
        {
        }
    }

    /// <summary>
    /// MEMO00
    /// </summary>
    public class Table_MEMO : TableScreen
    {
        public Table_MEMO(DataManager dataManager_)
            : base(dataManager_, 0)
        {
            this.FormId = "MEMO00";
        }
    }
}
