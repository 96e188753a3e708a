using System;
using System.Collections.Generic;
using System.Linq;

namespace Core_Algorithm_CLibrary_Native
{
	/// <summary>
	/// 近似坐标计算 (Module1 yb: yc reaches every point, ye stores the list). Known points come
	/// first, in their given order, then the other points in the order they are reached.
	/// </summary>
	internal class ApproxCoordinateCal
	{
		internal AdjustInitDataInfo initData;
		private readonly Dictionary<string, double[]> m_coords = new Dictionary<string, double[]>();
		private readonly Dictionary<string, double> m_orientations = new Dictionary<string, double>();
		private readonly List<string> m_order = new List<string>();

		/// <summary>
		/// CoordinateErrorCode of the last failure, read by GetErrorMsg.
		/// </summary>
		internal int error;

		/// <summary>
		/// Result of CalApproxCoords: the known and the computed points.
		/// </summary>
		internal List<Point2D> approxCoords = new List<Point2D>();

		internal ApproxCoordinateCal(AdjustInitDataInfo initData)
		{
			this.initData = initData;
		}

		/// <summary>
		/// The net is first laid out in a local frame, the first station at the origin with
		/// orientation 0, station by station: a placed station is oriented by the mean of
		/// (azimuth − direction) to its placed targets and places the targets it has a direction
		/// and a distance to; a station nobody placed is set by a rigid fit of the polar
		/// coordinates of two or more placed targets (free station). Then a rigid fit on the
		/// observed known points (two at least) carries the frame onto them; without known points
		/// (free nets) the local frame stays.
		/// </summary>
		internal bool CalApproxCoords()
		{
			m_coords.Clear();
			m_orientations.Clear();
			m_order.Clear();
			approxCoords = new List<Point2D>();
			error = 0;

			List<SurveyStationDataInfo> stations = initData.observerValues;
			if (stations == null || stations.Count == 0)
			{
				return Fail(CoordinateErrorCode.NoObservation);
			}
			Place(stations[0].stationName, 0.0, 0.0);
			m_orientations[stations[0].stationName] = 0.0;
			bool progress = true;
			while (progress)
			{
				progress = false;
				foreach (SurveyStationDataInfo station in stations)
				{
					if (!m_coords.ContainsKey(station.stationName))
					{
						progress |= FreeStation(station);
					}
					if (m_coords.ContainsKey(station.stationName) && !m_orientations.ContainsKey(station.stationName))
					{
						progress |= Orient(station);
					}
					if (m_orientations.ContainsKey(station.stationName))
					{
						progress |= PlaceTargets(station);
					}
				}
			}
			bool reached = stations.All(station => m_coords.ContainsKey(station.stationName)
				&& station.dirValues.All(dir => m_coords.ContainsKey(dir.targetName))
				&& station.sideValus.All(side => m_coords.ContainsKey(side.targetName)));
			if (!reached)
			{
				return Fail(CoordinateErrorCode.PointNotConnected);
			}

			List<Point2D> known = initData.knownPoints;
			List<string> order = known.Select(k => k.name).Concat(m_order.Where(name => !known.Any(k => k.name == name))).ToList();
			if (known.Count > 0)
			{
				List<Point2D> observed = known.Where(k => m_coords.ContainsKey(k.name)).ToList();
				if (observed.Count < 2)
				{
					return Fail(CoordinateErrorCode.KnownPointNotEnough);
				}
				double rot, tx, ty;
				Fit(observed.Select(k => m_coords[k.name]).ToList(), observed.Select(k => new[] { k.x, k.y }).ToList(), out rot, out tx, out ty);
				foreach (string name in m_order)
				{
					double[] p = m_coords[name];
					m_coords[name] = new[] { tx + Math.Cos(rot) * p[0] - Math.Sin(rot) * p[1], ty + Math.Sin(rot) * p[0] + Math.Cos(rot) * p[1] };
				}
				foreach (Point2D k in known)
				{
					m_coords[k.name] = new[] { k.x, k.y };
				}
			}
			foreach (string name in order)
			{
				approxCoords.Add(new Point2D { name = name, x = m_coords[name][0], y = m_coords[name][1] });
			}
			return true;
		}

