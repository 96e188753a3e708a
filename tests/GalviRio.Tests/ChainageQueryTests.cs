/*
 * Checks, against a live database, the chainage query that range adjustments start from and how
 * the station service reports failures. The theory inserts four stations, each with a height row,
 * under a fresh line and job code. It then queries chainage 900 to 1500 for one travel type and
 * compares the sorted station names, and its finally block deletes every row it created. The fact
 * shows that a query matching no rows and a query that cannot run return different codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalviRio.DataProcess;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Service;
using Xunit;

namespace GalviRio.Tests
{
    /// <summary>
    /// The chainage queries every range-based adjustment starts from (LevelAdjDataAccessor as
    /// LevelAdjBusinessLogic uses it): the stations Cpiiistabaseinfo indexes between two chainages
    /// on a line, filtered by travel type, then their Staadjhighbaseinfo rows. Needs the database
    /// (db/db.sh start).
    /// </summary>
    public class ChainageQueryTests
    {
        [Theory]
        [InlineData(0, new[] { "TS0", "TS1", "TS2" })] // up and down lines
        [InlineData(1, new[] { "TS0", "TS1" })]        // up line: station types 0 and 1
        [InlineData(2, new[] { "TS0", "TS2" })]        // down line: station types 0 and 2
        public void TravelType_SelectsStationsInRange(int travelType, string[] expected)
        {
            // Ten hex characters of a new GUID make the line and job codes unique to this run, so
            // rows from other runs or other cases cannot fall inside the queried line.
            string tag = Guid.NewGuid().ToString("N").Substring(0, 10);
            string lineCode = "L" + tag;
            string jobCode = "J" + tag;
            ICpiiistabaseinfoService stations = FactoryDao.Instance().GetCpiiistabaseinfoService();
            IStaadjhighbaseinfoService heights = FactoryDao.Instance().GetStaadjhighbaseinfoService();
            var created = new List<Cpiiistabaseinfo>();
            var createdHeights = new List<Staadjhighbaseinfo>();
            try
            {
                // TS3 is an up-line station outside the range.
                foreach (var s in new[] { Tuple.Create("TS0", 0, 1000M), Tuple.Create("TS1", 1, 1100M), Tuple.Create("TS2", 2, 1200M), Tuple.Create("TS3", 1, 3000M) })
                {
                    // The station row carries the chainage (CP3SBIMidDK) and station type that the
                    // query filters on; the project number is set to the line code.
                    created.Add(stations.Create(new Cpiiistabaseinfo
                    {
                        CP3SBILineCode = lineCode, CP3SBIJobCode = jobCode, CP3SBIStaName = s.Item1, CP3SBIStaType = s.Item2,
                        CP3SBIMidDK = s.Item3, CP3SBIJobType = "三角高程测量", CP3SBIProjectNo = lineCode
                    }).Data);
                    // Each station gets a height row with the same job code and station name, so
                    // every station the query keeps can show up by name in the result.
                    createdHeights.Add(heights.Create(new Staadjhighbaseinfo
                    {
                        SAHIJobCode = jobCode, SAHIStaName = s.Item1, SAHIPoint1 = s.Item1 + "A", SAHIPoint2 = s.Item1 + "B", SAHIH = 0.1M, SAHIDistance = 50M, SAHIStaNumber = 1
                    }).Data);
                }

                // The range 900 to 1500 holds TS0, TS1 and TS2 (1000, 1100, 1200) and leaves out
                // TS3 at 3000. Within it, travel type 1 keeps types 0 and 1, so the type-0 station
                // counts for either direction.
                List<Staadjhighbaseinfo> found = new LevelAdjDataAccessor().GetStaadjHighBaseInfos(900, 1500, lineCode, travelType);

                // Names are sorted before comparing because the query's row order is not part of
                // what is checked.
                Assert.Equal(expected, found.Select(r => r.SAHIStaName).OrderBy(n => n).ToArray());
            }
            finally
            {
                // Deletion runs in finally, so rows are removed even when the assertion fails;
                // height rows go first, then stations.
                foreach (var h in createdHeights) heights.Delete(h.Id);
                foreach (var c in created) stations.Delete(c.Id);
            }
        }

        [Fact]
        public void FailedQuery_IsAnErrorNotAnEmptyResult()
        {
            ICpiiistabaseinfoService stations = FactoryDao.Instance().GetCpiiistabaseinfoService();

            // No row has line code 'no line', so a valid query with an empty result gives
            // NOT_FOUND rather than success with an empty list.
            Assert.Equal(Code.NOT_FOUND, stations.FindAllBySql("select * from cpiiistabaseinfo where CP3SBI_LineCode = 'no line'").Code);
            // A query naming a column that does not exist fails in the database and gives
            // SYSTEM_ERROR, so callers can tell a broken query from an empty one by Code.
            Assert.Equal(Code.SYSTEM_ERROR, stations.FindAllBySql("select * from cpiiistabaseinfo where CP3SBI_NoColumn = 1").Code);
        }
    }
}
