/*
 * Deletes every Planecontrolnetinfo row with a given PNConsID through HQL. The integer goes into
 * the statement unquoted.
 */
using NHibernate.Criterion;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;

namespace GalviRio.NDBHelper.Service {
	public class PlanecontrolnetinfoService : GenericService<Planecontrolnetinfo, int >,IPlanecontrolnetinfoService {
		public IVo<object> DeleteByConsId(int cosnId)
		{
		    string hql = "delete Planecontrolnetinfo d where d.PNConsID =  "+cosnId.ToString();
            return ExecuteHql(hql);
		}
	}
}
