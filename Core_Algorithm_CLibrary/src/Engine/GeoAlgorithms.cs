using System;
using System.Collections.Generic;
using System.Linq;
using Core_Algorithm_CLibrary_Native;

// The native state of the geodesy wrappers (Gauss projection, GCJ-02/BD-09 offsets, four- and
// three-parameter transfers, free station, Gauss-plane corrections of observations), as plain
// managed classes the wrappers hold by reference.
namespace Core_Algorithm_CLibrary_Native
{
	/// <summary>
	/// Declared in the order of MEllipsoidType, which the wrapper casts by value: 0 WGS84,
	/// 1 Beijing-54 (Krassovsky), 2 Xi'an-80, 3 CGCS2000.
	/// </summary>
	internal enum EllipsoidType { WGS84, CE80, XAE80, MajorSemiAxisEllip }

	internal class EllipsoidParam
	{
		internal double longAxis;
		internal double shortAxis;
		/// <summary>
		/// Flattening.
		/// </summary>
		internal double alfa;
	}

	internal class GeoGaussProjection
	{
		/// <summary>
		/// Arcseconds per radian.
		/// </summary>
		internal double rho;
		internal double pi;
		/// <summary>
		/// Degrees.
		/// </summary>
		internal double centralMeridian;
		internal EllipsoidParam ell = new EllipsoidParam();
	}

	internal class GeoCoordTransfer
	{
		internal double xPi;
	}

	/// <summary>
	/// new = (m_deltX, m_deltY) + m_scale · R(m_alfa) · old; m_alfa in radians.
	/// </summary>
	internal class CoordFourParamTransfer
	{
		internal double m_deltX;
		internal double m_deltY;
		internal double m_scale;
		internal double m_alfa;
		internal double m_sigma;
		internal double m_pvv;
	}

	internal class CoordThreeParamTransfer
	{
		internal double m_deltX;
		internal double m_deltY;
		internal double m_alfa;
		internal double m_sigma;
		internal double m_pvv;
	}

	/// <summary>
	/// The station and its targets in the station's own frame.
	/// </summary>
	internal class FreeStation
	{
		internal List<Point2D> points = new List<Point2D>();
	}

	internal class MeasGaussPrjCorrect
	{
		internal List<SurveyStationDataInfo> surveyStaDataInfos = new List<SurveyStationDataInfo>();
		internal List<KnownHeightPoint> knHeights = new List<KnownHeightPoint>();
		internal List<Point2D> approxCoords = new List<Point2D>();
		/// <summary>
		/// Y of the central meridian (false easting), taken off the approximate Y coordinates.
		/// </summary>
		internal double yConst;
		/// <summary>
		/// Height of the projection surface the distances are reduced to.
		/// </summary>
		internal double avgGeoH;
		/// <summary>
		/// Mean height anomaly: geodetic height = normal height + abNormally.
		/// </summary>
		internal double abNormally;
		internal double avgCurveRadius;
		internal List<string> totalPoints = new List<string>();
		internal List<string> totalStationPoints = new List<string>();
		internal Dictionary<string, double> approxHeights = new Dictionary<string, double>();
		internal Dictionary<string, double> geoHeights = new Dictionary<string, double>();
		internal string errorMsg = "";
	}

