using System;

namespace Core_Algorithm_CLibrary
{
	/// <summary>
	/// 椭球体选择枚举
	/// </summary>
	[Serializable]
	[FlagsAttribute]
	public enum MEllipsoidType {MWGS84, MBEIJIN54, MXIAN80, MCGCS2000};
}
