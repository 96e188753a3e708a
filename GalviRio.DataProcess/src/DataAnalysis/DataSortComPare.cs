/*
 * Sorts MPoint2D lists in place, ascending by X or by Y.
 */
using System;
using System.Collections.Generic;
using Core_Algorithm_CLibrary_Adjust;

namespace GalviRio.DataProcess.DataAnalysis
{
    /// <summary>
    /// 数据排序比较算法
    /// </summary>
    public class DataSortComPare
    {
        /// <summary>
        /// 按点X坐标排列数据
        /// </summary>
        /// <param name="points"></param>
        public static void PointsSortByX(List<MPoint2D> points)
        {
            // List.Sort is not stable, so points with equal X may change their relative order.
            points.Sort(delegate(MPoint2D sp, MPoint2D ep)
            {
                return sp.X.CompareTo(ep.X);
            });
        }
        /// <summary>
        /// 按点Y坐标排列数据
        /// </summary>
        /// <param name="points"></param>
        public static void PointsSortByY(List<MPoint2D> points)
        {
            points.Sort(delegate(MPoint2D sp, MPoint2D ep)
            {
                return sp.Y.CompareTo(ep.Y);
            });
        }
    }
}
