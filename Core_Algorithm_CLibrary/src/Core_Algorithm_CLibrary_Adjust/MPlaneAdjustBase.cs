using System.Linq;
using Core_Algorithm_CLibrary_Native;

namespace Core_Algorithm_CLibrary_Adjust
{
	/// <summary>
	/// 平面网平差的精度统计：MParamPlaneAdjust、MFreeNetPlaneAdjust 与两种 Helmert 平差共用。
	/// Each method reads the adjuster of the derived wrapper after its LSAdjust.
	/// </summary>
	public abstract class MPlaneAdjustBase
	{
		internal abstract ParamPlaneAdjust Adjuster { get; }

		/// <summary>
		/// 错误信息
		/// </summary>
		public string GetErrorMsg()
		{
			return Module1.ToManagedString(Adjuster.errorCode);
		}

		/// <summary>
		/// 点位精度
		/// </summary>
		public MPointAccuracy[] CalPointAccuracy()
		{
			return Adjuster.CalPointAccuracy().Select(p => new MPointAccuracy(p)).ToArray();
		}

		/// <summary>
		/// 方向观测值精度
		/// </summary>
		public MDirAccuaracy[] CalDirAcy()
		{
			return Adjuster.CalDirAcy().Select(d => new MDirAccuaracy(d)).ToArray();
		}

		/// <summary>
		/// 边长观测值精度
		/// </summary>
		public MSideAccuracy[] CalSidAcy()
		{
			return Adjuster.CalSidAcy().Select(s => new MSideAccuracy(s)).ToArray();
		}

		/// <summary>
		/// 有观测值的点间相对精度
		/// </summary>
		public MRelativeAccuracy[] CalRelAcyByObs()
		{
			return Adjuster.CalRelAcyByObs().Select(r => new MRelativeAccuracy(r)).ToArray();
		}

		/// <summary>
		/// 搜索半径内的点间相对精度
		/// </summary>
		public MRelativeAccuracy[] CalRelAcyBySrchDist(double searchDist)
		{
			return Adjuster.CalRelAcyBySrchDist(searchDist).Select(r => new MRelativeAccuracy(r)).ToArray();
		}

		/// <summary>
		/// 平差参数精度
		/// </summary>
		public MPlaneParameterAccuracy CalParaAcy()
		{
			return new MPlaneParameterAccuracy(Adjuster.CalParaAcy());
		}
	}
}
