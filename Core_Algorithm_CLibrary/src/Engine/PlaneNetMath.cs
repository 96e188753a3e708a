using System;

namespace Core_Algorithm_CLibrary_Native
{
	/// <summary>
	/// 平面网平差的角度、几何与矩阵工具 (Module1 azo, azp, azu, apm, and the inverse the
	/// plane adjustments use in place of CMatrix).
	/// </summary>
	internal static class PlaneNetMath
	{
		/// <summary>
		/// Arcseconds per radian.
		/// </summary>
		internal const double Rho = 206264.80624709636;

		/// <summary>
		/// Plane distance (Module1 azo).
		/// </summary>
		internal static double Distance(double startX, double startY, double endX, double endY)
		{
			return Math.Sqrt(Math.Pow(startX - endX, 2.0) + Math.Pow(startY - endY, 2.0));
		}

		/// <summary>
		/// Grid azimuth from start to end in [0, 2π) (Module1 azp).
		/// </summary>
		internal static double Azimuth(double startX, double startY, double endX, double endY)
		{
			double deltaX = endX - startX;
			double deltaY = endY - startY;
			double num;
			if (Math.Abs(deltaX) < 1E-10)
			{
				num = deltaY > 0.0 ? Math.PI / 2.0 : Math.PI * 3.0 / 2.0;
			}
			else
			{
				num = Math.Atan(deltaY / deltaX);
			}
			if (deltaX < 0.0)
			{
				num += Math.PI;
			}
			if (deltaX > 0.0 && deltaY < 0.0)
			{
				num += Math.PI * 2.0;
			}
			return num;
		}

		/// <summary>
		/// An angle brought into [0, 2π) (Module1 azu with dir1 = 0).
		/// </summary>
		internal static double Normalize(double angle)
		{
			angle %= Math.PI * 2.0;
			if (angle < 0.0)
			{
				angle += Math.PI * 2.0;
			}
			return angle;
		}

		/// <summary>
		/// An angle brought into (-π, π].
		/// </summary>
		internal static double Wrap(double angle)
		{
			angle = Normalize(angle);
			return angle > Math.PI ? angle - Math.PI * 2.0 : angle;
		}

		/// <summary>
		/// Error ellipse of a 2×2 cofactor block scaled by sigma0²: semi-axes E ≥ F (same unit as
		/// sqrt(sigma0²·q)) and the azimuth T of E in radians, [0, π).
		/// </summary>
		internal static void ErrorEllipse(double sigma0, double qxx, double qyy, double qxy, out double e, out double f, out double t)
		{
			double k = Math.Sqrt((qxx - qyy) * (qxx - qyy) + 4.0 * qxy * qxy);
			e = sigma0 * Math.Sqrt(Math.Max(0.0, (qxx + qyy + k) / 2.0));
			f = sigma0 * Math.Sqrt(Math.Max(0.0, (qxx + qyy - k) / 2.0));
			t = Normalize(Math.Atan2(2.0 * qxy, qxx - qyy) / 2.0);
			if (t >= Math.PI)
			{
				t -= Math.PI;
			}
		}

		/// <summary>
		/// Inverts a square matrix in place by Gauss-Jordan elimination with partial pivoting. It
		/// serves the symmetric normal matrix and the bordered (indefinite) free-net matrix alike.
		/// Returns false when a pivot falls under 1E-12 of the largest diagonal value.
		/// </summary>
		internal static bool Invert(double[,] a)
		{
			int n = a.GetLength(0);
			double scale = 0.0;
			for (int i = 0; i < n; i++)
			{
				scale = Math.Max(scale, Math.Abs(a[i, i]));
			}
			if (scale == 0.0)
			{
				scale = 1.0;
			}
			int[] colOfRow = new int[n];
			double[] tmp = new double[n];
			for (int k = 0; k < n; k++)
			{
				int p = k;
				double max = Math.Abs(a[k, k]);
				for (int i = k + 1; i < n; i++)
				{
					if (Math.Abs(a[i, k]) > max)
					{
						max = Math.Abs(a[i, k]);
						p = i;
					}
				}
				if (max < 1E-12 * scale)
				{
					return false;
				}
				colOfRow[k] = p;
				if (p != k)
				{
					for (int j = 0; j < n; j++)
					{
						double s = a[k, j];
						a[k, j] = a[p, j];
						a[p, j] = s;
					}
				}
				double pivot = a[k, k];
				a[k, k] = 1.0;
				for (int j = 0; j < n; j++)
				{
					a[k, j] /= pivot;
				}
				for (int i = 0; i < n; i++)
				{
					if (i == k)
					{
						continue;
					}
					double factor = a[i, k];
					if (factor == 0.0)
					{
						continue;
					}
					a[i, k] = 0.0;
					for (int j = 0; j < n; j++)
					{
						a[i, j] -= factor * a[k, j];
					}
				}
			}
			// Row swaps of the input become column swaps of the inverse, undone in reverse order.
			for (int k = n - 1; k >= 0; k--)
			{
				int p = colOfRow[k];
				if (p == k)
				{
					continue;
				}
				for (int i = 0; i < n; i++)
				{
					double s = a[i, k];
					a[i, k] = a[i, p];
					a[i, p] = s;
				}
			}
			return true;
		}
	}
}
