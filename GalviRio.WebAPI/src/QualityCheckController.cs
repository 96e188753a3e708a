/*
 * Runs observation quality checks and network-type calculations as anonymous Web API actions. Each
 * action creates its own StationDataPreprocessBusinessLogic or SegmentDataPropercessBusinessLogic
 * instead of keeping one in a field, so no calculation state is shared between calls. Job-code
 * actions answer a null or empty code with a ResponseVo built directly with PARAM_FMT_ERROR, while
 * GetControlNetByChainage builds its error through PlaneAdjDataAccessor. The two network-type
 * actions catch any exception and report it as DATABASE_ERROR with the exception message.
 */
using System;
using System.Collections.Generic;
using System.Web.Http;
using GalviRio.DataProcess;
using GalviRio.DataProcess.Preprocess;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
using GalviRio.WebAPI.Models;

namespace GalviRio.WebAPI.Controllers
{
    /// <summary>
    /// No authenticated user is required for any action.
    /// </summary>
    [AllowAnonymous]
    public class QualityCheckController : ApiController
    {
        /// <summary>
        /// Only GetControlNetByChainage uses this, to get a blank IVo for its validation error.
        /// </summary>
        private PlaneAdjDataAccessor m_dataAccessor;
        public QualityCheckController() {
            m_dataAccessor = new PlaneAdjDataAccessor();
        }

        /// <summary>
        /// 测站质量检核
        /// </summary>
        [HttpPost]
        public ResponseVo StationCheck(string jobCode)
        {
            if (string.IsNullOrEmpty(jobCode))
            {
                ResponseVo tmp_resTmpVo = new ResponseVo();
                tmp_resTmpVo.Code = Code.PARAM_FMT_ERROR;
                tmp_resTmpVo.Msg = "作业编码为空，不能进行数据处理！";
                return tmp_resTmpVo;
            }
            StationDataPreprocessBusinessLogic stationPre = new StationDataPreprocessBusinessLogic();
            // The false argument is the only difference from TriangulatedHeightPreprocess, which
            // calls the same method with true.
            IVo<object> check = stationPre.StationDataPreprocess(jobCode, false);

            return new ResponseVo(check);
        }

        /// <summary>
        /// 进行单个测站的检核
        /// </summary>
        [HttpPost]
        public ResponseVo StationObsDataCheck(string jobCode, string stationName)
        {
            // Both the job code and the station name must be non-empty; the name limits the check
            // to one station.
            if (string.IsNullOrEmpty(jobCode) || string.IsNullOrEmpty(stationName))
            {
                ResponseVo tmp_resTmpVo = new ResponseVo();
                tmp_resTmpVo.Code = Code.PARAM_FMT_ERROR;
                tmp_resTmpVo.Msg = "作业编码或测站名称为空，不能进行数据处理！";
                return tmp_resTmpVo;
            }
            StationDataPreprocessBusinessLogic stationPre = new StationDataPreprocessBusinessLogic();
            IVo<object> check = stationPre.StationDataPreprocess(jobCode, stationName, false);

            return new ResponseVo(check);
        }

        [HttpPost]
        public ResponseVo SegemntDataPreprocess(string jobCode)
        {
            if (string.IsNullOrEmpty(jobCode))
            {
                ResponseVo tmp_resTmpVo = new ResponseVo();
                tmp_resTmpVo.Code = Code.PARAM_FMT_ERROR;
                tmp_resTmpVo.Msg = "工作编码为空，不能进行数据处理！";
                return tmp_resTmpVo;
            }
            // A new instance is created for each request, so no state carries over between calls.
            SegmentDataPropercessBusinessLogic segmentPre = new SegmentDataPropercessBusinessLogic();
            IVo<object> check = segmentPre.SegmentDataPropercess(jobCode);
            return new ResponseVo(check);
        }

        /// <summary>
        /// This action has no verb attribute and its name has no verb prefix, so it accepts POST by
        /// convention; it runs the same preprocessing as StationCheck with the flag set to true.
        /// </summary>
        public ResponseVo TriangulatedHeightPreprocess(string jobCode)
        {
            if (string.IsNullOrEmpty(jobCode))
            {
                ResponseVo tmp_resTmpVo = new ResponseVo();
                tmp_resTmpVo.Code = Code.PARAM_FMT_ERROR;
                tmp_resTmpVo.Msg = "工作编码为空，不能进行数据处理！";
                return tmp_resTmpVo;
            }
            StationDataPreprocessBusinessLogic stationPre = new StationDataPreprocessBusinessLogic();
            IVo<object> check = stationPre.StationDataPreprocess(jobCode, true);

            return new ResponseVo(check);
        }

