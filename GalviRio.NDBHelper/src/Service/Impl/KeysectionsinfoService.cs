/*
 * Looks up one key-section record by its number with the inherited Find and wraps it in a result
 * object.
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
    public class KeysectionsinfoService : GenericService<Keysectionsinfo, int>, IKeysectionsinfoService
    {
        public IVo<Object> FindByKeySecNo(string keySecNo)
        {
            Keysectionsinfo query = new Keysectionsinfo();
            query.KSINo = keySecNo;

            List<string> properties = new List<string>();
            properties.Add("KSINo");
            IList<string> propertyNames = PropetiesTools.GetObjectPropertiesName(query, properties);

            Keysectionsinfo item = Find(query, propertyNames);
            // The cast to object makes the result match the declared IVo<Object> return type.
            IVo<Object> vo = CreateGenericVo(Code.SUCCESS, (object)item);
            // A null item leaves Data null and reports NOT_FOUND, with the requested number in the
            // message.
            if (item == null)
            {
                vo.Code = Code.NOT_FOUND;
                vo.Msg = "未查询到重点地段编码为:" + keySecNo + " 的数据信息！";
            }
            return vo;
        }
    }
}
