/*
 * Runs leveling network adjustments and loop-closure checks on height-difference records loaded
 * from the database, and returns each outcome as an IVo with a code, a message and often the
 * report text. Each public entry point builds an LSCPlusLevelAdjustment from known-point heights
 * and height differences, selected either by job codes or by line code and chainage range. It
 * keeps that object in the shared m_levelAdj field and runs a free-net, constrained or closure
 * computation on it. It then writes report files under a directory taken from app.config, and some
 * entry points also save results straight to the database. SaveConstraintLAdjustRlt can save
 * results later: it reads the .rlt file back and decodes the adjustment type and chainages from
 * the name that SaveConsRltToFile built. Because every public call overwrites m_levelAdj,
 * concurrent calls on one instance share that field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GalviRio.DataProcess;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Service;
using GalviRio.NDBHelper.Model;
using System.Xml;
using System.IO;
using Core_Algorithm_CLibrary_Adjust;
using GalviRio.DataProcess.Model;

namespace GalviRio.DataProcess.Adjustment
{
    /// <summary>
    /// 水准平差数据处理类（支持自由网与约束网）
    /// </summary>
    public class LevelAdjInSNameBusinessLogic
    {
        /// <summary>
        /// 作业数据服务
        /// </summary>
        private IViewJobbaseinfoService jobService;

        /// <summary>
        /// 数据库访问器
        /// </summary>
        private LevelAdjDataAccessor m_adjDataAccessor;

        /// <summary>
        /// 构造方法
        /// </summary>
        public LevelAdjInSNameBusinessLogic()
        {
            // Both collaborators are created once per instance and reused by every method.
            m_adjDataAccessor = new LevelAdjDataAccessor();
            jobService = FactoryDao.Instance().GetViewJobbaseinfoService();
        }
        /// <summary>
        /// 水准平差结果文件格式
        /// </summary>
        private static string AdjReportFileFormat = ".ou1";
        /// <summary>
        /// 水准约束平差报告结果文件格式
        /// </summary>
        private static string AdjRltFileFormat = ".rlt";

        /// <summary>
        /// 水准平差闭合差文件格式
        /// </summary>
        private static string AdjLoopFileFormat = ".gco";
        #region 水准平差常用数据类型转换方法
        /// <summary>
        /// 判断该点是否已经在已知点中
        /// </summary>
        /// <param name="points"></param>
        /// <param name="ptName"></param>
        /// <returns></returns>
        private bool IsContians(List<MKnHeight> points, string ptName)
        {
            // A null or empty list holds no names, so the method returns false without looping.
            if (points == null || points.Count == 0)
                return false;
            for (int i = 0; i < points.Count; i++)
            {
                // Matching is exact, case-sensitive string equality on PName.
                if (ptName == points[i].PName)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// 根据里程、路线号创建水准平差对象
        /// </summary>
        /// <param name="startDK"></param>
        /// <param name="endDK"></param>
        /// <param name="lineCode"></param>
        /// <param name="knPtIds"></param>
        /// <param name="travelType">水准线路类型（单程*、往返*2、往返*3）</param>
        /// <returns></returns>
        private LSCPlusLevelAdjustment GetLevelAdjustObject(double startDK, double endDK, string lineCode, List<int> knPtIds, int travelType)
        {
            List<MKnHeight> knHts = new List<MKnHeight>();
            List<Levelnewinfo> levelKnPts = m_adjDataAccessor.GetLevelKnownPoints(knPtIds);
            List<string> knPointNames = new List<string>();
            if (levelKnPts != null)
            {
                for (int i = 0; i < levelKnPts.Count; i++)
                {
                    // Known heights are de-duplicated by point name, and the first record for a
                    // name wins. Records whose name is null or empty are dropped. For example,
                    // records A=10.0, A=10.2 and B=5.0 give known heights A=10.0 and B=5.0.
                    if (!string.IsNullOrEmpty(levelKnPts[i].LBPName) && !IsContians(knHts, levelKnPts[i].LBPName))
                    {
                        MKnHeight kh = new MKnHeight();
                        kh.PName = levelKnPts[i].LBPName;
                        kh.H = (double)levelKnPts[i].LBPH;
                        knHts.Add(kh);
                        knPointNames.Add(levelKnPts[i].LBPName);
                    }
                }
            }
            // The height differences are fetched through the accessor, filtered by chainage range,
            // line code and travel type.
            List<Staadjbaseinfo> staAdjBaseInfos = m_adjDataAccessor.GetStaadjBaseInfos(startDK, endDK, lineCode, travelType);
            MElevationDifference[] diffs = DataConverter.ConvertToMDiffData(staAdjBaseInfos);
            // Weighting comes from the shared Common.LevelWeightType setting.
            return new LSCPlusLevelAdjustment(diffs, knHts.ToArray(), Common.LevelWeightType);
        }

        /// <summary>
        /// 获取水准平差结果文件内容
        /// </summary>
        /// <param name="projectCode"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private string GetLAdjRltFileConent(string projectCode, string fileName)
        {
            // The file is looked up in the directory for this code and decoded with
            // Encoding.Default, not with the UTF-8 used for .rlt files.
            string filePath = GetAdjFilePath(projectCode);
            m_adjDataAccessor.GetObjectVo();
            return ReadFileContent(filePath + @"\" + fileName, Encoding.Default);
        }

        /// <summary>
        /// 读取文本文件内容
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        private string ReadFileContent(string fileName, Encoding encoding)
        {
            // The whole file is read in one call; a missing file throws FileNotFoundException to
            // the caller.
            StreamReader reader = new StreamReader(fileName, encoding);
            string content = reader.ReadToEnd();
            reader.Close();
            return content;
        }
        /// <summary>
        /// 根据一组作业、路线号创建水准平差对象
        /// </summary>
        /// <param name="jobCodes"></param>
        /// <param name="knPtIds"></param>
        /// <returns></returns>
        private LSCPlusLevelAdjustment GetLevelAdjustObject(List<string> jobCodes, List<int> knPtIds)
        {
            List<MKnHeight> knHts = new List<MKnHeight>();
            List<Levelnewinfo> levelKnPts = m_adjDataAccessor.GetLevelKnownPoints(knPtIds);
            List<string> knPointNames = new List<string>();
            if (levelKnPts != null)
            {
                for (int i = 0; i < levelKnPts.Count; i++)
                {
                    // Same de-duplication as the chainage overload: the first record per non-empty
                    // name is kept.
                    if (!string.IsNullOrEmpty(levelKnPts[i].LBPName) && !IsContians(knHts, levelKnPts[i].LBPName))
                    {
                        MKnHeight kh = new MKnHeight();
                        kh.PName = levelKnPts[i].LBPName;
                        kh.H = (double)levelKnPts[i].LBPH;
                        knHts.Add(kh);
                        knPointNames.Add(levelKnPts[i].LBPName);
                    }
                }
            }
            // Differences from all jobs are concatenated in job order; a job whose query returns
            // null adds nothing.
            List<Staadjbaseinfo> staAdjBaseInfos = new List<Staadjbaseinfo>();
            for (int i = 0; i < jobCodes.Count; i++)
            {
                List<Staadjbaseinfo> staDiffs = m_adjDataAccessor.GetFreeNetLAdjBaseDataByJobCode(jobCodes[i]);
                if (staDiffs != null)
                    staAdjBaseInfos.AddRange(staDiffs);
            }
            MElevationDifference[] diffs = DataConverter.ConvertToMDiffData(staAdjBaseInfos);
            // This overload passes default(LevelWeightType), the enum's zero value, rather than
            // Common.LevelWeightType.
            return new LSCPlusLevelAdjustment(diffs, knHts.ToArray(), default(LevelWeightType));
        }
        /// <summary>
        /// 单一作业高程自由网平差
        /// </summary>
        /// <param name="jobCode"></param>
        /// <returns></returns>
        public IVo<object> FreeNetLAdjustment(string jobCode)
        {
            // The job record must be found first. A failed lookup is returned unchanged, and on
            // success its PBRailWayNo names the output directory.
            IVo<object> vo = jobService.GetByJobCode(jobCode);
            if (!vo.IsSuccess())
            {
                return vo;
            }
            ViewJobbaseinfo jobbaseInfo = (ViewJobbaseinfo)vo.Data;
            List<Staadjbaseinfo> staAdjBaseInfos = m_adjDataAccessor.GetFreeNetLAdjBaseDataByJobCode(jobCode);
            // A null or empty difference list ends the call with FAIL_NO_DATA before any
            // adjustment object is built.
            if (staAdjBaseInfos == null || staAdjBaseInfos.Count == 0)
            {
                IVo<object> vo2 = m_adjDataAccessor.GetObjectVo();
                vo2.Code = Code.FAIL_NO_DATA;
                vo2.Msg = "未查询到作业编码为" + jobCode + "的高差数据！";
                return vo2;
            }
            MElevationDifference[] diffs = DataConverter.ConvertToMDiffData(staAdjBaseInfos);
            // No known heights are passed, so the network floats freely. The weighting here is
            // Common.LevelWeightType, as in the chainage-range overload.
            m_levelAdj = new LSCPlusLevelAdjustment(diffs, null, Common.LevelWeightType);
            if (!m_levelAdj.FreeNetAdjust())
            {
                IVo<object> vo2 = m_adjDataAccessor.GetObjectVo();
                vo2.Code = Code.FAIL_ADJUST;
                vo2.Data = null;
                vo2.Msg = "水准自由网平差失败！ " + m_levelAdj.AdjErrorMsg;
                return vo2;
            }
            CLAdjResultInfo rlt = m_levelAdj.GetAdjRlt();
            // The database save happens before the files are written, so an exception while
            // writing files still leaves the database updated.
            m_adjDataAccessor.SaveFreeNetLAdjustRlt(rlt, jobCode);//保存平差成果到数据库
            // The name carries adjType 0 and the fixed range 0 to 1000. A later
            // SaveConstraintLAdjustRlt on "Level_0_0_1000_<timestamp>" therefore takes type 0 and
            // chainages 0 and 1000.
            string fileName = SaveConsRltToFile(m_levelAdj.GetAdjRlt(), m_levelAdj.GetKNPoint(), jobbaseInfo.PBRailWayNo, 0, 1000, 0);
            IVo<object> vo1 = m_adjDataAccessor.GetObjectVo();
            vo1.Code = Code.ADJUST_SUCCESS;
            // Data is the text of the .ou1 report just written.
            vo1.Data = GetLAdjRltFileConent(jobbaseInfo.PBRailWayNo, fileName + AdjReportFileFormat);
            vo1.Msg = "水准自由网平差完成！ ";
            return vo1;
        }
        /// <summary>
        /// 根据一组作业进行自由网平差
        /// </summary>
        /// <param name="jobCodes"></param>
        /// <param name="knPtIds"></param>
        /// <returns></returns>
        public IVo<object> FreeNetLAdjustment(List<string> jobCodes, List<int> knPtIds)
        {
            // The given known points are loaded into the object even though a free-net adjustment
            // is run.
            m_levelAdj = GetLevelAdjustObject(jobCodes, knPtIds);
            if (!m_levelAdj.FreeNetAdjust())
            {
                IVo<object> vo2 = m_adjDataAccessor.GetObjectVo();
                vo2.Code = Code.FAIL_ADJUST;
                vo2.Data = null;
                vo2.Msg = "水准网自由网平差失败！ " + m_levelAdj.AdjErrorMsg;
                return vo2;
            }
            // The success vo is prepared here but returned only after the database save below
            // reports success.
            IVo<object> vo1 = m_adjDataAccessor.GetObjectVo();
            vo1.Code = Code.ADJUST_SUCCESS;
            vo1.Data = null;
            vo1.Msg = "水准网自由网平差完成！ ";
            CLAdjResultInfo rlt = m_levelAdj.GetAdjRlt();
            // Nothing is written to a file and Data stays null. Only the database receives these
            // results, under the first job code; a failed save is returned instead of success.
            IVo<object> saveVo = m_adjDataAccessor.SaveFreeNetLAdjustRlt(rlt, jobCodes[0]);//保存平差成果到数据库
            if (!saveVo.IsSuccess())
            {
                return saveVo;
            }

            return vo1;
        }

        /// <summary>
        /// Holds the adjustment object from the latest public call. Each method that uses it
        /// assigns it first, so nothing carries over between calls.
        /// </summary>
        LSCPlusLevelAdjustment m_levelAdj;
        /// <summary>
        /// 约束网平差(多个作业)
        /// </summary>
        /// <param name="jobCodes"></param>
        /// <param name="knPtIds"></param>
        /// <returns></returns>
        public IVo<object> ConstraintLAdjustment(List<string> jobCodes, List<int> knPtIds)
        {
            // Builds the object from all listed jobs and the given known points; a failed
            // constrained adjustment returns FAIL_ADJUST with AdjErrorMsg appended.
            m_levelAdj = GetLevelAdjustObject(jobCodes, knPtIds);
            if (!m_levelAdj.ConstraintAdjust())
            {
                IVo<object> vo2 = m_adjDataAccessor.GetObjectVo();
                vo2.Code = Code.FAIL_ADJUST;
                vo2.Data = null;
                vo2.Msg = "水准网约束平差失败！ " + m_levelAdj.AdjErrorMsg;
                return vo2;
            }
            // The output directory defaults to the literal "t1" when the first job has no base
            // record. Indexing jobCodes[0] needs at least one job code.
            string projectCode = "t1";
            Jobbaseinfo jobInfo = m_adjDataAccessor.GetJobBase(jobCodes[0]);
            if (jobInfo != null)
            {
                projectCode = jobInfo.JBProjectNo;
            }
            // Results of this overload go to files only, named with type 0 and range 0 to 1000;
            // the database is not written here.
            string fileName = SaveConsRltToFile(m_levelAdj.GetAdjRlt(), m_levelAdj.GetKNPoint(), projectCode, 0, 1000, 0);
            IVo<object> vo1 = m_adjDataAccessor.GetObjectVo();
            vo1.Code = Code.ADJUST_SUCCESS;
            vo1.Data = GetLAdjRltFileConent(projectCode, fileName + AdjReportFileFormat);
            vo1.Msg = "水准网约束平差完成！ ";
            return vo1;
        }
        /// <summary>
        /// 根据路线编码、里程进行约束平差
        /// </summary>
        /// <param name="startDK"></param>
        /// <param name="endDK"></param>
        /// <param name="lineCode"></param>
        /// <param name="knPtIds"></param>
        /// <param name="travelType"></param>
        /// <returns></returns>
        public IVo<object> ConstraintLAdjustment(double startDK, double endDK, string lineCode, List<int> knPtIds, int travelType = 0)
        {
            m_levelAdj = GetLevelAdjustObject(startDK, endDK, lineCode, knPtIds, travelType);
            if (!m_levelAdj.ConstraintAdjust())
            {
                IVo<object> vo2 = m_adjDataAccessor.GetObjectVo();
                vo2.Code = Code.FAIL_ADJUST;
                vo2.Data = null;
                vo2.Msg = "水准网约束平差失败！ " + m_levelAdj.AdjErrorMsg;
                return vo2;
            }


            // Chainages are truncated to int for the file name. For example, startDK 12.7 and
            // endDK 45.2 give "Level_0_12_45_<timestamp>", and SaveConstraintLAdjustRlt later
            // parses these truncated values.
            string fileName = SaveConsRltToFile(m_levelAdj.GetAdjRlt(), m_levelAdj.GetKNPoint(), lineCode, (int)startDK, (int)endDK, 0);
            IVo<object> vo1 = m_adjDataAccessor.GetObjectVo();
            vo1.Code = Code.ADJUST_SUCCESS;
            vo1.Data = GetLAdjRltFileConent(lineCode, fileName + AdjReportFileFormat);
            vo1.Msg = "水准网约束平差完成！ ";
            // Href carries the bare file name without extension. Together with lineCode, that is
            // the input SaveConstraintLAdjustRlt needs to reload the .rlt file.
            vo1.Href = fileName;
            return vo1;
        }
        /// <summary>
        /// 根据路线编码、里程进行自由网平差
        /// </summary>
        /// <param name="startDK"></param>
        /// <param name="endDK"></param>
        /// <param name="lineCode"></param>
        /// <param name="knPtIds"></param>
        /// <param name="travelType"></param>
        /// <returns></returns>
        public IVo<object> FreeNetLAdjustment(double startDK, double endDK, string lineCode, List<int> knPtIds, int travelType = 0)
        {
            m_levelAdj = GetLevelAdjustObject(startDK, endDK, lineCode, knPtIds, travelType);
            if (!m_levelAdj.FreeNetAdjust())
            {
                IVo<object> vo2 = m_adjDataAccessor.GetObjectVo();
                vo2.Code = Code.FAIL_ADJUST;
                vo2.Data = null;
                vo2.Msg = "水准网自由网平差失败！ " + m_levelAdj.AdjErrorMsg;
                return vo2;
            }
            IVo<object> vo1 = m_adjDataAccessor.GetObjectVo();
            vo1.Code = Code.ADJUST_SUCCESS;
            vo1.Data = null;
            vo1.Msg = "水准网自由网平差完成！ ";
            CLAdjResultInfo rlt = m_levelAdj.GetAdjRlt();
            // adjType 1 marks these files as free-net, so SaveConstraintLAdjustRlt sends them to
            // SaveFreeNetLAdjustRlt.
            string fileName = SaveConsRltToFile(m_levelAdj.GetAdjRlt(), m_levelAdj.GetKNPoint(), lineCode, (int)startDK, (int)endDK, 1);
            vo1.Data = GetLAdjRltFileConent(lineCode, fileName + AdjReportFileFormat);
            // The database save comes after the files are written and is keyed by lineCode, not by
            // a job code; its returned vo is not read.
            m_adjDataAccessor.SaveFreeNetLAdjustRlt(rlt, lineCode);//保存平差成果到数据库
            return vo1;
        }
        #endregion
        #region 差、高信息数据库存储
        /// <summary>
        /// 保存闭合差计算结果到文件
        /// </summary>
        /// <param name="lineClouser"></param>
        /// <param name="loopClouser"></param>
        /// <param name="limit"></param>
        /// <param name="lineCode"></param>
        /// <param name="oppsiteObs"></param>
        /// <param name="startDK"></param>
        /// <param name="endDK"></param>
        /// <returns></returns>
        private string SaveCloseErrorToFile(MLevelCloseInfo[] lineClouser, MLevelCloseInfo[] loopClouser, double limit, string lineCode, MOppositeLevelDiff[] oppsiteObs, int startDK = 0, int endDK = 10000)
        {
            MLevelAdjustFileIO fileAdj = new MLevelAdjustFileIO();
            // The closure file goes into the same per-line directory as the adjustment reports,
            // which is created if it is missing.
            string dllAppKey = GetAdjFilePath(lineCode);
            if (!Directory.Exists(dllAppKey))
            {
                Directory.CreateDirectory(dllAppKey);
            }
            // The name is "Level_4_<startDK>_<endDK>_<lineCode>_<timestamp>". Unlike adjustment
            // files, it embeds lineCode, so splitting it on underscores gives at least six parts.
            string fileName = "Level_" + 4 + "_" + startDK.ToString() + "_" + endDK.ToString() + "_" + lineCode + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
            fileAdj.SaveLoopAndLineCloseInfo(lineClouser, loopClouser, dllAppKey + @"\" + fileName + AdjLoopFileFormat, limit, oppsiteObs);

            return fileName;
        }
        /// <summary>
        /// 保存平差计算结果到文件
        /// </summary>
        /// <param name="levelRlt"></param>
        /// <param name="KNPoint"></param>
        /// <param name="lineCode"></param>
        /// <param name="startDK"></param>
        /// <param name="endDK"></param>
        /// <param name="adjType"></param>
        /// <returns></returns>
        private string SaveConsRltToFile(CLAdjResultInfo levelRlt, MKnHeight[] KNPoint, string lineCode, int startDK, int endDK, int adjType)
        {
            MLevelAdjustFileIO fileAdj = new MLevelAdjustFileIO();

            MLevelAjustResult rlt = new MLevelAjustResult();
            // AdjustType is always 0 here; the adjType argument only affects the file name.
            rlt.AdjustType = 0;
            rlt.ApproxHeight = levelRlt.ApproxHeights;
            rlt.KnPtHeight = KNPoint;
            rlt.LevelDiffAcys = levelRlt.DiffAcys;
            rlt.LevelParamAcy = levelRlt.ParamAcy;
            rlt.LevelPointAcys = levelRlt.PointAcys;

            string dllAppKey = GetAdjFilePath(lineCode);
            // CreateDirectory also creates any missing parent directories.
            if (!Directory.Exists(dllAppKey))
            {
                Directory.CreateDirectory(dllAppKey);
            }
            // The name is "Level_<adjType>_<startDK>_<endDK>_<yyyyMMddHHmmss>". With a timestamp
            // to the second, two saves with equal arguments in the same second get the same name.
            string fileName = "Level_" + adjType.ToString() + "_" + startDK.ToString() + "_" + endDK.ToString() + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
            // Both files share one base name: the .ou1 report is read back as returned text, and
            // the .rlt data file is what SaveConstraintLAdjustRlt parses.
            fileAdj.SaveAdjustResultInfo(rlt, dllAppKey + @"\" + fileName + AdjReportFileFormat);
            LevelAdjResultFileIO.SaveAdjRltToFile(levelRlt, dllAppKey + @"\" + fileName + AdjRltFileFormat);
            return fileName;
        }

        /// <summary>
        /// 获取DLL配置的根路径
        /// </summary>
        /// <returns></returns>
        private string GetDLLAppKey()
        {
            // The path is app.config beside the calling assembly's file, taken from CodeBase as a
            // local path, not the process configuration file; it is reloaded on every call.
            string path = System.IO.Path.GetDirectoryName(new Uri(System.Reflection.Assembly.GetCallingAssembly().CodeBase).LocalPath) + "\\app.config";

            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            // If the AdjRltFileDir key is missing, SelectSingleNode returns null and the chained
            // access throws NullReferenceException.
            return doc.SelectSingleNode("/configuration/appSettings/add[@key='AdjRltFileDir']").Attributes["value"].Value;
        }
        #endregion
        /// <summary>
        /// 获取路线对应的平差文件目录
        /// </summary>
        /// <param name="linCode"></param>
        /// <returns></returns>
        private string GetAdjFilePath(string linCode)
        {
            // If linCode is an absolute path, Path.Combine returns it unchanged;
            // SaveConstraintLAdjustRlt checks the combined path with IsInFolder.
            return Path.Combine(GetDLLAppKey(), linCode);
        }

        /// <summary>
        /// 判断路径是否位于指定目录内
        /// </summary>
        /// <param name="path"></param>
        /// <param name="folder"></param>
        /// <returns></returns>
        private static bool IsInFolder(string path, string folder)
        {
            // The separator is appended before normalising, so a sibling such as C:\Adj2 does not
            // match root C:\Adj; the comparison ignores case. For example, C:\Adj\L1\..\L2
            // normalises to C:\Adj\L2 and passes, while C:\Adj itself fails because it lacks the
            // trailing separator.
            string root = Path.GetFullPath((folder + @"\").Replace('\\', Path.DirectorySeparatorChar));
            return Path.GetFullPath(path.Replace('\\', Path.DirectorySeparatorChar)).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 高程拟稳网平差
        /// </summary>
        /// <param name="jobCodes"></param>
        /// <param name="knPtIds"></param>
        /// <returns></returns>
        public IVo<object> QuasiStableLAdjustment(List<string> jobCodes, List<int> knPtIds)
        {
            IVo<object> vo = m_adjDataAccessor.GetObjectVo();
            vo.Code = Code.FAIL_ADJUST;
            vo.Msg = "未实现该平差方法，请等待后期实现！";
            return vo;
        }

        /// <summary>
        /// 计算闭合环
        /// </summary>
        /// <param name="startDK"></param>
        /// <param name="endDK"></param>
        /// <param name="lineCode"></param>
        /// <param name="knPtIds"></param>
        /// <param name="travelType"></param>
        /// <returns></returns>
        public IVo<object> CalculateCloseError(double startDK, double endDK, string lineCode, List<int> knPtIds, int travelType = 0)
        {
            // The object is built outside the try, so errors while loading data propagate to the
            // caller instead of becoming a FAIL_ADJUST vo.
            m_levelAdj = GetLevelAdjustObject(startDK, endDK, lineCode, knPtIds, travelType);
            try
            {
                IVo<object> vo = m_adjDataAccessor.GetObjectVo();
                if (m_levelAdj.CalculateCloseError())
                {
                    // The fixed limit 20 and the name range 0 to 10000 are passed as they stand;
                    // the startDK and endDK arguments only select the data.
                    string fileName = SaveCloseErrorToFile(m_levelAdj.GetLineClouser(), m_levelAdj.GetLoopClouser(), 20, lineCode, m_levelAdj.GetOppsiteDiffObs(), 0, 10000);
                    vo.Code = Code.FIN_SUCCESS;
                    // Data is the text of the .gco closure file just written.
                    vo.Data = GetLAdjRltFileConent(lineCode, fileName + AdjLoopFileFormat);
                    vo.Msg = "闭合环计算成功！";
                }
                else
                {
                    vo.Code = Code.FAIL_ADJUST;
                    vo.Data = null;
                    vo.Msg = m_levelAdj.AdjErrorMsg;
                }
                return vo;
            }
            catch (Exception e)
            {
                IVo<object> vo = m_adjDataAccessor.GetObjectVo();
                vo.Code = Code.FAIL_ADJUST;
                vo.Data = null;
                vo.Msg = "闭合环计算失败！" + e.Message;
                return vo;
            }
        }

        /// <summary>
        /// 保存约束网平差文件数据到数据库
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="lineCode"></param>
        /// <returns></returns>
        public IVo<object> SaveConstraintLAdjustRlt(string fileName, string lineCode)
        {
            try
            {
                // fileName is the bare name from Href; the .rlt extension is appended here.
                string lineDir = GetAdjFilePath(lineCode);
                string rltFile = lineDir + @"\" + fileName + AdjRltFileFormat;
                // The line directory must lie inside the configured root, and the .rlt file inside
                // the line directory. A lineCode or fileName that resolves elsewhere through ".."
                // or an absolute path is rejected with FAIL_SAVE before any file is read.
                if (!IsInFolder(lineDir, GetDLLAppKey()) || !IsInFolder(rltFile, lineDir))
                {
                    IVo<object> vo0 = m_adjDataAccessor.GetObjectVo();
                    vo0.Code = Code.FAIL_SAVE;
                    vo0.Data = null;
                    vo0.Msg = "存储失败，文件不在平差文件目录中！";
                    return vo0;
                }
                CLAdjResultInfo rltInfo = LevelAdjResultFileIO.ReadAdjRltFileToObject(rltFile);
                // Name parts are decoded by position. For example, "Level_1_12_45_<timestamp>"
                // splits into five parts, giving type 1, start 12 and end 45. With fewer than five
                // parts, the defaults stay: type 0, start 0, end 500.
                string[] nameSplit = fileName.Split(new char[] { '_' });
                double startDK = 0, endDK = 500;
                int type = 0;
                if (nameSplit.Length >= 5)
                {
                    // A non-numeric part throws FormatException, which the catch below reports as
                    // FAIL_ADJUST.
                    type = Convert.ToInt32(nameSplit[1]);
                    startDK = Convert.ToDouble(nameSplit[2]);
                    endDK = Convert.ToDouble(nameSplit[3]);
                }

                // The record is written before the results are saved, so it exists even when the
                // save fails or the type is not 0 or 1.
                ConsnetAdjustRecord consRecord = new ConsnetAdjustRecord();
                consRecord.ACNLineCode = lineCode;
                consRecord.ACNAdjType = 1;
                consRecord.ACNSpliteId = -1;
                consRecord.ACNCreateTime = DateTime.Now;
                consRecord.ACNEndDk = (decimal)endDK;
                // From and To take the first and last approximate-height names; an empty section
                // throws IndexOutOfRangeException, which the catch reports.
                consRecord.ACNFrom = rltInfo.ApproxHeights[0].PName;
                consRecord.ACNLineCode = lineCode;
                consRecord.ACNQuality = 0;
                consRecord.ACNStartDk = (decimal)startDK;
                consRecord.ACNState = 0;
                consRecord.ACNTo = rltInfo.ApproxHeights[rltInfo.ApproxHeights.Length - 1].PName;
                // The returned record replaces the local one, so its Id can be used by the
                // constraint save.
                consRecord = m_adjDataAccessor.CreateOrUpdateAdjustRecord(consRecord).Data;
                int tmp = 0;
                IVo<object> vo = null;
                if (type == 0)
                {
                    // The save sets tmp through ref; a value of 1 raises the record's quality to 2
                    // below.
                    vo = m_adjDataAccessor.SaveConsNetAdjustRlt(rltInfo, consRecord.Id, lineCode, ref tmp);
                }
                else if (type == 1)
                {
                    // The free-net save takes lineCode only and does not use the record id.
                    vo = m_adjDataAccessor.SaveFreeNetLAdjustRlt(rltInfo, lineCode);
                }
                // A null vo means the type was neither 0 nor 1. For example, a closure-file name
                // "Level_4_..." ends here with FAIL_SAVE.
                if (vo == null)
                {
                    vo = m_adjDataAccessor.GetObjectVo();
                    vo.Code = Code.FAIL_SAVE;
                    vo.Data = null;
                    vo.Msg = "存储失败，不支持平差类型";
                    return vo;
                }
                if (!vo.IsSuccess())
                {
                    return vo;
                }
                if (tmp == 1)
                {
                    consRecord.ACNQuality = 2;
                }
                consRecord.ACNAdjType = 1;
                // The record is written a second time to store the updated quality.
                m_adjDataAccessor.CreateOrUpdateAdjustRecord(consRecord);
                vo.Code = Code.FIN_SUCCESS;
                vo.Data = null;
                vo.Msg = "数据存储成功！ ";
                if (type < 0 || type > 1)
                {
                    vo.Code = Code.FAIL_SAVE;
                    vo.Msg = "存储失败，不支持平差类型" ;
                }
                return vo;
            }
            catch (Exception e)
            {
                // Any exception, including parse and file errors, is returned as FAIL_ADJUST with
                // the exception message, not as FAIL_SAVE.
                IVo<object> vo = m_adjDataAccessor.GetObjectVo();
                vo.Code = Code.FAIL_ADJUST;
                vo.Data = null;
                vo.Msg = e.Message;
                return vo;
            }
        }
    }
}
