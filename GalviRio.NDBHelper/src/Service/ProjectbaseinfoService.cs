/*
 * Looks up project base-information rows by project code through the inherited predicate lookup,
 * reporting NOT_FOUND when nothing matches.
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
    public class ProjectbaseinfoService : Base.Service.GenericService<Projectbaseinfo, int>, IProjectbaseinfoService
    {
        /// <summary>
        /// Only PBProjectNo is named as a condition, so every row with that project code is
        /// returned as a list.
        /// </summary>
        public IVo<object> FindByProjectCode(string projectCode)
        {
            Projectbaseinfo predicate = new Projectbaseinfo();
            predicate.PBProjectNo = projectCode;

            List<string> propName = new List<string>();
            propName.Add("PBProjectNo");            
            List<string> list = PropetiesTools.GetObjectPropertiesName(predicate, propName);

            IList<Projectbaseinfo> ilist = this.FindAll(predicate, list);

            IVo<object> ivo = this.CreateGenericVo(Code.SUCCESS, ilist);
            // A null list and an empty list both become NOT_FOUND, and the message includes the
            // requested project code.
            if (ilist == null || ilist.Count<1)
            {
                ivo.Code = Code.NOT_FOUND;
                ivo.Msg = "未查询到工程编码为" + projectCode + "的作业基本信息";
            }
            return ivo;
        }
    }
}
