using GalviRio.NDBHelper.Base.Vo;

namespace GalviRio.WebAPI.Models
{
    /// <summary>
    /// 接口返回结果
    /// </summary>
    public class ResponseVo
    {
        /// <summary>
        /// 返回代码
        /// </summary>
        public Code Code { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public object Data { get; set; }
        /// <summary>
        /// 结果文件名称
        /// </summary>
        public string Href { get; set; }
        /// <summary>
        /// 返回消息
        /// </summary>
        public string Msg { get; set; }

        public ResponseVo()
        {
        }

        /// <summary>
        /// 由业务处理结果生成返回结果，结果为null时各项保持缺省值
        /// </summary>
        /// <param name="vo">业务处理结果</param>
        public ResponseVo(IVo<object> vo)
        {
            if (vo == null)
            {
                return;
            }
            this.Code = vo.Code;
            this.Data = vo.Data;
            this.Href = vo.Href;
            this.Msg = vo.Msg;
        }
    }
}
