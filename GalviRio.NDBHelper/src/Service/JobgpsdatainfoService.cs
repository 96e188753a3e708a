/*
 * Queries Jobgpsdatainfo rows through NHibernate Criteria, either by primary key list or by
 * project number plus point names. Both methods return SUCCESS with the list as Data, or NOT_FOUND
 * with a message and null Data when nothing matches.
 */
using System.Collections;
using System.Collections.Generic;
using NHibernate.Criterion;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;

namespace GalviRio.NDBHelper.Service {
	public class JobgpsdatainfoService : GenericService<Jobgpsdatainfo, int >,IJobgpsdatainfoService {
		/// <summary>
		/// 通过ids查询已知点数据信息（本次使用到的已知点）
		/// </summary>
		/// <returns>The by ids.</returns>
		/// <param name="ids">Identifiers.</param>
		public IVo<object> FindByIds(List<int> ids)
		{
            var icr = this.GetCurrentSession().CreateCriteria(typeof(Jobgpsdatainfo));
            // Matches rows whose Id is any value in ids.
            icr.Add(Restrictions.In("Id", ids));
            IList<Jobgpsdatainfo> jobGpsDatainfos = icr.List<Jobgpsdatainfo>();
            IVo<object> result = CreateGenericVo(Code.SUCCESS, null);
            if (jobGpsDatainfos == null || jobGpsDatainfos.Count == 0)
            {
                result.Code = Code.NOT_FOUND;
                result.Msg = "未查询到已知点数据信息";
                return result;
            }
            // Data is set only after the empty check, so callers see null Data on NOT_FOUND.
            result.Data = jobGpsDatainfos;
            return result;	
		}
		/// <summary>
		/// 通过工程编码和点名称，查询已知点信息
		/// </summary>
		/// <param name="prjNo">工程编码</param>
		/// <param name="names">点名称</param>
		public IVo<object> FindByProjectNOAndNames(string prjNo, List<string> names)
		{
			var icr = this.GetCurrentSession().CreateCriteria(typeof(Jobgpsdatainfo));
			// A row must have a name in names and the exact project number prjNo.
			icr.Add(Restrictions.And( Restrictions.In("JDGPSName", names), Restrictions.Eq("JDGPSProjectNo", prjNo)));
            IList<Jobgpsdatainfo> jobGpsDatainfos = icr.List<Jobgpsdatainfo>();
            IVo<object> result = CreateGenericVo(Code.SUCCESS, null);
            if (jobGpsDatainfos == null || jobGpsDatainfos.Count == 0)
            {
                result.Code = Code.NOT_FOUND;
                result.Msg = "未查询到已知点数据信息";
                return result;
            }
            result.Data = jobGpsDatainfos;
            return result;
		}
	}
}
