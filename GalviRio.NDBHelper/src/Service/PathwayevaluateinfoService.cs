/*
 * Finds the single Pathwayevaluateinfo row for a job code. It fills a probe entity's EvlJobCode,
 * passes that property name through PropetiesTools into Find, and wraps the entity in an IVo.
 */
using System.Collections;
using System.Collections.Generic;
using NHibernate.Criterion;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Utils;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;

namespace GalviRio.NDBHelper.Service {
	public class PathwayevaluateinfoService : GenericService<Pathwayevaluateinfo, int >,IPathwayevaluateinfoService {
	
		/// <summary>
		/// 通过作业编码，查询作业基本信息
		/// </summary>
		/// <param name="jobCode">作业编码</param>
		public IVo<object> FindByJobCode(string jobCode) {
			Pathwayevaluateinfo entity = new Pathwayevaluateinfo();
			entity.EvlJobCode = jobCode;
			IList<string> jobCodeList=new List<string>(); 
			jobCodeList.Add("EvlJobCode");
			IList<string> jobCodeNames = PropetiesTools.GetObjectPropertiesName(entity,jobCodeList);
			Pathwayevaluateinfo pathWayEvaluateInfo = Find(entity,jobCodeNames);
			IVo<object> result = CreateGenericVo(Code.SUCCESS,(object)pathWayEvaluateInfo);
			// An entity whose Id is 0 also counts as not found. Data still holds that entity while
			// the code turns to NOT_FOUND.
			if(pathWayEvaluateInfo == null || pathWayEvaluateInfo.Id==0)
			{
				result.Code =  Code.NOT_FOUND;
			    result.Msg = "未查询到作业编码为"+jobCode+"的作业基本信息";
			}
			return result;
		}
	}
}
