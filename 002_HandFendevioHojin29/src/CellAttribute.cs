/*
 * Bit flags for cell attributes; 株主前期末残高 is 9, so it also carries the 見出し行 bit.
 */
using System;

namespace Hand.Fendevio.Hojin29
{
    [Flags]
    public enum CellAttribute
    {
        指定なし = 0,
        見出し行 = 1,        //           00000001
        入力不可 = 2,        //           00000010
        ユーザ上書 = 4,      //           00000100
        株主前期末残高 = 8 | 1, //           00001001
    }
}
