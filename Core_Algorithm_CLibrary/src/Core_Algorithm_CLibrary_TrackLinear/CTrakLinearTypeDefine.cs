using System;

namespace Core_Algorithm_CLibrary_TrackLinear
{
	/// <summary>
	/// 里程碑状态
	/// </summary>
	[Serializable]
	[FlagsAttribute]
    public enum MJPStatus {
        /// <summary>
        /// The values run 0 to 3 in order despite the Flags attribute. MMIN | MMAX gives 1 | 2 = 3,
        /// which equals MMIN＿AND_MAX.
        /// </summary>
        MNONE, // 未定义												  
        MMIN, // 用min定义(完成测量)
        MMAX,// 用max定义(确定)
        MMIN＿AND_MAX // 用min和max一起定义
    };

	/// <summary>
	/// 里程碑合并方式
	/// </summary>
	[Serializable]
	[FlagsAttribute]
    public enum MJPMethod {
        /// <summary>
        /// The values run from 0 to 9 in order, so combining members with | yields another member
        /// rather than a set of flags.
        /// </summary>
        MDEFAULT, // 默认方法										 
        MBEFORE, // min优先，min缺省用max最近历史定义
        MAFTER, // max优先，max缺省用min最近记录定义
        MREPLACE, // min替换max定义

        MMIN_BEFORE_MAX_AFTER,// 路线变更后，保持路线调整前正确的最小里程，保持路线调整后正确的最大里程
        MMIN_AFTER_MAX_BEFORE,// 路线变更后，保持路线调整前正确的最大里程，保持路线调整后正确的最小里程
        MMIN_BEFORE_MAX_REPLACE,// 路线变更后，保持路线调整前正确的最小里程，调整最大里程
        MMIN_REPLACE_MAX_BEFORE,// 路线变更后，调整最小里程，保持路线调整前正确的最大里程
        MMIN_AFTER_MAX_REPLACE,// 路线变更后，保持路线调整后正确的最小里程，调整最大里程
        MMIN_REPLACE_MAX_AFTER // 路线变更后，调整最小里程，保持路线调整后正确的最大里程
    };
}
