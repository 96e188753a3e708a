using System.Collections.Generic;

namespace GalviRio.WebAPI.Models
{
    /// <summary>
    /// 按作业平差的请求参数
    /// </summary>
    public class ParamAdjustRequestBody
    {
        /// <summary>
        /// 作业编码
        /// </summary>
        public List<string> JobCodes { get; set; }
        /// <summary>
        /// 已知点ID
        /// </summary>
        public List<int> KnownPointIds { get; set; }
    }
}