	internal static partial class OperationInterface
	{
		/// <summary>
		/// Least-squares four-parameter fit of newPts = shift + scale · rotation · oldPts over the
		/// common points, paired by index. Sigma is the unit-weight error with 2n − 4 degrees of
		/// freedom (0 for two points, which fix the parameters exactly).
		/// </summary>
		internal static CoordFourParamTransfer ConstructCoordfourparmtransfer(CoordFourParamTransfer a, List<Point2D> oldPts, List<Point2D> newPts)
		{
			int n = Math.Min(oldPts.Count, newPts.Count);
			double xo = 0.0, yo = 0.0, xn = 0.0, yn = 0.0;
			for (int i = 0; i < n; i++)
			{
				xo += oldPts[i].x;
				yo += oldPts[i].y;
				xn += newPts[i].x;
				yn += newPts[i].y;
			}
			xo /= n;
			yo /= n;
			xn /= n;
			yn /= n;
			double sumAA = 0.0, sumP = 0.0, sumQ = 0.0;
			for (int i = 0; i < n; i++)
			{
				double dxo = oldPts[i].x - xo;
				double dyo = oldPts[i].y - yo;
				double dxn = newPts[i].x - xn;
				double dyn = newPts[i].y - yn;
				sumAA += dxo * dxo + dyo * dyo;
				sumP += dxo * dxn + dyo * dyn;
				sumQ += dxo * dyn - dyo * dxn;
			}
			double p = sumP / sumAA;
			double q = sumQ / sumAA;
			a.m_deltX = xn - p * xo + q * yo;
			a.m_deltY = yn - q * xo - p * yo;
			a.m_scale = Math.Sqrt(p * p + q * q);
			a.m_alfa = Math.Atan2(q, p);
			a.m_pvv = 0.0;
			for (int i = 0; i < n; i++)
			{
				Point2D pt = CoordinateTransfer(a, oldPts[i]);
				a.m_pvv += Math.Pow(newPts[i].x - pt.x, 2.0) + Math.Pow(newPts[i].y - pt.y, 2.0);
			}
			a.m_sigma = n > 2 ? Math.Sqrt(a.m_pvv / (2 * n - 4)) : 0.0;
			return a;
		}

		internal static CoordThreeParamTransfer ConstructCointhreeparmtransfer(CoordThreeParamTransfer a, double dX, double dY, double alfa)
		{
			a.m_deltX = dX;
			a.m_deltY = dY;
			a.m_alfa = alfa;
			a.m_sigma = 0.0;
			a.m_pvv = 0.0;
			return a;
		}

		/// <summary>
		/// The transferred point keeps the name of the given one.
		/// </summary>
		internal static Point2D CoordinateTransfer(CoordFourParamTransfer a, Point2D oldPoint)
		{
			double c = a.m_scale * Math.Cos(a.m_alfa);
			double s = a.m_scale * Math.Sin(a.m_alfa);
			Point2D newPoint = new Point2D();
			newPoint.name = oldPoint.name;
			newPoint.x = a.m_deltX + c * oldPoint.x - s * oldPoint.y;
			newPoint.y = a.m_deltY + s * oldPoint.x + c * oldPoint.y;
			return newPoint;
		}

		internal static Point2D CoordinateTransfer(CoordThreeParamTransfer a, Point2D oldPoint)
		{
			double c = Math.Cos(a.m_alfa);
			double s = Math.Sin(a.m_alfa);
			Point2D newPoint = new Point2D();
			newPoint.name = oldPoint.name;
			newPoint.x = a.m_deltX + c * oldPoint.x - s * oldPoint.y;
			newPoint.y = a.m_deltY + s * oldPoint.x + c * oldPoint.y;
			return newPoint;
		}
	}
}

/// <summary>
/// The geodesy members of Module1, ported from Module1.cs (XYToBL, FootpointLatitude,
/// ConstructEllipsoidParam, ConstructGeoCoordTransfer, GcjToBaidu, BaiduToGcj, GcjOffset,
/// OutOfChina, LatOffsetSeries, LngOffsetSeries, RadianToDegree, DmsToRadian, RadianToDms,
/// TriangleThirdSide) onto managed references, and the ones it lacks
/// (ConstructGeoGaussProjection, WgsToGcj, GcjToWgs, GcjToWgsExact, ConstructFreeStation with a
/// station, ConstructMeasGaussPrjCorrect to CalAngularPrecisionCorrection).
/// </summary>
internal partial class Module1
{
	/// <summary>
	/// Radians to decimal degrees, with the same truncated pi as the original.
	/// </summary>
	internal static double RadianToDegree(double rad)
	{
		return rad * 180.0 / 3.141592653589;
	}

	/// <summary>
	/// Packed ddd.mmss to radians.
	/// </summary>
	internal static double DmsToRadian(double dmsValue)
	{
		dmsValue = dmsValue * 10000.0 + 1E-07;
		double num;
		int num2;
		if (dmsValue < 0.0)
		{
			num = -1.0;
		}
		else
		{
			num = 1.0;
		}
		dmsValue = Math.Abs(dmsValue);
		num2 = (int)((dmsValue + 1E-05) / 10000.0);
		dmsValue -= (double)num2 * 10000.0;
		if (dmsValue < 0.0)
		{
			num2--;
			dmsValue += 10000.0;
		}
		int num3 = (int)((dmsValue + 1E-05) / 100.0);
		dmsValue -= (double)num3 * 100.0;
		if (dmsValue < 0.0)
		{
			num3--;
			dmsValue += 100.0;
		}
		return ((double)num3 * 60.0 + (double)num2 * 3600.0 + dmsValue) * num / 206264.80624709636;
	}

