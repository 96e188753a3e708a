/*
 * Runs the preprocessing and plane free-network adjustment steps for one job and stores their
 * results through the data services. SegmentDataPropercess chains four stages in a fixed order:
 * building closing-ring side records per station, checking those sides, computing segment level
 * closed loops, and a Helmert free-net adjustment. Each stage reads rows the one before it wrote,
 * and the chain stops at the first result whose IsSuccess is false. The adjustment paths load
 * station base data and take weighting parameters from the project's free-net reference record or
 * from defaults. They run LSEUnCPlaneAdjustment, save accuracy and correction rows, flag stations
 * whose corrections exceed limits, update the job's quality and schedule, and write report files
 * whose text is returned.
 */
using GalviRio.DataProcess.Adjustment;
using GalviRio.DataProcess.Model;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Service;
using GalviRio.NDBHelper.Service.impl;
using Core_Algorithm_CLibrary_Adjust;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;

namespace GalviRio.DataProcess.Preprocess
{
    /// <summary>
    /// Apart from the database, the only shared mutable state these methods touch is the static
    /// Common.ErrorMsg list, which both third-side methods clear and only CreateThirdInfo fills.
    /// </summary>
    public class SegmentDataPropercessBusinessLogic
    {
        /// <summary>
        /// Each service field holds a data-access service for one table. Its calls take a job code
        /// and return an IVo whose IsSuccess the methods check before casting Data to the expected
        /// list type.
        /// </summary>
        private IThirdsidinfoService m_thirdsidinfoService;
        private ICpiiistaobsinfoService m_cpiiistaobsinfoService;
        private IStaadjbaseinfoService m_staadjbaseinfoService;
        private ICpiiiordermatchinfoService m_cpiiiordermatchinfoService;
        private IThirdsidvalresultinfoService m_thirdsidvalresultinfoService;
        private IStaadjhighbaseinfoService m_staadjhighbaseinfoService;
        private IStahighcloseinfoService m_stahighcloseinfoService;
        private ISecadjhighcloseinfoService m_secadjhighcloseinfoService;
        private IFreenetadjcoordprecinfoService m_freenetadjcoordprecinfoService;
        private IFreenetdiradjustinfoService m_freenetdiradjustinfoService;
        private IFreenetdisadjustinfoService m_freenetdisadjustinfoService;
        private IFreenetadjustrefService m_freenetadjustrefService;
        private ICpiiistabaseinfoService m_cpiiistabaseinfoService;
        private IFreenetdirsideprecinfoService m_freenetdirsideprecinfoService;
        private IJobbaseinfoService m_jobbaseinfoService;

        /// <summary>
        /// Supplies blank IVo result objects, base station data by mileage range for the range
        /// overload of NetTypeCalculate, and the constrained-net reference record used when writing
        /// the over-limit file.
        /// </summary>
        private PlaneAdjDataAccessor m_adjDataAccessor;
                
        /// <summary>
        /// Every service is taken from the FactoryDao singleton. The PlaneAdjDataAccessor is the
        /// only member created new for each instance.
        /// </summary>
        public SegmentDataPropercessBusinessLogic()
        {
            FactoryDao daoFactory = FactoryDao.Instance();
            this.m_thirdsidinfoService = daoFactory.GetThirdsidinfoService();
            this.m_cpiiistaobsinfoService = daoFactory.GetCpiiistaobsinfoService();
            this.m_staadjbaseinfoService = daoFactory.GetStaadjbaseinfoService();
            this.m_cpiiiordermatchinfoService = daoFactory.GetCpiiiordermatchinfoService();
            this.m_thirdsidvalresultinfoService = daoFactory.GetThirdsidvalresultinfoService();
            this.m_staadjhighbaseinfoService = daoFactory.GetStaadjhighbaseinfoService();
            this.m_stahighcloseinfoService = daoFactory.GetStahighcloseinfoService();
            this.m_secadjhighcloseinfoService = daoFactory.GetSecadjhighcloseinfoService();
            this.m_freenetadjcoordprecinfoService = daoFactory.GetFreenetadjcoordprecinfoService();
            this.m_freenetdiradjustinfoService = daoFactory.GetFreenetdiradjustinfoService();
            this.m_freenetdisadjustinfoService = daoFactory.GetFreenetdisadjustinfoService();
            this.m_jobbaseinfoService = daoFactory.GetJobbaseinfoService();
            this.m_freenetadjustrefService = daoFactory.GetFreenetadjustrefService();
            this.m_freenetdirsideprecinfoService = daoFactory.GetFreenetdirsideprecinfoService();

            m_adjDataAccessor = new PlaneAdjDataAccessor();
            this.m_cpiiistabaseinfoService = daoFactory.GetCpiiistabaseinfoService();
        }

        /// <summary>
        /// The stages must run in this order. CreateSegmentThirdSideCheck reads the Thirdsidinfo
        /// rows that CreateThirdSideAndSave has just replaced, so running it alone would check
        /// stale or missing sides. The first stage whose IsSuccess is false has its result returned
        /// unchanged, and later stages do not run.
        /// </summary>
        public IVo<object> SegmentDataPropercess(String jobCode)
        {
            IVo<object> vo = CreateThirdSideAndSave(jobCode);
            if (!vo.IsSuccess())
            {
                return vo;
            }
            // Runs only after every station's side records were saved, because it reads them back
            // by job code.
            vo = CreateSegmentThirdSideCheck(jobCode);
            if (!vo.IsSuccess())
            {
                
                return vo;
            }
            vo = CreateSegmentLevelCloseLoop(jobCode);
            if (!vo.IsSuccess())
            {
                return vo;
            }
            // The last stage's result, success or failure, is the result of the whole chain; on
            // success it carries the report text and file name.
            vo = AreaFreeNetPAdjust(jobCode);
            return vo;
        }

        /// <summary>
        /// Runs only the segment level closed-loop stage of the full chain. Either branch returns
        /// the same result object, so callers see exactly what CreateSegmentLevelCloseLoop
        /// produced.
        /// </summary>
        public IVo<object> TriangulatedHeightPreprocess(String jobCode)
        {
            IVo<object> vo = CreateSegmentLevelCloseLoop(jobCode);
            if (!vo.IsSuccess())
            {
                return vo;
            }
            return vo;
        }

