/*
 * Stores and reads leveling adjustment output under a per-line folder whose root comes from the
 * AdjRltFileDir entry of an app.config beside the assembly. The save methods write closure reports
 * (.gco), adjustment reports (.ou1) and result files (.rlt), and build each file name from a type,
 * a chainage range and a timestamp. SaveConstraintLAdjustRlt later parses such a name, reads the
 * .rlt file and passes its content to the shared LevelAdjDataAccessor. It creates an adjustment
 * record first and updates that record after the results are stored. Each path lookup reads the
 * config file again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using GalviRio.DataProcess;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
using System.Text;
namespace GalviRio.DataProcess.Adjustment
{
    /// <summary>
    /// 水准网公用方法
    /// </summary>
    public class BaseLevelBusinessLogic
    {
        /// <summary>
        /// Created in the constructor and shared by every method; it saves adjustment records and
        /// results and supplies the IVo objects that report each outcome.
        /// </summary>
        protected LevelAdjDataAccessor m_adjDataAccessor;
        /// <summary>
        /// 水准构造函数
        /// </summary>
        public BaseLevelBusinessLogic()
        {
            m_adjDataAccessor = new LevelAdjDataAccessor();
        }

        /// <summary>
        /// 判断点名是否包含于待力矩的点名中
        /// </summary>
        /// <param name="points">给定指定点数据信息</param>
        /// <param name="ptName">待计算点名</param>
        /// <returns>true包含，false不包含</returns>
        protected bool IsContians(List<Core_Algorithm_CLibrary_Adjust.MKnHeight> points, string ptName)
        {
            // A null or empty list gives false; names must match exactly, since string == is a
            // case-sensitive ordinal comparison.
            if (points == null || points.Count == 0)
            {
                return false;
            }
            for (int i = 0; i < points.Count; i++)
            {
                if (ptName == points[i].PName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 读取水准平差成果文件信息
        /// </summary>
        /// <param name="projectCode">工程项目编码</param>
        /// <param name="fileName">水准成果文件名</param>
        /// <returns>水准成果内容</returns>
        protected string GetLAdjRltFileConent(string projectCode, string fileName)
        {
            // The full path is {AdjRltFileDir}\{projectCode}\{fileName}, read with the system
            // default encoding.
            string fileDirPath = GetAdjFilePath(projectCode);
            IVo<object> levelRltVo = m_adjDataAccessor.GetObjectVo();
            return ReadFileContent(fileDirPath + "\\" + fileName, Encoding.Default);
        }

        /// <summary>
        /// 读取文件信息
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="encoding">文件编码格式</param>
        /// <returns>文件内容</returns>
        protected string ReadFileContent(string fileName, Encoding encoding)
        {
            // Any exception from opening or reading the file goes back to the caller.
            StreamReader reader = new StreamReader(fileName, encoding);
            string content = reader.ReadToEnd();
            reader.Close();
            return content;
        }

        /// <summary>
        /// 保存约束水准平差的结果
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="lineCode">线路编码</param>
        /// <returns>保存成功信息</returns>
        public IVo<object> SaveConstraintLAdjustRlt(string fileName, string lineCode)
        {
            try
            {
                // fileName is passed without extension and .rlt is appended here, so it matches
                // the base names returned by SaveConsRltToFile.
                Model.CLAdjResultInfo levelRlt = LevelAdjResultFileIO.ReadAdjRltFileToObject(GetAdjFilePath(lineCode) + "\\" + fileName + AdjRltFileFormat);
                // For a name like "Level_0_1200_3400_<timestamp>" the parts give type 0, start
                // chainage 1200 and end chainage 3400.
                string[] fileNames = fileName.Split('_');
                double startDk = 0;
                int edjtype =0;
                double endDk = 500;
                // With fewer than five parts the defaults stay: type 0 and the range 0 to 500. A
                // non-numeric part makes Convert throw, and the catch block handles it.
                if (fileNames.Length>=5)
                {
                    edjtype = Convert.ToInt32(fileNames[1]);
                    startDk = Convert.ToDouble(fileNames[2]);
                    endDk = Convert.ToDouble(fileNames[3]);
                }
                 // 保存平差记录
                ConsnetAdjustRecord adjustrecord = new ConsnetAdjustRecord();
                // The record is saved before the results, because SaveConsNetAdjustRlt needs its
                // Id. From and To come from the first and last approximate heights, and an empty
                // array throws into the catch block.
                adjustrecord.ACNLineCode = lineCode;
                adjustrecord.ACNAdjType = 1;
                adjustrecord.ACNSpliteId = -1;
                adjustrecord.ACNCreateTime = DateTime.Now;
                adjustrecord.ACNEndDk = (decimal)endDk;
                adjustrecord.ACNFrom = levelRlt.ApproxHeights[0].PName;
                adjustrecord.ACNLineCode = lineCode;
                adjustrecord.ACNQuality = 0;
                adjustrecord.ACNStartDk = (decimal)startDk;
                adjustrecord.ACNState = 0;
                adjustrecord.ACNTo = levelRlt.ApproxHeights[levelRlt.ApproxHeights.Length - 1].PName;
                // The returned record replaces the local one, so the Id assigned on save is used
                // below and in the second save.
                adjustrecord = m_adjDataAccessor.CreateOrUpdateAdjustRecord(adjustrecord).Data as ConsnetAdjustRecord;
                //保存结果数据
                int adjQuality = 0;
                IVo<object> resultVO = null;
                // Type 0 is the constrained save and type 1 the free-net save. Any other type
                // leaves resultVO null and is reported below as unsupported.
                if (edjtype == 0)
                {
                    resultVO = m_adjDataAccessor.SaveConsNetAdjustRlt(levelRlt, adjustrecord.Id, lineCode, ref adjQuality);
                }
                else if (edjtype == 1)
                {
                    resultVO = m_adjDataAccessor.SaveFreeNetLAdjustRlt(levelRlt, lineCode);
                }
                if (resultVO == null)
                {
                    resultVO = m_adjDataAccessor.GetObjectVo();
                    resultVO.Code = Code.ADJ_RESULT_SAVE_ERR;
                    resultVO.Data = null;
                    resultVO.Msg = "存储失败，不支持平差类型";
                    return resultVO;
                }
                if (!resultVO.IsSuccess())
                {
                    return resultVO;
                }
                // Only the constrained save sets adjQuality, through ref; a value of 1 is stored
                // as quality 2. After a free-net save it stays 0.
                if (adjQuality == 1)
                {
                    adjustrecord.ACNQuality = 2;
                }
                adjustrecord.ACNAdjType = 1;
                // The same record (same Id) is written again, so its quality and type are updated
                // rather than duplicated.
                m_adjDataAccessor.CreateOrUpdateAdjustRecord(adjustrecord);
                resultVO.Code = Code.SUCCESS;
                resultVO.Data = null;
                resultVO.Msg = "数据存储成功！ ";
                if(edjtype<0 || edjtype>1)
                {
                    resultVO.Code = Code.ADJ_RESULT_SAVE_ERR;
                    resultVO.Msg = "存储失败，不支持平差类型";
                }
                return resultVO;
            }
            catch (System.Exception ex)
            {
                // Any exception, including a failed name parse or a missing file, returns an
                // EXCEPTION code with the exception message.
                IVo<object> levelRlt = m_adjDataAccessor.GetObjectVo();
                levelRlt.Code = Code.EXCEPTION;
                levelRlt.Data = null;
                levelRlt.Msg = ex.Message;
                return levelRlt;
            }
        }

        /// <summary>
        /// 保存线路与环闭合差数据到文件
        /// </summary>
        /// <param name="lineClouser"></param>
        /// <param name="loopClouser"></param>
        /// <param name="lineCode"></param> 
        protected string SaveCloseErrorToFile(Core_Algorithm_CLibrary_Adjust.MLevelCloseInfo[] lineClouser, Core_Algorithm_CLibrary_Adjust.MLevelCloseInfo[] loopClouser,double limit, string lineCode, Core_Algorithm_CLibrary_Adjust.MOppositeLevelDiff[] oppsiteObs,int startDK=0,int endDK=10000)
        {
            Core_Algorithm_CLibrary_Adjust.MLevelAdjustFileIO adjustFileIO = new Core_Algorithm_CLibrary_Adjust.MLevelAdjustFileIO();
            string levelAdjResultDir = GetAdjFilePath(lineCode);
            if (!Directory.Exists(levelAdjResultDir))
                Directory.CreateDirectory(levelAdjResultDir);
            // With the default range this gives "Level_4_0_10000_<lineCode>_<yyyyMMddHHmmss>". The
            // .gco extension is added only to the written path, and the returned name has no
            // extension.
            string fileName = "Level_4_" + startDK.ToString() + "_"  + endDK.ToString()+ "_" +lineCode + "_" +  System.DateTime.Now.ToString("yyyyMMddHHmmss");
            adjustFileIO.SaveLoopAndLineCloseInfo(lineClouser, loopClouser, levelAdjResultDir + "\\" + fileName + AdjLoopFileFormat,limit,oppsiteObs);
            return fileName;
        }



        /// <summary>
        /// 保存水准网约束平差结果
        /// </summary>
        /// <param name="levelRlt">水准平差成果</param>
        /// <param name="KNPoint">已知点成果</param>
        /// <param name="lineCode">线路编码</param>
        /// <returns>保存文件的相对路径</returns>
        protected string SaveConsRltToFile(Model.CLAdjResultInfo levelRlt, Core_Algorithm_CLibrary_Adjust.MKnHeight[] KNPoint, string lineCode,int startDK,int endDK,int adjType)
        {
            Core_Algorithm_CLibrary_Adjust.MLevelAdjustFileIO adjustFileIO = new Core_Algorithm_CLibrary_Adjust.MLevelAdjustFileIO();
            Core_Algorithm_CLibrary_Adjust.MLevelAjustResult adjust = new Core_Algorithm_CLibrary_Adjust.MLevelAjustResult();
            // The report's AdjustType is set to 0 here; the adjType argument appears only in the
            // file name.
            adjust.AdjustType = 0;
            adjust.ApproxHeight = levelRlt.ApproxHeights;
            adjust.KnPtHeight = KNPoint;
            adjust.LevelDiffAcys = levelRlt.DiffAcys;
            adjust.LevelParamAcy = levelRlt.ParamAcy;
            adjust.LevelPointAcys = levelRlt.PointAcys;


            string levelAdjResultDir = GetAdjFilePath(lineCode);
            if (!Directory.Exists(levelAdjResultDir))
                Directory.CreateDirectory(levelAdjResultDir);
            // "Level_<adjType>_<startDK>_<endDK>_<timestamp>" has five underscore-separated parts,
            // which is the layout SaveConstraintLAdjustRlt parses back. The .ou1 report and the
            // .rlt file share this base name.
            string fileName = "Level_" + adjType.ToString() + "_"+ startDK.ToString() + "_" + endDK.ToString() + "_"  + System.DateTime.Now.ToString("yyyyMMddHHmmss");
            adjustFileIO.SaveAdjustResultInfo(adjust, levelAdjResultDir + "\\" + fileName + AdjReportFileFormat);
            LevelAdjResultFileIO.SaveAdjRltToFile(levelRlt, levelAdjResultDir + "\\" + fileName + AdjRltFileFormat);
            return fileName;
        }

        /// <summary>
        /// 获取程序集的app.config问价中appKey为AdjRltFileDir的值
        /// </summary>
        /// <returns></returns>
        protected string GetDLLAppKey()
        {
            //读取数据交换配置文件路径
            string configPath = Path.GetDirectoryName(new System.Uri(Assembly.GetCallingAssembly().CodeBase).LocalPath) + "\\app.config";
            XmlDocument doc = new XmlDocument();
            // With no resolver set, external entities and DTDs named in the config are not fetched
            // while loading.
            doc.XmlResolver = null;
            doc.Load(configPath);
            // SelectSingleNode returns null when the key is absent, so the next line then throws a
            // NullReferenceException.
            XmlNode value = doc.SelectSingleNode("/configuration/appSettings/add[@key='AdjRltFileDir']");
            return value.Attributes["value"].Value;
        }

        protected string GetAdjFilePath(string projectCode)
        {
            // Every result folder is the configured root joined with the project or line code.
            return Path.Combine(GetDLLAppKey(), projectCode);
        }

        /// <summary>
        /// 水准成果格式
        /// </summary>
        protected static string AdjReportFileFormat = ".ou1";

        /// <summary>
        /// 存储水准成果的文件格式
        /// </summary>
        protected static string AdjRltFileFormat = ".rlt";

        /// <summary>
        /// 保存水准环线格式文件
        /// </summary>
        protected static string AdjLoopFileFormat = ".gco";
    }
}