	/// <summary>
	/// Radians to packed ddd.mmss, the inverse of DmsToRadian.
	/// </summary>
	internal static double RadianToDms(double X)
	{
		X *= 206264.80624709636;
		int num2;
		double num = 1.0;
		if (X < 0.0)
		{
			num = -1.0;
		}
		X = Math.Abs(X);
		num2 = (int)(X / 3600.0 + 1E-07);
		X -= (double)num2 * 3600.0;
		if (X < 0.0)
		{
			num2--;
			X += 3600.0;
		}
		int num3 = (int)(X / 60.0 + 0.0001);
		X -= (double)num3 * 60.0;
		if (X < 0.0)
		{
			num3--;
			X += 60.0;
		}
		return ((double)num3 / 100.0 + (double)num2 + X / 10000.0) * num;
	}

	/// <summary>
	/// Third side of a triangle by the law of cosines; the angle is hz2 − hz1 in packed DMS,
	/// wrapped into 0 to 2π.
	/// </summary>
	internal static double TriangleThirdSide(double s1, double s2, double hz1, double hz2)
	{
		double num = DmsToRadian(hz2) - DmsToRadian(hz1);
		double num2;
		if (num < 0.0)
		{
			num2 = num + Math.PI * 2.0;
		}
		else
		{
			num2 = num;
		}
		return Math.Sqrt(s1 * s1 + s2 * s2 - Math.Cos(num2) * (s1 * 2.0 * s2));
	}

	/// <summary>
	/// Ellipsoid constants by type; unknown types take the WGS84 values.
	/// </summary>
	internal static EllipsoidParam ConstructEllipsoidParam(EllipsoidParam a, EllipsoidType type)
	{
		switch (type)
		{
		case EllipsoidType.MajorSemiAxisEllip:
			a.longAxis = 6378137.0;
			a.shortAxis = 6356752.3142451793;
			a.alfa = 0.0033528106647474805;
			break;
		case EllipsoidType.CE80:
			a.longAxis = 6378245.0;
			a.shortAxis = 6356863.0187729997;
			a.alfa = 0.0033523298692665802;
			break;
		case EllipsoidType.XAE80:
			a.longAxis = 6378140.0;
			a.shortAxis = 6356755.2881574752;
			a.alfa = 0.0033528131778969143;
			break;
		default:
			a.longAxis = 6378137.0;
			a.shortAxis = 6356752.314140356;
			a.alfa = 0.0033528106811823188;
			break;
		}
		return a;
	}

	/// <summary>
	/// GeoGaussProjection(EllipsoidType, centralMeridian in degrees).
	/// </summary>
	internal static GeoGaussProjection ConstructGeoGaussProjection(GeoGaussProjection a, EllipsoidType type, double centerMeridian)
	{
		a.rho = 206264.80624709636;
		a.pi = 3.141592653589;
		a.centralMeridian = centerMeridian;
		ConstructEllipsoidParam(a.ell, type);
		return a;
	}

