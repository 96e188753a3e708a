using System;
using System.Collections.Generic;

namespace Core_Algorithm_CLibrary_Native
{
	/// <summary>
	/// What is read off the observations without adjusting them: the segments (repeated runs of
	/// one pair of points combined), the forward / backward pairs and Md, and the closures of the
	/// lines between known points and of the independent loops. Closures are in mm, lengths in km.
	/// </summary>
	internal class LevelObservationAnalysis
	{
		private readonly List<ElevationDifference> m_diffs;
		private readonly List<KnownHeightPoint> m_knHeights;

		/// <summary>
		/// Runs of one pair of points, in the order the pairs first occur; the first run gives the
		/// direction sp → ep.
		/// </summary>
		private List<List<ElevationDifference>> m_groups;

		internal LevelObservationAnalysis(List<ElevationDifference> diffs, List<KnownHeightPoint> knHeights)
		{
			m_diffs = diffs ?? new List<ElevationDifference>();
			m_knHeights = knHeights ?? new List<KnownHeightPoint>();
		}

		private List<List<ElevationDifference>> Groups()
		{
			if (m_groups == null)
			{
				m_groups = new List<List<ElevationDifference>>();
				Dictionary<string, List<ElevationDifference>> byPair = new Dictionary<string, List<ElevationDifference>>();
				foreach (ElevationDifference d in m_diffs)
				{
					string key = string.CompareOrdinal(d.sp, d.ep) <= 0 ? d.sp + "\u0001" + d.ep : d.ep + "\u0001" + d.sp;
					List<ElevationDifference> group;
					if (!byPair.TryGetValue(key, out group))
					{
						group = new List<ElevationDifference>();
						byPair.Add(key, group);
						m_groups.Add(group);
					}
					group.Add(d);
				}
			}
			return m_groups;
		}

		/// <summary>
		/// 测段高差: one record per pair of points, sp → ep of its first run; the mean of the runs
		/// (a run in the other direction with its sign turned), their mean length and mean station
		/// count.
		/// </summary>
		internal List<ElevationDifference> GetLevelDiffObs()
		{
			List<ElevationDifference> list = new List<ElevationDifference>();
			foreach (List<ElevationDifference> group in Groups())
			{
				ElevationDifference first = group[0];
				double h = 0.0;
				double dist = 0.0;
				double staNum = 0.0;
				foreach (ElevationDifference d in group)
				{
					h += d.sp == first.sp ? d.diffValue : -d.diffValue;
					dist += d.dist;
					staNum += d.staNum;
				}
				list.Add(new ElevationDifference
				{
					sp = first.sp,
					ep = first.ep,
					diffValue = h / group.Count,
					dist = dist / group.Count,
					staNum = (int)Math.Round(staNum / group.Count)
				});
			}
			return list;
		}

		/// <summary>
		/// 对向观测: the pairs of points run in both directions. diffValue is the mean of the forward
		/// mean and the turned backward mean, dist the mean length, levelDiffs the single runs.
		/// </summary>
		internal List<OppositeElevationDifference> GetOppsiteDiffObs()
		{
			List<OppositeElevationDifference> list = new List<OppositeElevationDifference>();
			foreach (List<ElevationDifference> group in Groups())
			{
				double forward;
				double backward;
				if (!ForwardBackward(group, out forward, out backward))
				{
					continue;
				}
				OppositeElevationDifference opp = new OppositeElevationDifference();
				opp.sp = group[0].sp;
				opp.ep = group[0].ep;
				opp.diffValue = (forward - backward) / 2.0;
				double dist = 0.0;
				foreach (ElevationDifference d in group)
				{
					dist += d.dist;
					opp.levelDiffs.Add(d);
				}
				opp.dist = dist / group.Count;
				list.Add(opp);
			}
			return list;
		}

		/// <summary>
		/// Means of the runs in the direction of the first run and of those against it (as
		/// observed); false when the pair was run one way only.
		/// </summary>
		private static bool ForwardBackward(List<ElevationDifference> group, out double forward, out double backward)
		{
			string sp = group[0].sp;
			forward = 0.0;
			backward = 0.0;
			int nf = 0;
			int nb = 0;
			foreach (ElevationDifference d in group)
			{
				if (d.sp == sp)
				{
					forward += d.diffValue;
					nf++;
				}
				else
				{
					backward += d.diffValue;
					nb++;
				}
			}
			if (nf == 0 || nb == 0)
			{
				return false;
			}
			forward /= nf;
			backward /= nb;
			return true;
		}

