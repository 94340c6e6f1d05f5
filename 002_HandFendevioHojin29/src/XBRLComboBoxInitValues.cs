/*
 * Value type of twelve public string fields named by numeric suffix; being a struct, it is copied
 * on assignment and its fields start as null.
 */
namespace Hand.Fendevio.Hojin29
{
    public struct XBRLComboBoxInitValues
    {
        public string Combo1_1_1;
        public string Combo1_1_2;
        public string Combo1_2_1;
        public string Combo1_2_2;
        public string Combo1_2_3;
        public string Combo1_3_1;
        public string Combo1_3_2;
        public string Combo1_3_3;
        public string Combo1_3_4;
        public string Combo2_1_1;
        public string Combo2_1_2;
        public string Combo2_1_3;
   }
}
