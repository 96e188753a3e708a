/*
 * Supplies static comparison methods that each order two records by one field, in a form that can
 * be passed as a Comparison delegate to List.Sort. DataSorter itself has no members. Each method
 * defers to System.Collections.Comparer.Default, so fields are compared through IComparable and a
 * null field sorts before any non-null one.
 */
using System.Collections.Generic;
using GalviRio.DataProcess.Model;
using GalviRio.NDBHelper.Model;

namespace GalviRio.DataProcess
{
    public class DataSorter
    {
        public DataSorter()
        { }

    }


    public static class StaHighCloseInfoDelegates
    {
        public static int Compare(Stahighcloseinfo x, Stahighcloseinfo y)
        {
            return System.Collections.Comparer.Default.Compare(x.SHCINum, y.SHCINum);
        }
    }
    public static class ThirdSideInfoDelegates
    {
        public static int Compare(Thirdsidinfo x, Thirdsidinfo y)
        {
            return System.Collections.Comparer.Default.Compare(x.TSIChordLength, y.TSIChordLength);
        }
    }
    public static class AdjBaseDirAndSideDataDelegates
    {
        public static int Compare(AdjBaseDirAndSideData x, AdjBaseDirAndSideData y)
        {
            // If EP is a string, Comparer.Default compares it under the current culture, not
            // ordinally.
            return System.Collections.Comparer.Default.Compare(x.EP, y.EP);
        }
        public static int CompareByChainagge(AdjBaseDirAndSideData x, AdjBaseDirAndSideData y)
        {
            return System.Collections.Comparer.Default.Compare(x.Chainage, y.Chainage);
        }
        public static int CompareByHZ(AdjBaseDirAndSideData x, AdjBaseDirAndSideData y)
        {
            return System.Collections.Comparer.Default.Compare(x.DirVal, y.DirVal);
        }
    }
}
