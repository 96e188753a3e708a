/*
 * Looks up Jobbaseinfo rows and wraps each result in an IVo with a SUCCESS or NOT_FOUND code. Two
 * lookups fill a probe entity with one property, turn that property name into a list with
 * PropetiesTools, and pass the probe and the list to Find or FindAll. The third lookup builds raw
 * SQL from a list of job codes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using NHibernate.Criterion;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Utils;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;

namespace GalviRio.NDBHelper.Service {
	public class JobbaseinfoService : GenericService<Jobbaseinfo, int >,IJobbaseinfoService {
		/// <summary>
		/// 通过作业编码，查询作业基本信息
		/// </summary>
		/// <param name="jobCode">作业编码</param>
		public IVo<Jobbaseinfo> GetByJobCode(string jobCode) {
			Jobbaseinfo entity = new Jobbaseinfo();
			entity.JBJobCode = jobCode;
			IList<string> jobCodeList=new List<string>(); 
			jobCodeList.Add("JBJobCode");
			// The name list and the probe entity go together into Find, which uses them to match
			// on JBJobCode.
			IList<string> jobCodeNames = PropetiesTools.GetObjectPropertiesName(entity,jobCodeList);
			Jobbaseinfo jobBaseInfo = Find(entity,jobCodeNames);
			IVo<Jobbaseinfo> result = CreateGenericVo(Code.SUCCESS,jobBaseInfo);
			if(jobBaseInfo == null)
			{
				result.Code =  Code.NOT_FOUND;
			    result.Msg = "未查询到作业编码为"+jobCode+"的作业基本信息";
			}
			return result;
		}
        /// <summary>
        /// 通过工程编码，查询作业基本信息
        /// </summary>
        /// <param name="projectCode">工程编码</param>
        public IVo<object> FindByProjectCode(string projectCode)
        {
            Jobbaseinfo entity = new Jobbaseinfo();
            entity.JBProjectNo = projectCode;
            IList<string> jobCodeList = new List<string>();
            jobCodeList.Add("JBProjectNo");
            IList<string> jobCodeNames = PropetiesTools.GetObjectPropertiesName(entity, jobCodeList);
            IList<Jobbaseinfo> jobBaseInfo = FindAll(entity, jobCodeNames);
            IVo<object> result = CreateGenericVo(Code.SUCCESS, jobBaseInfo);
            // The result still carries the empty or null list as Data when the code is switched to
            // NOT_FOUND.
            if (jobBaseInfo == null || jobBaseInfo.Count <1)
            {
                result.Code = Code.NOT_FOUND;
                result.Msg = "未查询到工程编码为" + projectCode + "的作业基本信息";
            }
            return result;
        }

        /// <summary>
        /// 通过作业编码列表，查询作业基本信息，按照观测结束里程排序
        /// </summary>
        public IVo<object> GetByJobCodes(List<string> jobCodes)
        {
            // For example, ["A1","B'2"] becomes 'A1','B''2'. A null entry joins as empty text, an
            // empty list gives in (''), and a null list throws at ConvertAll.
            string jobCodeStr = "'"+string.Join("','",jobCodes.ConvertAll<string>(EscapeSqlValue))+"'";
            // Rows come back sorted by JB_ObsEndDK, not in the order of the input codes.
            string sql = "Select * from  jobbaseinfo s where s.JB_JobCode in (" + jobCodeStr + ")  Order by s.JB_ObsEndDK";
            return FindAllBySql(sql);
        }

        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
