/*
 * Fetches the single adjustment-reference record of a project code through the inherited predicate
 * lookup, returning a typed IVo.
 */
using System.Collections.Generic;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.DAO;
using GalviRio.NDBHelper.SqlStatement.Columns;
using GalviRio.NDBHelper.SqlStatement.ColumnsReflection;
using GalviRio.NDBHelper.Base.Utils;
using GalviRio.NDBHelper.Base.Vo;

namespace GalviRio.NDBHelper.Service
{
    /// <summary>
    /// N3-D数据库基本信息数据表Service类
    /// </summary>
    public class FreenetadjustrefService : Base.Service.GenericService<Freenetadjustref, int>, IFreenetadjustrefService
    {
        public IVo<Freenetadjustref> GetByProjectCode(string projectCode)
        {
            Freenetadjustref predicate = new Freenetadjustref();
            predicate.FARProjectNo = projectCode;

            List<string> propName = new List<string>();
            propName.Add("FARProjectNo");
            List<string> list = PropetiesTools.GetObjectPropertiesName(predicate, propName);

            // Find yields one entity rather than a list. Its result is stored in ilist.
            Freenetadjustref ilist = this.Find(predicate, list);

            IVo<Freenetadjustref> ivo = this.CreateGenericVo(Code.SUCCESS, ilist);
            // Only null counts as not found here, since there is no list to be empty.
            if (ilist == null)
            {
                ivo.Code = Code.NOT_FOUND;
                ivo.Msg = "未查詢到测点对应的数据";
            }
            return ivo;
        }
    }
}