	/// <summary>
	/// Inverse Gauss projection: x and y (from the central meridian) in metres to latitude and
	/// longitude in degrees, from the footpoint latitude and series in y / N.
	/// </summary>
	internal static void XYToBL(GeoGaussProjection a, double x, double y, ref double lat, ref double lng)
	{
		double num = FootpointLatitude(a, x);
		double num2 = Math.Cos(num);
		double num3 = Math.Pow(num2, 2.0);
		double num4 = a.ell.longAxis;
		double num5 = a.ell.shortAxis;
		double num6 = num4 * num4;
		double num7 = num5 * num5;
		double num8 = num6 - num7;
		double num9 = Math.Sqrt(num8 / num7 * num3 + 1.0);
		double num10 = Math.Pow(num5, 2.0);
		double num11 = (Math.Pow(num4, 2.0) - num10) / num10 * num3;
		double num12 = num4 / Math.Sqrt(1.0 - Math.Pow(Math.Sin(num), 2.0) * (num8 / num6));
		double num13 = Math.Tan(num);
		double num14 = Math.Pow(num13, 4.0);
		double num15 = Math.Pow(num13, 2.0);
		double num16 = y / num12;
		double num17 = Math.Pow(num13, 6.0);
		lat = RadianToDegree(num - (Math.Pow(num16, 2.0) - Math.Pow(num16, 4.0) * (num13 * 3.0 * num13 + 5.0 + num11 - num11 * 9.0 * num13 * num13) / 12.0 + Math.Pow(num16, 6.0) * (num13 * 90.0 * num13 + 61.0 + num14 * 45.0 + num11 * 46.0 - num11 * 252.0 * num15 - num11 * 90.0 * num14) / 360.0 + Math.Pow(num16, 8.0) * (num15 * 7266.0 + 1385.0 + num14 * 10920.0 + num17 * 5040.0) / 20160.0) * (num9 * num9 * num13) * 0.5);
		lng = RadianToDegree((num16 - Math.Pow(num16, 3.0) * (num13 * 2.0 * num13 + 1.0 + num11) / 6.0 + Math.Pow(num16, 5.0) * (num13 * 28.0 * num13 + 5.0 + num14 * 24.0 + num11 * 6.0 + num11 * 8.0 * num13 * num13) / 120.0 - Math.Pow(num16, 7.0) * (num15 * 662.0 + 61.0 + num14 * 1320.0 + num17 * 720.0) / 5040.0) / num2) + a.centralMeridian;
	}

	/// <summary>
	/// Footpoint latitude (radians) of the meridian arc x, by fixed-point iteration.
	/// </summary>
	internal static double FootpointLatitude(GeoGaussProjection a, double x)
	{
		double num = a.ell.longAxis;
		double num2 = num * num;
		double num3 = (num2 - Math.Pow(a.ell.shortAxis, 2.0)) / num2;
		double num4 = Math.Pow(num3, 2.0);
		double num5 = num3 * 3.0 * 0.25;
		double num6 = Math.Pow(num3, 3.0);
		double num7 = Math.Pow(num3, 4.0);
		double num8 = Math.Pow(num3, 5.0);
		double num9 = num4 * 45.0 * 0.015625 + (num5 + 1.0) + num6 * 175.0 * 0.00390625 + num7 * 11025.0 * 6.103515625E-05 + num8 * 43659.0 * 1.52587890625E-05;
		double num10 = num4 * 15.0;
		double num11 = num7 * 2205.0;
		double num12 = num10 * 0.0625 + num5 + num6 * 525.0 * 0.001953125 + num11 * 0.00048828125 + num8 * 72765.0 * 1.52587890625E-05;
		double num13 = num6 * 105.0 * 0.00390625 + num10 * 0.015625 + num11 * 0.000244140625 + num8 * 10395.0 * 6.103515625E-05;
		double num14 = num7 * 315.0;
		double num15 = num6 * 35.0 * 0.001953125 + num14 * 0.00048828125 + num8 * 31185.0 * 7.62939453125E-06;
		double num16 = num8 * 3465.0 * 1.52587890625E-05 + num14 * 6.103515625E-05;
		double num17 = num8 * 693.0 * 7.62939453125E-06;
		double num18 = x / ((1.0 - num3) * num * num9);
		double num19 = num18;
		double num20;
		do
		{
			num20 = num19;
			num19 = (Math.Sin(num19 * 2.0) * num12 * 0.5 - Math.Sin(num19 * 4.0) * num13 * 0.25 + Math.Sin(num19 * 6.0) * num15 / 6.0 - Math.Sin(num19 * 8.0) * num16 * 0.125 + Math.Sin(num19 * 10.0) * num17 / 10.0) / num9 + num18;
		}
		while (Math.Abs(num19 - num20) >= 1E-15);
		return num19;
	}

	internal static GeoCoordTransfer ConstructGeoCoordTransfer(GeoCoordTransfer a)
	{
		a.xPi = 52.35987755981667;
		return a;
	}

