/*
 * Holds the fixed, ordered list of ICalculate objects used by a DataManager. SetCalculators
 * installs a freshly built list on a DataManager, and AllExecute asks that DataManager to run its
 * calculators. SetCalculators must therefore have been called on a DataManager before AllExecute
 * is used on it, including through ConvertMain.Run. A calculator's position in the list is its
 * execution order within one pass. A value read before its writer runs reflects the previous pass
 * until the next calculation.
 */
using System;
using System.Collections.Generic;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 計算クラスの一覧。プログラムは起動時に SetCalculators で DataManager に渡し、
    /// DataManager は項目・明細の変更でこの順に実行する。
    /// </summary>
    public static class CalculateMain
    {
        /// <summary>
        /// 全計算クラスを実行順に作る。各クラスは、それが読む項目・明細列を書くクラスの後に並ぶ。
        /// 帳票どうしが互いの結果を読む所（別表一と各別表、第六号様式と確定後計算など）は、
        /// 後から書かれる値を読む箇所が最も少なくなる順にしてある。
        /// </summary>
        public static List<ICalculate> CreateCalculators()
        {
            // Each call builds new instances, so calculator objects are never shared between
            // DataManagers. When adding a calculator, place it after every calculator that writes
            // the fields or detail columns it reads. CalculateC06000Syori is first, so input marks
            // it clears are gone before any later calculator reads them. CalculateDKIHON,
            // CalculateDORGNZ and CalculateDSOUFU are last, so in one full pass they see values
            // already produced by every other calculator in the list.
            return new List<ICalculate>
            {
                new CalculateC06000Syori(),
                new CalculateK01000(),
                new CalculateKZDAIR(),
                new CalculateKZKIHO(),
                new CalculateKZTMP1(),
                new CalculateKZTMP2(),
                new CalculateH02000(),
                new CalculateH06010(),
                new CalculateH06040(),
                new CalculateH06042(),
                new CalculateH06043(),
                new CalculateH06022(),
                new CalculateH06072(),
                new CalculateH06340(),
                new CalculateH07020(),
                new CalculateH07010(),
                new CalculateH07030(),
                new CalculateHKANPU(),
                new CalculateH10070(),
                new CalculateH11010(),
                new CalculateH11012(),
                new CalculateH11020(),
                new CalculateH16060(),
                new CalculateH16070(),
                new CalculateH16080(),
                new CalculateH16090(),
                new CalculateH16100(),
                new CalculateH18000(),
                new CalculateHSAIEK(),
                new CalculateHT0002(),
                new CalculateHT0006(),
                new CalculateHT0007(),
                new CalculateHT0015(),
                new CalculateHT0018(),
                new CalculateHT0019(),
                new CalculateHT0023(),
                new CalculateHT0024(),
                new CalculateHT0026(),
                new CalculateHT0027(),
                new CalculateHT0030(),
                new CalculateHT0032(),
                new CalculateHT0033(),
                new CalculateHT0034(),
                new CalculateHT0037(),
                new CalculateHT0038(),
                new CalculateHT0040(),
                new CalculateHT0041(),
                new CalculateHT0043(),
                new CalculateHT0044(),
                new CalculateHT0045(),
                new CalculateHT0046(),
                new CalculateHT0047(),
                new CalculateHT0048(),
                new CalculateHT0049(),
                new CalculateHT0050(),
                new CalculateHT0051(),
                new CalculateHT0052(),
                new CalculateHT0053(),
                new CalculateHT0054(),
                new SubtotalAggregator(),
                new ReserveDeductionCalculator(),
                new DifferenceCalculator(),
                new ShareDifferenceCalculator(),
                new EnterpriseTaxApportionmentForm(),
                new CalculateCJIGYO(),
                new CalculateC06000_1(),
                new CalculateC06430_1(),
                new CalculateC20000Subtotal(),
                new CalculateH06500(),
                new CalculateH06020(),
                new CalculateH06380(),
                new CalculateH06370(),
                new CalculateH06260(),
                new CalculateH06201(),
                new CalculateH06350(),
                new CalculateH06200(),
                new CalculateH06200_1(),
                new CalculateH06390(),
                new CalculateH06490(),
                new CalculateH06520(),
                new CalculateH06350_1(),
                new CalculateH06510(),
                new CalculateHTEKIY(),
                new CalculateH01010(),
                new BusinessPeriodTotalsCalculator(),
                new ProportionalAllocationCalculator(),
                new CalculateH01020(),
                new CalculateCKYOTU(),
                new CalculateC06100(),
                new CalculateC06900(),
                new CalculateC06230(),
                new CalculateC06110(),
                new EnterpriseTaxForm(),
                new CalculateCKKISO(),
                new CorporateTaxCalculator(),
                new CalculateC07000(),
                new CalculateH06170(),
                new CalculateH06031(),
                new CalculateH06030(),
                new FormC06560Calculator(),
                new CalculateH03010(),
                new TaxReturnCalculator(),
                new CalculateCSYKEI(),
                new CalculateH05020(),
                new CalculateC20300(),
                new CalculateC10000(),
                new CalculateC10002(),
                new CalculateC22020(),
                new CalculateC22021(),
                new CalculateCIRYOU(),
                new CalculateLFUKEN(),
                new CalculateLITRAN(),
                new CalculateDKIHON(),
                new CalculateDORGNZ(),
                new CalculateDSOUFU()
            };
        }

        /// <summary>
        /// 計算クラスの一覧を DataManager に渡す
        /// </summary>
        public static void SetCalculators(DataManager D_)
        {
            // Replaces whatever list the DataManager held, so calling it again discards the
            // earlier instances and any state they carried.
            D_.Calculators = CreateCalculators();
        }

        /// <summary>
        /// 全計算を一覧の順に１回実行する（実行中は変更イベントを止める）
        /// </summary>
        public static void AllExecute(DataManager D_, EventArgs eventArgs_)
        {
            // Builds no list of its own and passes null as the second argument. The order and set
            // of calculators come from what the DataManager already holds.
            D_.RunCalculators(eventArgs_, null);
        }
    }
}
