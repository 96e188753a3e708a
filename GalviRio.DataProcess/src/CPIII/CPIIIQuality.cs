using GalviRio.NDBHelper.Base.Vo;

namespace GalviRio.DataProcess.CPIII.Common
{
    /// <summary>
    /// CPIII数据检查结果代码
    /// </summary>
    public static class CPIIIQuality
    {
        /// <summary>
        /// 未查询到CPIII点所需的投影分带信息
        /// </summary>
        public const Code NoneSplitInfo = Code.NOT_FOUND;
    }
}
