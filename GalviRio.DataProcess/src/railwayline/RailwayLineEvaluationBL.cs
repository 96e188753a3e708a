/*
 * Loads a job's evaluation record by job code, derives its score from four counts, saves it and
 * returns a success result, or passes a failed lookup's code and message back instead.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Service;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Base.Exceps;
using Core.Log;

namespace GalviRio.DataProcess.railwayline
{
    public class RailwayLineEvaluationBL
    {
        /// <summary>
        /// Obtained once from the factory in the constructor and used for every lookup, update and
        /// result object.
        /// </summary>
        private IPathwayevaluateinfoService m_pathwayevlService;

        public RailwayLineEvaluationBL()
        {
            m_pathwayevlService = FactoryDao.Instance().GetPathwayevaluateinfoService();
        }

        public IVo<Object> UpdatePathwayEvlInfo(String jobCode)
        {
            IVo<Object> pathwayevlVo = m_pathwayevlService.FindByJobCode(jobCode);
            if (!pathwayevlVo.IsSuccess())
            {
                // The failure result keeps the lookup's code and message but carries no data.
                IVo<Object> failVo = m_pathwayevlService.CreateGenericVo(pathwayevlVo.Code, null);
                failVo.Msg = pathwayevlVo.Msg;
                return failVo;
            }

            Pathwayevaluateinfo evlMod = (Pathwayevaluateinfo)pathwayevlVo.Data;

            evlMod.EvlQuality = 0;
            // The score is 100 minus the sum of these four counts: counts 2, 1, 0 and 3 give 94,
            // and a sum above 100 gives a negative score.
            Decimal evlCount = evlMod.EvlHorizontalCount + evlMod.EvlVerticalCount + evlMod.EvlGaugeCount + evlMod.EvlExtraHighCount;
            evlMod.EvlScore = 100 - evlCount;
            evlMod.EvlResult = "搭接成功";

            m_pathwayevlService.Update(evlMod);

            IVo<Object> vo = m_pathwayevlService.CreateGenericVo(Code.Success, null);
            vo.Msg = "更新成功";
            return vo;
        }

        public IVo<Object> JobDataOverLapping(String jobCode)
        {

            return null;
        }


        public IVo<Object> TwoPassDataAnalysis(String jobCode)
        {


            return null;
        }
    }
}
