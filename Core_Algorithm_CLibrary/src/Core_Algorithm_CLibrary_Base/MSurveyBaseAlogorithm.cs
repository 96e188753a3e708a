namespace Core.Algorithm.CLibrary
{
	/// <summary>
	/// 测量基础算法
	/// </summary>
	public class MSurveyBaseAlogorithm
	{
		/// <summary>
		/// 余弦定理求第三边：s1、s2 为两边边长，hz1、hz2 为两边的方向值（ddd.mmss）
		/// </summary>
		public double CosineTheoremCaclute(double s1, double s2, double hz1, double hz2)
		{
			return Module1.TriangleThirdSide(s1, s2, hz1, hz2);
		}
	}
}
