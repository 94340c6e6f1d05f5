/*
 * Checks that loading the data-integration add-in reports a problem only for products the
 * integration targets. MessageManager.TestAnswer is replaced so the text of any message is
 * captured instead of shown. The finally block clears it because it is static and would otherwise
 * reach other tests.
 */
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.DataIntegration;
using Xunit;

namespace Hand.Fendevio.Tests
{
    /// <summary>
    /// データ連動の読込
    /// </summary>
    public class UtilityTest
    {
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
                    // For KobetuHojin nothing is targeted and no message appears at all.
                    Assert.False(own.IsTarget || own.IsDataIntegration);
                    Assert.Null(shown);
                }
                using (DataIntegrationManager target = new DataIntegrationManager(ProductType.CA300, true, new MessageManager()))
                {
                    target.LoadAssembly();
                    Assert.False(target.IsDataIntegration);
                    // CA300 is a target, so when integration cannot be enabled the message names
                    // the add-in DLL.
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
