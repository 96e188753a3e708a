/*
 * Looks up one job base-info view row by job code. The code is set on a probe entity, and Find
 * receives that entity plus the names that PropetiesTools.GetObjectPropertiesName returns for
 * JBJobCode. The row is wrapped as SUCCESS, or as NOT_FOUND with a message naming the code.
 */
using System.Collections;
using System.Collections.Generic;
using NHibernate.Criterion;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Utils;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;

namespace GalviRio.NDBHelper.Service {
	public class ViewJobbaseinfoService : GenericService<ViewJobbaseinfo, int >,IViewJobbaseinfoService {
		/// <summary>
		/// 通过作业编码，查询作业基本信息
		/// </summary>
		/// <param name="jobCode">作业编码</param>
		public IVo<object> GetByJobCode(string jobCode) {
			ViewJobbaseinfo entity = new ViewJobbaseinfo();
			entity.JBJobCode = jobCode;
			IList<string> jobCodeList=new List<string>(); 
			jobCodeList.Add("JBJobCode");
			IList<string> jobCodeNames = PropetiesTools.GetObjectPropertiesName(entity,jobCodeList);
			ViewJobbaseinfo jobBaseInfo = Find(entity,jobCodeNames);
			IVo<object> result = CreateGenericVo(Code.SUCCESS,(object)jobBaseInfo);
			// Only a null result counts as not found; no Id check is made.
			if(jobBaseInfo == null)
			{
				result.Code =  Code.NOT_FOUND;
			    // The raw jobCode is concatenated into the message, so a null code leaves that
			    // part of the text empty.
			    result.Msg = "未查询到作业编码为"+jobCode+"的作业基本信息";
			}
			return result;
		}
	}
}