		/// <summary>
		/// 往返测不符值 Δ = forward + backward of a pair, in mm.
		/// </summary>
		internal static double Discrepancy(OppositeElevationDifference opp)
		{
			List<ElevationDifference> group = new List<ElevationDifference>(opp.levelDiffs);
			if (group.Count == 0)
			{
				return 0.0;
			}
			double forward;
			double backward;
			ForwardBackward(group, out forward, out backward);
			return (forward + backward) * 1000.0;
		}

		/// <summary>
		/// 每公里高差偶然中误差 Md = √([ΔΔ/R] / (4n)) in mm, Δ in mm, R in km, n the number of pairs;
		/// 0 without pairs.
		/// </summary>
		internal static double CalMd(List<OppositeElevationDifference> opposites)
		{
			if (opposites == null || opposites.Count == 0)
			{
				return 0.0;
			}
			double sum = 0.0;
			foreach (OppositeElevationDifference opp in opposites)
			{
				double delta = Discrepancy(opp);
				sum += opp.dist > 0 ? delta * delta / opp.dist : delta * delta;
			}
			return Math.Sqrt(sum / (4.0 * opposites.Count));
		}

		#region closures

		/// <summary>
		/// The network of segments: points, and per point the incident segments.
		/// </summary>
		private List<ElevationDifference> m_edges;
		private Dictionary<string, int> m_index;
		private List<string> m_names;
		private List<List<int>> m_adj;
		private double[] m_dist;
		private int[] m_via;
		private bool[] m_done;

		private void BuildGraph()
		{
			if (m_edges != null)
			{
				return;
			}
			if (m_diffs.Count == 0)
			{
				// No closures without observations: the callers answer the exception.
				throw new InvalidOperationException(OperationInterface.ERROR_CODE_TO_STR(CoordinateErrorCode.NoObservation));
			}
			m_edges = new List<ElevationDifference>();
			foreach (ElevationDifference d in GetLevelDiffObs())
			{
				if (d.sp != d.ep)
				{
					m_edges.Add(d);
				}
			}
			m_index = new Dictionary<string, int>();
			m_names = new List<string>();
			m_adj = new List<List<int>>();
			for (int k = 0; k < m_edges.Count; k++)
			{
				m_adj[Node(m_edges[k].sp)].Add(k);
				m_adj[Node(m_edges[k].ep)].Add(k);
			}
		}

		private int Node(string name)
		{
			int i;
			if (!m_index.TryGetValue(name, out i))
			{
				i = m_names.Count;
				m_index.Add(name, i);
				m_names.Add(name);
				m_adj.Add(new List<int>());
			}
			return i;
		}

		private int Other(int edge, int node)
		{
			int s = m_index[m_edges[edge].sp];
			return s == node ? m_index[m_edges[edge].ep] : s;
		}

		/// <summary>
		/// Length used to pick the shortest paths: the segment length, plus a little per segment
		/// so that of equal lengths the path with fewer segments wins.
		/// </summary>
		private double EdgeLength(int edge)
		{
			return Math.Max(m_edges[edge].dist, 0.0) + 1E-6;
		}

		/// <summary>
		/// Shortest path from one point to another without the excluded segment, as the list of
		/// segments walked; null when there is none.
		/// </summary>
		private List<int> ShortestPath(int from, int to, int excluded)
		{
			int count = m_names.Count;
			if (m_dist == null || m_dist.Length != count)
			{
				m_dist = new double[count];
				m_via = new int[count];
				m_done = new bool[count];
				for (int i = 0; i < count; i++)
				{
					m_dist[i] = double.PositiveInfinity;
				}
			}
			// Only the points reached are reset afterwards, so a search near its start stays cheap.
			List<int> touched = new List<int>();
			SortedSet<Tuple<double, int>> open = new SortedSet<Tuple<double, int>>();
			m_dist[from] = 0.0;
			touched.Add(from);
			open.Add(Tuple.Create(0.0, from));
			while (open.Count > 0)
			{
				Tuple<double, int> top = open.Min;
				open.Remove(top);
				int a = top.Item2;
				if (m_done[a])
				{
					continue;
				}
				m_done[a] = true;
				if (a == to)
				{
					break;
				}
				foreach (int k in m_adj[a])
				{
					if (k == excluded)
					{
						continue;
					}
					int b = Other(k, a);
					double nd = m_dist[a] + EdgeLength(k);
					if (!m_done[b] && nd < m_dist[b])
					{
						if (double.IsPositiveInfinity(m_dist[b]))
						{
							touched.Add(b);
						}
						m_dist[b] = nd;
						m_via[b] = k;
						open.Add(Tuple.Create(nd, b));
					}
				}
			}
			List<int> path = null;
			if (m_done[to])
			{
				path = new List<int>();
				for (int node = to; node != from; node = Other(m_via[node], node))
				{
					path.Add(m_via[node]);
				}
				path.Reverse();
			}
			foreach (int i in touched)
			{
				m_dist[i] = double.PositiveInfinity;
				m_done[i] = false;
			}
			return path;
		}

