using Core_Algorithm_CLibrary_Adjust;

namespace GalviRio.DataProcess.Model
{
    /// <summary>
    /// Desc：成果源数据
    /// </summary>
    public class CLAdjResultInfo
    {
        //已知点
        public MKnHeight[] ApproxHeights;
        //参数精度
        public MLevelParameterAccuracy ParamAcy;
        //点位精度
        public MLevelPointAccuracy[] PointAcys;
        //高差精度
        public MLevelDiffAccuracy[] DiffAcys;
    }
}
