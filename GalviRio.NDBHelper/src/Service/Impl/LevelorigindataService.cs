/*
 * Reads original level observation rows, either for a set of job codes through an NHibernate
 * criteria query or for one job code through query-by-example. The two methods differ when nothing
 * is found. FindByJobCodes leaves Data null, while FindByJobCode keeps the empty or null list in
 * Data.
 */
using NHibernate;
using NHibernate.Criterion;
using System;
using System.Collections.Generic;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Utils;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Service.Interface;

namespace GalviRio.NDBHelper.Service.Impl
{
    public class LevelorigindataService : GenericService<Levelorigindata, int>, ILevelorigindataService
    {
        public IVo<Object> FindByJobCodes(List<string> jobCodes) 
        {
            // The criteria query runs on the session from GetCurrentSession rather than through
            // the inherited FindAll.
            ICriteria criteria = GetCurrentSession().CreateCriteria(typeof(Levelorigindata));
            
            // Matches rows whose LODJobCode equals any code in jobCodes.
            criteria.Add(Restrictions.In("LODJobCode", jobCodes));
            IList<Levelorigindata> items = criteria.List<Levelorigindata>();
            IVo<Object> vo = CreateGenericVo(Code.SUCCESS, null);
            if (items == null || items.Count == 0)
            {
                vo.Code = Code.NOT_FOUND;
                vo.Msg = "未查询到已知点数据信息";
                return vo;
            }
            vo.Data = items;
            return vo;
        }

        public IVo<Object> FindByJobCode(string jobCode)
        {
            Levelorigindata query = new Levelorigindata();
            query.LODJobCode = jobCode;

            List<string> properties = new List<string>();
            properties.Add("LODJobCode");
            IList<string> propertyNames = PropetiesTools.GetObjectPropertiesName(query, properties);

            IList<Levelorigindata> items = FindAll(query, propertyNames);
            IVo<Object> vo = CreateGenericVo(Code.SUCCESS, null);
            vo.Code = Code.SUCCESS;
            // Data is filled before the empty check, so a not-found result still carries the list.
            vo.Data = items;
            if (items == null || items.Count == 0)
            {
                vo.Code = Code.NOT_FOUND;
                vo.Msg = "未查询到作业编码为" + jobCode + "的作业原始观测数据信息";
            }
            return vo;
        }
    }
}