		/// <summary>
		/// Walks the segments from a point: the points passed, the length, and the sum of the height
		/// differences in the direction walked (m).
		/// </summary>
		private LevelClosedInfo Walk(int from, List<int> path, out double sumH)
		{
			LevelClosedInfo info = new LevelClosedInfo();
			int node = from;
			info.pointNames.Add(m_names[node]);
			sumH = 0.0;
			foreach (int k in path)
			{
				ElevationDifference d = m_edges[k];
				sumH += m_index[d.sp] == node ? d.diffValue : -d.diffValue;
				info.lineLength += d.dist;
				node = Other(k, node);
				info.pointNames.Add(m_names[node]);
			}
			return info;
		}

		/// <summary>
		/// 附合路线闭合差: each known point (in the order given) is joined by the shortest path to the
		/// last known point before it that lies in the same part of the network;
		/// W = Σh - (H(end) - H(start)).
		/// </summary>
		internal List<LevelClosedInfo> LineClosure()
		{
			BuildGraph();
			List<LevelClosedInfo> list = new List<LevelClosedInfo>();
			List<int> knowns = new List<int>();
			List<double> heights = new List<double>();
			foreach (KnownHeightPoint k in m_knHeights)
			{
				int node;
				if (k.pName != null && m_index.TryGetValue(k.pName, out node) && !knowns.Contains(node))
				{
					knowns.Add(node);
					heights.Add(k.h);
				}
			}
			for (int j = 1; j < knowns.Count; j++)
			{
				for (int i = j - 1; i >= 0; i--)
				{
					List<int> path = ShortestPath(knowns[i], knowns[j], -1);
					if (path == null)
					{
						continue;
					}
					double sumH;
					LevelClosedInfo info = Walk(knowns[i], path, out sumH);
					info.closedError = (sumH - (heights[j] - heights[i])) * 1000.0;
					list.Add(info);
					break;
				}
			}
			return list;
		}

		/// <summary>
		/// 环闭合差 of a set of independent loops (as many as segments - points + parts). The
		/// candidates are, per segment, the shortest loop through it, shortest first; each is kept if
		/// it is not a sum (mod 2) of the loops kept before. Fundamental loops of a spanning tree
		/// follow in case those do not make up the full set. W = Σh around the loop; the first point
		/// closes the list of points.
		/// </summary>
		internal List<LevelClosedInfo> LoopClosure()
		{
			BuildGraph();
			List<LevelClosedInfo> list = new List<LevelClosedInfo>();
			int needed = m_edges.Count - m_names.Count + Parts();
			if (needed <= 0)
			{
				return list;
			}
			List<List<int>> candidates = new List<List<int>>();
			List<double> lengths = new List<double>();
			HashSet<int> bridges = Bridges();
			for (int k = 0; k < m_edges.Count; k++)
			{
				if (bridges.Contains(k))
				{
					continue;
				}
				List<int> path = ShortestPath(m_index[m_edges[k].ep], m_index[m_edges[k].sp], k);
				if (path == null)
				{
					continue;
				}
				path.Insert(0, k);
				double length = 0.0;
				foreach (int e in path)
				{
					length += EdgeLength(e);
				}
				candidates.Add(path);
				lengths.Add(length);
			}
			List<int> order = new List<int>();
			for (int i = 0; i < candidates.Count; i++)
			{
				order.Add(i);
			}
			order.Sort((a, b) => lengths[a] != lengths[b] ? lengths[a].CompareTo(lengths[b]) : a.CompareTo(b));
			Dictionary<int, SortedSet<int>> basis = new Dictionary<int, SortedSet<int>>();
			foreach (int i in order)
			{
				if (basis.Count >= needed)
				{
					break;
				}
				AddLoop(candidates[i], basis, list);
			}
			if (basis.Count < needed)
			{
				foreach (List<int> loop in FundamentalLoops())
				{
					if (basis.Count >= needed)
					{
						break;
					}
					AddLoop(loop, basis, list);
				}
			}
			return list;
		}

