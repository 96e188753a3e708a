/*
 * Two plain-text levelling reports are built line by line in a StringBuilder and each is written
 * out with Encoding.Default. The adjustment report lists known heights, approximate heights, the
 * per-observation results and the network parameters. The closure report lists line closures, loop
 * closures and opposite-pair discrepancies, each checked against limit·√L. Every field goes
 * through Cell, which pads to a display width so the columns line up. The two closure tables share
 * AppendClosures, and the discrepancies and Md come from LevelObservationAnalysis.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Core_Algorithm_CLibrary_Native
{
	/// <summary>
	/// The levelling reports as plain text tables: the adjustment report (.ou1) and the closure
	/// report (.gco). The callers read them back with Encoding.Default, so they are written with it.
	/// </summary>
	internal static class LevelReportWriter
	{
		/// <summary>
		/// Right-aligned in a column of the given display width; a CJK character takes two.
		/// </summary>
		private static string Cell(string text, int width)
		{
			text = text ?? "";
			int shown = 0;
			foreach (char c in text)
			{
				// Characters from U+2E80 up count as two display columns. For example, "点名" counts
				// 4, so Cell("点名", 20) gets 16 leading spaces.
				shown += c >= 0x2E80 ? 2 : 1;
			}
			// Text that already fills the width gets one leading space so it stays apart from the
			// previous cell, but the row then shifts. A 20-column name in width 16 comes out 21
			// wide.
			return shown >= width ? " " + text : new string(' ', width - shown) + text;
		}

		private static string Cell(double value, string format, int width)
		{
			return Cell(value.ToString(format), width);
		}

		internal static bool WriteAdjustReport(LevelAdjustResultInfo result, string fileName)
		{
			StringBuilder sb = new StringBuilder();
			string line = new string('-', 100);
			// Only adjustType 1 gets the free-network title; every other value gets the ordinary
			// adjustment title.
			sb.AppendLine(result.adjustType == 1 ? "                              水准网自由网平差成果" : "                              水准网平差成果");
			sb.AppendLine("计算时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
			sb.AppendLine();

			sb.AppendLine("一、已知点高程");
			sb.AppendLine(line);
			sb.AppendLine(Cell("序号", 6) + Cell("点名", 20) + Cell("高程(m)", 16));
			for (int i = 0; i < result.knPtHeight.Count; i++)
			{
				KnownHeightPoint k = result.knPtHeight[i];
				sb.AppendLine(Cell((i + 1).ToString(), 6) + Cell(k.pName, 20) + Cell(k.h, "0.00000", 16));
			}
			sb.AppendLine();

			sb.AppendLine("二、近似高程");
			sb.AppendLine(line);
			sb.AppendLine(Cell("序号", 6) + Cell("点名", 20) + Cell("近似高程(m)", 16));
			for (int i = 0; i < result.approxHeight.Count; i++)
			{
				KnownHeightPoint k = result.approxHeight[i];
				sb.AppendLine(Cell((i + 1).ToString(), 6) + Cell(k.pName, 20) + Cell(k.h, "0.00000", 16));
			}
			sb.AppendLine();

			sb.AppendLine("三、高差观测值及平差结果");
			sb.AppendLine(line);
			sb.AppendLine(Cell("序号", 6) + Cell("起点", 16) + Cell("终点", 16) + Cell("观测高差(m)", 14) + Cell("距离(km)", 11) + Cell("测站数", 7)
				+ Cell("权", 9) + Cell("改正数(mm)", 11) + Cell("平差值(m)", 13) + Cell("中误差(mm)", 11));
			for (int i = 0; i < result.levelDiffAcys.Count; i++)
			{
				LevelDiffAccuracy d = result.levelDiffAcys[i];
				sb.AppendLine(Cell((i + 1).ToString(), 6) + Cell(d.sp, 16) + Cell(d.ep, 16) + Cell(d.l, "0.000000", 14) + Cell(d.dist, "0.00000", 11)
					+ Cell(d.staNum.ToString(), 7) + Cell(d.p, "0.0000", 9) + Cell(d.v, "0.00", 11) + Cell(d.rlt, "0.000000", 13) + Cell(d.m, "0.00", 11));
			}
			sb.AppendLine();

			sb.AppendLine("四、平差后高程及精度");
			sb.AppendLine(line);
			sb.AppendLine(Cell("序号", 6) + Cell("点名", 20) + Cell("高程(m)", 16) + Cell("中误差(mm)", 12));
			for (int i = 0; i < result.levelPointAcys.Count; i++)
			{
				LevelPointAccuracy p = result.levelPointAcys[i];
				sb.AppendLine(Cell((i + 1).ToString(), 6) + Cell(p.pName, 20) + Cell(p.h, "0.00000", 16) + Cell(p.mh, "0.00", 12));
			}
			sb.AppendLine();

			sb.AppendLine("五、水准网平差参数");
			sb.AppendLine(line);
			LevelParameterAccuracy acy = result.levelParamAcy;
			// Without parameters the section header and rule are still written, just with nothing
			// under them.
			if (acy != null)
			{
				sb.AppendLine("单位权中误差(mm)：" + acy.sigma.ToString("0.000"));
				sb.AppendLine("[PVV]：" + acy.pvv.ToString("0.000"));
				sb.AppendLine("多余观测数：" + acy.r.ToString());
				sb.AppendLine("平均多余观测分量：" + acy.ri.ToString("0.000"));
				sb.AppendLine("已知点数：" + acy.knPNum.ToString());
				sb.AppendLine("未知点数：" + acy.uknPNum.ToString());
				sb.AppendLine("高差观测数：" + acy.luNumber.ToString());
				sb.AppendLine("路线总长(km)：" + acy.sumDist.ToString("0.000"));
			}
			// True is returned whenever the write finishes; a failing write throws out of here
			// rather than returning false.
			File.WriteAllText(fileName, sb.ToString(), Encoding.Default);
			return true;
		}

		/// <summary>
		/// Each closure is held against limit·√L mm (L in km), as are the forward / backward
		/// discrepancies of the opposite pairs; Md closes the report.
		/// </summary>
		internal static bool WriteCloseReport(List<LevelClosedInfo> lines, List<LevelClosedInfo> loops, string fileName, double limit,
			List<OppositeElevationDifference> opposites)
		{
			StringBuilder sb = new StringBuilder();
			string line = new string('-', 100);
			sb.AppendLine("                              水准路线及环闭合差");
			// The "0.###" format drops trailing zeros, so a limit of 20 prints as "20" and 4.5 as
			// "4.5".
			sb.AppendLine("计算时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "    限差：±" + limit.ToString("0.###") + "√L mm");
			sb.AppendLine();
			AppendClosures(sb, "一、附合路线闭合差", lines, limit, line);
			AppendClosures(sb, "二、闭合环闭合差", loops, limit, line);

			sb.AppendLine("三、往返测高差不符值");
			sb.AppendLine(line);
			sb.AppendLine(Cell("序号", 6) + Cell("起点", 16) + Cell("终点", 16) + Cell("观测次数", 9) + Cell("平均高差(m)", 14) + Cell("距离(km)", 11)
				+ Cell("不符值(mm)", 11) + Cell("限差(mm)", 10) + Cell("结论", 6));
			int over = 0;
			// The table header above is written even for a null list, but the count summary and Md
			// lines are only written when a list is given.
			if (opposites != null)
			{
				for (int i = 0; i < opposites.Count; i++)
				{
					OppositeElevationDifference o = opposites[i];
					// The discrepancy is forward mean plus backward mean in mm, so runs that agree
					// give about zero.
					double delta = LevelObservationAnalysis.Discrepancy(o);
					// The tolerance is limit·√dist with dist in km. For example, limit 4 and 2.25
					// km give 4·1.5 = 6 mm. A negative length is clamped to 0, which makes the
					// tolerance 0.
					double lim = limit * Math.Sqrt(Math.Max(o.dist, 0.0));
					// The comparison is strict, so a discrepancy exactly at the tolerance still
					// counts as 合格.
					bool exceeded = Math.Abs(delta) > lim;
					over += exceeded ? 1 : 0;
					sb.AppendLine(Cell((i + 1).ToString(), 6) + Cell(o.sp, 16) + Cell(o.ep, 16) + Cell(o.levelDiffs.Count.ToString(), 9)
						+ Cell(o.diffValue, "0.000000", 14) + Cell(o.dist, "0.00000", 11) + Cell(delta, "0.00", 11) + Cell(lim, "0.00", 10)
						+ Cell(exceeded ? "超限" : "合格", 6));
				}
				sb.AppendLine("往返测对数：" + opposites.Count.ToString() + "    超限数：" + over.ToString());
				// CalMd recomputes each pair's discrepancy and weights it by 1/dist; it gives 0
				// for an empty list.
				sb.AppendLine("每公里高差偶然中误差Md(mm)：" + LevelObservationAnalysis.CalMd(opposites).ToString("0.000"));
			}
			File.WriteAllText(fileName, sb.ToString(), Encoding.Default);
			return true;
		}

		private static void AppendClosures(StringBuilder sb, string title, List<LevelClosedInfo> infos, double limit, string line)
		{
			sb.AppendLine(title);
			sb.AppendLine(line);
			sb.AppendLine(Cell("序号", 6) + Cell("长度(km)", 12) + Cell("闭合差(mm)", 12) + Cell("限差(mm)", 10) + Cell("结论", 6) + "  点号");
			int over = 0;
			// A null list is treated as empty, so the table still gets its header and a "总数：0"
			// summary.
			int count = infos == null ? 0 : infos.Count;
			for (int i = 0; i < count; i++)
			{
				LevelClosedInfo c = infos[i];
				// Closures are in mm and lengths in km, the same units as the discrepancy check; a
				// negative length gives a zero tolerance.
				double lim = limit * Math.Sqrt(Math.Max(c.lineLength, 0.0));
				bool exceeded = Math.Abs(c.closedError) > lim;
				over += exceeded ? 1 : 0;
				// The point names are joined with "-". A loop's walk ends where it began, so its
				// last name repeats the first.
				sb.AppendLine(Cell((i + 1).ToString(), 6) + Cell(c.lineLength, "0.00000", 12) + Cell(c.closedError, "0.00", 12) + Cell(lim, "0.00", 10)
					+ Cell(exceeded ? "超限" : "合格", 6) + "  " + string.Join("-", c.pointNames));
			}
			sb.AppendLine("总数：" + count.ToString() + "    超限数：" + over.ToString());
			sb.AppendLine();
		}
	}
}
