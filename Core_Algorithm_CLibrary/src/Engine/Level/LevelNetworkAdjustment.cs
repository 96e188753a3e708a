using System;
using System.Collections.Generic;

namespace Core_Algorithm_CLibrary_Native
{
	/// <summary>
	/// 水准网间接平差. The unknowns are heights; each observation h = H(ep) - H(sp) gives
	/// v = x(ep) - x(sp) - l with l = h - (H0(ep) - H0(sp)). Corrections, errors and [pvv] are in
	/// millimetres (mm², mm per unit weight), heights and observed differences in metres, distances
	/// in kilometres. Constrained: the known heights are fixed. Free net (datum defect 1): every
	/// point is an unknown and the minimum-norm solution (Σx = 0, cofactors of N⁺) is taken.
	/// </summary>
	internal class LevelNetworkAdjustment
	{
		private readonly List<ElevationDifference> m_diffs;
		private readonly List<KnownHeightPoint> m_knHeights;
		private readonly int m_weightType;
		private readonly bool m_freeNet;

		/// <summary>
		/// Point table: the known points met in the observations (in the order given), then the
		/// other points in the order they first occur in the observations.
		/// </summary>
		private List<string> m_names;
		private Dictionary<string, int> m_index;
		private int m_knCount;
		private double[] m_approx;
		/// <summary>
		/// Point index to unknown index; -1 for a fixed (known) point.
		/// </summary>
		private int[] m_param;
		/// <summary>
		/// Point index to row of the normal equations; -1 for a held point.
		/// </summary>
		private int[] m_solve;
		private LevelProfileMatrix m_matrix;
		/// <summary>
		/// Corrections (mm) and cofactors Qii per point.
		/// </summary>
		private double[] m_x;
		private double[] m_qDiag;
		private double[] m_v;
		private double[] m_p;

		internal double pvv;
		internal int t;
		internal int n;
		internal double sigma;
		/// <summary>
		/// CoordinateErrorCode of the last failure.
		/// </summary>
		internal int errorCode;

		internal LevelNetworkAdjustment(List<ElevationDifference> diffs, List<KnownHeightPoint> knHeights, int weightType, bool freeNet)
		{
			m_diffs = diffs ?? new List<ElevationDifference>();
			m_knHeights = knHeights ?? new List<KnownHeightPoint>();
			m_weightType = weightType;
			m_freeNet = freeNet;
		}

		/// <summary>
		/// Weight of an observation: 1 / distance (km) or 1 / station count; a length or count that
		/// is not positive weighs 1.
		/// </summary>
		internal static double Weight(ElevationDifference d, int weightType)
		{
			double c = weightType == 1 ? d.staNum : d.dist;
			return c > 0 ? 1.0 / c : 1.0;
		}