		/// <summary>
		/// Rotation and shift carrying the points from onto the points to in least squares:
		/// to = (tx, ty) + R(rot)·from.
		/// </summary>
		private static void Fit(List<double[]> from, List<double[]> to, out double rot, out double tx, out double ty)
		{
			double fx = from.Average(p => p[0]), fy = from.Average(p => p[1]);
			double gx = to.Average(p => p[0]), gy = to.Average(p => p[1]);
			double sinSum = 0.0, cosSum = 0.0;
			for (int i = 0; i < from.Count; i++)
			{
				double ax = from[i][0] - fx, ay = from[i][1] - fy;
				double bx = to[i][0] - gx, by = to[i][1] - gy;
				cosSum += ax * bx + ay * by;
				sinSum += ax * by - ay * bx;
			}
			rot = Math.Atan2(sinSum, cosSum);
			tx = gx - (Math.Cos(rot) * fx - Math.Sin(rot) * fy);
			ty = gy - (Math.Sin(rot) * fx + Math.Cos(rot) * fy);
		}

		private bool Fail(CoordinateErrorCode code)
		{
			error = (int)code;
			return false;
		}

		private void Place(string name, double x, double y)
		{
			if (m_coords.ContainsKey(name))
			{
				return;
			}
			m_coords[name] = new double[] { x, y };
			m_order.Add(name);
		}

		/// <summary>
		/// The distance the station measured to a target, 0 when there is none.
		/// </summary>
		private static double SideTo(SurveyStationDataInfo station, string target)
		{
			foreach (SurveySideData side in station.sideValus)
			{
				if (side.targetName == target && side.sideValue > 0.0)
				{
					return side.sideValue;
				}
			}
			return 0.0;
		}

		private bool FreeStation(SurveyStationDataInfo station)
		{
			// Polar coordinates (x along direction 0) and placed coordinates of the placed targets.
			List<double[]> local = new List<double[]>();
			List<double[]> plane = new List<double[]>();
			foreach (SurveyDirectData dir in station.dirValues)
			{
				double s = SideTo(station, dir.targetName);
				if (s <= 0.0 || !m_coords.ContainsKey(dir.targetName))
				{
					continue;
				}
				double l = Module1.DmsToRadian(dir.dirValue);
				local.Add(new double[] { s * Math.Cos(l), s * Math.Sin(l) });
				plane.Add(m_coords[dir.targetName]);
			}
			if (local.Count < 2)
			{
				return false;
			}
			// The station is the origin of its polar frame.
			double rot, x, y;
			Fit(local, plane, out rot, out x, out y);
			Place(station.stationName, x, y);
			m_orientations[station.stationName] = PlaneNetMath.Normalize(rot);
			return true;
		}

		private bool Orient(SurveyStationDataInfo station)
		{
			double[] at = m_coords[station.stationName];
			double first = double.NaN;
			double sum = 0.0;
			int count = 0;
			foreach (SurveyDirectData dir in station.dirValues)
			{
				if (dir.targetName == station.stationName || !m_coords.ContainsKey(dir.targetName))
				{
					continue;
				}
				double[] to = m_coords[dir.targetName];
				double z = PlaneNetMath.Azimuth(at[0], at[1], to[0], to[1]) - Module1.DmsToRadian(dir.dirValue);
				if (count == 0)
				{
					first = z;
				}
				sum += PlaneNetMath.Wrap(z - first);
				count++;
			}
			if (count == 0)
			{
				return false;
			}
			m_orientations[station.stationName] = PlaneNetMath.Normalize(first + sum / count);
			return true;
		}

		private bool PlaceTargets(SurveyStationDataInfo station)
		{
			bool placed = false;
			double[] at = m_coords[station.stationName];
			double z = m_orientations[station.stationName];
			foreach (SurveyDirectData dir in station.dirValues)
			{
				if (m_coords.ContainsKey(dir.targetName))
				{
					continue;
				}
				double s = SideTo(station, dir.targetName);
				if (s <= 0.0)
				{
					continue;
				}
				double a = z + Module1.DmsToRadian(dir.dirValue);
				Place(dir.targetName, at[0] + s * Math.Cos(a), at[1] + s * Math.Sin(a));
				placed = true;
			}
			return placed;
		}
	}