		/// <summary>
		/// Keeps the loop (segments in walking order, the first segment walked sp → ep) if it is
		/// independent of the kept ones.
		/// </summary>
		private void AddLoop(List<int> loop, Dictionary<int, SortedSet<int>> basis, List<LevelClosedInfo> list)
		{
			SortedSet<int> vector = new SortedSet<int>(loop);
			while (vector.Count > 0)
			{
				SortedSet<int> row;
				if (!basis.TryGetValue(vector.Max, out row))
				{
					break;
				}
				vector.SymmetricExceptWith(row);
			}
			if (vector.Count == 0)
			{
				return;
			}
			basis.Add(vector.Max, vector);
			double sumH;
			LevelClosedInfo info = Walk(m_index[m_edges[loop[0]].sp], loop, out sumH);
			info.closedError = sumH * 1000.0;
			list.Add(info);
		}

		private int Parts()
		{
			int count = m_names.Count;
			bool[] seen = new bool[count];
			int parts = 0;
			for (int i = 0; i < count; i++)
			{
				if (seen[i])
				{
					continue;
				}
				parts++;
				Stack<int> stack = new Stack<int>();
				stack.Push(i);
				seen[i] = true;
				while (stack.Count > 0)
				{
					int a = stack.Pop();
					foreach (int k in m_adj[a])
					{
						int b = Other(k, a);
						if (!seen[b])
						{
							seen[b] = true;
							stack.Push(b);
						}
					}
				}
			}
			return parts;
		}

		/// <summary>
		/// Segments on no loop (bridges), found by depth-first low-link numbers.
		/// </summary>
		private HashSet<int> Bridges()
		{
			int count = m_names.Count;
			int[] order = new int[count];
			int[] low = new int[count];
			int[] viaEdge = new int[count];
			int[] next = new int[count];
			for (int i = 0; i < count; i++)
			{
				order[i] = -1;
			}
			HashSet<int> bridges = new HashSet<int>();
			int counter = 0;
			for (int root = 0; root < count; root++)
			{
				if (order[root] >= 0)
				{
					continue;
				}
				Stack<int> stack = new Stack<int>();
				order[root] = low[root] = counter++;
				viaEdge[root] = -1;
				next[root] = 0;
				stack.Push(root);
				while (stack.Count > 0)
				{
					int a = stack.Peek();
					if (next[a] < m_adj[a].Count)
					{
						int k = m_adj[a][next[a]++];
						if (k == viaEdge[a])
						{
							continue;
						}
						int b = Other(k, a);
						if (order[b] < 0)
						{
							order[b] = low[b] = counter++;
							viaEdge[b] = k;
							next[b] = 0;
							stack.Push(b);
						}
						else
						{
							low[a] = Math.Min(low[a], order[b]);
						}
					}
					else
					{
						stack.Pop();
						if (viaEdge[a] >= 0)
						{
							int parent = Other(viaEdge[a], a);
							low[parent] = Math.Min(low[parent], low[a]);
							if (low[a] > order[parent])
							{
								bridges.Add(viaEdge[a]);
							}
						}
					}
				}
			}
			return bridges;
		}

		/// <summary>
		/// Per segment off a breadth-first spanning tree: that segment and the tree path back.
		/// </summary>
		private List<List<int>> FundamentalLoops()
		{
			int count = m_names.Count;
			int[] viaEdge = new int[count];
			int[] depth = new int[count];
			for (int i = 0; i < count; i++)
			{
				viaEdge[i] = -2;
			}
			bool[] inTree = new bool[m_edges.Count];
			for (int root = 0; root < count; root++)
			{
				if (viaEdge[root] != -2)
				{
					continue;
				}
				viaEdge[root] = -1;
				Queue<int> queue = new Queue<int>();
				queue.Enqueue(root);
				while (queue.Count > 0)
				{
					int a = queue.Dequeue();
					foreach (int k in m_adj[a])
					{
						int b = Other(k, a);
						if (viaEdge[b] == -2)
						{
							viaEdge[b] = k;
							depth[b] = depth[a] + 1;
							inTree[k] = true;
							queue.Enqueue(b);
						}
					}
				}
			}
			List<List<int>> loops = new List<List<int>>();
			for (int k = 0; k < m_edges.Count; k++)
			{
				if (inTree[k])
				{
					continue;
				}
				// sp → ep over segment k, then from ep back up the tree and down to sp
				int a = m_index[m_edges[k].ep];
				int b = m_index[m_edges[k].sp];
				List<int> up = new List<int>();
				List<int> down = new List<int>();
				while (a != b)
				{
					if (depth[a] >= depth[b])
					{
						up.Add(viaEdge[a]);
						a = Other(viaEdge[a], a);
					}
					else
					{
						down.Add(viaEdge[b]);
						b = Other(viaEdge[b], b);
					}
				}
				down.Reverse();
				List<int> loop = new List<int> { k };
				loop.AddRange(up);
				loop.AddRange(down);
				loops.Add(loop);
			}
			return loops;
		}

		#endregion
	}
}
