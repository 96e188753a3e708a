using System.Collections.Generic;

namespace GalviRio.DataProcess
{
    /// <summary>
    /// Process-wide settings shared through public static fields; changing one affects every
    /// adjustment that runs afterwards.
    /// </summary>
    public class Common
    {
        /// <summary>
        /// 水准该正数
        /// </summary>
        public static double R = 6.371e6;

        /// <summary>
        /// 水准水平折光系数
        /// </summary>
        public static double K = 0.14;

        
        /// <summary>
        /// 错误信息
        /// </summary>
        public static List<string> ErrorMsg = new List<string>();


        /// <summary>
        /// 边长观测值的精度估值模型
        /// </summary>
        public static Core_Algorithm_CLibrary_Adjust.MSideMSEType SideMSType = Core_Algorithm_CLibrary_Adjust.MSideMSEType.RayleighType;

        /// <summary>
        /// 计算定权中误差的模式
        /// </summary>
        public static Core_Algorithm_CLibrary_Adjust.MUnitWeightType UnitWeightType = Core_Algorithm_CLibrary_Adjust.MUnitWeightType.W_TY;
        /// <summary>
        /// 水准测段定权方式
        /// </summary>
        public static Core_Algorithm_CLibrary_Adjust.LevelWeightType LevelWeightType = Core_Algorithm_CLibrary_Adjust.LevelWeightType.Dist;


        /// <summary>
        /// 固定误差的平方
        /// </summary>
        public static double MFix = 1;
        /// <summary>
        /// 比例误差的平方
        /// </summary>
        public static double MScale = 1;
        /// <summary>
        /// Set to 0.5 beside the squared fixed and scale errors, which are both 1.
        /// </summary>
        public static double Md = 0.5;

        /// <summary>
        /// 达标
        /// </summary>
        public static int StandardJobQuality = 2;
        /// <summary>
        /// 超限
        /// </summary>
        public static int OverRunJobQuality = 1;
        /// <summary>
        /// 未参与评定
        /// </summary>
        public static int NotEvaluatedJobQuality = 0;
        /// <summary>
        /// 预警
        /// </summary>
        public static int AlertJobQuality = 3;

        /// <summary>
        /// 站达标
        /// </summary>
        public static int StandardStaQuality = 0;
        /// <summary>
        /// 站超限
        /// </summary>
        public static int OverRunStaQuality = 1;
        /// <summary>
        /// 站预警
        /// </summary>
        public static int AlertStaQuality = 2;


        /// <summary>
        /// 新建作业
        /// </summary>
        public static int NewJobSchedule = 0;
        /// <summary>
        /// 作业数据已经上传完成
        /// </summary>
        public static int JobDataUploadSchedule = 1;      
        /// <summary>
        /// 完成单站评定
        /// </summary>
        public static int EvaluateStaJobSchedule = 2;
        /// <summary>
        /// 完成作业评定
        /// </summary>
        public static int EvaluteDataJobSchedule = 3;
        /// <summary>
        /// 完成近似坐标计算
        /// </summary>
        public static int ApproxErrorDataJobSchedule = 4;

        /// <summary>
        /// Constant offsets and rotation for coordinate transfer; stored results depend on these
        /// exact values.
        /// </summary>
        public static double CoordTransferDX = 574390;
        public static double CoordTransferDY = 487640;
        public static double CoordTransferAlfa = 0.001;

        public static double LevelClosedErrorLimit = 20;
    }
}
