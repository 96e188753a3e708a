/*
 * Fetches the level survey base records of one job code through the inherited query-by-example
 * FindAll and wraps them in a result object.
 */
using System;
using System.Collections.Generic;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Utils;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Service.Interface;

namespace GalviRio.NDBHelper.Service.Impl
{
    /// <summary>
    /// 水准基础数据接口实现
    /// </summary>
    public class LevelsurveybaseinfoService : GenericService<Levelsurveybaseinfo, int>, ILevelsurveybaseinfoService
    {
        public IVo<Object> FindByJobCode(string jobCode)
        {
            Levelsurveybaseinfo query = new Levelsurveybaseinfo();
            query.LSBJobCode = jobCode;

            List<string> properties = new List<string>();
            properties.Add("LSBJobCode");
            IList<string> propertyNames = PropetiesTools.GetObjectPropertiesName(query, properties);

            IList<Levelsurveybaseinfo> items = FindAll(query, propertyNames);
            IVo<Object> vo = CreateGenericVo(Code.SUCCESS, items);
            // A null or empty list sets NOT_FOUND with a message naming the job code, and Data
            // still holds the list given to CreateGenericVo.
            if (items == null || items.Count == 0)
            {
                vo.Code = Code.NOT_FOUND;
                vo.Msg = "未查询到作业编码为" + jobCode + "的作业原始观测基础数据信息";
            }
            return vo;
        }
    }
}