        /// <summary>
        /// Runs a plain free-net plane adjustment (FreeNetAdjust, not the Helmert variant) over the
        /// job's station base data and writes the report files with adjustment type 2. Unlike
        /// AreaFreeNetPAdjust, it saves no accuracy rows and changes no job state; it only returns
        /// the report text in Data and the file name in Href.
        /// </summary>
        public IVo<object> FreeNetLSAdjust(String jobCode)
        {
            try
            {
                IVo<object> basVo = this.m_cpiiistabaseinfoService.GetByJobCode(jobCode);

                if (!basVo.IsSuccess())
                {
                    return basVo;
                }

                // The station names listed for the job in the base-info table select which
                // adjustment base rows are loaded below.
                List<string> BIStaNames = ((List<Cpiiistabaseinfo>)basVo.Data).Select(r=>r.CP3SBIStaName).ToList();

                //已知数据网标名称
                List<string> pointNames = new List<string>();
                pointNames.Add(jobCode);

                // The station lookup receives a list holding only the job code, together with the
                // base station names.
                IVo<object> stationVo = this.m_staadjbaseinfoService.FindByStaNames(pointNames, BIStaNames);
                if (!stationVo.IsSuccess())
                {
                    return stationVo;
                }

                List<Staadjbaseinfo> staAdjBaseLS = (List<Staadjbaseinfo>)stationVo.Data;
                DataConverter.ConvertStaAdjBaseToAdjustInitDataInfo(staAdjBaseLS);
                //给出平差参数信息
                Freenetadjustref freenetadjustref = this.SelectFreenetAdjRef(jobCode);

                // Defaults used when the project has no free-net reference record: MSE_France side
                // weighting, A_B unit weight, convergence limit 0.001, and at most 25 iterations.
                MSideMSEType sideType = MSideMSEType.MSE_France;
                MUnitWeightType weightType = MUnitWeightType.A_B;
                double max = 0.001;
                int iteratedTime = 0;
                /*平面自由网平差通过平差初始值求出平差数据AdjustInitData**/
                MAdjInitDataInfo adjInitInfo = DataConverter.ConvertStaAdjBaseToMAdjInitDataInfo(staAdjBaseLS, (List<Point>)null);
                LSEUnCPlaneAdjustment planeAdjustment = new LSEUnCPlaneAdjustment(adjInitInfo, sideType, weightType, max, 25);

                // A reference record counts only when it is non-null and its Id is positive. Its
                // FARWeigEquation and FARWeight are converted to int and cast to the enums, so a
                // stored 1 becomes the enum member with value 1.
                if (freenetadjustref != null && freenetadjustref.Id > 0)
                {
                    planeAdjustment = new LSEUnCPlaneAdjustment(adjInitInfo, (MSideMSEType)(Convert.ToInt32(freenetadjustref.FARWeigEquation)), (MUnitWeightType)Convert.ToInt32(freenetadjustref.FARWeight), (double)freenetadjustref.FARIteratorError, 25);
                }

                if (planeAdjustment == null)
                {
                    IVo<object> iv = this.m_adjDataAccessor.GetObjectVo();
                    ((IVo<object>)iv).Code = Code.WARNING;
                    ((IVo<object>)iv).Msg = "未查询到相关数据！";
                    ((IVo<object>)iv).Data = null;
                    return ((IVo<object>)iv);
                }

                // On failure the adjustment's ErrorMsg becomes the result message and no files are
                // written.
                if (!planeAdjustment.FreeNetAdjust())
                {
                    IVo<object> iv = this.m_adjDataAccessor.GetObjectVo();
                    ((IVo<object>)iv).Code = Code.ERROR;
                    ((IVo<object>)iv).Msg = planeAdjustment.ErrorMsg;
                    ((IVo<object>)iv).Data = null;
                    return ((IVo<object>)iv);
                }
                //获取平差结果集

                CPAdjustResultInfo adjustRlt = planeAdjustment.GetAdjustRlt();
                // The fixed code "0000000" serves both as the report subdirectory name and as the
                // project code for the over-limit reference lookup. The range 0 to 10000000
                // appears only in the file name.
                string adjustType = "0000000";
                int startDK = 0;
                int endDK = 10000000;
                //保存结果至文件
                string fileName = this.SaveAdjResultToFile(adjustRlt, adjustType, 2, iteratedTime, startDK, endDK);
                // The returned text is the over-limit file followed by the report file, both read
                // back from the files just written.
                string content = this.GetPAdjRltFileConent(adjustType, fileName);
                IVo<object> iVo = this.m_adjDataAccessor.GetObjectVo();
                ((IVo<object>)iVo).Code = Code.SUCCESS;
                ((IVo<object>)iVo).Msg = "平面自由网平差已完成！";
                ((IVo<object>)iVo).Data = content;
                ((IVo<object>)iVo).Href = fileName;
                return ((IVo<object>)iVo);

            }
            catch (Exception ex)
            {
                // Any exception, including a missing config key or unreadable report file, ends up
                // here with only its message kept.
                IVo<object> iv = this.m_cpiiiordermatchinfoService.CreateGenericVo(Code.ERROR, null);
                ((IVo<object>)iv).Msg = ex.Message;
                return ((IVo<object>)iv);
            }
        }

        /// <summary>
        /// Loads the job's station base data, classifies the observation network with
        /// CaculteNetType against the given limit, and reshapes the result into point and
        /// multi-line features for display. Lookup failures before the try block return the service
        /// result unchanged; later exceptions are reported on the reused station result.
        /// </summary>
        public IVo<object> NetTypeCalculate(string jobCode, double limit)
        {
            //准备数据
            IVo<object> basVo = this.m_cpiiistabaseinfoService.GetByJobCode(jobCode);

            if (!basVo.IsSuccess())
            {
                return basVo;
            }
            List<string> BIStaNames = ((List<Cpiiistabaseinfo>)basVo.Data).Select(r => r.CP3SBIStaName).ToList();

            //已知数据网标名称
            List<string> pointNames = new List<string>();
            pointNames.Add(jobCode);

            IVo<object> stationVo = this.m_staadjbaseinfoService.FindByStaNames(pointNames, BIStaNames);
            if (!stationVo.IsSuccess())
            {
                return stationVo;
            }

            try
            {
                List<Staadjbaseinfo> staAdjBaseLS = (List<Staadjbaseinfo>)stationVo.Data;

                List<Jobgpsdatainfo> jobGpsDataInfoLS = new List<Jobgpsdatainfo>();

                // The GPS list is passed empty, so only the station observations feed the
                // converter.
                MAdjInitDataInfo adjParam = DataConverter.ConvertStaAdjBaseToMAdjInitDataInfo(staAdjBaseLS, jobGpsDataInfoLS);

                NetTypeBusinessLogic logic = new NetTypeBusinessLogic();
                // The observed values from the converted data are classified using the caller's
                // limit; the result holds one entry per station group, each with points and survey
                // lines.
                List<StationNetTypeRlt> stationNetTypeRltLS = logic.CaculteNetType(adjParam.ObserverValues, limit);

                SurveyStationGeoJson sGeojson = new SurveyStationGeoJson();

                List<JsonPoint> pointLS = new List<JsonPoint>();
                List<JsonMultiLineString> mutiLineLS = new List<JsonMultiLineString>();
                // Points from all groups are pooled into one flat list. Lines are grouped so that
                // each group becomes one multi-line string. A group with 3 points and 2 lines adds
                // 3 point features and one multi-line holding 2 two-vertex line strings.
                for (int i = 0; i < stationNetTypeRltLS.Count; i++)
                {
                    for (int j = 0; j < (stationNetTypeRltLS[i].Points).Length; j++)
                    {
                        Property props = new Property(stationNetTypeRltLS[i].Points[j].PointName);
                        // Coordinates are written as [X, Y] in that order, with the point name as
                        // the only property.
                        JsonPoint singlePoint = new JsonPoint(new PointGeometry(new List<double> { stationNetTypeRltLS[i].Points[j].X, stationNetTypeRltLS[i].Points[j].Y }), props);
                        pointLS.Add(singlePoint);
                    }

                    // Each survey line becomes a two-vertex line string [[startX, startY], [endX,
                    // endY]].
                    List<List<List<double>>> lineStringLS = new List<List<List<double>>>();
                    for (int j = 0; j < stationNetTypeRltLS[i].SurveyLine.Count; j++)
                    {
                        GalviRio.DataProcess.Model.SurveyLineInfo lineSegment = stationNetTypeRltLS[i].SurveyLine[j];
                        List<double> startPoint = new List<double>();
                        startPoint.Add(lineSegment.StartPoint.X);
                        startPoint.Add(lineSegment.StartPoint.Y);
                        List<double> endPoint = new List<double>();
                        endPoint.Add(lineSegment.EndPoint.X);
                        endPoint.Add(lineSegment.EndPoint.Y);
                        List<List<double>> lineString = new List<List<double>>();
                        lineString.Add(startPoint);
                        lineString.Add(endPoint);
                        lineStringLS.Add(lineString);
                    }
                    // The multi-line feature gets null properties, so lines carry no names or
                    // attributes.
                    JsonMultiLineString multiLine = new JsonMultiLineString(new MultiLineStringGeometry(lineStringLS), null);
                    mutiLineLS.Add(multiLine);
                }

                // The point collection is built with "ObsType" as its second constructor argument.
                FeaturesPoint pointFeature = new FeaturesPoint(pointLS, "ObsType");
                FeaturesMultiLineString lineFeature = new FeaturesMultiLineString(mutiLineLS);
                sGeojson.Points = pointFeature;
                sGeojson.MultiLine = lineFeature;
                // The station lookup result object is reused as the reply: its code, data and
                // message are overwritten with the feature set.
                stationVo.Code = Code.SUCCESS;
                stationVo.Data = sGeojson;
                stationVo.Msg = "";

                return stationVo;

            }
            catch (Exception ex)
            {
                stationVo.Code = Code.ERROR;
                stationVo.Data = null;
                stationVo.Msg = ex.Message;
                return stationVo;
            }

        }