		internal bool LeastSquareAdjust()
		{
			errorCode = (int)CoordinateErrorCode.NoError;
			n = m_diffs.Count;
			if (n == 0)
			{
				errorCode = (int)CoordinateErrorCode.NoObservation;
				return false;
			}
			BuildPointTable();
			if (!m_freeNet && m_knCount == 0)
			{
				errorCode = (int)CoordinateErrorCode.NoKnownPoint;
				return false;
			}
			if (!CalApproxHeights())
			{
				errorCode = (int)CoordinateErrorCode.PointNotConnected;
				return false;
			}

			// The free net is solved with its first point held, then shifted to the minimum norm
			// (Σx = 0): x = P·x0, Q = P·Q0·P with P = I - eeᵀ/t.
			int pointCount = m_names.Count;
			m_param = new int[pointCount];
			int[] solve = new int[pointCount];
			t = 0;
			int size = 0;
			for (int i = 0; i < pointCount; i++)
			{
				m_param[i] = (m_freeNet || i >= m_knCount) ? t++ : -1;
				solve[i] = (m_freeNet ? i > 0 : i >= m_knCount) ? size++ : -1;
			}

			Renumber(solve, size);

			// 法方程 N x = u, in profile storage
			int[] first = new int[size];
			for (int i = 0; i < size; i++)
			{
				first[i] = i;
			}
			foreach (ElevationDifference d in m_diffs)
			{
				int s = solve[m_index[d.sp]];
				int e = solve[m_index[d.ep]];
				if (s >= 0 && e >= 0)
				{
					first[Math.Max(s, e)] = Math.Min(first[Math.Max(s, e)], Math.Min(s, e));
				}
			}
			m_matrix = new LevelProfileMatrix(first);
			m_solve = solve;
			double[] u = new double[size];
			double[] l = new double[n];
			m_p = new double[n];
			for (int k = 0; k < n; k++)
			{
				ElevationDifference d = m_diffs[k];
				int s = solve[m_index[d.sp]];
				int e = solve[m_index[d.ep]];
				double p = Weight(d, m_weightType);
				m_p[k] = p;
				l[k] = (d.diffValue - (m_approx[m_index[d.ep]] - m_approx[m_index[d.sp]])) * 1000.0;
				if (e >= 0)
				{
					m_matrix.Add(e, e, p);
					u[e] += p * l[k];
				}
				if (s >= 0)
				{
					m_matrix.Add(s, s, p);
					u[s] -= p * l[k];
				}
				if (e >= 0 && s >= 0 && e != s)
				{
					m_matrix.Add(e, s, -p);
				}
			}
			if (!m_matrix.Factor())
			{
				errorCode = (int)CoordinateErrorCode.SingularMatrix;
				return false;
			}
			double[] x = m_matrix.Solve(u);
			m_matrix.Invert();

			m_x = new double[pointCount];
			m_qDiag = new double[pointCount];
			for (int i = 0; i < pointCount; i++)
			{
				m_x[i] = solve[i] >= 0 ? x[solve[i]] : 0.0;
				m_qDiag[i] = solve[i] >= 0 ? m_matrix.Q(solve[i], solve[i]) : 0.0;
			}
			if (m_freeNet)
			{
				double[] ones = new double[size];
				for (int i = 0; i < size; i++)
				{
					ones[i] = 1.0;
				}
				double[] y = m_matrix.Solve(ones);
				double ySum = 0.0;
				double xSum = 0.0;
				for (int i = 0; i < pointCount; i++)
				{
					ySum += solve[i] >= 0 ? y[solve[i]] : 0.0;
					xSum += m_x[i];
				}
				for (int i = 0; i < pointCount; i++)
				{
					double yi = solve[i] >= 0 ? y[solve[i]] : 0.0;
					m_x[i] -= xSum / t;
					m_qDiag[i] += -2.0 * yi / t + ySum / ((double)t * t);
				}
			}

			m_v = new double[n];
			pvv = 0.0;
			for (int k = 0; k < n; k++)
			{
				ElevationDifference d = m_diffs[k];
				m_v[k] = m_x[m_index[d.ep]] - m_x[m_index[d.sp]] - l[k];
				pvv += m_p[k] * m_v[k] * m_v[k];
			}
			CalSigma();
			return true;
		}

		/// <summary>
		/// Reverse Cuthill-McKee numbering of the rows, which keeps the profile narrow whatever the
		/// order of the observations: breadth first from a point of a far end (the last point
		/// reached from a point of least degree), neighbours by rising degree, then reversed.
		/// </summary>
		private void Renumber(int[] solve, int size)
		{
			List<int>[] adj = new List<int>[size];
			for (int i = 0; i < size; i++)
			{
				adj[i] = new List<int>();
			}
			foreach (ElevationDifference d in m_diffs)
			{
				int s = solve[m_index[d.sp]];
				int e = solve[m_index[d.ep]];
				if (s >= 0 && e >= 0 && s != e && !adj[s].Contains(e))
				{
					adj[s].Add(e);
					adj[e].Add(s);
				}
			}
			foreach (List<int> list in adj)
			{
				list.Sort((a, b) => adj[a].Count != adj[b].Count ? adj[a].Count.CompareTo(adj[b].Count) : a.CompareTo(b));
			}
			int[] order = new int[size];
			bool[] seen = new bool[size];
			int filled = 0;
			while (filled < size)
			{
				int start = -1;
				for (int i = 0; i < size; i++)
				{
					if (!seen[i] && (start < 0 || adj[i].Count < adj[start].Count))
					{
						start = i;
					}
				}
				// the last point a breadth-first search from there reaches
				List<int> part = BreadthFirst(adj, start, new bool[size]);
				start = part[part.Count - 1];
				foreach (int i in BreadthFirst(adj, start, seen))
				{
					order[filled++] = i;
				}
			}
			int[] renumber = new int[size];
			for (int i = 0; i < size; i++)
			{
				renumber[order[i]] = size - 1 - i;
			}
			for (int i = 0; i < solve.Length; i++)
			{
				if (solve[i] >= 0)
				{
					solve[i] = renumber[solve[i]];
				}
			}
		}

