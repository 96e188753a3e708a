/*
 * Supplies shared setup and file access for the adjustment classes built on it. The constructor
 * creates the data accessor, and the methods report failures by returning false and setting
 * m_errorMsg. CoordTransfer checks that the known GPS points share one projection zone, then has
 * the accessor create and save the coordinate transfer parameters for that zone. The file readers
 * take a result directory from an app.config file, add the line code to it, and return file text,
 * or an empty string when a read fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper;
using System.IO;
using System.Xml;
using System.Reflection;

namespace GalviRio.DataProcess
{
    public class BaseBusinessLogic
    {
    
        #region 成员变量
        protected PlaneAdjDataAccessor m_adjDataAccessor;
        protected string m_errorMsg;
        protected int m_adjModel;
        protected int spliteId;
        /// <summary>
        /// 平面初始基本数据
        /// </summary>
        protected List<Staadjbaseinfo> m_initAdjData;
        protected static String OverRunFileFormat = ".over";
        protected static String AdjReportFileFormat = ".ou2";
        protected static String AdjRltFileForamt = ".rlt";
        #endregion

        /// <summary>
        /// 构造方法
        /// </summary>
        public BaseBusinessLogic()
        {
            this.m_adjDataAccessor = new PlaneAdjDataAccessor();
        }

       
        /// <summary>
        /// 将大地坐标系坐标转换成平面坐标系坐标
        /// </summary>
        /// <param name="knGpsPoints">包含大地坐标系坐标的已知点</param>
        /// <returns></returns>
        protected bool CoordTransfer(List<Jobgpsdatainfo> knGpsPoints)
        {
            if (knGpsPoints == null || knGpsPoints.Count == 0)
            {
                // A null or empty list counts as success, and spliteId keeps its previous value.
                return true;
            }

            // Points must share a single split ID; two or more distinct IDs fail with a message.
            List<int> splitePlans = knGpsPoints.Select(r => r.JDGPSSpliteID).Distinct().ToList();           
            if (splitePlans.Count > 1)
            {
                m_errorMsg = @"请确保选择的已知点在一个投影带内";
                return false;
            }
            spliteId = splitePlans[0];
            // The first five characters of the first point's project number become the line code,
            // so that value must be a string of at least five characters.
            String lineCode = (knGpsPoints[0].JDGPSProjectNo as string).Substring(0, 5);
            Coordtransferparamter para = this.m_adjDataAccessor.CreateAndSaveCoordTransferParmater(lineCode, spliteId);
            // A null result from the accessor fails without setting m_errorMsg.
            if (para == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 读取配置文件中平差结果文件目录
        /// </summary>
        /// <returns></returns>
        protected string GetDLLAppKey()
        {
            // The app.config is looked up beside the assembly that called this method; for the
            // calls shown here, that is this same assembly.
            String configPath = Path.GetDirectoryName(new Uri(Assembly.GetCallingAssembly().CodeBase).LocalPath) + "\\app.config";
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(configPath);
            // The config must hold an appSettings entry with key AdjRltFileDir, or this line
            // throws.
            return doc.SelectSingleNode("/configuration/appSettings/add[@key='AdjRltFileDir']").Attributes["value"].Value;
        }

        /// <summary>
        /// 获取线路的平差文件目录
        /// </summary>
        /// <param name="lineCode"></param>
        /// <returns></returns>
        protected string GetAdjFilePath(string lineCode)
        {
            return Path.Combine(this.GetDLLAppKey(), lineCode);
        }

        /// <summary>
        /// 读取文件内容
        /// </summary>
        /// <param name="lineCode"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        protected string GetPAdjRltFileConent(string lineCode,string fileName)
        {
            String adjFilePath = this.GetAdjFilePath(lineCode);
            // For fileName "A", this reads A.over as UTF-16 and A.ou2 with the system default
            // encoding, then joins the texts; a missing file adds nothing.
            String adjOverFileContent = ReadFileContent(adjFilePath + "\\" + fileName + OverRunFileFormat, System.Text.Encoding.Unicode);
            String adjReportFileContent = ReadFileContent(adjFilePath + "\\" + fileName + AdjReportFileFormat, System.Text.Encoding.Default);
            return adjOverFileContent + adjReportFileContent;
        }

        protected string GetFileConent(string lineCode,string fileName)
        {
            String adjFilePath = this.GetAdjFilePath(lineCode);
            // fileName must include its extension here, unlike GetPAdjRltFileConent.
            return ReadFileContent(adjFilePath + "\\" + fileName, System.Text.Encoding.Default);
        }

        private string ReadFileContent(string fileName, System.Text.Encoding encoding)
        {
            try
            {
                System.IO.StreamReader sr = new System.IO.StreamReader(fileName, encoding);
                String content = sr.ReadToEnd();
                sr.Close();
                return content;
            }
            catch (Exception)
            {
                // Every failure yields an empty string, so callers cannot tell a missing file from
                // an empty one.
                return "";
            }
        }
    }
}
