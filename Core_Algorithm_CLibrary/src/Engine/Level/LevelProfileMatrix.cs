using System;
using System.Collections.Generic;

namespace Core_Algorithm_CLibrary_Native
{
	/// <summary>
	/// Symmetric positive definite matrix in profile (envelope) storage: row r holds the columns
	/// first[r] .. r. A levelling network numbered along its lines has a narrow profile, so the
	/// Cholesky factor L (same profile), solves, and the entries of Q = N⁻¹ inside the profile
	/// (Takahashi's recurrence) cost about size·width² instead of size³.
	/// </summary>
	internal class LevelProfileMatrix
	{
		private readonly int[] m_first;
		private readonly double[][] m_rows;
		private double[][] m_q;
		private List<int>[] m_below;

		/// <param name="first">Per row, the smallest column of a non-zero entry (at most the row).</param>
		internal LevelProfileMatrix(int[] first)
		{
			m_first = first;
			m_rows = new double[first.Length][];
			for (int r = 0; r < first.Length; r++)
			{
				m_rows[r] = new double[r - first[r] + 1];
			}
		}

		internal int Size
		{
			get { return m_first.Length; }
		}

		/// <summary>
		/// Adds to the entry (a, b) = (b, a); it must lie inside the profile.
		/// </summary>
		internal void Add(int a, int b, double value)
		{
			int r = Math.Max(a, b);
			int c = Math.Min(a, b);
			m_rows[r][c - m_first[r]] += value;
		}

		private double L(int r, int c)
		{
			return m_rows[r][c - m_first[r]];
		}

		/// <summary>
		/// Cholesky factor in place; false when a pivot falls to (near) zero (singular matrix).
		/// </summary>
		internal bool Factor()
		{
			int size = Size;
			for (int i = 0; i < size; i++)
			{
				double[] ri = m_rows[i];
				int fi = m_first[i];
				for (int j = fi; j <= i; j++)
				{
					double[] rj = m_rows[j];
					int fj = m_first[j];
					double sum = ri[j - fi];
					for (int k = Math.Max(fi, fj); k < j; k++)
					{
						sum -= ri[k - fi] * rj[k - fj];
					}
					if (j < i)
					{
						ri[j - fi] = sum / rj[j - fj];
					}
					else
					{
						if (!(sum > 1E-10 * ri[i - fi]))
						{
							return false;
						}
						ri[i - fi] = Math.Sqrt(sum);
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Solves N x = b with the factor.
		/// </summary>
		internal double[] Solve(double[] b)
		{
			int size = Size;
			double[] x = (double[])b.Clone();
			for (int i = 0; i < size; i++)
			{
				double sum = x[i];
				for (int k = m_first[i]; k < i; k++)
				{
					sum -= L(i, k) * x[k];
				}
				x[i] = sum / L(i, i);
			}
			for (int i = size - 1; i >= 0; i--)
			{
				x[i] /= L(i, i);
				for (int k = m_first[i]; k < i; k++)
				{
					x[k] -= L(i, k) * x[i];
				}
			}
			return x;
		}

		/// <summary>
		/// The entries of N⁻¹ inside the profile, from the last row up:
		/// Q(i, j) = (δij / Lii - Σk&gt;i Lki·Q(k, j)) / Lii.
		/// </summary>
		internal void Invert()
		{
			int size = Size;
			m_below = new List<int>[size];
			m_q = new double[size][];
			for (int r = 0; r < size; r++)
			{
				m_below[r] = new List<int>();
				m_q[r] = new double[r - m_first[r] + 1];
			}
			for (int r = 0; r < size; r++)
			{
				for (int c = m_first[r]; c < r; c++)
				{
					m_below[c].Add(r);
				}
			}
			for (int i = size - 1; i >= 0; i--)
			{
				List<int> below = m_below[i];
				double lii = L(i, i);
				foreach (int j in below)
				{
					double sum = 0.0;
					foreach (int k in below)
					{
						sum += L(k, i) * Q(k, j);
					}
					m_q[j][i - m_first[j]] = -sum / lii;
				}
				double diag = 1.0 / lii;
				foreach (int k in below)
				{
					diag -= L(k, i) * Q(k, i);
				}
				m_q[i][i - m_first[i]] = diag / lii;
			}
		}

		/// <summary>
		/// An entry of N⁻¹ inside the profile (after Invert).
		/// </summary>
		internal double Q(int a, int b)
		{
			int r = Math.Max(a, b);
			int c = Math.Min(a, b);
			return m_q[r][c - m_first[r]];
		}
	}
}