		private static List<int> BreadthFirst(List<int>[] adj, int start, bool[] seen)
		{
			List<int> visit = new List<int> { start };
			seen[start] = true;
			for (int head = 0; head < visit.Count; head++)
			{
				foreach (int b in adj[visit[head]])
				{
					if (!seen[b])
					{
						seen[b] = true;
						visit.Add(b);
					}
				}
			}
			return visit;
		}

		/// <summary>
		/// Module1 avm (sqrt(pvv / (n - t)), 0 when n - t is below 1) and, for the free net, afs
		/// (sqrt(pvv / (n - t + 1)), 0 when that count is 1 or less).
		/// </summary>
		private void CalSigma()
		{
			if (m_freeNet)
			{
				int r = n - t + 1;
				sigma = r > 1 ? Math.Sqrt(pvv / r) : 0.0;
			}
			else
			{
				int r = n - t;
				sigma = r >= 1 ? Math.Sqrt(pvv / r) : 0.0;
			}
		}

		/// <summary>
		/// Entry of the cofactor matrix of the held solution (0 for a held point); the
		/// differences that observations see are the same in the free net.
		/// </summary>
		private double Cofactor(int a, int b)
		{
			return (m_solve[a] >= 0 && m_solve[b] >= 0) ? m_matrix.Q(m_solve[a], m_solve[b]) : 0.0;
		}

		private void BuildPointTable()
		{
			m_names = new List<string>();
			m_index = new Dictionary<string, int>();
			HashSet<string> observed = new HashSet<string>();
			foreach (ElevationDifference d in m_diffs)
			{
				observed.Add(d.sp);
				observed.Add(d.ep);
			}
			foreach (KnownHeightPoint k in m_knHeights)
			{
				if (k.pName != null && observed.Contains(k.pName) && !m_index.ContainsKey(k.pName))
				{
					m_index.Add(k.pName, m_names.Count);
					m_names.Add(k.pName);
				}
			}
			m_knCount = m_names.Count;
			foreach (ElevationDifference d in m_diffs)
			{
				AddPoint(d.sp);
				AddPoint(d.ep);
			}
		}

		private void AddPoint(string name)
		{
			if (!m_index.ContainsKey(name))
			{
				m_index.Add(name, m_names.Count);
				m_names.Add(name);
			}
		}

		/// <summary>
		/// 近似高程: carried from the known points along the observations (breadth first). In the free
		/// net a part of the network with no known point starts from 0 at its first point, and the
		/// network must be connected; in the constrained net every point must reach a known point.
		/// </summary>
		private bool CalApproxHeights()
		{
			int count = m_names.Count;
			List<int>[] adj = new List<int>[count];
			for (int i = 0; i < count; i++)
			{
				adj[i] = new List<int>();
			}
			for (int k = 0; k < m_diffs.Count; k++)
			{
				adj[m_index[m_diffs[k].sp]].Add(k);
				adj[m_index[m_diffs[k].ep]].Add(k);
			}
			m_approx = new double[count];
			bool[] done = new bool[count];
			Queue<int> queue = new Queue<int>();
			for (int i = 0; i < m_knCount; i++)
			{
				m_approx[i] = KnownHeight(m_names[i]);
				done[i] = true;
				queue.Enqueue(i);
			}
			for (int start = 0; ; start++)
			{
				while (queue.Count > 0)
				{
					int a = queue.Dequeue();
					foreach (int k in adj[a])
					{
						ElevationDifference d = m_diffs[k];
						int s = m_index[d.sp];
						int e = m_index[d.ep];
						int b = s == a ? e : s;
						if (!done[b])
						{
							m_approx[b] = b == e ? m_approx[a] + d.diffValue : m_approx[a] - d.diffValue;
							done[b] = true;
							queue.Enqueue(b);
						}
					}
				}
				while (start < count && done[start])
				{
					start++;
				}
				if (start >= count)
				{
					break;
				}
				if (!m_freeNet)
				{
					return false;
				}
				m_approx[start] = 0.0;
				done[start] = true;
				queue.Enqueue(start);
			}
			return !m_freeNet || Connected(adj);
		}

