/*
 * Writes a track linear data model to a UTF-8 text file as comma-separated lines. The first line
 * is a header holding the managing unit, the drawing unit, the line name and the first source
 * record's ObsNum. After it comes one line per source record with the sleeper name, chainage,
 * design and measured middle coordinates, deviations, cant, gauge values and slab name. A failure
 * is caught and reported by returning false, and the exception message is kept for GetErrMsg to
 * read afterwards.
 */
using System;
using System.Linq;
using System.Text;
using GalviRio.DataProcess.LinearModel;
using System.IO;



namespace GalviRio.DataProcess.Tools
{
   public class FileOprationTools
   {
        /// <summary>
        /// Holds the message of the last failed save. It stays null until a save fails, and a later
        /// successful save does not clear it.
        /// </summary>
        private  string m_errMsg = null;

        /// <summary>
        /// 保存轨道线型数据至txt
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="dataModel"></param>
        /// <returns></returns>
        public bool SaveTrackLinearDataToTxt(string fileName, TrackLinearDWGDataModel dataModel)
        {
            try
            {
                // With append set to false, any existing file is overwritten from the start.
                StreamWriter sw = new StreamWriter(fileName, false, Encoding.UTF8);

                // Sources[0] is read here, so an empty Sources list throws after the file has
                // already been opened and truncated, and the catch turns that into a false return.
                sw.WriteLine(dataModel.ManageUnit + "," + dataModel.DrawingUnit + "," + dataModel.LineName + "," + dataModel.Sources[0].ObsNum.ToString());
                for (int i = 0; i < dataModel.Sources.Count; i++)
                {
                    NDBHelper.DynDataModel.SleeperoutgeoinfoResult result = dataModel.Sources[i];
                    StringBuilder sb = new StringBuilder();
                    sb.Append(result.SleeperName);
                    sb.Append(",");
                    sb.Append(result.SleeperDK);
                    sb.Append(",");
                    // Numbers are written with ToString() under the current culture, so the
                    // decimal separator follows the machine's settings.
                    sb.Append(result.DesignMiddleX.ToString());
                    sb.Append(",");
                    sb.Append(result.DesignMiddleY.ToString());
                    sb.Append(",");
                    sb.Append(result.DesignMiddleH.ToString());
                    sb.Append(",");
                    sb.Append(result.RealMiddleX.ToString());
                    sb.Append(",");
                    sb.Append(result.RealMiddleY.ToString());
                    sb.Append(",");
                    sb.Append(result.RealMiddleH.ToString());
                    sb.Append(",");
                    sb.Append(result.MiddleXYF.ToString());
                    sb.Append(",");
                    sb.Append(result.MiddleHF.ToString());
                    sb.Append(",");
                    sb.Append(result.LeftXYF.ToString());
                    sb.Append(",");
                    sb.Append(result.RightXYF.ToString());
                    sb.Append(",");
                    sb.Append(result.LeftHF.ToString());
                    sb.Append(",");
                    sb.Append(result.RightHF.ToString());
                    sb.Append(",");
                    sb.Append(result.DesignExtraHigh.ToString());
                    sb.Append(",");
                    sb.Append(result.RealExtraHigh.ToString());
                    sb.Append(",");
                    sb.Append(result.ExtraHighF.ToString());
                    sb.Append(",");
                    sb.Append(result.DesignGauge.ToString());
                    sb.Append(",");
                    sb.Append(result.RealGauge.ToString());
                    sb.Append(",");
                    sb.Append(result.GaugeF.ToString());
                    sb.Append(",");
                    sb.Append(result.SlabName);

                    // Each record yields exactly one line, and the fields appear in the fixed
                    // order in which they are appended above.
                    sw.WriteLine(sb.ToString());   
                }
                

                // Closing flushes the buffered lines, so true is returned only after all lines
                // have been handed to the file.
                sw.Close();
                return true;

            }
            catch(Exception ex)
            {
                this.m_errMsg = ex.Message;
                return false;
            }
        }

        #region internal methods
        /// <summary>
        /// Returns the message from the most recent failed save on this instance, or null if no
        /// save has failed.
        /// </summary>
        public string GetErrMsg()
        {
            return this.m_errMsg;
        }
        #endregion
    }
}