	/// <summary>
	/// WGS-84 to GCJ-02; points outside China are returned unchanged.
	/// </summary>
	internal static void WgsToGcj(GeoCoordTransfer a, double wgsLat, double wgsLng, ref double gcjLat, ref double gcjLng)
	{
		if (OutOfChina(a, wgsLat, wgsLng))
		{
			gcjLat = wgsLat;
			gcjLng = wgsLng;
			return;
		}
		double dLat = 0.0, dLng = 0.0;
		GcjOffset(a, wgsLat, wgsLng, ref dLat, ref dLng);
		gcjLat = wgsLat + dLat;
		gcjLng = wgsLng + dLng;
	}

	/// <summary>
	/// GCJ-02 to WGS-84 in one step: the offset is taken at the GCJ point, good to a few metres.
	/// </summary>
	internal static void GcjToWgs(GeoCoordTransfer a, double gcjLat, double gcjLng, ref double wgsLat, ref double wgsLng)
	{
		if (OutOfChina(a, gcjLat, gcjLng))
		{
			wgsLat = gcjLat;
			wgsLng = gcjLng;
			return;
		}
		double dLat = 0.0, dLng = 0.0;
		GcjOffset(a, gcjLat, gcjLng, ref dLat, ref dLng);
		wgsLat = gcjLat - dLat;
		wgsLng = gcjLng - dLng;
	}

	/// <summary>
	/// GCJ-02 to WGS-84 by iterating the forward offset until it reproduces the GCJ point to
	/// 1E-10 degrees (about 0.01 mm).
	/// </summary>
	internal static void GcjToWgsExact(GeoCoordTransfer a, double gcjLat, double gcjLng, ref double wgsLat, ref double wgsLng)
	{
		GcjToWgs(a, gcjLat, gcjLng, ref wgsLat, ref wgsLng);
		for (int i = 0; i < 30; i++)
		{
			double lat = 0.0, lng = 0.0;
			WgsToGcj(a, wgsLat, wgsLng, ref lat, ref lng);
			double dLat = gcjLat - lat;
			double dLng = gcjLng - lng;
			wgsLat += dLat;
			wgsLng += dLng;
			if (Math.Abs(dLat) < 1E-10 && Math.Abs(dLng) < 1E-10)
			{
				break;
			}
		}
	}

	/// <summary>
	/// GCJ-02 to BD-09.
	/// </summary>
	internal static void GcjToBaidu(GeoCoordTransfer a, double gcjLat, double gcjLng, ref double bdLat, ref double bdLng)
	{
		double num3 = a.xPi;
		double num = Math.Sqrt(gcjLat * gcjLat + gcjLng * gcjLng) + Math.Sin(num3 * gcjLat) * 2E-05;
		double num2 = Math.Cos(num3 * gcjLng) * 3E-06 + Math.Atan2(gcjLat, gcjLng);
		bdLng = Math.Cos(num2) * num + 0.0065;
		bdLat = Math.Sin(num2) * num + 0.006;
	}

	/// <summary>
	/// BD-09 to GCJ-02.
	/// </summary>
	internal static void BaiduToGcj(GeoCoordTransfer a, double bdLat, double bdLng, ref double gcjLat, ref double gcjLng)
	{
		double num2 = bdLng - 0.0065;
		double num3 = bdLat - 0.006;
		double num5 = a.xPi;
		double num = Math.Sqrt(num3 * num3 + num2 * num2) - Math.Sin(num5 * num3) * 2E-05;
		double num4 = Math.Atan2(num3, num2) - Math.Cos(num5 * num2) * 3E-06;
		gcjLng = Math.Cos(num4) * num;
		gcjLat = Math.Sin(num4) * num;
	}

	/// <summary>
	/// GCJ-02 offset in degrees at a point, from the series LatOffsetSeries/LngOffsetSeries in
	/// metres relative to 35°N 105°E on the Krassovsky ellipsoid.
	/// </summary>
	internal static void GcjOffset(GeoCoordTransfer a, double lat, double lng, ref double newLat, ref double newLng)
	{
		double num = lat - 35.0;
		double num2 = lng - 105.0;
		newLat = LatOffsetSeries(a, num2, num);
		newLng = LngOffsetSeries(a, num2, num);
		double num3 = lat / 180.0 * 3.141592653589;
		double num4 = Math.Sin(num3);
		num4 = 1.0 - num4 * 0.006693421622965943 * num4;
		double num5 = Math.Sqrt(num4);
		newLat = newLat * 180.0 / (6335552.717000426 / (num5 * num4) * 3.141592653589);
		newLng = newLng * 180.0 / (Math.Cos(num3) * (6378245.0 / num5) * 3.141592653589);
	}