		private bool Connected(List<int>[] adj)
		{
			int count = m_names.Count;
			bool[] seen = new bool[count];
			Stack<int> stack = new Stack<int>();
			stack.Push(0);
			seen[0] = true;
			int reached = 1;
			while (stack.Count > 0)
			{
				int a = stack.Pop();
				foreach (int k in adj[a])
				{
					int s = m_index[m_diffs[k].sp];
					int b = s == a ? m_index[m_diffs[k].ep] : s;
					if (!seen[b])
					{
						seen[b] = true;
						reached++;
						stack.Push(b);
					}
				}
			}
			return reached == count;
		}

		private double KnownHeight(string name)
		{
			foreach (KnownHeightPoint k in m_knHeights)
			{
				if (k.pName == name)
				{
					return k.h;
				}
			}
			return 0.0;
		}

		/// <summary>
		/// Module1 ParamLevelCalParaAcy: sigma, r = n - t, ri = r / n, pvv, known and unknown point
		/// counts, luNumber = n and the total distance. The free net's datum defect is added by
		/// Module1 FreeNetLevelCalParaAcy.
		/// </summary>
		internal LevelParameterAccuracy CalParaAcy()
		{
			LevelParameterAccuracy acy = new LevelParameterAccuracy();
			acy.sigma = sigma;
			acy.r = n - t;
			acy.ri = n > 0 ? (double)acy.r / n : 0.0;
			acy.pvv = pvv;
			acy.knPNum = m_knCount;
			acy.uknPNum = t;
			acy.luNumber = n;
			double sum = 0.0;
			foreach (ElevationDifference d in m_diffs)
			{
				sum += d.dist;
			}
			acy.sumDist = sum;
			return acy;
		}

		/// <summary>
		/// The approximate heights of all points, the known points first.
		/// </summary>
		internal List<KnownHeightPoint> CalApproxHeight()
		{
			List<KnownHeightPoint> list = new List<KnownHeightPoint>();
			for (int i = 0; i < m_names.Count; i++)
			{
				list.Add(new KnownHeightPoint { pName = m_names[i], h = m_approx[i] });
			}
			return list;
		}

		/// <summary>
		/// Adjusted height and its error mh = sigma·√Qii (mm) of every unknown point (in the free
		/// net every point).
		/// </summary>
		internal List<LevelPointAccuracy> CalLevelPointAccuracy()
		{
			List<LevelPointAccuracy> list = new List<LevelPointAccuracy>();
			for (int i = 0; i < m_names.Count; i++)
			{
				if (m_param[i] < 0)
				{
					continue;
				}
				list.Add(new LevelPointAccuracy
				{
					pName = m_names[i],
					h = m_approx[i] + m_x[i] / 1000.0,
					mh = sigma * Math.Sqrt(Math.Max(m_qDiag[i], 0.0))
				});
			}
			return list;
		}

		/// <summary>
		/// Per observation: observed l (m), correction v (mm), adjusted rlt = l + v (m), its error
		/// m = sigma·√(Qee + Qss - 2Qes) (mm), distance, weight and station count.
		/// </summary>
		internal List<LevelDiffAccuracy> CalLevelDiffAccuracy()
		{
			List<LevelDiffAccuracy> list = new List<LevelDiffAccuracy>();
			for (int k = 0; k < m_diffs.Count; k++)
			{
				ElevationDifference d = m_diffs[k];
				int s = m_index[d.sp];
				int e = m_index[d.ep];
				double q = Cofactor(e, e) + Cofactor(s, s) - 2.0 * Cofactor(e, s);
				list.Add(new LevelDiffAccuracy
				{
					sp = d.sp,
					ep = d.ep,
					l = d.diffValue,
					v = m_v[k],
					rlt = d.diffValue + m_v[k] / 1000.0,
					m = sigma * Math.Sqrt(Math.Max(q, 0.0)),
					dist = d.dist,
					p = m_p[k],
					staNum = d.staNum
				});
			}
			return list;
		}
	}
}