        /// <summary>
        /// Same network classification as the job-based overload, but the station data comes from
        /// the accessor by line code, travel type and a start/end mileage range. All work is inside
        /// the try block, so any failure, including during data loading, comes back as an error
        /// result with the exception message.
        /// </summary>
        public IVo<object> NetTypeCalculate(string lineCode, int travleType, double startDK, double endDK, double limit)
        {
            IVo<object> data = this.m_adjDataAccessor.GetObjectVo();
            try
            {
                // The final false argument is passed straight to the accessor.
                List<Staadjbaseinfo> staAdjBaseLS = m_adjDataAccessor.GetAdjustBaseData(startDK, endDK, lineCode, travleType, false);
                List<Jobgpsdatainfo> jobGpsDataInfoLS = new List<Jobgpsdatainfo>();

                MAdjInitDataInfo adjParam = DataConverter.ConvertStaAdjBaseToMAdjInitDataInfo(staAdjBaseLS, jobGpsDataInfoLS);
                NetTypeBusinessLogic logic = new NetTypeBusinessLogic();
                List<StationNetTypeRlt> stationNetTypeRltLS = logic.CaculteNetType(adjParam.ObserverValues, limit);
                SurveyStationGeoJson sGeojson = new SurveyStationGeoJson();

                List<JsonPoint> pointLS = new List<JsonPoint>();
                List<JsonMultiLineString> mutiLineLS = new List<JsonMultiLineString>();
                // Builds the same feature shapes as the job-based overload: pooled points and one
                // multi-line string per station group.
                for (int i = 0; i < stationNetTypeRltLS.Count; i++)
                {
                    for (int j = 0; j < (stationNetTypeRltLS[i].Points).Length; j++)
                    {
                        Property props = new Property(stationNetTypeRltLS[i].Points[j].PointName);
                        JsonPoint singlePoint = new JsonPoint(new PointGeometry(new List<double> { stationNetTypeRltLS[i].Points[j].X, stationNetTypeRltLS[i].Points[j].Y }), props);
                        pointLS.Add(singlePoint);
                    }

                    List<List<List<double>>> lineStringLS = new List<List<List<double>>>();
                    for (int j = 0; j < stationNetTypeRltLS[i].SurveyLine.Count; j++)
                    {
                        GalviRio.DataProcess.Model.SurveyLineInfo lineSegment = stationNetTypeRltLS[i].SurveyLine[j];
                        List<double> startPoint = new List<double>();
                        startPoint.Add(lineSegment.StartPoint.X);
                        startPoint.Add(lineSegment.StartPoint.Y);
                        List<double> endPoint = new List<double>();
                        endPoint.Add(lineSegment.EndPoint.X);
                        endPoint.Add(lineSegment.EndPoint.Y);
                        List<List<double>> lineString = new List<List<double>>();
                        lineString.Add(startPoint);
                        lineString.Add(endPoint);
                        lineStringLS.Add(lineString);
                    }
                    JsonMultiLineString multiLine = new JsonMultiLineString(new MultiLineStringGeometry(lineStringLS), null);
                    mutiLineLS.Add(multiLine);
                }

                FeaturesPoint pointFeature = new FeaturesPoint(pointLS, "ObsType");
                FeaturesMultiLineString lineFeature = new FeaturesMultiLineString(mutiLineLS);
                sGeojson.Points = pointFeature;
                sGeojson.MultiLine = lineFeature;
                data.Code = Code.SUCCESS;
                data.Data = sGeojson;
                // On success the message is a fixed text, whereas the job-based overload leaves
                // the message empty.
                data.Msg = "计算成功";
                return data;
            }
            catch (Exception ex)
            {
                data.Code = Code.ERROR;
                data.Data = null;
                data.Msg = ex.Message;
                return data;
            }
        }

        /// <summary>
        /// Builds closing-ring side data for a single station without saving it. It returns null
        /// when the station has no closed ring or when any step fails; in the failure case the
        /// message is the only entry left in Common.ErrorMsg.
        /// </summary>
        public List<ThirdSideData> CreateThirdInfo(String jobCode, String staName)
        {
            // The shared error list is cleared first, so after a call it holds at most this call's
            // message.
            Common.ErrorMsg.Clear();
            try
            {
                IVo<object> aoVo = this.m_cpiiistaobsinfoService.GetByJobCode(jobCode);
                // 检测大地点成果
                if (!aoVo.IsSuccess())
                {
                    // Service failures are turned into exceptions so that the single catch below
                    // records them in Common.ErrorMsg.
                    throw new Exception(aoVo.Msg);
                }

                // The observation list is loaded and checked for success but is not used further
                // in this method.
                List<Cpiiistaobsinfo> oLS = (List<Cpiiistaobsinfo>)aoVo.Data;

                IVo<object> aorVo = this.m_cpiiiordermatchinfoService.FindByJobCode(jobCode);
                if (!aorVo.IsSuccess())
                {
                    throw new Exception(aorVo.Msg);
                }
                List<Cpiiiordermatchinfo> orderLS = (List<Cpiiiordermatchinfo>)aorVo.Data;
                IVo<object> staadjbaseinfoVo = this.m_staadjbaseinfoService.FindByJobCodeAndStationName(jobCode, staName);
                if (!staadjbaseinfoVo.IsSuccess())
                {
                    throw new Exception(staadjbaseinfoVo.Msg);
                }
                // The provider gets the station's adjustment base rows converted together with all
                // order-match rows for the job; the false flag is passed through to the converter.
                ThirdSideDataProvider provider = new ThirdSideDataProvider(DataConverter.ConvertToAdjBaseStaDataInfo((List<GalviRio.NDBHelper.Model.Staadjbaseinfo>)staadjbaseinfoVo.Data, orderLS, false));
                // Side data exists only when a closing ring is found around the station; otherwise
                // null is returned.
                if (provider.SrchCloseRingByStation())
                {
                    return provider.GetThirdSideData();
                }
                return null;
            }
            catch (Exception ex)
            {
                Common.ErrorMsg.Add(ex.Message);
                return null;
            }

        }
        
