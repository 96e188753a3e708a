/*
 * Carries the Triangleelevationdifference items marked for removal together with an
 * LSCPlusLevelAdjustment instance, for gross-error elimination.
 */
using System.Collections.Generic;
using GalviRio.NDBHelper.Model;
using GalviRio.DataProcess.Adjustment;

namespace GalviRio.DataProcess.Model
{
    /// <summary>
    ///粗差剔除平差数据载体
    /// </summary>
    public class GrossErrorAdjustInfo
    {
        public List<Triangleelevationdifference> DeleteItems { get; set; }//待剔除项
        public LSCPlusLevelAdjustment LevelAdjustObj { get; set; }
    }
}
