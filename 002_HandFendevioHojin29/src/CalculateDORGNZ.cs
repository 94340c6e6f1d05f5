/*
 * Calculate is empty. The work happens in PreProcedure, which takes a code from row_[columnName_],
 * looks up a name for it through MasterFileLibrary, and writes that name into another column of
 * the same DataRow.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Athena.DenshiMaster2;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 組織計算クラス
    /// </summary>
    public class CalculateDORGNZ : ICalculate
    {
        #region ICalculate メンバ

        /// <summary>
        /// 共通情報
        /// </summary>
        public string FormName
        {
            get { return "DORGNZ"; }
        }

        /// <summary>
        /// For C06000, only column C401 is handled, and it fills C402. For C20000, C401 fills C403
        /// and C402 fills C404. Any other form or column leaves the row unchanged. A new
        /// MasterFileLibrary is created for each lookup.
        /// </summary>
        public void PreProcedure(DataManager D_, string formName_, string columnName_, DataRow row_)
        {
            if (formName_ == "C06000")
            {
                #region 法人税申告書

                if (columnName_ == "C401")
                {
                    //所轄税務署名
                    row_["C402"] = new MasterFileLibrary().GetJimusyoName(row_[columnName_].ToString());
                }

                #endregion
            }
            else if (formName_ == "C20000")
            {
                #region 均等割の計算書

                if (columnName_ == "C401")
                {
                    //都道府県コードより、都道府県名を取得
                    row_["C403"] = new MasterFileLibrary().GetCityName(row_[columnName_].ToString());
                }
                else if (columnName_ == "C402")
                {
                    //所轄税務署名
                    row_["C404"] = new MasterFileLibrary().GetJimusyoName(row_[columnName_].ToString());
                }
                #endregion
            }
        }

        /// <summary>
        /// 計算処理
        /// </summary>
        /// <param name="D"></param>
        /// <param name="eventArgs_"></param>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
        }

        #endregion
    }
}
