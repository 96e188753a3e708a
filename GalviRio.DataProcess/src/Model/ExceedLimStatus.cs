using GalviRio.NDBHelper.Model;

namespace GalviRio.DataProcess.Model
{
    /// <summary>
    /// 超限状态
    /// </summary>
   public enum ExceedLimStatus : byte
    {
        /// <summary>
        /// 未超限
        /// </summary>
        NonExceed=0,
        /// <summary>
        /// 超限
        /// </summary>
        Exceed=1
    }
}
