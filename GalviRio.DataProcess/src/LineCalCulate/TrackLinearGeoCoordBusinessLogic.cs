/*
 * Computes one map coordinate per project from the line-location view and rebuilds the
 * project-location table from the results. CalAllProjectGeoCoords loads every view row and hands
 * the list to CalProjectGeoCoords. It then reports success with a fixed message; a failed load is
 * returned unchanged instead. For each row that has a line code, the mileage midpoint at offset 0
 * goes through LineCalBusinessLogic.MileageOffsetToGeoCoord. The longitudes and latitudes that
 * come back are saved in one batch.
 */
using System.Collections.Generic;
using GalviRio.DataProcess.Model;
using GalviRio.NDBHelper.Base.Utils.LogUtils;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model.Entity;

namespace GalviRio.DataProcess.LineCalCulate
{
    public class TrackLinearGeoCoordBusinessLogic
    {
        private NDBHelper.Service.Interface.IVpathwayprojectinfoService m_viewPathwayPrjService;
        private NDBHelper.Service.Interface.IPathwayJobLocationService m_jobLocationService;
        private NDBHelper.Service.Impl.IPathwayprojectlocationService m_projectLocationService;
        private LineCalBusinessLogic m_lineCalBL = new LineCalBusinessLogic();

        public TrackLinearGeoCoordBusinessLogic()
        {
            m_viewPathwayPrjService = NDBHelper.Service.FactoryDao.Instance().GetVpathwayprojectinfoService();
            m_projectLocationService = NDBHelper.Service.FactoryDao.Instance().GetPathwayprojectlocationService();
            m_lineCalBL = new LineCalBusinessLogic();
        }

        /// <summary>
        /// geoType is cast to GeoCoordTransferType without a range check, so any int reaches the
        /// line calculation, and the success result carries null data.
        /// </summary>
        public IVo<object> CalAllProjectGeoCoords(int geoType)
        {
            var dataRet = m_viewPathwayPrjService.FindAll();
            if(dataRet.IsSuccess() == false)
            {
                return dataRet;
            }
            List<Vpathwayprojectinfo> dataLs = (List<Vpathwayprojectinfo>)dataRet.Data;
            CalProjectGeoCoords(dataLs, geoType);
            IVo<object> retData = m_viewPathwayPrjService.CreateGenericVo(null);
            retData.Code = NDBHelper.Base.Vo.Code.SUCCESS;
            retData.Msg = "后台正在进行计算，请不要重复进行计算，等待后台计算完成！！！";
            return retData;
        }

        private void CalProjectGeoCoords(List<Vpathwayprojectinfo> dataLs, int geoCoordType)
        {
            // The table is cleared before the null or empty check, so an empty or null view list
            // still leaves no stored locations.
            m_projectLocationService.DeleteAll();
            List<Pathwayprojectlocation> saveDataLs = new List<Pathwayprojectlocation>();
            if(dataLs == null || dataLs.Count == 0)
            {
                return;
            }
            for (int i = 0; i < dataLs.Count; i++)
            {
                Vpathwayprojectinfo pathInfo = dataLs[i];
                if(string.IsNullOrEmpty(pathInfo.systemLineCode))
                {
                    continue;
                }
                // The point is the midpoint of the start and end mileages, e.g. start 1000 and end
                // 1200 give (1200+1000)/2 = 1100, with offset 0; rows whose conversion fails are
                // skipped without any record of it.
                var geoRet = m_lineCalBL.MileageOffsetToGeoCoord(pathInfo.systemLineCode,
                    (double)(pathInfo.PB_EndDK+pathInfo.PB_StartDK)/2, 0, (GeoCoordTransferType)geoCoordType);
                if(geoRet.IsSuccess() == false)
                {
                    continue;
                }
                GeoCoord geoModel =  (GeoCoord)geoRet.Data;
                Pathwayprojectlocation projectLocationModel = new Pathwayprojectlocation();
                projectLocationModel.lng = (decimal)geoModel.Lng;
                projectLocationModel.lat = (decimal)geoModel.Lat;
                projectLocationModel.projectNo = pathInfo.PB_ProjectNo;
                // Every location written by this method gets type 0.
                projectLocationModel.type = 0;
                saveDataLs.Add(projectLocationModel);
            }
            // Create is called once for the whole batch and only when at least one row converted.
            if(saveDataLs.Count > 0)
            {
                m_projectLocationService.Create(saveDataLs);
            }
        }
    }
}