        /// <summary>
        /// Rebuilds every closing-ring side record for a job. It clears the job's previous rows,
        /// then for each observed station searches for a closed ring and saves the resulting sides.
        /// Stations without a ring contribute no rows and are not treated as errors. The first
        /// failing lookup or save ends the loop with that service result, leaving the rows saved so
        /// far in place.
        /// </summary>
        public IVo<object> CreateThirdSideAndSave(String jobCode)
        {
            Common.ErrorMsg.Clear();
            try
            {
                IVo<object> aoVo = this.m_cpiiistaobsinfoService.GetByJobCode(jobCode);
                // 检测大地点成果
                if (!aoVo.IsSuccess())
                {
                    return aoVo;
                }
                List<Cpiiistaobsinfo> oLS = (List<Cpiiistaobsinfo>)aoVo.Data;


                IVo<object> aorVo = this.m_cpiiiordermatchinfoService.FindByJobCode(jobCode);
                if (!aorVo.IsSuccess())
                {
                    return aorVo;
                }
                List<Cpiiiordermatchinfo> orderLS = (List<Cpiiiordermatchinfo>)aorVo.Data;

                //清空以前数据
                this.m_thirdsidinfoService.DeleteByJobCode(jobCode);
                // Stations are handled in the order the observation service returns them. A
                // station name that appears twice is processed twice, and its second save replaces
                // the first because SaveThirdSideInfo deletes by station before inserting.
                foreach (var obs in oLS)
                {
                    IVo<object> staadjbaseinfoVo = this.m_staadjbaseinfoService.FindByJobCodeAndStationName(jobCode, obs.CP3SOStationName);
                    if (!staadjbaseinfoVo.IsSuccess())
                    {
                        return staadjbaseinfoVo;
                    }
                    ThirdSideDataProvider provider = new ThirdSideDataProvider(DataConverter.ConvertToAdjBaseStaDataInfo((List<GalviRio.NDBHelper.Model.Staadjbaseinfo>)staadjbaseinfoVo.Data, orderLS, false));
                    if (provider.SrchCloseRingByStation())
                    {
                        List<ThirdSideData> thirdSideDataLS = provider.GetThirdSideData();

                        IVo<object> iVo = SaveThirdSideInfo(thirdSideDataLS, jobCode, obs.CP3SOStationName);
                        if (!iVo.IsSuccess())
                        {
                            return iVo;
                        }

                    }
                }
                // The observation result object is reused as the success reply, with its data
                // cleared.
                aoVo.Code = Code.SUCCESS;
                aoVo.Data = null;
                aoVo.Msg = "执行成功";
                return aoVo;
            }
            catch (Exception ex)
            {
                IVo<object> vo = this.m_cpiiistaobsinfoService.CreateGenericVo(Code.ERROR, null);
                // The message prefers the inner exception's text, which for wrapped data-access
                // errors is usually the more specific one, and appends the exception type name.
                vo.Msg = (ex.InnerException != null ? ex.InnerException.Message : ex.Message) + ":" + ex.GetType().Name;
                return vo;
            }
        }

        /// <summary>
        /// Replaces the stored sides of one station: the converted rows get the job code, the
        /// station's old rows are deleted, and then the list is inserted. If the delete fails,
        /// nothing is inserted and the delete result is returned.
        /// </summary>
        private IVo<object> SaveThirdSideInfo(List<ThirdSideData> thirdSideDataLS, String jobCode, String stationName)
        {
            List<Thirdsidinfo> thirdSideInfoLS = new List<Thirdsidinfo>();
            foreach (var data in thirdSideDataLS)
            {
                Thirdsidinfo side = DataConverter.ConvertThirdSideDataToThirdsidinfo(data);
                side.TSIJobCode = jobCode;
                thirdSideInfoLS.Add(side);
            }
            IVo<object> vo = this.m_thirdsidinfoService.DeleteByJobCodeAndStationName(jobCode, stationName);
            if (!vo.IsSuccess())
            {
                return vo;
            }
            return this.m_thirdsidinfoService.Create(thirdSideInfoLS);
        }

        /// <summary>
        /// Recomputes the side check results for a job from the side rows already stored by
        /// CreateThirdSideAndSave. It replaces the job's previous check rows and returns the create
        /// result.
        /// </summary>
        public IVo<object> CreateSegmentThirdSideCheck(String jobCode)
        {

            try
            {
                IVo<object> iVo3 = this.m_thirdsidinfoService.FindByJobCode(jobCode);
                if (!iVo3.IsSuccess())
                {
                    return iVo3;
                }
                ThirdSideDataCheckProvider provider = new ThirdSideDataCheckProvider((List<Thirdsidinfo>)iVo3.Data);
                // ThirdSideDataSearchAndCompute must run before GetThirdSideCheckData, which
                // returns the computed check rows.
                provider.ThirdSideDataSearchAndCompute();
                List<Thirdsidvalresultinfo> checkLS = provider.GetThirdSideCheckData();
                // The provider does not know the job, so each check row is stamped with the job
                // code before saving.
                for (int i = 0; i < checkLS.Count; i++)
                {
                    checkLS[i].TSVJobCode = jobCode;
                }
                // Old check rows are deleted only after the new ones were computed, so an
                // exception during computation leaves the previous results stored.
                iVo3 = this.m_thirdsidvalresultinfoService.DeleteByJobCode(jobCode);
                if (!iVo3.IsSuccess())
                {
                    return iVo3;
                }
                return this.m_thirdsidvalresultinfoService.Create(checkLS);

            }
            catch (Exception ex)
            {
                IVo<object> iVo = this.m_cpiiiordermatchinfoService.CreateGenericVo(Code.ERROR, null);
                iVo.Msg = ex.Message + ":" + ex.GetType().Name;
                return iVo;
            }
        }

        /// <summary>
        /// Computes segment level closed loops from the job's height base rows and height closure
        /// rows, then replaces the job's stored segment closure rows. Used both by the full chain
        /// and by TriangulatedHeightPreprocess.
        /// </summary>
        public IVo<object> CreateSegmentLevelCloseLoop(String jobCode)
        {
            try
            {
                IVo<object> sBaseVo = this.m_staadjhighbaseinfoService.FindByJobCode(jobCode);
                if (!sBaseVo.IsSuccess())
                {
                    return sBaseVo;
                }
                List<Staadjhighbaseinfo> stahighbase = (List<Staadjhighbaseinfo>)sBaseVo.Data;
                IVo<object> sCloseVo = this.m_stahighcloseinfoService.FindByJobCode(jobCode);
                if (!sCloseVo.IsSuccess())
                {
                    return sCloseVo;
                }
                SegmentLevelClosedLoopDataProvider provider = new SegmentLevelClosedLoopDataProvider((List<Stahighcloseinfo>)sCloseVo.Data, stahighbase);
                // SearchAndComputeCloseLoop must run before GetSegmentLevelCloseLoopData, which
                // returns the computed rows.
                provider.SearchAndComputeCloseLoop();
                List<Secadjhighcloseinfo> secClose = provider.GetSegmentLevelCloseLoopData();
                IVo<object> deleteCode = this.m_secadjhighcloseinfoService.DeleteByJobCode(jobCode);
                if (!deleteCode.IsSuccess())
                {
                    return deleteCode;
                }
                IVo<object> createCode = this.m_secadjhighcloseinfoService.Create(secClose);
                if (!createCode.IsSuccess())
                {
                    return createCode;
                }
                // The create result is reused as the success reply, with data cleared and a fixed
                // message.
                createCode.Data = null;
                createCode.Msg = "执行成功";
                return createCode;
            }
            catch (Exception ex)
            {
                IVo<object> vo = this.m_staadjhighbaseinfoService.CreateGenericVo(Code.ERROR, null);
                vo.Msg = ex.Message;
                return vo;
            }

        }