	/// <summary>
	/// 平面网间接平差: directions (one orientation unknown per station), distances, azimuths and
	/// base lines; known points fixed, or a free net with the datum defect of a direction and
	/// distance net (two shifts and a rotation) taken out by the minimum norm over all points.
	/// Units inside: coordinate unknowns and distance residuals in cm, directions and orientation
	/// unknowns in arcseconds, so that the weights of Module1 axo apply as they are.
	/// </summary>
	internal class ParamPlaneAdjust
	{
		/// <summary>
		/// One observation with its linearisation: v = Σ coef·x[index] − l.
		/// </summary>
		protected class Observation
		{
			internal int kind; // 0 direction, 1 distance, 2 azimuth, 3 base line
			internal int group; // 0 directions and azimuths, 1 distances and base lines
			internal int from;
			internal int to;
			internal int station = -1;
			internal double value; // rad (directions, azimuths) or m (distances)
			internal double baseWeight;
			internal double p;
			internal int[] index;
			internal double[] coef;
			internal double l;
			internal double v;
			internal double qll;
		}

		protected const int DatumDefect = 3;

		internal AdjustInitDataInfo initData;

		internal List<Point2D> approxCoords;

		/// <summary>
		/// MSideMSEType: 0 A + B·D, 1 sqrt(A² + (B·D)²) (Module1 axo).
		/// </summary>
		internal int sideMSEType;

		/// <summary>
		/// MUnitWeightType: 0 keeps the a-priori unit-weight error, 1 the a-posteriori one (Module1 awo).
		/// </summary>
		internal int unitWeightType;

		internal int iterTimes;

		/// <summary>
		/// CoordinateErrorCode of the last failure, read by GetErrorMsg.
		/// </summary>
		internal int errorCode;

		/// <summary>
		/// Set by the free-net adjusters: every observed point is unknown and the datum defect is
		/// taken out by the minimum norm.
		/// </summary>
		protected bool freeNet;

		protected List<string> m_names = new List<string>();
		protected double[] m_x;
		protected double[] m_y;
		protected int[] m_unknownOf; // first unknown (x; y follows) of a point, -1 when fixed or not in the net
		protected bool[] m_inNet;
		protected List<string> m_stations = new List<string>();
		protected List<Observation> m_obs = new List<Observation>();
		protected int m_pointUnknowns;
		protected int m_unknowns;
		protected double[,] m_q;
		protected double[] m_orientation;

		protected double m_priorSigma;
		protected double m_postSigma;
		protected double m_pvvDir;
		protected double m_pvvDis;
		protected int m_r;

		internal ParamPlaneAdjust(AdjustInitDataInfo initData, List<Point2D> approxCoords, int sideMSEType, int unitWeightType, int iterTimes)
		{
			this.initData = initData;
			this.approxCoords = approxCoords;
			this.sideMSEType = sideMSEType;
			this.unitWeightType = unitWeightType;
			this.iterTimes = iterTimes;
		}

		/// <summary>
		/// Iterated least squares; stops when no coordinate correction reaches limit (m) or after
		/// iterTimes runs (at least one).
		/// </summary>
		internal virtual bool LSAdjust(double limit)
		{
			errorCode = 0;
			if (!BuildNet())
			{
				return false;
			}
			return Iterate(limit);
		}

		protected bool Fail(CoordinateErrorCode code)
		{
			errorCode = (int)code;
			return false;
		}