	/// <summary>
	/// True outside the longitude 72.004–137.8347 and latitude 0.8293–55.8271 box.
	/// </summary>
	internal static bool OutOfChina(GeoCoordTransfer a, double lat, double lng)
	{
		if (!(lng < 72.004) && !(lng > 137.8347))
		{
			if (lat < 0.8293 || lat > 55.8271)
			{
				return true;
			}
			return false;
		}
		return true;
	}

	internal static double LatOffsetSeries(GeoCoordTransfer a, double x, double y)
	{
		double num = x * 2.0;
		double num2 = y * 3.141592653589;
		return Math.Sqrt(Math.Abs(x)) * 0.2 + (num - 100.0 + y * 3.0 + y * 0.2 * y + x * 0.1 * y) + (Math.Sin(x * 6.0 * 3.141592653589) * 20.0 + Math.Sin(num * 3.141592653589) * 20.0) * 2.0 / 3.0 + (Math.Sin(y / 3.0 * 3.141592653589) * 40.0 + Math.Sin(num2) * 20.0) * 2.0 / 3.0 + (Math.Sin(y / 12.0 * 3.141592653589) * 160.0 + Math.Sin(num2 / 30.0) * 320.0) * 2.0 / 3.0;
	}

	internal static double LngOffsetSeries(GeoCoordTransfer a, double x, double y)
	{
		double num = x * 0.1;
		return Math.Sqrt(Math.Abs(x)) * 0.1 + (x + 300.0 + y * 2.0 + num * x + num * y) + (Math.Sin(x * 6.0 * 3.141592653589) * 20.0 + Math.Sin(x * 2.0 * 3.141592653589) * 20.0) * 2.0 / 3.0 + (Math.Sin(x / 3.0 * 3.141592653589) * 40.0 + Math.Sin(x * 3.141592653589) * 20.0) * 2.0 / 3.0 + (Math.Sin(x / 12.0 * 3.141592653589) * 150.0 + Math.Sin(x / 30.0 * 3.141592653589) * 300.0) * 2.0 / 3.0;
	}

	/// <summary>
	/// FreeStation(station): the station at the origin and each target at its distance along its
	/// direction (x along direction zero, y clockwise from it). A target takes its first distance
	/// and the first direction to the same name; one without both is left out.
	/// </summary>
	internal static FreeStation ConstructFreeStation(FreeStation a, SurveyStationDataInfo station)
	{
		a.points.Clear();
		a.points.Add(new Point2D { name = station.stationName, x = 0.0, y = 0.0 });
		foreach (SurveySideData side in station.sideValus)
		{
			if (a.points.Any(p => p.name == side.targetName))
			{
				continue;
			}
			SurveyDirectData dir = station.dirValues.FirstOrDefault(d => d.targetName == side.targetName);
			if (dir == null)
			{
				continue;
			}
			double hz = DmsToRadian(dir.dirValue);
			a.points.Add(new Point2D { name = side.targetName, x = side.sideValue * Math.Cos(hz), y = side.sideValue * Math.Sin(hz) });
		}
		return a;
	}

	/// <summary>
	/// MeasGaussPrjCorrect(observations, known heights, approximate coordinates, yConst, avgGeoH,
	/// abNormally, avgCurveRadius). The observations are copied, so the corrections leave the
	/// caller's records as they were.
	/// </summary>
	internal static MeasGaussPrjCorrect ConstructMeasGaussPrjCorrect(MeasGaussPrjCorrect a, List<SurveyStationDataInfo> obs, List<KnownHeightPoint> knH, List<Point2D> approx, double yConst, double avgGeoH, double abNormally, double avgCurveRadius)
	{
		foreach (SurveyStationDataInfo sta in obs)
		{
			SurveyStationDataInfo copy = new SurveyStationDataInfo();
			copy.stationName = sta.stationName;
			foreach (SurveyDirectData d in sta.dirValues)
			{
				copy.dirValues.Add(new SurveyDirectData { stationName = d.stationName, targetName = d.targetName, dirValue = d.dirValue, MSErr = d.MSErr, pcsNum = d.pcsNum });
			}
			foreach (SurveySideData s in sta.sideValus)
			{
				copy.sideValus.Add(new SurveySideData { stationName = s.stationName, targetName = s.targetName, sideValue = s.sideValue, fixedErr = s.fixedErr, scaledErr = s.scaledErr, isReciprocalSid = s.isReciprocalSid, pcsNum = s.pcsNum, deltaHVal = s.deltaHVal });
			}
			a.surveyStaDataInfos.Add(copy);
		}
		a.knHeights.AddRange(knH);
		a.approxCoords.AddRange(approx);
		a.yConst = yConst;
		a.avgGeoH = avgGeoH;
		a.abNormally = abNormally;
		a.avgCurveRadius = avgCurveRadius;
		return a;
	}

