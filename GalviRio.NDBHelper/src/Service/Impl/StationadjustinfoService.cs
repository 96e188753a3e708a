/*
 * Reads the Stationadjustinfo rows of one job by exact match on SAIJobCode, using a probe entity
 * and a one-column list passed to the inherited FindAll.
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
    /// 线形作业建站信息
    /// </summary>
 public  class StationadjustinfoService : GenericService<Stationadjustinfo, Int32>, IStationadjustinfoService
    {
     /// <summary>
     /// 按照作业任务编码查询数据
     /// </summary>
     /// <param name="jobCode">作业任务编码</param>
     /// <returns>成功返回成功</returns>
     public IVo<object> FindByJobCode(string jobCode)
          {
              Stationadjustinfo entity = new Stationadjustinfo();
              entity.SAIJobCode = jobCode;
              List<string> columns = new List<string>();
              columns.Add("SAIJobCode");
              var propertyNameLS = PropetiesTools.GetObjectPropertiesName(entity, columns);
              var stationadjustinfoLS = this.FindAll(entity, propertyNameLS);
              // The vo starts as SUCCESS with the list as its data. A null or empty list switches
              // the code to NOT_FOUND and sets a message containing the job code.
              IVo<object> iVo = this.CreateGenericVo(Code.SUCCESS, stationadjustinfoLS);
              if (stationadjustinfoLS == null || stationadjustinfoLS.Count == 0)
              {
                  iVo.Code = Code.NOT_FOUND;
                  iVo.Msg = "未作业编码为："+jobCode+"的轨道线形作业建站数据!";
              }
              return iVo;
          }
    }
}