		#region 网的组成
		protected bool BuildNet()
		{
			m_names.Clear();
			m_stations.Clear();
			m_obs.Clear();
			if (initData.observerValues == null || initData.observerValues.Count == 0)
			{
				return Fail(CoordinateErrorCode.NoObservation);
			}
			foreach (Point2D p in approxCoords)
			{
				if (!m_names.Contains(p.name))
				{
					m_names.Add(p.name);
				}
			}
			int n = m_names.Count;
			m_x = new double[n];
			m_y = new double[n];
			m_inNet = new bool[n];
			m_unknownOf = new int[n];
			foreach (Point2D p in approxCoords)
			{
				int i = m_names.IndexOf(p.name);
				m_x[i] = p.x;
				m_y[i] = p.y;
			}
			HashSet<string> known = new HashSet<string>(initData.knownPoints.Select(k => k.name));
			foreach (Point2D k in initData.knownPoints)
			{
				int i = m_names.IndexOf(k.name);
				if (i >= 0)
				{
					m_x[i] = k.x;
					m_y[i] = k.y;
				}
			}

			m_priorSigma = initData.MSError;
			bool found = true;
			foreach (SurveyStationDataInfo station in initData.observerValues)
			{
				foreach (SurveyDirectData dir in station.dirValues)
				{
					found &= AddObservation(0, station.stationName, dir.targetName, Module1.DmsToRadian(dir.dirValue), false);
				}
				foreach (SurveySideData side in station.sideValus)
				{
					if (side.sideValue > 0.0)
					{
						found &= AddObservation(1, station.stationName, side.targetName, side.sideValue, side.isReciprocalSid);
					}
				}
			}
			foreach (SurveyDirectData azi in initData.azimuths)
			{
				found &= AddObservation(2, azi.stationName, azi.targetName, Module1.DmsToRadian(azi.dirValue), false);
			}
			foreach (SurveySideData bsl in initData.baseLines)
			{
				found &= AddObservation(3, bsl.stationName, bsl.targetName, bsl.sideValue, bsl.isReciprocalSid);
			}
			if (!found)
			{
				return Fail(CoordinateErrorCode.ApproxCoordFailed);
			}

			m_pointUnknowns = 0;
			for (int i = 0; i < n; i++)
			{
				bool unknown = m_inNet[i] && (freeNet || !known.Contains(m_names[i]));
				m_unknownOf[i] = unknown ? m_pointUnknowns : -1;
				if (unknown)
				{
					m_pointUnknowns += 2;
				}
			}
			m_unknowns = m_pointUnknowns + m_stations.Count;
			m_orientation = new double[m_stations.Count];
			return true;
		}

		/// <summary>
		/// False when an end point has no approximate coordinate.
		/// </summary>
		private bool AddObservation(int kind, string from, string to, double value, bool isReciprocal)
		{
			int i = m_names.IndexOf(from);
			int j = m_names.IndexOf(to);
			if (i < 0 || j < 0)
			{
				return false;
			}
			m_inNet[i] = true;
			m_inNet[j] = true;
			Observation obs = new Observation { kind = kind, group = kind % 2, from = i, to = j, value = value };
			if (kind == 0)
			{
				obs.station = m_stations.IndexOf(from);
				if (obs.station < 0)
				{
					m_stations.Add(from);
					obs.station = m_stations.Count - 1;
				}
			}
			obs.baseWeight = obs.group == 0 ? 1.0 : SideWeight(m_priorSigma, initData.fixedError, initData.scaledError, value, isReciprocal);
			obs.p = obs.baseWeight;
			m_obs.Add(obs);
			return true;
		}

		/// <summary>
		/// Weight of a distance (Module1 axo): mu² over its variance in cm², fixed error in mm and
		/// scale error in ppm; type 0 takes A + B·D, type 1 A² + (B·D)². A two-way side has half
		/// the variance.
		/// </summary>
		protected double SideWeight(double mu, double fixError, double scaleError, double s, bool isReciprocalSid)
		{
			if (sideMSEType == 1)
			{
				double variance = (scaleError * scaleError * s * s * 1E-06 + fixError * fixError) * 0.01;
				return mu * mu / (isReciprocalSid ? variance * 0.5 : variance);
			}
			double sigma = (scaleError * s * 0.001 + fixError) * 0.1;
			return mu * mu / Math.Pow(isReciprocalSid ? sigma / Math.Sqrt(2.0) : sigma, 2.0);
		}
		#endregion

