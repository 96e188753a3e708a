/*
 * Fetches the single data-evaluation record for a job code through the inherited query-by-example
 * Find and wraps it in a result object. When Find returns null, the result is marked NOT_FOUND
 * with a message that names the job code.
 */
using System.Collections.Generic;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Utils;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Service.Interface;

namespace GalviRio.NDBHelper.Service.Impl
{
    public class DataevaluationinfoService : GenericService<Dataevaluationinfo, int>, IDataevaluationinfoService
    {
        public IVo<Dataevaluationinfo> GetByJobCode(string jobCode)
        {
            Dataevaluationinfo query = new Dataevaluationinfo();
            query.DeijobCode = jobCode;

            List<string> properties = new List<string>();
            properties.Add("DeijobCode");

            IList<string> propertyNames = PropetiesTools.GetObjectPropertiesName(query, properties);

            Dataevaluationinfo dataEvaluationInfo = Find(query, propertyNames);

            IVo<Dataevaluationinfo> vo = CreateGenericVo(Code.SUCCESS, dataEvaluationInfo);
            // The vo starts as SUCCESS and is only downgraded here, so Data stays null when
            // nothing is found.
            if (dataEvaluationInfo == null)
            {
                vo.Code = Code.NOT_FOUND;
                vo.Msg = "未查询到作业编码为" + jobCode + "的评估信息！";
            }
            return vo;
        }
    }
}
