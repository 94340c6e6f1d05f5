/*
 * Declares nine screens, each a TableScreen subclass whose whole behavior is inherited. Every
 * constructor forwards the DataManager together with its own HojinHelp constant and does nothing
 * else. None of them overrides a method or sets FormId, unlike the memo, CKYOTU and CJIGYO screens
 * elsewhere in this document, so all loading and drawing is left to TableScreen.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 都民税申告書（均等割額）／付加税
    /// </summary>
    public class Table_NFUKE1 : TableScreen
    {
        /// <summary>
        /// The help constant is the only argument that differs between these screens. Another
        /// screen of this kind is a new subclass passing its own HojinHelp value the same way.
        /// </summary>
        public Table_NFUKE1(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_NFUKE1)
        {
        }
    }

    /// <summary>
    /// 他の市町村に納付する分の都民税申告書／付加税
    /// </summary>
    public class Table_NSICHO : TableScreen
    {
        public Table_NSICHO(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_NSICHO)
        {
        }
    }

    /// <summary>
    /// LITRAN
    /// </summary>
    public class Table_LITRAN : TableScreen
    {
        public Table_LITRAN(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_LITRAN)
        {
        }
    }

    /// <summary>
    /// 指定都道府県が納付者である場合／法人税均等割額
    /// </summary>
    public class Table_LFUKEN : TableScreen
    {
        public Table_LFUKEN(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_LFUKEN)
        {
        }
    }

    /// <summary>
    /// 従来の府県が指定都市等に納付する
    /// </summary>
    public class Table_LSICHO : TableScreen
    {
        public Table_LSICHO(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_LSICHO)
        {
        }
    }

    /// <summary>
    /// LKURIC
    /// </summary>
    public class Table_LKURIC : TableScreen
    {
        public Table_LKURIC(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_LKURIC)
        {
        }
    }

    /// <summary>
    /// DKIHON
    /// </summary>
    public class Table_DKIHON : TableScreen
    {
        public Table_DKIHON(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_DKIHON)
        {
        }
    }

    /// <summary>
    /// 特別区・指定都市を置く市
    /// </summary>
    public class Table_DORGNZ : TableScreen
    {
        /// <summary>
        /// Like the others, this constructor keeps no reference of its own to dataManager_; only
        /// the base receives it.
        /// </summary>
        public Table_DORGNZ(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_DORGNZ)
        {
        }
    }

    /// <summary>
    /// DSOUFU
    /// </summary>
    public class Table_DSOUFU : TableScreen
    {
        public Table_DSOUFU(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_DSOUFU)
        {
        }
    }
}