		#region 迭代平差
		/// <summary>
		/// Linearises at the current coordinates, solves, applies the corrections, and repeats.
		/// Residuals, pvv, the unit-weight error and the cofactors are those of the last run.
		/// </summary>
		protected bool Iterate(double limit)
		{
			int maxTimes = Math.Max(1, iterTimes);
			double[] dx = null;
			for (int iteration = 1; iteration <= maxTimes; iteration++)
			{
				Linearize();
				if (!Solve(out dx))
				{
					return Fail(CoordinateErrorCode.SingularMatrix);
				}
				double maxCorrection = 0.0;
				for (int i = 0; i < m_names.Count; i++)
				{
					int k = m_unknownOf[i];
					if (k < 0)
					{
						continue;
					}
					m_x[i] += dx[k] * 0.01;
					m_y[i] += dx[k + 1] * 0.01;
					maxCorrection = Math.Max(maxCorrection, Math.Max(Math.Abs(dx[k]), Math.Abs(dx[k + 1])) * 0.01);
				}
				if (maxCorrection < limit)
				{
					break;
				}
			}

			m_pvvDir = 0.0;
			m_pvvDis = 0.0;
			foreach (Observation obs in m_obs)
			{
				double v = -obs.l;
				for (int t = 0; t < obs.index.Length; t++)
				{
					v += obs.coef[t] * dx[obs.index[t]];
				}
				obs.v = v;
				if (obs.group == 0)
				{
					m_pvvDir += obs.p * v * v;
				}
				else
				{
					m_pvvDis += obs.p * v * v;
				}
				obs.qll = Quadratic(obs.index, obs.coef, obs.index, obs.coef);
			}
			m_r = m_obs.Count - m_unknowns + (freeNet ? DatumDefect : 0);
			CalUnitWeight();
			return true;
		}

		/// <summary>
		/// Module1 awo (mode 0 keeps the prior, mode 1 takes the posterior); the free net always
		/// takes the posterior with the datum defect in the redundancy (agn).
		/// </summary>
		protected void CalUnitWeight()
		{
			if ((unitWeightType == 1 || freeNet) && m_r > 0)
			{
				m_postSigma = Math.Sqrt((m_pvvDir + m_pvvDis) / m_r);
			}
			else
			{
				m_postSigma = m_priorSigma;
			}
		}

		private void Linearize()
		{
			// Orientation of each station: mean of (azimuth − direction) at the current coordinates.
			double[] first = new double[m_stations.Count];
			double[] sum = new double[m_stations.Count];
			int[] count = new int[m_stations.Count];
			foreach (Observation obs in m_obs)
			{
				if (obs.kind != 0)
				{
					continue;
				}
				double z = PlaneNetMath.Azimuth(m_x[obs.from], m_y[obs.from], m_x[obs.to], m_y[obs.to]) - obs.value;
				if (count[obs.station] == 0)
				{
					first[obs.station] = z;
				}
				sum[obs.station] += PlaneNetMath.Wrap(z - first[obs.station]);
				count[obs.station]++;
			}
			for (int s = 0; s < m_stations.Count; s++)
			{
				m_orientation[s] = first[s] + sum[s] / count[s];
			}

			foreach (Observation obs in m_obs)
			{
				double x0 = m_x[obs.from], y0 = m_y[obs.from], x1 = m_x[obs.to], y1 = m_y[obs.to];
				double s0 = PlaneNetMath.Distance(x0, y0, x1, y1);
				double a0 = PlaneNetMath.Azimuth(x0, y0, x1, y1);
				double cos = Math.Cos(a0), sin = Math.Sin(a0);
				double cx, cy;
				List<int> index = new List<int>();
				List<double> coef = new List<double>();
				if (obs.group == 0)
				{
					cx = -PlaneNetMath.Rho * sin / (100.0 * s0);
					cy = PlaneNetMath.Rho * cos / (100.0 * s0);
					double computed = obs.kind == 0 ? a0 - m_orientation[obs.station] : a0;
					obs.l = PlaneNetMath.Wrap(obs.value - computed) * PlaneNetMath.Rho;
				}
				else
				{
					cx = cos;
					cy = sin;
					obs.l = (obs.value - s0) * 100.0;
				}
				if (m_unknownOf[obs.from] >= 0)
				{
					index.Add(m_unknownOf[obs.from]);
					coef.Add(-cx);
					index.Add(m_unknownOf[obs.from] + 1);
					coef.Add(-cy);
				}
				if (m_unknownOf[obs.to] >= 0)
				{
					index.Add(m_unknownOf[obs.to]);
					coef.Add(cx);
					index.Add(m_unknownOf[obs.to] + 1);
					coef.Add(cy);
				}
				if (obs.kind == 0)
				{
					index.Add(m_pointUnknowns + obs.station);
					coef.Add(-1.0);
				}
				obs.index = index.ToArray();
				obs.coef = coef.ToArray();
			}
		}

