/*
 * Looks up one settlement point of a project by point name in a per-line table, using a native SQL
 * query whose rows are mapped onto Settlementpointinfo by column alias.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Transform;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.DynDataModel;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Service.Interface;

namespace GalviRio.NDBHelper.Service.Impl
{
    /// <summary>
    /// 沉降点设置信息服务类
    /// </summary>
  public  class SettlementpointinfoService : DynDataGenericService<Settlementpointinfo, Int32>, ISettlementpointinfoService
    {
      /// <summary>
      /// 按照线路编码、工程编码和测点名称 查询测点信息
      /// </summary>
      /// <param name="lineCode">线路编码</param>
      /// <param name="prjNo">工程编码</param>
      /// <param name="pName">测点名称</param>
      /// <returns>成功返回成功</returns>
      public IVo<object> FindByLineCodeAndPrjNoPName(string lineCode, string prjNo, string pName)
          {
              // The table name is the line code appended to settlementpointinfo_, so L1 gives
              // settlementpointinfo_L1. Backticks are doubled so the name stays inside its
              // backtick quotes, and a null lineCode leaves only the prefix.
              string tableName = "settlementpointinfo_" + (lineCode ?? "").Replace("`", "``");
              string strSql = " SELECT * from `" + tableName + "`  s where s.SP_ProjectNo =:prjNo And  s.SP_PointName= :pName";
              var squery = this.GetCurrentSession().CreateSQLQuery(strSql);
              squery.SetString("prjNo", prjNo ?? "");
              squery.SetString("pName", pName ?? "");
              // AliasToBean fills the Settlementpointinfo properties whose names equal the
              // returned column names.
              squery.SetResultTransformer(Transformers.AliasToBean(typeof(Settlementpointinfo)));
              var settlementpointinfoLS=squery.List<Settlementpointinfo>();
              if (settlementpointinfoLS == null || settlementpointinfoLS.Count < 1)
              {
                  var iVo = this.CreateGenericVo(Code.NOT_FOUND, null);
                  iVo.Msg = "未查询到对应的数据信息！";
                  return iVo;
              }
              else
              {
                  // Only the first row is returned as data, while the message reports how many
                  // rows matched.
                  var iVo = this.CreateGenericVo(Code.SUCCESS, (object)settlementpointinfoLS[0]);
                  iVo.Msg = "查询数据成果，共查询到" + settlementpointinfoLS.Count + "条数据！";
                  return iVo;
              }
          }
    }
}
