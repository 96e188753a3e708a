/*
 * Raw record for one CPIII station: its name, counts, temperature and pressure, instrument height
 * and StaData positions; StaNumber gives the station's order within its section.
 */
using System.Collections.Generic;

namespace GalviRio.DataProcess.Model
{
    /// <summary>
    /// Desc：CPIII原始测站数据
    /// </summary>
    public class CpiiiOriStaDataInfo
    {
        public string StaName { get; set; }
        public int StaCount { get; set; }
        public double Temperature { get; set; }
        public double Pressure { get; set; }
        public double StaHeight { get; set; }
        public int StaNumber { get; set; }//测站所属测段的顺序号
        public List<StaPosition> StaData { get; set; }
    }
}
