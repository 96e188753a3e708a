/*
 * Queries and deletes the Pathwaysectinfo section records of a project. The two find methods run
 * HQL on the current session and keep sections of the given PsiNum whose start or end chainage
 * falls near the requested range, or which span it. Both allow a 0.3 tolerance on the bounds and
 * sort by start chainage. The second method also filters on PsiObsNum and shifts some bounds
 * differently. DeleteByPrjNo removes a project's sections with native SQL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Service.Interface;

namespace GalviRio.NDBHelper.Service.Impl
{
    /// <summary>
    /// 轨道线形分段信息Service类
    /// </summary>
  public  class PathwaysectinfoService : GenericService<Pathwaysectinfo, Int32>, IPathwaysectinfoService
    {
      /// <summary>
      /// 按照工程编码和起止里程数查询分段信息
      /// </summary>
      /// <param name="prjNo">工程编码</param>
      /// <param name="minChaiange">起始里程</param>
      /// <param name="maxChainage">终止里程</param>
      /// <returns>成功返回成功</returns>
      public IVo<object> FindByPrjNoAndChainage(string prjNo,double minChaiange,double maxChainage,int obsNum)
          {
              var session = GetCurrentSession();
              // A section qualifies in three ways: its start lies in the widened range, its end
              // lies in the widened range, or it starts at or before the lower bound and ends at
              // or after the upper bound.
              var hql =" from Pathwaysectinfo s where s.PsiProjectNo =:projectNo And s.PsiNum =:obsNum " +
                  "And ((s.PsiStartDk>=:startDk1 And s.PsiStartDk <=:endDk1) OR (s.PsiEndDk >=:startDk2 And s.PsiEndDk<=:endDk2) Or (s.PsiStartDk<=:startDk3 And s.PsiEndDk>= :endDK3)  ) " +
                  "Order by PsiStartDk ASC  ";
              var squery=session.CreateQuery(hql);
              squery.SetString("projectNo", prjNo);
              squery.SetInt32("obsNum",obsNum);
              // For minChaiange 100 and maxChainage 200 a section matches with start or end in
              // [99.7, 200.3], or with start <= 100.3 and end >= 199.7. A NaN or too-large double
              // makes the decimal cast throw OverflowException.
              squery.SetDecimal("startDk1", (decimal)(minChaiange-0.3));
              squery.SetDecimal("endDk1", (decimal)(maxChainage+0.3));
              squery.SetDecimal("startDk2", (decimal)(minChaiange - 0.3));
              squery.SetDecimal("endDk2",(decimal)(maxChainage + 0.3));
              squery.SetDecimal("startDk3", (decimal)(minChaiange +0.3));
              squery.SetDecimal("endDK3", (decimal)(maxChainage - 0.3));
              var pathwaysectinfoLS = squery.List<Pathwaysectinfo>();
              var iVo=this.CreateGenericVo(Code.SUCCESS,pathwaysectinfoLS);
              if (pathwaysectinfoLS == null || pathwaysectinfoLS.Count==0)
              {
                  iVo.Code = Code.NOT_FOUND;
                  iVo.Msg = "未查询到工程分段信息";
              }
              return iVo;
          }
          /// <summary>
          /// 按照工程编码和起止里程数查询分段信息
          /// </summary>
          /// <param name="prjNo">工程编码</param>
          /// <param name="minChaiange">起始里程</param>
          /// <param name="maxChainage">终止里程</param>
          /// <param name="obsNum">转站数</param>
          /// <returns>成功返回成功</returns>
          public IVo<object> FindByPrjoNoAndObsNumCHainage(string prjNo, double minChaiange, double maxChainage, int obsNum,int fromObs)
          {
              var session = GetCurrentSession();
              var hql = " from Pathwaysectinfo s where s.PsiProjectNo =:projectNo  " +
                  "And s.PsiObsNum =:fromObs "+
                  " And s.PsiNum =:obsNum " +
                  "And ((s.PsiStartDk>=:startDk1 And s.PsiStartDk <=:endDk1) OR (s.PsiEndDk >=:startDk2 And s.PsiEndDk<=:endDk2) Or (s.PsiStartDk<=:startDk3 And s.PsiEndDk>= :endDK3)  ) " +
                  "Order by PsiStartDk ASC ";

              var squery = session.CreateQuery(hql);
              squery.SetString("projectNo", prjNo);
              squery.SetInt32("obsNum", obsNum);
              squery.SetInt32("fromObs", fromObs);
              squery.SetDecimal("startDk1", (decimal)(minChaiange - 0.3));
              // Here the bounds differ per condition. For minChaiange 100 and maxChainage 200 a
              // section matches with start in [99.7, 199.7], end in [100.3, 200.3], or start <=
              // 100.3 with end >= 199.7.
              squery.SetDecimal("endDk1", (decimal)(maxChainage - 0.3));
              squery.SetDecimal("startDk2", (decimal)(minChaiange + 0.3));
              squery.SetDecimal("endDk2", (decimal)(maxChainage + 0.3));
              squery.SetDecimal("startDk3", (decimal)(minChaiange + 0.3));
              squery.SetDecimal("endDK3", (decimal)(maxChainage - 0.3));
             var pathwaysectinfoLS = squery.List<Pathwaysectinfo>();
              var iVo = this.CreateGenericVo(Code.SUCCESS, pathwaysectinfoLS);
              if (pathwaysectinfoLS == null || pathwaysectinfoLS.Count == 0)
              {
                  iVo.Code = Code.NOT_FOUND;
                  iVo.Msg = "未查询到工程分段信息";
              }
              return iVo;
          }
          /// <summary>
          /// 按照工程编码，删除工程分段信息
          /// </summary>
          /// <param name="prjNo">工程编码</param>
          /// <returns>成功返回成功</returns>
          public IVo<object> DeleteByPrjNo(string prjNo)
          {
              var session = GetCurrentSession();
              // This is native SQL, so it names the table pathwaysectinfo and the column
              // Psi_ProjectNo rather than the mapped property PsiProjectNo. The project number is
              // still bound as a parameter.
              var hql = " delete  from pathwaysectinfo  where Psi_ProjectNo =:projectNo ";
              var squery = session.CreateSQLQuery(hql);
              squery.SetString("projectNo", prjNo);
              // The deleted row count is returned as data with SUCCESS, including 0 when the
              // project has no sections.
              var resultCode = squery.ExecuteUpdate();
              return this.CreateGenericVo(Code.SUCCESS, resultCode);
          }
    }
}