        /// <summary>
        /// Runs a Helmert free-net adjustment over the job's stations twice. The first run comes
        /// from ConvertStaAdjBaseToAdjustInitDataInfo and drives the stored accuracy rows, station
        /// quality flags and job quality and schedule. The second run comes from
        /// ConvertStaAdjBaseToMAdjInitDataInfo and produces the report files (type 3) whose text is
        /// returned. Both runs use the reference record when one exists.
        /// </summary>
        public IVo<object> AreaFreeNetPAdjust(String jobCode)
        {
            //准备数据
            try
            {
                IVo<object> basVo = this.m_cpiiistabaseinfoService.GetByJobCode(jobCode);

                if (!basVo.IsSuccess())
                {
                    return basVo;
                }
                List<String> BIStaNames = ((List<Cpiiistabaseinfo>)basVo.Data).Select(r => r.CP3SBIStaName).ToList();

                //已知数据网标名称
                List<string> pointNames = new List<string>();
                pointNames.Add(jobCode);

                IVo<object> stationVo = this.m_staadjbaseinfoService.FindByStaNames(pointNames, BIStaNames);
                if (!stationVo.IsSuccess())
                {
                    return stationVo;
                }

                List<Staadjbaseinfo> staAdjBaseLS = (List<Staadjbaseinfo>)stationVo.Data;
                // This init data feeds the first adjustment, whose results are saved to the
                // database.
                MAdjInitDataInfo adjInitInfo = DataConverter.ConvertStaAdjBaseToAdjustInitDataInfo(staAdjBaseLS);


                //给出平差参数信息
                Freenetadjustref freenetadjustref = this.SelectFreenetAdjRef(jobCode);

                LSEUnCPlaneAdjustment planeAdjustment = null;
                // Without a usable reference record, the first run takes its weighting from
                // Common.SideMSType and Common.UnitWeightType instead of the fixed defaults that
                // the second run uses.
                if (freenetadjustref != null && freenetadjustref.Id > 0)
                {
                    planeAdjustment = new LSEUnCPlaneAdjustment(adjInitInfo, (MSideMSEType)(Convert.ToInt32(freenetadjustref.FARWeigEquation)), (MUnitWeightType)Convert.ToInt32(freenetadjustref.FARWeight), (double)freenetadjustref.FARIteratorError, 25);
                }
                else
                {
                    planeAdjustment = new LSEUnCPlaneAdjustment(adjInitInfo, Common.SideMSType, Common.UnitWeightType, 0.001, 25);
                }

                // If the first adjustment fails, the job's schedule is set to
                // Common.ApproxErrorDataJobSchedule before the error is returned. No accuracy rows
                // are written in that case.
                if (!planeAdjustment.FreeNetHelmertLSAdjust())
                {
                    IVo<Jobbaseinfo> iv = this.m_jobbaseinfoService.GetByJobCode(jobCode);
                    if (!iv.IsSuccess())
                    {
                        this.m_jobbaseinfoService.CreateGenericVo(iv.Code, null).Msg = iv.Msg;
                        return null;
                    }
                    Jobbaseinfo job = iv.Data;
                    job.JBSchedule = Common.ApproxErrorDataJobSchedule.ToString();
                    this.m_jobbaseinfoService.Update(job);
                    stationVo.Code = Code.ERROR;
                    stationVo.Data = null;
                    stationVo.Msg = planeAdjustment.ErrorMsg;
                    return stationVo;
                }
                CPAdjustResultInfo adjRlt = planeAdjustment.GetAdjustRlt();
                //保存精度
                if (!SavePointAccuracy(adjRlt.PointAccays.ToList(), jobCode) && adjRlt.PointAccays.Any())
                {
                    return CreateSaveErrorVo();
                }
                // The flag collects over-limit findings. SaveRelativeValues sets it first; its
                // value is turned into a quality and reset before the direction and side saves
                // reuse it.
                bool flag = false;
                if (!SaveRelativeValues(adjRlt.RelativeAccays.ToList(), jobCode, ref flag) && adjRlt.RelativeAccays.Any())
                {
                    return CreateSaveErrorVo();
                }
                //保存方向值平差改正数
                int qulity = Common.StandardJobQuality;
                // Worked case: relative values over the limit but no direction or side corrections
                // over give AlertJobQuality. Any direction or side correction over the limit gives
                // OverRunJobQuality, whether or not relative values exceeded. No findings leave
                // StandardJobQuality.
                if (flag)
                {
                    qulity = Common.AlertJobQuality;
                    flag = false;
                }
                // Direction and side corrections share one flag, so either one exceeding its limit
                // is enough.
                if (!SaveDirValues(adjRlt.DirAccays.ToList(), jobCode, ref flag) && adjRlt.DirAccays.Any())
                {
                    return CreateSaveErrorVo();
                }
                //保存边长平差改正数
                if (!SaveSideValues(adjRlt.SideAccays.ToList(), jobCode, ref flag) && adjRlt.SideAccays.Any())
                {
                    return CreateSaveErrorVo();
                }
                if (flag)
                {
                    qulity = Common.OverRunJobQuality;
                }
                // Writes the chosen quality and the evaluate schedule to the job row; a failed
                // update returns its result and stops before the files are written.
                IVo<object> iVo = this.CheckCorrectionIsLiminRange(jobCode, qulity, Common.EvaluteDataJobSchedule);
                if (!iVo.IsSuccess())
                {
                    return iVo;
                }

                // The second run starts from the fixed defaults and is replaced by the reference
                // settings when a record with a positive Id exists, as in FreeNetLSAdjust.
                MSideMSEType sideType = MSideMSEType.MSE_France;
                MUnitWeightType weightType = MUnitWeightType.A_B;
                double max = 0.001;
                /*平面自由网平差通过平差初始值求出平差数据AdjustInitData**/
                MAdjInitDataInfo adjInitInfo1 = DataConverter.ConvertStaAdjBaseToMAdjInitDataInfo(staAdjBaseLS, (List<Point>)null);
                LSEUnCPlaneAdjustment planeAdjustment1 = new LSEUnCPlaneAdjustment(adjInitInfo1, sideType, weightType, max, 25);

                if (freenetadjustref != null && freenetadjustref.Id > 0)
                {
                    planeAdjustment1 = new LSEUnCPlaneAdjustment(adjInitInfo1, (MSideMSEType)(Convert.ToInt32(freenetadjustref.FARWeigEquation)), (MUnitWeightType)Convert.ToInt32(freenetadjustref.FARWeight), (double)freenetadjustref.FARIteratorError, 25);
                }

                if (planeAdjustment1 == null)
                {
                    IVo<object> iv1 = this.m_adjDataAccessor.GetObjectVo();
                    ((IVo<object>)iv1).Code = Code.WARNING;
                    ((IVo<object>)iv1).Msg = "未查询到相关数据！";
                    ((IVo<object>)iv1).Data = null;
                    return ((IVo<object>)iv1);
                }

                if (!planeAdjustment1.FreeNetHelmertLSAdjust())
                {
                    IVo<object> iv = this.m_adjDataAccessor.GetObjectVo();
                    ((IVo<object>)iv).Code = Code.ERROR;
                    ((IVo<object>)iv).Msg = planeAdjustment1.ErrorMsg;
                    ((IVo<object>)iv).Data = null;
                    return ((IVo<object>)iv);
                }
                //获取平差结果集

                CPAdjustResultInfo adjustRlt = planeAdjustment1.GetAdjustRlt();
                string adjustType = "0000000";
                int startDK = 0;
                int endDK = 10000000;
                //保存结果至文件
                string fileName = this.SaveAdjResultToFile(adjustRlt, adjustType, 3, 0, startDK, endDK);
                // The reply carries the over-limit and report text in Data and the file base name
                // in Href.
                string content = this.GetPAdjRltFileConent(adjustType, fileName);
                IVo<object> iVo1 = this.m_adjDataAccessor.GetObjectVo();
                ((IVo<object>)iVo1).Code = Code.SUCCESS;
                ((IVo<object>)iVo1).Msg = "平面网赫尔墨特自由网平差已完成！";
                ((IVo<object>)iVo1).Data = content;
                ((IVo<object>)iVo1).Href = fileName;
                return ((IVo<object>)iVo1);

            }
            catch (Exception ex)
            {
                // Exceptions from either adjustment, the saves or the file reading all come back
                // as an error result with only the message.
                IVo<object> iv = this.m_cpiiiordermatchinfoService.CreateGenericVo(Code.ERROR, null);
                ((IVo<object>)iv).Msg = ex.Message;
                return ((IVo<object>)iv);
            }
        }

