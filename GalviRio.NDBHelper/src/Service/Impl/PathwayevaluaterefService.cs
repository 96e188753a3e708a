/*
 * Finds the Pathwayevaluateref rows of one project by exact match on EVRProjectNo. The project
 * number is set on a probe entity, the column list names that single property, and both go to the
 * inherited FindAll. The resulting list is put in a SUCCESS vo. Its code becomes NOT_FOUND, with a
 * message naming prjNo, when the list is null or empty.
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
    /// 轨道线形评估参数和搭接限差表
    /// </summary>
  public  class PathwayevaluaterefService : GenericService<Pathwayevaluateref, Int32>, IPathwayevaluaterefService
    {
      /// <summary>
      /// 按照工程编码查询线形评估参数和搭接限差
      /// </summary>
      /// <param name="prjNo">工程编码</param>
      /// <returns>成功返回成功</returns>
      public IVo<object> FindByProjectNo(string prjNo)
          {
              Pathwayevaluateref entity = new Pathwayevaluateref();
              entity.EVRProjectNo = prjNo;
              List<string> columns = new List<string>();
              columns.Add("EVRProjectNo");
              var propertyNameLS = PropetiesTools.GetObjectPropertiesName(entity, columns);
              var pathwayevaluaterefLS = this.FindAll(entity, propertyNameLS);
              IVo<object> iVo = this.CreateGenericVo(Code.SUCCESS, pathwayevaluaterefLS);
              if (pathwayevaluaterefLS == null || pathwayevaluaterefLS.Count == 0)
              {
                  iVo.Code = Code.NOT_FOUND;
                  iVo.Msg = "未查询到工程编码为：" + prjNo + "的轨道线形评估参数和搭接限差信息!";
              }
              return iVo;
          }
    }
}
