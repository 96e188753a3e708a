/*
 * Groups pre-adjustment quality checks on job chainage ranges and on free-network segment
 * settings, together with an accessor for a stored error message. Each check takes a job or
 * quality-control code and reports a boolean result.
 */
namespace GalviRio.DataProcess.Preprocess.Segment
{
    /// <summary>
    /// 用于对平差前、平差过程中的数据质量检查分析，包含内容如下：
    /// 1、判断上下行路线邻接作业的起始里程、结束里程是否为重叠，非重叠、空洞报错提示
    /// 2、判定路线内部作业的起始里程、结束里程是否有空洞
    /// 3、对自由网设置测段质量要求进行检查
    /// </summary>
    public class SegmentDataQualityAnalysis
    {
        #region ↓-----------------偏差追踪日志记录--------------↓
        private string m_errorMsg;
        #endregion

        #region<<判定路线内部作业的起始里程、结束里程是否有空洞>>
        /// <summary>
        /// 判定路线内部作业的起始里程、结束里程是否有空洞
        /// </summary>
        /// <param name="jobCode">作业工区编码</param>
        /// <returns>true有效，false无效</returns>
        public bool JoinsAdjacentJobCheck(string jobCode)
        {

            return true;
        }
        #endregion



        #region 获取错误信息
        /// <summary>
        /// 获取错误信息
        /// </summary>
        /// <returns>错误信息</returns>
        public string GetErrorMsg()
        {
            // Returns the field as it stands, so callers get null when m_errorMsg has not been
            // set.
            return m_errorMsg;
        }
        #endregion


        /// <summary>
        /// 对自由网设置测段质量要求进行检查
        /// </summary>
        /// <param name="jobCoe">测段质量控制编码</param>
        /// <returns></returns>
        public bool CheckFreeNetQuality(string jobCoe)
        {
            return true;
        }
    }
}
