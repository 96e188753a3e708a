using System;
using System.Collections.Generic;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.DataProcess.Model;

namespace GalviRio.DataProcess.Adjustment.Plane
{
    /// <summary>
    /// Every method returns a value object whose Code follows the APICode values: 0 for success,
    /// 1000 or 3000 for failure.
    /// </summary>
    public interface IPlanAdjustBusinessLogic
    {
        /// <summary>
        /// Overloads that take job codes may span several job batches; the range-based ones accept
        /// a single line only.
        /// </summary>
        IVo<object> CalculateNetTypeMap(List<string> jobCodes, List<int> knPtIds);
        /*
         * 判断平面网动态平差的网型
         * 参数：startDk-开始里程；endDK-结束里程；lineCode-线路代码；knPtIds-已知点Ids数组
         * travelType-走行方式：0：上行+下行；1：上行；2：下行
         * 动态平差需要判断为哪一网型图，一般跟这个函数一块使用
         */
        IVo<object> CalculateNetTypeMap(double startDk, double endDK, string lineCode,List<int> knPtIds,int travelType=0);

        /// <summary>
        /// travelType uses the same values as the other range-based methods: 0 for up and down
        /// lines, 1 for up, 2 for down.
        /// </summary>
        IVo<object> CalApproxCoords(double startDk, double endDK, string lineCode, List<int> knPtIds, int travelType,bool isContainLeving);
        /*
         * 自由网平差
         * 允许跨多个作业批，条件：作业批之间至少有一个已知点相联,已知点要在一个水平位置
         * 参数: jobCodes-作业批代码;knPtIds-已知点Ids数组
         */
        IVo<object> FreeNetPAdjustment(List<string> jobCodes, List<int> knPtIds);
        /*
         * 自由网平差
         * 适合动态平差，自定义起止里程,仅接受单线
         * 参数：startDk-开始里程；endDK-结束里程；lineCode-线路代码；knPtIds-已知点Ids数组
         * travelType-走行方式：0：上行+下行；1：上行；2：下行
         */
        IVo<object> FreeNetPAdjustment(double startDk, double endDK, string lineCode,List<int> knPtIds,int travelType=0);
        /*
         * 赫尔墨特自由网平差
         * 允许跨多个作业批，条件：作业批之间至少有一个已知点相联
         * 参数: jobCodes-作业批代码;knPtIds-已知点Ids数组
         */
        IVo<object> HelmertFreeNetPAdjustment(List<string> jobCodes, List<int> knPtIds);
        /*
         * 赫尔墨特自由网平差
         * 适合动态平差，自定义起止里程,仅接受单线
         * 参数：startDk-开始里程；endDK-结束里程；lineCode-线路代码；knPtIds-已知点Ids数组
         * travelType-走行方式：0：上行+下行；1：上行；2：下行
         */
        IVo<object> HelmertFreeNetPAdjustment(double startDk, double endDK, string lineCode, List<int> knPtIds, int travelType = 0);
        /// <summary>
        /// Takes the same range or job selection as the adjustment methods, so the same job codes
        /// or range and known points select the same data.
        /// </summary>
        IVo<object> GetAdjustRltData( double startDK, double endDK , string lineCode, List<int> knPtIds,int travelType);
        /// <summary>
        /// Selects data by job batches instead of a mileage range.
        /// </summary>
        IVo<object> GetAdjustRltData(List<string> jobCodes, List<int> knPtIds);
        /*
         * 整体平面约束平差
         * 允许跨多个作业批，条件：作业批之间至少有一个已知点相联,已知点在有GPS、平面、水准属性
         * 参数: jobCodes-作业批代码;knPtIds-已知点Ids数组
         */
        IVo<object> ConstraintPAdjustment(List<string> jobCodes, List<int> knPtIds);
        /*
         * 平面网约束平差
         * 自定义起止里程,仅接受单线
         * 参数：startDk-开始里程；endDK-结束里程；lineCode-线路代码；knPtIds-已知点Ids数组
         * travelType-走行方式：0：上行+下行；1：上行；2：下行
         * 已知点在有GPS、平面、水准属性
         */
        IVo<object> ConstraintPAdjustment(double startDK, double endDK, string lineCode, List<int> knPtIds, int travelType = 0);
        /*
         * 保存约束平差结果到平面平差参考,自定义起止里程,仅接受单线
         * 参数：fileName-xml文件名；lineCode-线路代码
         */
        IVo<object> SaveConstraintPAdjustRlt(String fileName, string lineCode);

        /// <summary>
        /// 整体平面赫尔墨特约束平差
        /// </summary>
        /// <param name="jobCodes">作业批</param>
        /// <param name="knPtIds">已知点</param>
        /// <returns></returns>
        IVo<object> HelmertConstraintPAdjustment(List<string> jobCodes, List<int> knPtIds);
        /// <summary>
        /// 整体平面赫尔墨特约束平差
        /// </summary>
        /// <param name="startDK"></param>
        /// <param name="endDK"></param>
        /// <param name="lineCode"></param>
        /// <param name="knPts">已知点坐标</param>
        /// <param name="travelType"></param>
        /// <returns></returns>
        IVo<object> HelmertConstraintPAdjustment(double startDK, double endDK, string lineCode, List<Point> knPts, int travelType = 0);
        /// <summary>
        /// 区间赫尔墨特约束平差
        /// </summary>
        /// <param name="startDK"></param>
        /// <param name="endDK"></param>
        /// <param name="lineCode"></param>
        /// <param name="knPtIds"></param>
        /// <param name="travelType"></param>
        /// <returns></returns>
        IVo<object> HelmertConstraintPAdjustment(double startDK, double endDK, string lineCode, List<int> knPtIds, int travelType = 0);
        /// <summary>
        /// 整体平面拟稳平差
        /// </summary>
        /// <param name="jobCodes"></param>
        /// <returns></returns>
        IVo<object> QuasiStablePAdjustment(List<string> jobCodes, List<int> knPtIds);
        /// <summary>
        /// 整体平面赫尔墨特拟稳平差
        /// </summary>
        /// <param name="jobCodes"></param>
        /// <param name="knPtIds"></param>
        /// <returns></returns>
        IVo<object> HelmertQuasiStablePAdjustment(List<string> jobCodes, List<int> knPtIds);
        /// <summary>
        /// 区间平面拟稳平差
        /// </summary>
        /// <param name="startDK"></param>
        /// <param name="endDK"></param>
        /// <param name="lineCode"></param>
        /// <param name="travelType"></param>
        /// <returns></returns>
        IVo<object> QuasiStablePAdjustment(double startDK, double endDK, string lineCode, List<int> knPtIds,int travelType = 0);
        /// <summary>
        /// 区间平面赫尔墨特拟稳平差
        /// </summary>
        /// <param name="startDK"></param>
        /// <param name="endDK"></param>
        /// <param name="lineCode"></param>
        /// <param name="knPtIds"></param>
        /// <param name="travelType"></param>
        /// <returns></returns>
        IVo<object> HelmertQuasiStablePAdjustment(double startDK, double endDK, string lineCode, List<int> knPtIds,int travelType = 0);
    }
}