		/// <summary>
		/// Normal equations and their inverse. The free net borders N with the conditions that the
		/// corrections of all points keep their centroid and mean rotation (minimum norm over the
		/// points; orientations are left out), and takes the cofactors from the bordered inverse.
		/// </summary>
		private bool Solve(out double[] dx)
		{
			int u = m_unknowns;
			int size = freeNet ? u + DatumDefect : u;
			double[,] n = new double[size, size];
			double[] w = new double[u];
			foreach (Observation obs in m_obs)
			{
				for (int a = 0; a < obs.index.Length; a++)
				{
					w[obs.index[a]] += obs.p * obs.coef[a] * obs.l;
					for (int b = 0; b < obs.index.Length; b++)
					{
						n[obs.index[a], obs.index[b]] += obs.p * obs.coef[a] * obs.coef[b];
					}
				}
			}
			if (freeNet)
			{
				double cx = 0.0, cy = 0.0;
				int count = 0;
				for (int i = 0; i < m_names.Count; i++)
				{
					if (m_unknownOf[i] >= 0)
					{
						cx += m_x[i];
						cy += m_y[i];
						count++;
					}
				}
				cx /= count;
				cy /= count;
				double[,] b = new double[u, DatumDefect];
				for (int i = 0; i < m_names.Count; i++)
				{
					int k = m_unknownOf[i];
					if (k < 0)
					{
						continue;
					}
					b[k, 0] = 1.0;
					b[k + 1, 1] = 1.0;
					b[k, 2] = -(m_y[i] - cy);
					b[k + 1, 2] = m_x[i] - cx;
				}
				for (int c = 0; c < DatumDefect; c++)
				{
					double norm = 0.0;
					for (int k = 0; k < u; k++)
					{
						norm += b[k, c] * b[k, c];
					}
					norm = Math.Sqrt(norm);
					for (int k = 0; k < u; k++)
					{
						n[k, u + c] = b[k, c] / norm;
						n[u + c, k] = b[k, c] / norm;
					}
				}
			}
			dx = new double[u];
			if (!PlaneNetMath.Invert(n))
			{
				return false;
			}
			m_q = new double[u, u];
			for (int i = 0; i < u; i++)
			{
				double sum = 0.0;
				for (int j = 0; j < u; j++)
				{
					m_q[i, j] = n[i, j];
					sum += n[i, j] * w[j];
				}
				dx[i] = sum;
			}
			return true;
		}

		/// <summary>
		/// a·Q·bᵀ for two sparse rows.
		/// </summary>
		protected double Quadratic(int[] ia, double[] ca, int[] ib, double[] cb)
		{
			double sum = 0.0;
			for (int s = 0; s < ia.Length; s++)
			{
				for (int t = 0; t < ib.Length; t++)
				{
					sum += ca[s] * m_q[ia[s], ib[t]] * cb[t];
				}
			}
			return sum;
		}
		#endregion

		#region 精度评定
		/// <summary>
		/// Cofactors (cm²) of the coordinate difference end − start; zero for fixed points.
		/// </summary>
		private void DiffCofactor(int start, int end, out double qxx, out double qyy, out double qxy)
		{
			List<int> index = new List<int>();
			List<double> sign = new List<double>();
			if (m_unknownOf[start] >= 0)
			{
				index.Add(m_unknownOf[start]);
				sign.Add(-1.0);
			}
			if (m_unknownOf[end] >= 0)
			{
				index.Add(m_unknownOf[end]);
				sign.Add(1.0);
			}
			qxx = qyy = qxy = 0.0;
			for (int s = 0; s < index.Count; s++)
			{
				for (int t = 0; t < index.Count; t++)
				{
					double f = sign[s] * sign[t];
					qxx += f * m_q[index[s], index[t]];
					qyy += f * m_q[index[s] + 1, index[t] + 1];
					qxy += f * m_q[index[s], index[t] + 1];
				}
			}
		}

