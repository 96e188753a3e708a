/*
 * Reads the Railwaybaseinfo record for one line code by exact match on RWBRailWayNo, via a probe
 * entity and a one-column list passed to the inherited single-result Find.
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
    /// 线路基线表
    /// </summary>
    public  class RailwaybaseinfoService : GenericService<Railwaybaseinfo, Int32>, IRailwaybaseinfoService
    {
      /// <summary>
      /// 按照线路编码读取与线路对应的基线信息
      /// </summary>
      /// <param name="lineCode">线路编码</param>
      /// <returns>成功返回成功</returns>
      public IVo<object> GetByLineCode(string lineCode)
          {
              Railwaybaseinfo entity = new Railwaybaseinfo();
              entity.RWBRailWayNo = lineCode;
              List<string> columns = new List<string>();
              columns.Add("RWBRailWayNo");
              var propertyNameLS = PropetiesTools.GetObjectPropertiesName(entity, columns);
              var railwaybaseinfo = this.Find(entity, propertyNameLS);
              IVo<object> iVo = this.CreateGenericVo(Code.SUCCESS, (object)railwaybaseinfo);
              // Only a null result counts as not found here. The entity, cast to object, is the
              // vo's data, and the message names the line code.
              if (railwaybaseinfo == null)
              {
                  iVo.Code = Code.NOT_FOUND;
                  iVo.Msg ="未查询到线路编码为:"+lineCode+ "的线路信息参数！";
              }
              return iVo;
          }
    }
}
