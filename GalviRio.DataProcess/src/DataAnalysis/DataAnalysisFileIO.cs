/*
 * Writes adjacent-point distance comparisons between the free-net and the GPS-constrained
 * adjustments as a fixed-width UTF-8 text table, with chainages shown in K(km)+metres form.
 */
using System.Collections.Generic;
using System.Text;
using System.IO;


namespace GalviRio.DataProcess.DataAnalysis
{
    /// <summary>
    /// 数据分析IO读写操作
    /// </summary>
    public class DataAnalysisFileIO
    {
        /// <summary>
        /// 保存拟稳网平差结果和GPS约束平差结果到TXT文件
        /// </summary>
        /// <param name="compars"></param>
        /// <param name="fileName"></param>
        public void SaveFreeNetAndGpsDisCompare(List<DataDistanceCompareModel> compars, string fileName)
        {
            // append is false, so an existing file is overwritten.
            StreamWriter textReader = new StreamWriter(fileName, false, Encoding.UTF8);
            textReader.WriteLine("-------------------------------------------------------------------------------------------------------------------------------");
            textReader.WriteLine("   NO. SpId            StartName    StartDK              EndName      EndDK FreeNetDis(m)     GPSDis(m)   delt(m) PerkmDelt(m)");
            textReader.WriteLine("-------------------------------------------------------------------------------------------------------------------------------");
            for (int i = 0; i < compars.Count; i++)
            {
                // The column widths 6, 5, 21, 11, 21, 11, 14, 14, 10 and 13 line up under the
                // header, and distances are rounded to five decimals. PadLeft never truncates, so
                // a longer value pushes later columns to the right.
                textReader.WriteLine((i + 1).ToString().PadLeft(6) + compars[i].SpliteId.ToString().PadLeft(5) + compars[i].StartPoint.PadLeft(21) + FormatChainage(compars[i].StartDk).PadLeft(11) + compars[i].EndPoint.PadLeft(21) + FormatChainage(compars[i].EndDk).PadLeft(11) + compars[i].FreeNetAdjDis.ToString("0.00000").PadLeft(14) + compars[i].GpsConsAdjDis.ToString("0.00000").PadLeft(14) + compars[i].DeltDis.ToString("0.00000").PadLeft(10) + compars[i].PerkmDeltDis.ToString("0.00000").PadLeft(13));              
            }
            textReader.WriteLine("-------------------------------------------------------------------------------------------------------------------------------");
            textReader.Close();
        }

        private string FormatChainage(double chainage)
        {
            // For 12345.6 the kilometre part is 12 and the metre part is 345.6, giving "K12+346".
            // The metres are rounded to whole numbers and zero-padded to three digits, so 12005
            // gives "K12+005".
            int intchain = (int)(chainage / 1000);
            if (intchain>chainage)
            {
                intchain--;
            }
            double smallchain = chainage - intchain * 1000;
            return "K" + intchain.ToString() + "+" + smallchain.ToString("0").PadLeft(3,'0');
        }
    }
}
