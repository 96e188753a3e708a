/*
 * Fetches ViewStaadjhighbaseinfo rows whose Id is in a given list through NHibernate Criteria. It
 * returns SUCCESS with the list as Data, or NOT_FOUND with null Data and a message when no row
 * matches.
 */
using System.Collections;
using System.Collections.Generic;
using NHibernate.Criterion;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;

namespace GalviRio.NDBHelper.Service {
	public class ViewStaadjhighbaseinfoService : GenericService<ViewStaadjhighbaseinfo, int >,IViewStaadjhighbaseinfoService {
		/// <summary>
		/// 通过高程基础信息基本信息
		/// </summary>
		/// <returns>The by ids.</returns>
		/// <param name="ids">Identifiers.</param>
		public IVo<object> FindByIds(List<int> ids)
		{
			var icr = this.GetCurrentSession().CreateCriteria(typeof(ViewStaadjhighbaseinfo));
			icr.Add(Restrictions.In("Id", ids));
			IList<ViewStaadjhighbaseinfo> staAdjHighBaseInfos = icr.List<ViewStaadjhighbaseinfo>();
			IVo<object> result = CreateGenericVo(Code.SUCCESS, null);
			// Data is assigned only after this check, so a NOT_FOUND result carries no list.
			if (staAdjHighBaseInfos == null || staAdjHighBaseInfos.Count == 0)
			{
				result.Code = Code.NOT_FOUND;
				result.Msg = "未查询到已知点数据信息";
				return result;
			}
			result.Data = staAdjHighBaseInfos;
			return result;
		}
	}
}