		/// <summary>
		/// 点位精度: adjusted X, Y (m), Mx, My, Mp, E, F (mm), T (ddd.mmss), in the order of the
		/// approximate coordinates (known points first; fixed points have zero errors).
		/// </summary>
		internal List<PointAccuracy> CalPointAccuracy()
		{
			List<PointAccuracy> list = new List<PointAccuracy>();
			for (int i = 0; i < m_names.Count; i++)
			{
				PointAccuracy acy = new PointAccuracy { no = i + 1, pName = m_names[i], x = m_x[i], y = m_y[i] };
				int k = m_unknownOf[i];
				if (k >= 0)
				{
					double qxx = m_q[k, k], qyy = m_q[k + 1, k + 1], qxy = m_q[k, k + 1];
					acy.mx = m_postSigma * Math.Sqrt(Math.Max(0.0, qxx)) * 10.0;
					acy.my = m_postSigma * Math.Sqrt(Math.Max(0.0, qyy)) * 10.0;
					acy.mp = Math.Sqrt(acy.mx * acy.mx + acy.my * acy.my);
					double e, f, t;
					PlaneNetMath.ErrorEllipse(m_postSigma, qxx, qyy, qxy, out e, out f, out t);
					acy.e = e * 10.0;
					acy.f = f * 10.0;
					acy.t = Module1.RadianToDms(t);
				}
				list.Add(acy);
			}
			return list;
		}

		/// <summary>
		/// 方向精度: observed L, correction V ("), adjusted value (ddd.mmss), its error M (") and
		/// the redundancy number; azimuths included.
		/// </summary>
		internal List<DirectAccuaracy> CalDirAcy()
		{
			List<DirectAccuaracy> list = new List<DirectAccuaracy>();
			foreach (Observation obs in m_obs.Where(o => o.group == 0))
			{
				list.Add(new DirectAccuaracy
				{
					no = list.Count + 1,
					sp = m_names[obs.from],
					ep = m_names[obs.to],
					L = Module1.RadianToDms(obs.value),
					v = obs.v,
					rlt = Module1.RadianToDms(PlaneNetMath.Normalize(obs.value + obs.v / PlaneNetMath.Rho)),
					M = m_postSigma * Math.Sqrt(Math.Max(0.0, obs.qll)),
					ri = 1.0 - obs.p * obs.qll
				});
			}
			return list;
		}

		/// <summary>
		/// 边长精度: observed S (m), correction V (mm), adjusted value (m), its error M (mm) and the
		/// redundancy number; base lines included.
		/// </summary>
		internal List<SideAccuracy> CalSidAcy()
		{
			List<SideAccuracy> list = new List<SideAccuracy>();
			foreach (Observation obs in m_obs.Where(o => o.group == 1))
			{
				list.Add(new SideAccuracy
				{
					no = list.Count + 1,
					sp = m_names[obs.from],
					ep = m_names[obs.to],
					s = obs.value,
					v = obs.v * 10.0,
					rlt = obs.value + obs.v * 0.01,
					m = m_postSigma * Math.Sqrt(Math.Max(0.0, obs.qll)) * 10.0,
					ri = 1.0 - obs.p * obs.qll
				});
			}
			return list;
		}

		/// <summary>
		/// 相对精度 of the point pairs joined by an observation, each pair once.
		/// </summary>
		internal List<RelativeAccuracy> CalRelAcyByObs()
		{
			List<RelativeAccuracy> list = new List<RelativeAccuracy>();
			HashSet<long> done = new HashSet<long>();
			foreach (Observation obs in m_obs)
			{
				long key = (long)Math.Min(obs.from, obs.to) * m_names.Count + Math.Max(obs.from, obs.to);
				if (done.Add(key))
				{
					AddRelative(list, obs.from, obs.to);
				}
			}
			return list;
		}

