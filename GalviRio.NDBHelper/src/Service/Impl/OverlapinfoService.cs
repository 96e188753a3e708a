/*
 * Reads Overlapinfo rows matched on their Filename column and wraps the list in an IVo<object>
 * that carries a code and a message. FindByJobCode sets Filename on a probe entity and names that
 * one column so the inherited FindAll can filter by it. FindByProjNo instead runs an HQL LIKE
 * query on the current session, ordered by Id. Each method reports NOT_FOUND when its list is null
 * or empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Utils;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Service.Interface;

namespace GalviRio.NDBHelper.Service.Impl
{
    /// <summary>
    /// 线形作业调差信息结果服务类
    /// </summary>
   public class OverlapinfoService : GenericService<Overlapinfo, Int32>, IOverlapinfoService
    {
          /// <summary>
          /// 按照作业任务编号查询工程线形作业调差结果
          /// </summary>
          /// <param name="jobCode">作业任务编号</param>
          /// <returns>成功返回成功</returns>
          public IVo<object> FindByJobCode(string jobCode)
          {
              Overlapinfo entity = new Overlapinfo();
              entity.Filename = jobCode;
              List<string> columns = new List<string>();
              columns.Add("Filename");
              var propertyNameLS = PropetiesTools.GetObjectPropertiesName(entity, columns);
              var overLapInfoLS = this.FindAll(entity, propertyNameLS);
              // The vo starts as SUCCESS and is downgraded below, so on NOT_FOUND it still carries
              // the empty list as its data.
              IVo<object> iVo = this.CreateGenericVo(Code.SUCCESS, overLapInfoLS);
              if (overLapInfoLS == null || overLapInfoLS.Count == 0)
              {
                  iVo.Code = Code.NOT_FOUND;
                  iVo.Msg = "未作业编码为：" + jobCode + "的观测数据!";
              }
              return iVo;
          }
          public IVo<object> FindByProjNo(string prjNo)
          {
              var session = GetCurrentSession();
              var hql =" from Overlapinfo s where s.Filename like  :prjNo Order by  Id ";
              var squery=session.CreateQuery(hql);
              // The value is wrapped in % on both sides, so prjNo "A1" matches any Filename
              // containing A1, and an empty prjNo matches every non-null Filename.
              squery.SetString("prjNo", "%"+prjNo+"%");
              var overLapInfoLS = squery.List<Overlapinfo>();
              if (overLapInfoLS == null || overLapInfoLS.Count < 1)
              {
                  var iVo = this.CreateGenericVo(Code.NOT_FOUND, null);
                  iVo.Msg = "未查询到对应的线形作业搭接信息！";
                  return iVo;
              }
              else
              {
                  var iVo=this.CreateGenericVo(Code.SUCCESS,overLapInfoLS);
                  iVo.Msg = "查询数据成果，共查询到" + overLapInfoLS.Count + "条数据！";
                  return iVo;
              }
          }
    }
}
