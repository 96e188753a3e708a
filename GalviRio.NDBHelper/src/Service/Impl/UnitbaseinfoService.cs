/*
 * Looks up unit base information in two ways: by short name through a condition-object query, and
 * by unit type number through a hand-built SQL string. Both wrap their outcome in an IVo with a
 * result code and message.
 */
using System.Collections.Generic;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Service.Interface;
using GalviRio.NDBHelper.Base.Utils;

namespace GalviRio.NDBHelper.Service.Impl
{
    /// <summary>
    /// 单位基本信息 Service
    /// </summary>
    public class UnitbaseinfoService : GenericService<Unitbaseinfo,int>, IUnitbaseinfoService
    {
        #region IUnitbaseinfoService Members

        public IVo<Unitbaseinfo> FindByShortName(string shortName)
        {
            Unitbaseinfo condition = new Unitbaseinfo();
            condition.UDUnitShortName = shortName;
            List<string> includeList = new List<string>();
            includeList.Add("UDUnitShortName");
            // The returned names are passed to Find as the condition properties, and only
            // UDUnitShortName was put in the include list.
            List<string> conditionProp = PropetiesTools.GetObjectPropertiesName(condition, includeList);
            Unitbaseinfo result = this.Find(condition, conditionProp);
            IVo<Unitbaseinfo> vo = this.CreateGenericVo(Code.SUCCESS, result);
            // A record with Id 0 is treated the same as no record, so the code becomes NOT_FOUND
            // and the message names the short name.
            if(null == result || 0 == result.Id) {
                vo.Code = Code.NOT_FOUND;
                vo.Msg = "未查到单位名称为" + shortName + "的单位信息";
            }
            return vo;
        }

     
        #endregion

        public IVo<object> FindByUnitTypeNo(string typeNo)
        {
            // Null or empty input returns SYSTEM_ERROR at once without querying.
            if (string.IsNullOrEmpty(typeNo))
            {
                IVo<object> vo = CreateGenericVo<object>(Code.SYSTEM_ERROR, null);
                vo.Msg = "查询参数不能为空！";
                return vo;
            }

            // Backslashes are doubled and single quotes doubled before the value goes inside the
            // quoted literal, so ab'c becomes ab''c.
            var safeTypeNo = typeNo.Replace("\\", "\\\\").Replace("'", "''");
            var sql = @" Select * from unitbaseinfo t where t.UD_UnitTypeNo ='" + safeTypeNo + @"'  order by UD_UnitNo  desc";

            var vo1 = FindAllBySql(sql);

            // On failure only the message is replaced, and the code set by FindAllBySql is kept.
            if (!vo1.IsSuccess())
            {
                vo1.Msg = "未查询到数据！";
            }

            return vo1;
        }
    }
}
