using System;
using System.Collections.Generic;
using System.Linq;

namespace Core_Algorithm_CLibrary_Native
{
	/// <summary>
	/// 平面网自由网平差: every observed point is unknown, and the datum defect of a direction and
	/// distance net (two shifts and a rotation) is taken out by the minimum norm over the points
	/// (Module1 agn: the unit-weight error is always the posterior one, with the defect added to
	/// the redundancy). The accuracy statistics are those of ParamPlaneAdjust.
	/// </summary>
	internal class FreeNetPlaneAdjust : ParamPlaneAdjust
	{
		internal FreeNetPlaneAdjust(AdjustInitDataInfo initData, List<Point2D> approxCoords, int sideMSEType, int unitWeightType, int iterTimes)
			: base(initData, approxCoords, sideMSEType, unitWeightType, iterTimes)
		{
			freeNet = true;
		}
	}

	/// <summary>
	/// Helmert 方差分量估计平差 (Module1 LSAdjust): the plane adjustment repeated with the weights of
	/// the distance group rescaled by the strict Helmert estimate of the variance components of
	/// the direction group (θ1) and the distance group (θ2), until θ1/θ2 is within limit of 1 or
	/// the iteration count runs out. The directions keep their weights.
	/// </summary>
	internal class HelmertPlaneVarianceEstimation : ParamPlaneAdjust
	{
		/// <summary>
		/// Estimated error of a direction (").
		/// </summary>
		internal double deltaDir;

		/// <summary>
		/// Estimated error of the distances, root mean square (mm).
		/// </summary>
		internal double deltaDis;

		internal int m_nIterTimes;

		/// <summary>
		/// The Helmert matrix S of the last estimate, row by row (s11, s12, s21, s22).
		/// </summary>
		internal double[] TS;

		/// <summary>
		/// 角度权: the variance components of the last estimate, θ1 (directions) and θ2 (distances).
		/// </summary>
		internal double[] Wcita;

		internal HelmertPlaneVarianceEstimation(AdjustInitDataInfo initData, List<Point2D> approxCoords, int sideMSEType, int unitWeightType, int iterTimes,
			bool isQuasiStable)
			: base(initData, approxCoords, sideMSEType, unitWeightType, iterTimes)
		{
		}

		/// <summary>
		/// Sets deltaDir, deltaDis, m_nIterTimes, TS and Wcita.
		/// </summary>
		internal override bool LSAdjust(double limit)
		{
			errorCode = 0;
			if (!BuildNet())
			{
				return false;
			}
			if (!m_obs.Any(o => o.group == 0) || !m_obs.Any(o => o.group == 1))
			{
				// One group alone has no ratio to estimate: a plain adjustment.
				m_nIterTimes = 1;
				return Iterate(limit);
			}
			int maxTimes = Math.Max(1, iterTimes);
			double disScale = 1.0;
			for (m_nIterTimes = 1; m_nIterTimes <= maxTimes; m_nIterTimes++)
			{
				if (!Iterate(limit))
				{
					return false;
				}
				Estimate();
				if (Wcita[0] <= 0.0 || Wcita[1] <= 0.0)
				{
					return Fail(CoordinateErrorCode.NotConverged);
				}
				if (Math.Abs(Wcita[0] / Wcita[1] - 1.0) < limit || m_nIterTimes == maxTimes)
				{
					break;
				}
				disScale *= Wcita[1] / Wcita[0];
				foreach (Observation obs in m_obs.Where(o => o.group == 1))
				{
					obs.p = obs.baseWeight / disScale;
				}
			}
			// Estimated errors: a direction ("), and the root mean square of the distances (mm).
			deltaDir = Math.Sqrt(Wcita[0] * m_obs.Where(o => o.group == 0).Average(o => 1.0 / o.p));
			deltaDis = Math.Sqrt(Wcita[1] * m_obs.Where(o => o.group == 1).Average(o => 1.0 / o.p)) * 10.0;
			return true;
		}

		/// <summary>
		/// S·θ = W with s_ii = n_i − 2·tr(Q·N_i) + tr(Q·N_i·Q·N_i), s_ij = tr(Q·N_i·Q·N_j) and
		/// W_i = (pvv)_i, where tr(Q·N_i·Q·N_j) = Σ p_k·p_l·(a_k·Q·a_lᵀ)² over k in i, l in j.
		/// </summary>
		private void Estimate()
		{
			int n = m_obs.Count;
			double[] count = new double[2];
			double[] trace = new double[2];
			double[,] trace2 = new double[2, 2];
			foreach (Observation obs in m_obs)
			{
				count[obs.group] += 1.0;
				trace[obs.group] += obs.p * obs.qll;
			}
			for (int k = 0; k < n; k++)
			{
				Observation ok = m_obs[k];
				for (int l = k; l < n; l++)
				{
					Observation ol = m_obs[l];
					double c = l == k ? ok.qll : Quadratic(ok.index, ok.coef, ol.index, ol.coef);
					double term = ok.p * ol.p * c * c;
					trace2[ok.group, ol.group] += term;
					if (l != k)
					{
						trace2[ol.group, ok.group] += term;
					}
				}
			}
			double s11 = count[0] - 2.0 * trace[0] + trace2[0, 0];
			double s22 = count[1] - 2.0 * trace[1] + trace2[1, 1];
			double s12 = trace2[0, 1];
			double det = s11 * s22 - s12 * s12;
			TS = new double[] { s11, s12, s12, s22 };
			Wcita = new double[] { (s22 * m_pvvDir - s12 * m_pvvDis) / det, (s11 * m_pvvDis - s12 * m_pvvDir) / det };
		}
	}

	/// <summary>
	/// Helmert 方差分量估计的自由网平差.
	/// </summary>
	internal class HelmertFreeNetPlaneAdjust : HelmertPlaneVarianceEstimation
	{
		internal HelmertFreeNetPlaneAdjust(AdjustInitDataInfo initData, List<Point2D> approxCoords, int sideMSEType, int unitWeightType, int iterTimes,
			bool isQuasiStable)
			: base(initData, approxCoords, sideMSEType, unitWeightType, iterTimes, isQuasiStable)
		{
			freeNet = true;
		}
	}
}
