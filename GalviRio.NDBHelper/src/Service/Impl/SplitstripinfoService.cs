/*
 * Reads Splitstripinfo rows of a railway line, either for one split number or for a set of them.
 * GetByLineCodeAndSpliteNo matches both SSRailWayNo and SSSplitNo through a probe entity and the
 * inherited FindAll. GetByLineCodeAndSpliteNos uses an HQL IN clause ordered by Id. Each returns
 * NOT_FOUND when nothing matches.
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
    /// 分段表识
    /// </summary>
   public class SplitstripinfoService : GenericService<Splitstripinfo, Int32>, ISplitstripinfoService
    {
        /// <summary>
        /// 读取指定线路编码下的所有分带信息函数
        /// </summary>
        /// <param name="lineCode">线路编码</param>
        /// <returns>成功返回成功</returns>
        public IVo<object> GetByLineCodeAndSpliteNo(string lineCode,int spliteNo)
        {
            Splitstripinfo entity = new Splitstripinfo();
            entity.SSRailWayNo = lineCode;
            entity.SSSplitNo = spliteNo;
            List<string> columns = new List<string>();
            columns.Add("SSRailWayNo");
            columns.Add("SSSplitNo");
            // Both named columns must match, so lineCode "L1" with spliteNo 3 returns only rows of
            // line L1 whose split number is 3.
            var propertyNameLS = PropetiesTools.GetObjectPropertiesName(entity, columns);
            var spliteStripInfoLS = this.FindAll(entity, propertyNameLS);
            IVo<object> iVo = this.CreateGenericVo(Code.SUCCESS, spliteStripInfoLS);
            if (spliteStripInfoLS == null || spliteStripInfoLS.Count==0)
            {
                iVo.Code = Code.NOT_FOUND;
                iVo.Msg = "未查询到分带信息，请确认！";
            }
            return iVo;
        }
        /// <summary>
        /// 按照线路编码读取线路下 出现在给定分带表识集合的记录，并按照表识导入到数据库中的顺序排序。
        /// </summary>
        /// <param name="spliteIds"></param>
        /// <param name="lineCode"></param>
        /// <returns></returns>
        public IVo<Object> GetByLineCodeAndSpliteNos(List<int> spliteIds, string lineCode)
        {
            // Rows come back in ascending Id order, not in the order the numbers appear in
            // spliteIds.
            string hql = "  from Splitstripinfo s where s.SSSplitNo In (:spliteIdList)  and s.SSRailWayNo =:lineCode order by  Id asc";
            var session = GetCurrentSession();
            var squery=session.CreateQuery(hql);
            // SetParameterList expands the list into the IN clause, with one bound value per
            // element.
            squery.SetParameterList("spliteIdList",spliteIds);
            squery.SetParameter<string>("lineCode",lineCode);
            var spliteStripInfoLS = squery.List<Splitstripinfo>();
            if (spliteStripInfoLS == null || spliteStripInfoLS.Count < 1)
            {
                var iVo = this.CreateGenericVo(Code.NOT_FOUND, null);
                iVo.Msg = "未查询到对应的数据信息！";
                return iVo;
            }
            else
            {
                var iVo = this.CreateGenericVo(Code.SUCCESS, spliteStripInfoLS);
                // The full list is returned, and the message reports its count.
                iVo.Msg = "查询数据成果，共查询到" + spliteStripInfoLS.Count + "条数据！";
                return iVo;
            }
        }

    }
}