        /// <summary>
        /// Writes one adjustment result as three files sharing one base name in the directory for
        /// projectCode: the .ou2 report, the .rlt result and the .over over-limit table. Returns
        /// the base name without extension, or null if the report could not be saved, in which case
        /// the other two files are not written.
        /// </summary>
        private string SaveAdjResultToFile(CPAdjustResultInfo adjResult, string projectCode, int adjType, int spliteId, int StartDK, int endDK)
        {
            // Copies every result part the report writer needs into its own result type;
            // Nerbor/Neighbor and Accays/Acys differ only in the property names of the two types.
            MPlaneAjustResult pAdjResult = new MPlaneAjustResult();
            //平差类型
            pAdjResult.AdjustType = adjType;
            pAdjResult.ApproxCoords = adjResult.ApproxCoords;
            pAdjResult.DirAcys = adjResult.DirAccays;
            pAdjResult.KnownPoints = adjResult.KnownPoints;
            pAdjResult.ParamAcy = adjResult.ParamAcy;
            pAdjResult.PointAcys = adjResult.PointAccays;
            pAdjResult.RelativeAcys = adjResult.RelativeAccays;
            pAdjResult.NeighborRelAcys = adjResult.NerborRelccays;
            pAdjResult.SidAcys = adjResult.SideAccays;
            pAdjResult.Itertimes = adjResult.Itertimes;
            pAdjResult.TS = adjResult.TS;
            pAdjResult.Wcita = adjResult.Wcita;

            pAdjResult.DeltaDir = adjResult.DeltaDir;
            pAdjResult.DeltaDis = adjResult.DeltaDis;
            MPlaneAdjustFileIO planFile = new MPlaneAdjustFileIO();
            string filePath = GetAdjFilePath(projectCode);
            // Creates the per-project subdirectory on first use; CreateDirectory also creates any
            // missing parent folders.
            if (!Directory.Exists(filePath))
            {
                Directory.CreateDirectory(filePath);
            }
            //获取超限限差
            Consnetadjustref RefInfo = this.m_adjDataAccessor.SelectConsNetAdjustRef(projectCode);

            //构造报告文件名称
            string fileName = "PAdjRlt_" + adjType + "_" + StartDK + "_" + endDK + "_" + System.DateTime.Now.ToString("yyyyMMddHHmmss");
            if (!planFile.SaveAdjustResultInfo(pAdjResult, filePath + "\\" + fileName + AdjReportFileFormat))
            {
                return null;
            }
            //保存结果至文件
            CPlusPlaneAdjResultFileIO result_IO = new CPlusPlaneAdjResultFileIO();
            // The .rlt file is written from the original adjustment result, not from the copied
            // report object.
            result_IO.SaveAdjRltToFile(adjResult, filePath + "\\" + fileName + AdjRltFileForamt, spliteId);
            //异常表
            result_IO.WriteOverToleranceDataFile(adjResult, RefInfo, filePath + "\\" + fileName + OverRunFileFormat);
            return fileName;

        }

        /// <summary>
        /// Reads the AdjRltFileDir appSetting from an app.config file next to the calling assembly,
        /// which is the root under which all report files are kept. If the key is absent,
        /// SelectSingleNode returns null and the attribute access throws, which the public methods'
        /// catch blocks turn into an error result.
        /// </summary>
        private string GetDLLAppKey()
        {
            // CodeBase is a URI, so it goes through Uri.LocalPath to get a file-system path before
            // taking its directory.
            string codeBase = Assembly.GetCallingAssembly().CodeBase;
            string application_path = Path.GetDirectoryName(new Uri(codeBase).LocalPath);
            string filePath = application_path + "\\" + "app.config";

            XmlDocument doc = new XmlDocument();
            // With no resolver set, the loader does not fetch external DTDs or entities referenced
            // by the config file.
            doc.XmlResolver = null;
            doc.Load(filePath);

            XmlNode child = doc.SelectSingleNode("/configuration/appSettings/add[@key='AdjRltFileDir']");
            return child.Attributes["value"].Value;
        }

        /// <summary>
        /// File extensions shared by the writer and reader: .over holds the over-limit table, .ou2
        /// the report and .rlt the result; reading and writing must use the same constants.
        /// </summary>
        private static String OverRunFileFormat = ".over";
        private static String AdjReportFileFormat = ".ou2";
        private static String AdjRltFileForamt = ".rlt";
        /// <summary>
        /// The report directory is the configured root joined with the given code, so callers must
        /// pass the same code for writing and reading; both adjustment paths pass "0000000".
        /// </summary>
        private string GetAdjFilePath(String lineCode)
        {

            string path_ = Path.Combine(this.GetDLLAppKey(), lineCode);

            return path_;
        }

        /// <summary>
        /// Returns the over-limit text followed by the report text for one base name. The two files
        /// are read with different encodings, .over as UTF-16 (Encoding.Unicode) and .ou2 with the
        /// system default code page, matching how the two writers store them. A missing file
        /// throws.
        /// </summary>
        private string GetPAdjRltFileConent(string lineCode, string fileName)
        {
            string path_ = this.GetAdjFilePath(lineCode) + "";
            // The result object fetched here is not used for the return value.
            IVo<object> vo = m_adjDataAccessor.GetObjectVo();
            string overContent = ReadFileContent(path_ + "\\" + fileName + OverRunFileFormat, Encoding.Unicode);
            string reportContent = ReadFileContent(path_ + "\\" + fileName + AdjReportFileFormat, Encoding.Default);
            return overContent + reportContent;
        }

        /// <summary>
        /// 读取文件返回String
        /// </summary>
        /// <param name="fileName">文件名称</param>
        /// <param name="encoding">编码格式</param>
        /// <returns></returns>
        private string ReadFileContent(string fileName, Encoding encoding)
        {

            // Reads the whole file into memory in the given encoding; a missing path throws
            // FileNotFoundException to the caller.
            StreamReader str = new StreamReader(fileName, encoding);

            string content = str.ReadToEnd();

            str.Close();

            return content;

        }



        /// <summary>
        /// Shared error reply for any accuracy or correction table that failed to save during
        /// AreaFreeNetPAdjust.
        /// </summary>
        private IVo<object> CreateSaveErrorVo()
        {
            IVo<object> iv = this.m_adjDataAccessor.GetObjectVo();
            iv.Code = Code.ERROR;
            iv.Msg = "平差精度保存失败！";
            iv.Data = null;
            return iv;
        }

