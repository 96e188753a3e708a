/*
 * One target's reduced result within a single round, built by ComputeToAveObs, carrying its 2C and
 * index error in arcseconds.
 */
namespace GalviRio.DataProcess.Model
{
    /// <summary>
    /// Desc：归零均化后的单测回基本观测数据
    /// </summary>
    public class AverageObsData
    {
        public string SP;
        public string EP;
        public double AveHZ;
        public double AveHV;
        public double AveSD;
        public double StaPrismH;
        public double ObjPrismH;//对应前视一的棱镜高
        public int SurveyOrder;//测量顺序

        public double TwoC;//视线差
        public double Vx; //指标差
    }
}
