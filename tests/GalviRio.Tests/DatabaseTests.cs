using System;
using System.Collections.Generic;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Service;
using Xunit;

namespace GalviRio.Tests
{
    /// <summary>
    /// Rows written and read through FactoryDao services against the database that db/db.sh start
    /// runs (mappings and MySql.cfg.xml of GalviRio.NDBHelper). Codes are unique per run.
    /// </summary>
    public class DatabaseTests
    {
        private static readonly string Run = Guid.NewGuid().ToString("N").Substring(0, 10);

        [Fact]
        public void StationBaseInfo_SavedFoundByChainageAndDeletedByJob()
        {
            var service = FactoryDao.Instance().GetCpiiistabaseinfoService();
            string job = "J" + Run, line = "L" + Run;
            // In range on the left track, out of range, and in range on the right track only.
            var left = Station(job, line, "S1", 120.5m, 1);
            service.Create(left);
            service.Create(Station(job, line, "S2", 300m, 1));
            service.Create(Station(job, line, "S3", 110.25m, 2));

            IVo<object> found = service.FindByChainageAndLineCode(100, 200, line, 1, false);

            Assert.Equal(Code.SUCCESS, found.Code);
            var rows = (IList<Cpiiistabaseinfo>)found.Data;
            Assert.Single(rows);
            Assert.Equal(left.Id, rows[0].Id);
            Assert.Equal("S1", rows[0].CP3SBIStaName);
            Assert.Equal(120.5m, rows[0].CP3SBIMidDK);
            Assert.Equal(8, rows[0].CP3SBIStaPoints);

            service.DeleteByJobCode(job);
            Assert.Equal(Code.NOT_FOUND, service.FindByChainageAndLineCode(0, 1000, line, 0, true).Code);
        }

        [Fact]
        public void JobView_JoinsProjectAndRailway()
        {
            var factory = FactoryDao.Instance();
            var project = new Projectbaseinfo { PBProjectNo = "P" + Run, PBName = "Project " + Run, PBPrjType = "CPIII" };
            var railway = new Railwaybaseinfo { RWBRailWayNo = "R" + Run, RWBName = "Railway " + Run, RWBFatherNo = "F" + Run };
            var job = new Jobbaseinfo { JBJobCode = "J" + Run, JBProjectNo = project.PBProjectNo, JBLineCode = railway.RWBRailWayNo, JBObsEndDK = 12.5m };
            factory.GetProjectbaseinfoService().Create(project);
            factory.GetRailwaybaseinfoService().Create(railway);
            factory.GetJobbaseinfoService().Create(job);

            IVo<object> result = factory.GetViewJobbaseinfoService().GetByJobCode(job.JBJobCode);

            var view = (ViewJobbaseinfo)result.Data;
            Assert.Equal(Code.SUCCESS, result.Code);
            Assert.Equal(job.Id, view.Id);
            Assert.Equal(12.5m, view.JBObsEndDK);
            Assert.Equal(project.PBName, view.PBName);
            Assert.Equal("CPIII", view.PBPrjType);
            Assert.Equal(railway.RWBName, view.RWBName);
            Assert.Equal(railway.RWBFatherNo, view.RWBFatherNo);

            factory.GetJobbaseinfoService().Delete(job.Id);
            factory.GetRailwaybaseinfoService().Delete(railway.Id);
            factory.GetProjectbaseinfoService().Delete(project.Id);
        }

        private static Cpiiistabaseinfo Station(string job, string line, string name, decimal midDK, int staType)
        {
            return new Cpiiistabaseinfo
            {
                CP3SBIJobCode = job, CP3SBILineCode = line, CP3SBIStaName = name, CP3SBIMidDK = midDK,
                CP3SBIStaType = staType, CP3SBIJobType = "平面测量", CP3SBIStaPoints = 8, CP3SBIProjectNo = "P" + Run
            };
        }
    }
}
