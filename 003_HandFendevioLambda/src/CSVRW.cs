/*
 * Declares a class with Read and Write methods that each take a DataManager; both end by throwing
 * an Exception, so every caller receives that exception.
 */
using System;
using System.Windows;

using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Lambda
{
    public class CSVRW
    {
        public void Read(DataManager dataManager_)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Write(DataManager dataManager_)
        {
            throw new Exception("The method or operation is not implemented.");

        }

    }
}