        /// <summary>
        /// jobCode is not validated here. A null or empty code goes straight to GetStaInfos, and
        /// anything thrown is caught below.
        /// </summary>
        [HttpGet]
        public ResponseVo GetControlNetTypeInfo(string jobCode, double limit)
        {
            SegmentDataPropercessBusinessLogic tmp_segBL = new SegmentDataPropercessBusinessLogic();
            try
            {
                StationDataPreprocessBusinessLogic tmp_stationBL = new StationDataPreprocessBusinessLogic();
                IList<Cpiiistaobsinfo> tmp_infoStaList = tmp_stationBL.GetStaInfos(jobCode);
                // Every station record is checked before NetTypeCalculate runs, with null passed
                // as the Projectbaseinfo argument; the return value of each check is not kept.
                foreach (Cpiiistaobsinfo tmp_model in tmp_infoStaList)
                {
                    tmp_stationBL.CheckeStationData(tmp_model, (Projectbaseinfo)null);
                }
                // limit comes from the query string and is passed on unchanged.
                IVo<object> tmp_Vo= tmp_segBL.NetTypeCalculate(jobCode, limit);
               return new ResponseVo(tmp_Vo);
            } catch(System.Exception e)
            {
                var resPonseVo = new ResponseVo();
                resPonseVo.Code = Code.DATABASE_ERROR;
                resPonseVo.Data = null;
                resPonseVo.Msg = e.Message;
                return resPonseVo;
            }
        }

        /// <summary>
        /// The range comes from the body and limit from the query string. The range is validated
        /// before the try block, so a format error is never reported as DATABASE_ERROR.
        /// </summary>
        [HttpPost]
        public ResponseVo GetControlNetByChainage([FromBody]AdjChainageRequestBody pAdjData,[FromUri]double limit)
        {
            if (pAdjData == null || !pAdjData.StartDK.HasValue || !pAdjData.EndDK.HasValue || pAdjData.LineCode == null)
            {
                IVo<object> tmp_Vo = m_dataAccessor.GetObjectVo();
                tmp_Vo.Code = Code.PARAM_FMT_ERROR;
                tmp_Vo.Msg = "数据格式不正确，开始里程、结束里程或工程编码不能为空！";
                return new ResponseVo(tmp_Vo);
            }
            SegmentDataPropercessBusinessLogic tmp_segBL = new SegmentDataPropercessBusinessLogic();
            try
            {
                // Arguments are passed in the order LineCode, TravelType, StartDK, EndDK, limit.
                IVo<object> tmp_Vo = tmp_segBL.NetTypeCalculate(pAdjData.LineCode,pAdjData.TravelType, pAdjData.StartDK.Value, pAdjData.EndDK.Value, limit);
                return new ResponseVo(tmp_Vo);
            }
            catch (System.Exception e)
            {
                var resPonseVo = new ResponseVo();
                resPonseVo.Code = Code.DATABASE_ERROR;
                resPonseVo.Data = null;
                resPonseVo.Msg = e.Message;
                return resPonseVo;
            }
        }

        /// <summary>
        /// 按照作业码进行水准自由网平差
        /// </summary>
        [HttpGet]
        public ResponseVo FreeNetLSAdjust(string jobCode)
        {
            // This GET action runs the free-net adjustment by job code through
            // SegmentDataPropercessBusinessLogic, separately from LevelAdjustController's POST
            // action of the same name; an empty code is rejected first.
            if (string.IsNullOrEmpty(jobCode))
            {
                ResponseVo tmp_resTmpVo = new ResponseVo();
                tmp_resTmpVo.Code = Code.PARAM_FMT_ERROR;
                tmp_resTmpVo.Msg = "工作编码为空，不能进行数据处理！";
                return tmp_resTmpVo;
            }
            SegmentDataPropercessBusinessLogic segmentPre = new SegmentDataPropercessBusinessLogic();
            IVo<object> check = segmentPre.FreeNetLSAdjust(jobCode);
            return new ResponseVo(check);
        }
    }
}