		/// <summary>
		/// 邻近点相对精度: every pair of points not farther apart than radius (m).
		/// </summary>
		internal List<RelativeAccuracy> CalRelAcyBySrchDist(double radius)
		{
			List<RelativeAccuracy> list = new List<RelativeAccuracy>();
			for (int i = 0; i < m_names.Count; i++)
			{
				for (int j = i + 1; j < m_names.Count; j++)
				{
					if (m_inNet[i] && m_inNet[j] && PlaneNetMath.Distance(m_x[i], m_y[i], m_x[j], m_y[j]) <= radius)
					{
						AddRelative(list, i, j);
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Azimuth A (ddd.mmss) and its error MA ("), distance S (m) and its error MS (mm), S/MS,
		/// the relative point error M and its ellipse E, F (mm), T (ddd.mmss). Pairs of two fixed
		/// points are left out.
		/// </summary>
		private void AddRelative(List<RelativeAccuracy> list, int start, int end)
		{
			if (m_unknownOf[start] < 0 && m_unknownOf[end] < 0)
			{
				return;
			}
			double qxx, qyy, qxy;
			DiffCofactor(start, end, out qxx, out qyy, out qxy);
			double s = PlaneNetMath.Distance(m_x[start], m_y[start], m_x[end], m_y[end]);
			double a = PlaneNetMath.Azimuth(m_x[start], m_y[start], m_x[end], m_y[end]);
			double cos = Math.Cos(a), sin = Math.Sin(a);
			double qs = cos * cos * qxx + 2.0 * sin * cos * qxy + sin * sin * qyy;
			double qt = sin * sin * qxx - 2.0 * sin * cos * qxy + cos * cos * qyy;
			RelativeAccuracy acy = new RelativeAccuracy
			{
				no = list.Count + 1,
				sp = m_names[start],
				ep = m_names[end],
				a = Module1.RadianToDms(a),
				ma = m_postSigma * Math.Sqrt(Math.Max(0.0, qt)) * PlaneNetMath.Rho / (100.0 * s),
				s = s,
				ms = m_postSigma * Math.Sqrt(Math.Max(0.0, qs)) * 10.0,
				m = m_postSigma * Math.Sqrt(Math.Max(0.0, qxx + qyy)) * 10.0
			};
			acy.sDivMS = acy.ms > 0.0 ? (int)Math.Min(int.MaxValue, s * 1000.0 / acy.ms) : 0;
			double e, f, t;
			PlaneNetMath.ErrorEllipse(m_postSigma, qxx, qyy, qxy, out e, out f, out t);
			acy.e = e * 10.0;
			acy.f = f * 10.0;
			acy.t = Module1.RadianToDms(t);
			list.Add(acy);
		}

		/// <summary>
		/// 平差参数精度 (Module1 agt/ajy over axl): prior and posterior unit-weight errors ("),
		/// redundancy R (plus the datum defect in a free net) and R over the observations, pvv of
		/// the directions and of the distances, and the counts.
		/// </summary>
		internal PlaneParameterAccuracy CalParaAcy()
		{
			int datum = freeNet ? DatumDefect : 0;
			PlaneParameterAccuracy acy = new PlaneParameterAccuracy
			{
				PrioUW = m_priorSigma,
				PostUW = m_postSigma,
				R = m_r,
				Pvv1 = m_pvvDir,
				Pvv2 = m_pvvDis,
				KnPNum = initData.knownPoints.Count,
				UknPNum = m_pointUnknowns / 2,
				DirNum = m_obs.Count(o => o.kind == 0),
				SidNum = m_obs.Count(o => o.kind == 1),
				AziNum = m_obs.Count(o => o.kind == 2),
				BslNum = m_obs.Count(o => o.kind == 3),
				StaNum = initData.observerValues.Count,
				MSErr = initData.MSError,
				FixedErr = initData.fixedError,
				ScaledErr = initData.scaledError
			};
			acy.Ri = (double)m_r / (m_obs.Count + datum);
			return acy;
		}
		#endregion
	}
}
