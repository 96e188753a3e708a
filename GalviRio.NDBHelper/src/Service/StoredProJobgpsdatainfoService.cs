/*
 * Calls the database procedure p_jobgpsdatainfo with a line code and a mileage range. Its result
 * columns are mapped onto StoredProJobgpsdatainfo objects, and the method returns them with a
 * message that holds the row count, or NOT_FOUND when no rows come back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using NHibernate.Criterion;
using NHibernate.Transform;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;

namespace GalviRio.NDBHelper.Service {
	public class StoredProJobgpsdatainfoService : GenericService<StoredProJobgpsdatainfo, int >,IStoredProJobgpsdatainfoService {
        public IVo<object> GetByLineCodeAndChainage(string lineCode, decimal startDk, decimal endDk)
        {
            NHibernate.IQuery q = this.GetCurrentSession().CreateSQLQuery(" call p_jobgpsdatainfo (?,?,?)");
            q.SetString(0, lineCode);
            // The decimal bounds are passed as doubles, so digits beyond double precision are
            // dropped.
            q.SetDouble(1, (double)startDk);
            q.SetDouble(2, (double)endDk);
            // AliasToBean sets each StoredProJobgpsdatainfo property from the result column with
            // the same alias, so column names must match property names.
            q.SetResultTransformer(Transformers.AliasToBean(typeof(StoredProJobgpsdatainfo)));
            IList<StoredProJobgpsdatainfo> gPSLILLMs = q.List<StoredProJobgpsdatainfo>();
            if (gPSLILLMs == null || gPSLILLMs.Count <1)
            {
                IVo<object> result = CreateGenericVo(Code.NOT_FOUND, null);
                result.Msg = "未查询到对应的GPS点数据信息！";
                return result;
            }
            IVo<object> resultAll = CreateGenericVo(Code.SUCCESS, gPSLILLMs);
            resultAll.Msg = "查询数据成果，共查询到"+gPSLILLMs.Count.ToString()+"条数据！";
            return resultAll;
        }
    }
}
