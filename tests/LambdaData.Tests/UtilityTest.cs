using System;
using System.Data;

using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.DataIntegration;
using Xunit;

namespace Hand.Fendevio.Tests
{
    /// <summary>
    /// Utility の端数処理と入力判定、データ連動の読込
    /// </summary>
    public class UtilityTest
    {
        [Fact]
        public void RoundingCutsIntegerDigitsOrKeepsDecimals()
        {
            Assert.Equal(1234000M, Utility.RoundDown(1234567M, 3));
            Assert.Equal(1.23M, Utility.RoundDown(1.234M, -2));
            Assert.Equal(-1.23M, Utility.RoundDown(-1.239M, -2));
            Assert.Equal(1235000M, Utility.RoundUp(1234001M, 3));
            Assert.Equal(0.334M, Utility.RoundUp(1M / 3M, -3));
            Assert.Equal(-15.1M, Utility.RoundUp(-15.01M, -1));
            Assert.Equal(567M, Utility.Remainder(1234567M, 3));
            Assert.Equal(0M, Utility.CalcDivision(5M, 0M));
        }

        [Fact]
        public void DataFieldInputCheckTellsCalculatedFromEntered()
        {
            DataTable t = new DataTable();
            t.Columns.Add("C7", typeof(decimal));
            t.Columns.Add("A_C7", typeof(int));
            DataRow row = t.Rows.Add(0M, (int)FieldAttribute.AUTOCALC);
            Assert.True(Utility.DataFieldInputCheck(row, "C7"));
            row["A_C7"] = FieldAttribute.INPUT;
            Assert.False(Utility.DataFieldInputCheck(row, "C7"));

            DataManager D = new DataManager();
            Assert.True(Utility.DataFieldInputCheck(D, "H06200_T_2_4_1"));
            D["H06200_T_2_4_1"].A = FieldAttribute.INPUT;
            Assert.False(Utility.DataFieldInputCheck(D, "H06200_T_2_4_1"));
        }

        [Fact]
        public void DataIntegrationReportsMissingAddOnOnlyForTargetProducts()
        {
            string shown = null;
            MessageManager.TestAnswer = (text, caption, buttons, icon) => { shown = text; return System.Windows.Forms.DialogResult.OK; };
            try
            {
                using (DataIntegrationManager own = new DataIntegrationManager(ProductType.KobetuHojin, true, new MessageManager()))
                {
                    own.LoadAssembly();
                    Assert.False(own.IsTarget || own.IsDataIntegration);
                    Assert.Null(shown);
                }
                using (DataIntegrationManager target = new DataIntegrationManager(ProductType.CA300, true, new MessageManager()))
                {
                    target.LoadAssembly();
                    Assert.False(target.IsDataIntegration);
                    Assert.Contains("DataIntegrationForCloud.dll", shown);
                }
            }
            finally
            {
                MessageManager.TestAnswer = null;
            }
        }
    }
}
