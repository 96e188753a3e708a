/*
 * Adds an untyped job-code lookup and nests named Code constants for the outcomes of a job data
 * quality check.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
namespace GalviRio.NDBHelper.Service
{
    ///<summary>
    ///Service
    ///</summary>	
    public interface IViewJobbaseinfoService : IService<ViewJobbaseinfo,int>
    {
        IVo<object> GetByJobCode(string jobCode);

        /// <summary>
        /// 作业数据质量检查结果
        /// </summary>
        public static class JobQuality
        {
            public const Code DataNoneError = Code.NOT_FOUND; // 作业或其数据不存在

            public const Code DataNeedCalError = Code.DEPENDENT_NOT_EXIST; // 缺少坡度或曲线定线数据

            /// <summary>
            /// Code has several names for 0, so AccOver also equals Code.OK and Code.Success, and a
            /// switch cannot list both AccOver and OK as case labels.
            /// </summary>
            public const Code AccOver = Code.SUCCESS; // 检查完成，无超限数据

            public const Code NeedReProcess = Code.DATA_VALID_FAIL; // 有超限数据，需重新处理
        }
    }
}
