using NHibernate.Criterion;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Dao;
using NHibernate;
using GalviRio.NDBHelper.SqlStatement.ColumnsReflection;
using GalviRio.NDBHelper.SqlStatement;

namespace GalviRio.NDBHelper.Service
{
    /// <summary>
    /// 平差信息
    /// </summary>
    public class ConsnetadjustinfoService : GenericService<ConsnetAdjustRecord, int>, IConsnetadjustinfoService
    {
    }
}
