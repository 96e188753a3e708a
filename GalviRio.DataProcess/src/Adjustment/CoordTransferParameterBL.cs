/*
 * Creates one coordinate-transfer parameter record per line code and split id. Its values come
 * from CoordTransParamGenerate and its line name from the railway base-info service, both services
 * being obtained from FactoryDao in the constructor. CreateParamter calls GetParameter first and
 * stops if a record is found or the railway lookup fails. Results are generic vos whose Code
 * reports the outcome.
 */
using System;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Service;
using GalviRio.NDBHelper.Service.Interface;

namespace GalviRio.DataProcess.Adjustment
{
    public class CoordTransferParameterBL
    {
        private ICoordTransferParameterService m_coordTransferParameter;
        private IRailwaybaseinfoService m_RailwaybaseinfoService;
        public CoordTransferParameterBL()
        {
            m_coordTransferParameter = FactoryDao.Instance().GetCoordTransferParamterService();
            m_RailwaybaseinfoService = FactoryDao.Instance().GetRailwaybaseinfoService();
        }

        public IVo<object> GetParameter(string lineCode, int spliteId)
        {
            var vo=m_coordTransferParameter.GetByLineCodeAndSpliteId(lineCode, spliteId);

            var theTransferP = vo.Data;

            // The lookup's code and the found record are passed on, so callers can test existence
            // and read the values.
            var resultVo=m_coordTransferParameter.CreateGenericVo((object)theTransferP);
            resultVo.Code = vo.Code;

            return resultVo;
        }


        public IVo<object>CreateParamter(string lineCode,int spliteId)
        {
            IVo<object> result;
            try
            {
                var paramterVo=GetParameter(lineCode, spliteId);
                // Any successful lookup counts as an existing record, so a second call with the
                // same line code and split id returns ParameterExist instead of creating a
                // duplicate.
                if(paramterVo.IsSuccess())
                {
                    var existResult = m_coordTransferParameter.CreateGenericVo(null);
                    existResult.Code = Code.ParameterExist;
                    existResult.Msg = "已经存在数据，不能进行创建";
                    return existResult;
                }

                var railwayInfoVo = m_RailwaybaseinfoService.GetByLineCode(lineCode);
                if(!railwayInfoVo.IsSuccess())
                {
                    // The failed railway vo is returned as it is, so its Code and message reach
                    // the caller.
                    return railwayInfoVo;
                }

                var railwayInfo = (Railwaybaseinfo)railwayInfoVo.Data;

                var parameterGenerate = new CoordTransParamGenerate();

                var theParamter = new Coordtransferparamter();


                theParamter.CTPSpliteId = spliteId;
                theParamter.CTPLineCode = lineCode;
                // Each value is drawn as a double and cast to decimal: Scale is always 0, Alfa
                // lands in [0.0015, 0.002), DeltaX in [300000, 400000) and DeltaY in [5000000,
                // about 6666667).
                theParamter.CTPScale = (decimal)parameterGenerate.GetRandomScale();
                theParamter.CTPAlfa = (decimal)parameterGenerate.GetRandomAlfa();
                theParamter.CTPDeltaX = (decimal)parameterGenerate.GetRandomDeltX();
                theParamter.CTPDeltaY =(decimal) parameterGenerate.GetRandomDeltY(); ;
                theParamter.CTPCreateTime = DateTime.Now;
                theParamter.CTPLineName = railwayInfo.RWBName;
               
               

                var ctVo = m_coordTransferParameter.Create(theParamter);
                // Only the create call's Code is passed back, and the returned vo carries no
                // record.
                var tempResult = m_coordTransferParameter.CreateGenericVo(null);
                tempResult.Code = ctVo.Code;

                result=tempResult;
            }
            catch(Exception e)
            {
                // An exception from either service or the cast ends here as DataError, with the
                // exception message appended.
                var tempResult = m_coordTransferParameter.CreateGenericVo(null);
                tempResult.Code = Code.DataError;
                tempResult.Msg = "系统异常错误:" + e.Message;
                result = tempResult;
            }
            return result;


        }


    }
}