	/// <summary>
	/// CheckGaussPrjData: observations, at least one known height and an approximate coordinate
	/// for every point of the observations (run after GetTotalPoint).
	/// </summary>
	internal static bool CheckGaussPrjData(MeasGaussPrjCorrect a)
	{
		if (a.surveyStaDataInfos.Count == 0)
		{
			a.errorMsg = "观测数据为空";
			return false;
		}
		if (a.knHeights.Count == 0)
		{
			a.errorMsg = "没有已知高程点";
			return false;
		}
		foreach (string name in a.totalPoints)
		{
			if (FindApproxCoord(a, name) == null)
			{
				a.errorMsg = string.Format("点{0}没有近似坐标", name);
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Approximate coordinate of a point by name, or null.
	/// </summary>
	internal static Point2D FindApproxCoord(MeasGaussPrjCorrect a, string name)
	{
		return a.approxCoords.FirstOrDefault(p => p.name == name);
	}

	/// <summary>
	/// GetTotalPoint: every station and target name, in order of appearance.
	/// </summary>
	internal static void GetTotalPoint(MeasGaussPrjCorrect a)
	{
		a.totalPoints.Clear();
		foreach (SurveyStationDataInfo sta in a.surveyStaDataInfos)
		{
			IEnumerable<string> names = new[] { sta.stationName }.Concat(sta.dirValues.Select(d => d.targetName)).Concat(sta.sideValus.Select(s => s.targetName));
			foreach (string name in names)
			{
				if (!a.totalPoints.Contains(name))
				{
					a.totalPoints.Add(name);
				}
			}
		}
	}

	/// <summary>
	/// GetTotalStationPoint: every station name.
	/// </summary>
	internal static void GetTotalStationPoint(MeasGaussPrjCorrect a)
	{
		a.totalStationPoints.Clear();
		foreach (SurveyStationDataInfo sta in a.surveyStaDataInfos)
		{
			if (!a.totalStationPoints.Contains(sta.stationName))
			{
				a.totalStationPoints.Add(sta.stationName);
			}
		}
	}

	/// <summary>
	/// CalApproHeight: heights of the points without a known height, carried from the known ones
	/// through the measured height differences (target = station + deltaHVal); a station takes the
	/// mean over its targets of known height. False when a point stays without height.
	/// </summary>
	internal static bool CalApproHeight(MeasGaussPrjCorrect a)
	{
		a.approxHeights.Clear();
		foreach (KnownHeightPoint kn in a.knHeights)
		{
			a.approxHeights[kn.pName] = kn.h;
		}
		bool changed = true;
		while (changed)
		{
			changed = false;
			foreach (SurveyStationDataInfo sta in a.surveyStaDataInfos)
			{
				if (!a.approxHeights.ContainsKey(sta.stationName))
				{
					List<double> hs = sta.sideValus.Where(s => a.approxHeights.ContainsKey(s.targetName)).Select(s => a.approxHeights[s.targetName] - s.deltaHVal).ToList();
					if (hs.Count == 0)
					{
						continue;
					}
					a.approxHeights[sta.stationName] = hs.Average();
					changed = true;
				}
				double hSta = a.approxHeights[sta.stationName];
				foreach (SurveySideData s in sta.sideValus)
				{
					if (!a.approxHeights.ContainsKey(s.targetName))
					{
						a.approxHeights[s.targetName] = hSta + s.deltaHVal;
						changed = true;
					}
				}
			}
		}
		foreach (string name in a.totalPoints)
		{
			if (!a.approxHeights.ContainsKey(name))
			{
				a.errorMsg = string.Format("点{0}无法推算近似高程", name);
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// CalInstruGeoHeight: geodetic heights (approximate height + height anomaly) of the
	/// instrument stations and their targets.
	/// </summary>
	internal static void CalInstruGeoHeight(MeasGaussPrjCorrect a)
	{
		a.geoHeights.Clear();
		foreach (KeyValuePair<string, double> h in a.approxHeights)
		{
			a.geoHeights[h.Key] = h.Value + a.abNormally;
		}
	}

	/// <summary>
	/// CalAveHeightPrj: each distance reduced from the mean geodetic height Hm of its ends to the
	/// projection surface H0 = avgGeoH: D' = D · (1 + (H0 − Hm) / R).
	/// </summary>
	internal static void CalAveHeightPrj(MeasGaussPrjCorrect a)
	{
		foreach (SurveySideData s in a.surveyStaDataInfos.SelectMany(sta => sta.sideValus))
		{
			double hm = (a.geoHeights[s.stationName] + a.geoHeights[s.targetName]) / 2.0;
			s.sideValue *= 1.0 + (a.avgGeoH - hm) / a.avgCurveRadius;
		}
	}

	/// <summary>
	/// CalGaussHeighPrj: each distance taken from the projection surface H0 down to the reference
	/// ellipsoid: D' = D · R / (R + H0).
	/// </summary>
	internal static void CalGaussHeighPrj(MeasGaussPrjCorrect a)
	{
		foreach (SurveySideData s in a.surveyStaDataInfos.SelectMany(sta => sta.sideValus))
		{
			s.sideValue *= a.avgCurveRadius / (a.avgCurveRadius + a.avgGeoH);
		}
	}

	/// <summary>
	/// CalGaussLenghtPrj: each distance onto the Gauss plane, D' = D · (1 + ym² / (2R²) + Δy² /
	/// (24R²)), with ym the mean and Δy the difference of the ends' Y less yConst.
	/// </summary>
	internal static void CalGaussLenghtPrj(MeasGaussPrjCorrect a)
	{
		double r2 = a.avgCurveRadius * a.avgCurveRadius;
		foreach (SurveySideData s in a.surveyStaDataInfos.SelectMany(sta => sta.sideValus))
		{
			double y1 = FindApproxCoord(a, s.stationName).y - a.yConst;
			double y2 = FindApproxCoord(a, s.targetName).y - a.yConst;
			double ym = (y1 + y2) / 2.0;
			double dy = y2 - y1;
			s.sideValue *= 1.0 + ym * ym / (2.0 * r2) + dy * dy / (24.0 * r2);
		}
	}

	/// <summary>
	/// CalAngularCorrection: arc-to-chord correction of each direction, δ = ρ(x1 − x2)ym / (2R²).
	/// </summary>
	internal static bool CalAngularCorrection(MeasGaussPrjCorrect a)
	{
		return ArcToChordCorrection(a, false);
	}

	/// <summary>
	/// CalAngularPrecisionCorrection: arc-to-chord correction of each direction,
	/// δ = ρ(x1 − x2)(2y1 + y2) / (6R²).
	/// </summary>
	internal static bool CalAngularPrecisionCorrection(MeasGaussPrjCorrect a)
	{
		return ArcToChordCorrection(a, true);
	}

	internal static bool ArcToChordCorrection(MeasGaussPrjCorrect a, bool precise)
	{
		double r2 = a.avgCurveRadius * a.avgCurveRadius;
		foreach (SurveyDirectData d in a.surveyStaDataInfos.SelectMany(sta => sta.dirValues))
		{
			Point2D p1 = FindApproxCoord(a, d.stationName);
			Point2D p2 = FindApproxCoord(a, d.targetName);
			if (p1 == null || p2 == null)
			{
				a.errorMsg = string.Format("点{0}没有近似坐标", p1 == null ? d.stationName : d.targetName);
				return false;
			}
			double y1 = p1.y - a.yConst;
			double y2 = p2.y - a.yConst;
			double delta = precise ? (p1.x - p2.x) * (2.0 * y1 + y2) / (6.0 * r2) : (p1.x - p2.x) * (y1 + y2) / 2.0 / (2.0 * r2);
			double hz = DmsToRadian(d.dirValue) + delta;
			if (hz < 0.0)
			{
				hz += Math.PI * 2.0;
			}
			d.dirValue = RadianToDms(hz);
		}
		return true;
	}
}