        /// <summary>
        /// Replaces the job's point accuracy rows with one row per adjusted point, converting each
        /// double to decimal. Returns false for a null or empty list before touching the table, so
        /// an empty result leaves old rows in place.
        /// </summary>
        private bool SavePointAccuracy(List<MPointAccuracy> pointAccuracys, string jobCode)
        {
            List<Freenetadjcoordprecinfo> precinfoList = new List<Freenetadjcoordprecinfo>();
            if (pointAccuracys == null || pointAccuracys.Count == 0)
            {
                return false;
            }
            for (int i = 0; i < pointAccuracys.Count; i++)
            {
                Freenetadjcoordprecinfo info = new Freenetadjcoordprecinfo();
                // Casting a double to decimal throws OverflowException for NaN, infinity or
                // magnitudes beyond decimal's range; that exception ends the adjustment through
                // the caller's catch.
                info.FCPE = (decimal)pointAccuracys[i].E;
                info.FCPF = (decimal)pointAccuracys[i].F;
                info.FCPJobCode = jobCode;
                info.FCPMP = (decimal)pointAccuracys[i].Mp;
                info.FCPMX = (decimal)pointAccuracys[i].Mx;
                info.FCPMY = (decimal)pointAccuracys[i].My;
                info.FCPPointName = pointAccuracys[i].PName;
                info.FCPT = (decimal)pointAccuracys[i].T;
                info.FCPX = (decimal)pointAccuracys[i].X;
                info.FCPY = (decimal)pointAccuracys[i].Y;
                precinfoList.Add(info);
            }
            // Old rows are deleted before the insert and the delete result is not checked; only
            // the insert decides the return value.
            this.m_freenetadjcoordprecinfoService.DeleteByJobCode(jobCode);
            IVo<object> iVo = this.m_freenetadjcoordprecinfoService.Create(precinfoList);
            if (!iVo.IsSuccess())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Replaces the job's direction correction rows. It marks each row whose correction exceeds
        /// the project's FARFreeDirV limit and then sets the quality state to 1 on the observation
        /// and base rows of every station that starts such a direction. Sets the ref flag when any
        /// row exceeds the limit and never clears it. Returns false for an empty list, a failed
        /// insert or a failed station lookup.
        /// </summary>
        private bool SaveDirValues(List<MDirAccuaracy> dirAccayDataLS, string jobCode, ref bool isMoreThanMax)
        {

            List<string> overRunStartPoints = new List<string>();
            List<Freenetdiradjustinfo> dirAdjustInfoLS = new List<Freenetdiradjustinfo>();
            if (dirAccayDataLS == null || dirAccayDataLS.Count == 0)
            {
                return false;
            }
            // The reference record is looked up again here rather than passed in; without one, no
            // row is compared against a limit.
            Freenetadjustref freenetadjustref = this.SelectFreenetAdjRef(jobCode);
            for (int i = 0; i < dirAccayDataLS.Count; i++)
            {
                Freenetdiradjustinfo info = new Freenetdiradjustinfo();
                info.FRAAdjustVal = (decimal)dirAccayDataLS[i].Rlt;
                info.FRACorrection = (decimal)dirAccayDataLS[i].V;
                info.FRAEndPoint = dirAccayDataLS[i].EP;
                info.FRAJobCode = jobCode;
                info.FRAMidError = (decimal)dirAccayDataLS[i].M;
                info.FRAObsVal = (decimal)dirAccayDataLS[i].L;
                info.FRAStartPoint = dirAccayDataLS[i].SP;
                if (freenetadjustref != null && freenetadjustref.Id > 0)
                {
                    // Strictly greater than: with FARFreeDirV 2.0, corrections of -2.5 or 2.5 are
                    // marked 1, but exactly 2.0 is marked 0.
                    info.FRAQuality = Math.Abs(info.FRACorrection) > freenetadjustref.FARFreeDirV ? 1 : 0;
                }
                if (info.FRAQuality == 1)
                {
                    // Only the start point of an over-limit direction is collected, and each name
                    // at most once, so one query covers every flagged station.
                    if (!isContains(info.FRAStartPoint, overRunStartPoints))
                    {
                        overRunStartPoints.Add(info.FRAStartPoint);
                    }
                    isMoreThanMax = true;
                }
                dirAdjustInfoLS.Add(info);
            }
            this.m_freenetdiradjustinfoService.DeleteByJobCode(jobCode);
            IVo<object> iVo = this.m_freenetdiradjustinfoService.Create(dirAdjustInfoLS);
            if (!iVo.IsSuccess())
            {
                return false;
            }
            // Station flags are updated only after the correction rows were stored, and only when
            // some direction was over the limit.
            if (overRunStartPoints.Count > 0)
            {
                IVo<object> obsVo = this.m_cpiiistaobsinfoService.GetByJobCodeAndStations(jobCode, overRunStartPoints);
                if (!obsVo.IsSuccess())
                {
                    return false;
                }
                List<Cpiiistaobsinfo> obsLS = (List<Cpiiistaobsinfo>)obsVo.Data;
                for (int i = 0; i < obsLS.Count; i++)
                {
                    // Observation rows get the literal quality 1, whereas SaveRelativeValues uses
                    // Common.AlertStaQuality for the same field.
                    obsLS[i].CP3SOQualityState = 1;
                }
                this.m_cpiiistaobsinfoService.Update(obsLS);

                IVo<object> baseVo = this.m_cpiiistabaseinfoService.GetByJobCodeAndStations(jobCode, overRunStartPoints);
                if (!baseVo.IsSuccess())
                {
                    return false;
                }
                List<Cpiiistabaseinfo> baseLS = (List<Cpiiistabaseinfo>)baseVo.Data;
                for (int i = 0; i < baseLS.Count; i++)
                {
                    baseLS[i].CP3SBIQualityStatus = 1;
                }
                this.m_cpiiistabaseinfoService.Update(baseLS);

            }
            return true;
        }

        /// <summary>
        /// Replaces the job's relative accuracy rows, one per point pair. A pair whose relative
        /// error MS exceeds the reference's FARFreeDirV value is flagged, and the observation and
        /// base rows of its start station are marked. Sets the ref flag when any pair is flagged.
        /// Returns false for an empty list or any failed insert or lookup.
        /// </summary>
        private bool SaveRelativeValues(List<MRelativeAccuracy> relAccayDataLS, string jobCode, ref bool isMoreThanMax)
        {
            List<string> overRunStartPoints = new List<string>();
            List<Freenetdirsideprecinfo> relAdjustInfoLS = new List<Freenetdirsideprecinfo>();
            if (relAccayDataLS == null || relAccayDataLS.Count == 0)
            {
                return false;
            }
            Freenetadjustref freenetadjustref = this.SelectFreenetAdjRef(jobCode);
            for (int i = 0; i < relAccayDataLS.Count; i++)
            {
                Freenetdirsideprecinfo info = new Freenetdirsideprecinfo();
                info.DSPA = (decimal)relAccayDataLS[i].A;
                info.DSPE = (decimal)relAccayDataLS[i].E;
                info.DSPEndPoint = relAccayDataLS[i].EP;
                info.DSPF = (decimal)relAccayDataLS[i].F;
                info.DSPJobCode = jobCode;
                info.DSPMA = (decimal)relAccayDataLS[i].MA;
                info.DSPMS = (decimal)relAccayDataLS[i].MS;
                info.DSPS = (decimal)relAccayDataLS[i].S;
                info.DSPSRatioMS = (decimal)relAccayDataLS[i].SDivMS;
                info.DSPStartPoint = relAccayDataLS[i].SP;
                info.DSPT = (decimal)relAccayDataLS[i].T;
                if (freenetadjustref != null && freenetadjustref.Id > 0)
                {
                    // Compared against the same FARFreeDirV field that SaveDirValues uses, with a
                    // strict greater-than test on the absolute value.
                    info.DSPMSOverRun = Math.Abs(info.DSPMS) > freenetadjustref.FARFreeDirV ? 1 : 0;
                }
                if (info.DSPMSOverRun == 1)
                {
                    if (!isContains(info.DSPStartPoint, overRunStartPoints))
                    {
                        overRunStartPoints.Add(info.DSPStartPoint);
                    }
                    isMoreThanMax = true;
                }
                relAdjustInfoLS.Add(info);
            }
            this.m_freenetdirsideprecinfoService.DeleteByJobCode(jobCode);
            IVo<object> iVo = this.m_freenetdirsideprecinfoService.Create(relAdjustInfoLS);
            if (!iVo.IsSuccess())
            {
                return false;
            }
            // Flagged start stations are updated in both tables: observation rows get
            // Common.AlertStaQuality and base rows get status 1.
            if (overRunStartPoints.Count > 0)
            {
                IVo<object> obsVo = this.m_cpiiistaobsinfoService.GetByJobCodeAndStations(jobCode, overRunStartPoints);
                if (!obsVo.IsSuccess())
                {
                    return false;
                }
                List<Cpiiistaobsinfo> obsLS = (List<Cpiiistaobsinfo>)obsVo.Data;
                for (int i = 0; i < obsLS.Count; i++)
                {
                    obsLS[i].CP3SOQualityState = Common.AlertStaQuality;
                }
                this.m_cpiiistaobsinfoService.Update(obsLS);

                IVo<object> baseVo = this.m_cpiiistabaseinfoService.GetByJobCodeAndStations(jobCode, overRunStartPoints);
                if (!baseVo.IsSuccess())
                {
                    return false;
                }
                List<Cpiiistabaseinfo> baseLS = (List<Cpiiistabaseinfo>)baseVo.Data;
                for (int i = 0; i < baseLS.Count; i++)
                {
                    baseLS[i].CP3SBIQualityStatus = 1;
                }
                this.m_cpiiistabaseinfoService.Update(baseLS);

            }
            return true;
        }

        /// <summary>
        /// Linear search using C# string equality, which is ordinal and case-sensitive. It keeps
        /// the over-limit station lists free of duplicates; a null value matches only a null entry.
        /// </summary>
        private bool isContains(string valueStr, List<string> arrayStrs)
        {
            for (int i = 0; i < arrayStrs.Count; i++)
            {
                if (valueStr == arrayStrs[i])
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Replaces the job's side-length correction rows, flagging each side whose correction
        /// exceeds the reference's FARFreeDisV distance limit. It then marks the start stations of
        /// flagged sides with quality 1 in the observation and base tables. Sets the ref flag on
        /// any flagged side and returns false for an empty list or any failed insert or lookup.
        /// </summary>
        private bool SaveSideValues(List<MSideAccuracy> sideAccayLS, string jobCode, ref bool isMoreThanMax)
        {
            List<string> slist = new List<string>();
            if (sideAccayLS == null || sideAccayLS.Count == 0)
            {
                return false;
            }
            List<Freenetdisadjustinfo> sideAdjustInfoLS = new List<Freenetdisadjustinfo>();
            Freenetadjustref freenetadjustref = this.SelectFreenetAdjRef(jobCode);
            for (int i = 0; i < sideAccayLS.Count; i++)
            {
                Freenetdisadjustinfo info = new Freenetdisadjustinfo();
                info.FSAAdjustVal = (decimal)sideAccayLS[i].Rlt;
                info.FSACorrection = (decimal)sideAccayLS[i].V;
                info.FSAEndPoint = sideAccayLS[i].EP;
                info.FSAJobCode = jobCode;
                info.FSAMidError = (decimal)sideAccayLS[i].M;
                info.FSAObsVal = (decimal)sideAccayLS[i].S;
                info.FSAStartPoint = sideAccayLS[i].SP;

                if (freenetadjustref != null && freenetadjustref.Id > 0)
                {
                    // Worked case: with FARFreeDisV 0.005, a correction of -0.006 is flagged and
                    // one of 0.005 is not, because the test is strict.
                    info.FSAQuality = Math.Abs(info.FSACorrection) > freenetadjustref.FARFreeDisV ? 1 : 0;
                }
                if (info.FSAQuality == 1)
                {
                    if (!isContains(info.FSAStartPoint, slist))
                    {
                        slist.Add(info.FSAStartPoint);
                    }
                    isMoreThanMax = true;
                }
                sideAdjustInfoLS.Add(info);
            }
            this.m_freenetdisadjustinfoService.DeleteByJobCode(jobCode);
            IVo<object> iVo = this.m_freenetdisadjustinfoService.Create(sideAdjustInfoLS);
            if (!iVo.IsSuccess())
            {
                return false;
            }

            if (slist.Count > 0)
            {
                IVo<object> obsVo = this.m_cpiiistaobsinfoService.GetByJobCodeAndStations(jobCode, slist);
                if (!obsVo.IsSuccess())
                {
                    return false;
                }
                List<Cpiiistaobsinfo> obsLS = (List<Cpiiistaobsinfo>)obsVo.Data;
                for (int i = 0; i < obsLS.Count; i++)
                {
                    obsLS[i].CP3SOQualityState = 1;
                }
                this.m_cpiiistaobsinfoService.Update(obsLS);

                IVo<object> baseVo = this.m_cpiiistabaseinfoService.GetByJobCodeAndStations(jobCode, slist);
                if (!baseVo.IsSuccess())
                {
                    return false;
                }
                List<Cpiiistabaseinfo> baseLS = (List<Cpiiistabaseinfo>)baseVo.Data;
                for (int i = 0; i < baseLS.Count; i++)
                {
                    baseLS[i].CP3SBIQualityStatus = 1;
                }
                this.m_cpiiistabaseinfoService.Update(baseLS);

            }
            return true;
        }

        /// <summary>
        /// Writes the outcome of an adjustment onto the job row: state "2", the given quality code
        /// and the given schedule code, all stored as strings. Returns a generic result carrying
        /// the update's code and message.
        /// </summary>
        private IVo<object> CheckCorrectionIsLiminRange(string jobCode, int jobQuality, int jobSchedule)
        {
            IVo<Jobbaseinfo> jobVo = this.m_jobbaseinfoService.GetByJobCode(jobCode);
            if (!jobVo.IsSuccess())
            {
                this.m_jobbaseinfoService.CreateGenericVo(jobVo.Code, null).Msg = jobVo.Msg;
                return null;
            }

            Jobbaseinfo job = jobVo.Data;
            // The job state is always set to "2" here, whatever quality was passed in.
            job.JBJobState = "2";
            job.JBObsQuality = jobQuality.ToString();
            job.JBSchedule = jobSchedule.ToString();
            IVo<Jobbaseinfo> jobUpdateVo = this.m_jobbaseinfoService.Update(job);
            IVo<object> iVo = this.m_jobbaseinfoService.CreateGenericVo(jobUpdateVo.Code, null);
            iVo.Msg = jobUpdateVo.Msg;
            return iVo;
        }

        /// <summary>
        /// Finds the free-net adjustment reference for the job's project by going from the job code
        /// to the job row and then to its JBProjectNo. It returns null when either lookup fails,
        /// and callers also require Id &gt; 0 before using the record.
        /// </summary>
        private Freenetadjustref SelectFreenetAdjRef(string jobCode)
        {
            IVo<Jobbaseinfo> jobVo = this.m_jobbaseinfoService.GetByJobCode(jobCode);
            if (!jobVo.IsSuccess())
            {
                this.m_jobbaseinfoService.CreateGenericVo(jobVo.Code, null).Msg = jobVo.Msg;
                return null;
            }
            Jobbaseinfo job = jobVo.Data;
            Freenetadjustref freenetadjustref = null;
            IVo<Freenetadjustref> freenetVo = this.m_freenetadjustrefService.GetByProjectCode(job.JBProjectNo);
            // A failed reference lookup is not an error; it just leaves null, so callers fall back
            // to their default settings.
            if (freenetVo.IsSuccess())
            {
                freenetadjustref = freenetVo.Data;
            }
            return freenetadjustref;
        }
    }
}
