/*
 * Turns a finished plane adjustment result into three text files: the full report, a
 * point-and-line file for drawing the net, and a list of observations over the limit. Each writing
 * method opens its own writer through Open, overwriting any existing file, and walks the result
 * lists in their stored order. The numbered tables share Pad and fixed column widths, so headers
 * and rows line up only while both keep the same widths. Null lists or a null parameter record
 * give empty tables or zeros instead of an exception, and the over-limit file keeps only the rows
 * OverRun flags.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Core_Algorithm_CLibrary_Native
{
	/// <summary>
	/// Writes the plane adjustment reports (Module1 PlaneSaveAdjustResultInfo, SaveAdjustToMapFile,
	/// SaveLimitOverRunInfo). The .ou2 and map files are written in the system code page, the .over
	/// file in UTF-16: the encodings the callers read them with.
	/// </summary>
	internal class PlaneAdjustFileIO
	{
		/// <summary>
		/// Printed before and after every section title, so all three files use the same rule line.
		/// </summary>
		private const string Line = "-------------------------------------------------------------------------------------------------------------------------";

		/// <summary>
		/// The .ou2 report: adjustment parameters, known and approximate coordinates, directions,
		/// distances, adjusted coordinates with their ellipses, and the relative accuracies.
		/// </summary>
		internal bool SaveAdjustResultInfo(PlaneAdjustResultInformation result, string fileName)
		{
			// The writer is created with append false, so an existing file is replaced; the using
			// block flushes and closes it even when a write throws.
			using (StreamWriter sw = Open(fileName, Encoding.Default))
			{
				// A missing parameter record is replaced by one with every field zero, so the
				// header lines still print, showing 0 and 0.00.
				PlaneParameterAccuracy para = result.ParamAcy ?? new PlaneParameterAccuracy();
				sw.WriteLine(Line);
				// TypeName picks the title from adjustType: 2 gives the free net title, and 0 or
				// any value outside 1 to 3 gives the constrained net title.
				sw.WriteLine("                                     " + TypeName(result.adjustType) + "成果报告");
				sw.WriteLine(Line);
				sw.WriteLine("  已知点数:" + para.KnPNum + "  未知点数:" + para.UknPNum + "  测站数:" + para.StaNum
					+ "  方向数:" + para.DirNum + "  边长数:" + para.SidNum + "  方位角数:" + para.AziNum + "  基线数:" + para.BslNum);
				sw.WriteLine("  方向中误差(s):" + para.MSErr.ToString("0.00") + "  测距固定误差(mm):" + para.FixedErr.ToString("0.00")
					+ "  测距比例误差(ppm):" + para.ScaledErr.ToString("0.00"));
				sw.WriteLine("  验前单位权中误差(s):" + para.PrioUW.ToString("0.00") + "  验后单位权中误差(s):" + para.PostUW.ToString("0.00")
					+ "  多余观测数:" + para.R + "  平均多余观测分量:" + para.Ri.ToString("0.00"));
				sw.WriteLine("  方向[pvv]:" + para.Pvv1.ToString("0.000") + "  边长[pvv]:" + para.Pvv2.ToString("0.000"));
				// The Helmert variance lines appear only when both the variance components and the
				// S array are set; if either is null the block is left out.
				if (result.Wcita != null && result.TS != null)
				{
					sw.WriteLine("  赫尔默特方差分量估计  迭代次数:" + result.m_nIterTimes + "  方向中误差估值(s):" + result.deltaDir.ToString("0.00")
						+ "  边长中误差估值(mm):" + result.deltaDis.ToString("0.00"));
					sw.WriteLine("  方差分量(方向,边长):" + string.Join(",", result.Wcita.Select(w => w.ToString("0.0000")).ToArray())
						+ "  S阵:" + string.Join(",", result.TS.Select(t => t.ToString("0.0000")).ToArray()));
				}

				WritePoints(sw, "已知点坐标", result.vecKnown);
				WritePoints(sw, "近似坐标", result.vecAprCoord);

				sw.WriteLine(Line);
				sw.WriteLine("                                     方向观测成果");
				sw.WriteLine(Line);
				sw.WriteLine("   NO.                 FROM                   TO   TYPE   VALUE(dms)  M(sec)  V(sec)   RESULT(dms)     Ri");
				// Each table numbers its rows from 1, and the counter is reset before the next
				// table.
				int no = 0;
				foreach (DirectAccuaracy d in result.vecDir ?? new List<DirectAccuaracy>())
				{
					// Widths 6, 21, 21, 6, 14, 8, 8, 14, 7 match the header columns; the first row
					// starts with five spaces and 1, and the point names are right-aligned in 21
					// characters.
					sw.WriteLine((++no).ToString().PadLeft(6) + Pad(d.sp, 21) + Pad(d.ep, 21) + "L".PadLeft(6) + d.L.ToString("0.000000").PadLeft(14)
						+ d.M.ToString("0.00").PadLeft(8) + d.v.ToString("0.00").PadLeft(8) + d.rlt.ToString("0.000000").PadLeft(14) + d.ri.ToString("0.00").PadLeft(7));
				}

				sw.WriteLine(Line);
				sw.WriteLine("                                     距离观测成果");
				sw.WriteLine(Line);
				sw.WriteLine("   NO.                 FROM                   TO   TYPE     VALUE(m)   M(mm)   V(mm)     RESULT(m)     Ri");
				no = 0;
				foreach (SideAccuracy s in result.vecSside ?? new List<SideAccuracy>())
				{
					sw.WriteLine((++no).ToString().PadLeft(6) + Pad(s.sp, 21) + Pad(s.ep, 21) + "S".PadLeft(6) + s.s.ToString("0.000000").PadLeft(14)
						+ s.m.ToString("0.00").PadLeft(8) + s.v.ToString("0.00").PadLeft(8) + s.rlt.ToString("0.000000").PadLeft(14) + s.ri.ToString("0.00").PadLeft(7));
				}

				sw.WriteLine(Line);
				sw.WriteLine("                                     平差坐标及精度");
				sw.WriteLine(Line);
				sw.WriteLine("   NO.                 Name             X(m)             Y(m)  MX(mm)  MY(mm)  MP(mm)   E(mm)   F(mm)      T(dms)");
				no = 0;
				foreach (PointAccuracy p in result.vecPoint ?? new List<PointAccuracy>())
				{
					sw.WriteLine((++no).ToString().PadLeft(6) + Pad(p.pName, 21) + p.x.ToString("0.00000").PadLeft(17) + p.y.ToString("0.00000").PadLeft(17)
						+ p.mx.ToString("0.00").PadLeft(8) + p.my.ToString("0.00").PadLeft(8) + p.mp.ToString("0.00").PadLeft(8)
						+ p.e.ToString("0.00").PadLeft(8) + p.f.ToString("0.00").PadLeft(8) + p.t.ToString("0.000000").PadLeft(12));
				}

				WriteRelative(sw, "网点间边长、方位角及其相对精度", result.vecRelative);
				WriteRelative(sw, "邻近点间边长、方位角及其相对精度", result.vecNRelative);
				sw.WriteLine(Line);
			}
			// True whenever the method returns; a failure to open or write surfaces as an
			// exception from the writer instead.
			return true;
		}

		/// <summary>
		/// The net for drawing: [Point] name, X, Y, E, F, T of each adjusted point, then [Line]
		/// start and end of each observed side.
		/// </summary>
		internal bool SaveAdjustToMapFile(PlaneAdjustResultInformation result, string fileName)
		{
			using (StreamWriter sw = Open(fileName, Encoding.Default))
			{
				sw.WriteLine("[Point]");
				foreach (PointAccuracy p in result.vecPoint ?? new List<PointAccuracy>())
				{
					sw.WriteLine(p.pName + "," + p.x.ToString("0.00000") + "," + p.y.ToString("0.00000") + "," + p.e.ToString("0.00")
						+ "," + p.f.ToString("0.00") + "," + p.t.ToString("0.000000"));
				}
				sw.WriteLine("[Line]");
				// Holds every start,end pair seen so far, in the order each side gives it, so that
				// each side is listed once under [Line].
				HashSet<string> lines = new HashSet<string>();
				foreach (SideAccuracy s in result.vecSside ?? new List<SideAccuracy>())
				{
					// A side is written only when this exact pair is new and its reverse has not
					// been seen: for A→B then B→A only A,B is written, and a later A→B is skipped
					// too. A side whose start and end carry the same name finds its own key and is
					// never written.
					if (lines.Add(s.sp + "," + s.ep) && !lines.Contains(s.ep + "," + s.sp))
					{
						sw.WriteLine(s.sp + "," + s.ep);
					}
				}
			}
			return true;
		}

		/// <summary>
		/// The .over report. The limit record carries no values, so the limit is statistical: the
		/// directions and distances whose correction exceeds three times its standard deviation,
		/// |V| &gt; 3·M·sqrt(Ri/(1 − Ri)), M being the error of the adjusted value.
		/// </summary>
		internal bool SaveLimitOverRunInfo(PlaneAdjustResultInformation result, string fileName, PlaneAdjustLimitErrorInfo limitErrorInfo)
		{
			using (StreamWriter sw = Open(fileName, Encoding.Unicode))
			{
				sw.WriteLine(Line);
				sw.WriteLine("                                     平差超限信息统计");
				// OverRun decides each row; the list is filtered first so that the section and its
				// header appear only when at least one direction is over.
				List<DirectAccuaracy> overDirs = (result.vecDir ?? new List<DirectAccuaracy>()).Where(d => OverRun(d.v, d.M, d.ri)).ToList();
				if (overDirs.Count > 0)
				{
					sw.WriteLine(Line);
					sw.WriteLine("    方向改正数超限 (|V| > 3σv)");
					sw.WriteLine(Line);
					sw.WriteLine("   NO.                 FROM                   TO   VALUE(dms)  M(sec)  V(sec)     Ri");
					for (int i = 0; i < overDirs.Count; i++)
					{
						DirectAccuaracy d = overDirs[i];
						// The number is the position in the filtered list, not the row number the
						// same direction has in the .ou2 report.
						sw.WriteLine((i + 1).ToString().PadLeft(6) + Pad(d.sp, 21) + Pad(d.ep, 21) + d.L.ToString("0.000000").PadLeft(14)
							+ d.M.ToString("0.00").PadLeft(8) + d.v.ToString("0.00").PadLeft(8) + d.ri.ToString("0.00").PadLeft(7));
					}
				}
				// Distances use the same test, with M and V both in mm as the header shows.
				List<SideAccuracy> overSides = (result.vecSside ?? new List<SideAccuracy>()).Where(s => OverRun(s.v, s.m, s.ri)).ToList();
				if (overSides.Count > 0)
				{
					sw.WriteLine(Line);
					sw.WriteLine("    距离改正数超限 (|V| > 3σv)");
					sw.WriteLine(Line);
					sw.WriteLine("   NO.                 FROM                   TO     VALUE(m)   M(mm)   V(mm)     Ri");
					for (int i = 0; i < overSides.Count; i++)
					{
						SideAccuracy s = overSides[i];
						sw.WriteLine((i + 1).ToString().PadLeft(6) + Pad(s.sp, 21) + Pad(s.ep, 21) + s.s.ToString("0.000000").PadLeft(14)
							+ s.m.ToString("0.00").PadLeft(8) + s.v.ToString("0.00").PadLeft(8) + s.ri.ToString("0.00").PadLeft(7));
					}
				}
			}
			return true;
		}

		/// <summary>
		/// The error of a correction follows from the error M of the adjusted value and the
		/// redundancy number: σv² = σl²·r and M² = σl²·(1 − r).
		/// </summary>
		private static bool OverRun(double v, double m, double ri)
		{
			// Example: v = 3.1, m = 1, ri = 0.5 gives a limit of 3·1·sqrt(1) = 3, so the row is
			// flagged; with ri = 0.2 the limit drops to 3·1·0.5 = 1.5. An Ri of 0, of 1 or outside
			// that range is never flagged, which also keeps the division and the square root
			// defined.
			return ri > 0.0 && ri < 1.0 && Math.Abs(v) > 3.0 * m * Math.Sqrt(ri / (1.0 - ri));
		}

		private static StreamWriter Open(string fileName, Encoding encoding)
		{
			return new StreamWriter(fileName, false, encoding);
		}

		private static string Pad(string text, int width)
		{
			// A null name becomes a blank field; a name longer than the width is not cut, so it
			// pushes the rest of that row to the right.
			return (text ?? "").PadLeft(width);
		}

		private static string TypeName(int adjustType)
		{
			switch (adjustType)
			{
				case 1:
					return "平面网赫尔默特约束平差";
				case 2:
					return "平面网自由网平差";
				case 3:
					return "平面网赫尔默特自由网平差";
				default:
					return "平面网约束平差";
			}
		}

		/// <summary>
		/// A null list gives the title and column header with no rows.
		/// </summary>
		private static void WritePoints(StreamWriter sw, string title, List<Point2D> points)
		{
			sw.WriteLine(Line);
			sw.WriteLine("                                     " + title);
			sw.WriteLine(Line);
			sw.WriteLine("   NO.                 Name             X(m)             Y(m)");
			int no = 0;
			foreach (Point2D p in points ?? new List<Point2D>())
			{
				sw.WriteLine((++no).ToString().PadLeft(6) + Pad(p.name, 21) + p.x.ToString("0.00000").PadLeft(17) + p.y.ToString("0.00000").PadLeft(17));
			}
		}

		private static void WriteRelative(StreamWriter sw, string title, List<RelativeAccuracy> list)
		{
			sw.WriteLine(Line);
			sw.WriteLine("                           " + title);
			sw.WriteLine(Line);
			sw.WriteLine("   NO.                 FROM                   TO      A(dms) MA(sec)        S(m)  MS(mm)       S/MS   M(mm)   E(mm)   F(mm)      T(dms)");
			int no = 0;
			foreach (RelativeAccuracy r in list ?? new List<RelativeAccuracy>())
			{
				// S/MS is an integer written without a format and right-aligned in 11; the other
				// widths follow the header, ending with T in 12.
				sw.WriteLine((++no).ToString().PadLeft(6) + Pad(r.sp, 21) + Pad(r.ep, 21) + r.a.ToString("0.000000").PadLeft(12) + r.ma.ToString("0.00").PadLeft(8)
					+ r.s.ToString("0.00000").PadLeft(12) + r.ms.ToString("0.00").PadLeft(8) + r.sDivMS.ToString().PadLeft(11)
					+ r.m.ToString("0.00").PadLeft(8) + r.e.ToString("0.00").PadLeft(8) + r.f.ToString("0.00").PadLeft(8) + r.t.ToString("0.000000").PadLeft(12));
			}
		}
	}
}
