-- Views of database aqjc that the View*/V* classes of 004 map. Each joins its base rows to the
-- rows their prefixes name: job (JB_), project (PB_), railway (RWB_), unit (UD_), user (UDI_).

-- JB_WorkDate, JB_StartTime and JB_EndTime come from the job's window times (JB_TCStartTime/EndTime).
CREATE OR REPLACE SQL SECURITY INVOKER VIEW v_jobbaseinfo AS
SELECT j.*,
       LEFT(j.JB_TCStartTime, 10) AS JB_WorkDate,
       IFNULL(CAST(j.JB_TCStartTime AS DATETIME), '0001-01-01') AS JB_StartTime,
       IFNULL(CAST(j.JB_TCEndTime AS DATETIME), '0001-01-01') AS JB_EndTime,
       p.PB_Name, p.PB_ProjectNo, p.PB_RailWayNo, p.PB_PrjType, p.PB_KeySectionNo,
       r.RWB_Name, r.RWB_FatherNo, r.RWB_RailGrade
FROM jobbaseinfo j
LEFT JOIN projectbaseinfo p ON p.PB_ProjectNo = j.JB_ProjectNo
LEFT JOIN railwaybaseinfo r ON r.RWB_RailWayNo = j.JB_LineCode;

-- PointTravle_L/_R: how many of the station's matched points lie on the left / right track.
CREATE OR REPLACE SQL SECURITY INVOKER VIEW v_staadjbaseinfo AS
SELECT s.*,
       r.RWB_FatherNo, r.RWB_Name, p.PB_PrjType, p.PB_SubPrjType, j.JB_ProjectNo,
       (SELECT COUNT(*) FROM cpiiiordermatchinfo c WHERE c.COM_JobCode = s.SABI_JobCode
           AND c.COM_StationName = s.SABI_StaName AND c.COM_PointTravel = 'L') AS PointTravle_L,
       (SELECT COUNT(*) FROM cpiiiordermatchinfo c WHERE c.COM_JobCode = s.SABI_JobCode
           AND c.COM_StationName = s.SABI_StaName AND c.COM_PointTravel = 'R') AS PointTravle_R
FROM staadjbaseinfo s
LEFT JOIN jobbaseinfo j ON j.JB_JobCode = s.SABI_JobCode
LEFT JOIN projectbaseinfo p ON p.PB_ProjectNo = j.JB_ProjectNo
LEFT JOIN railwaybaseinfo r ON r.RWB_RailWayNo = j.JB_LineCode;

-- Only rows whose first point is a levelling point (levelnewinfo) of the father line.
CREATE OR REPLACE SQL SECURITY INVOKER VIEW v_staadjhighbaseinfo AS
SELECT s.*,
       l.LBP_Name, l.LBP_H, l.LBP_DK,
       p.PB_PrjType, p.PB_SubPrjType, r.RWB_FatherNo, r.RWB_Name
FROM staadjhighbaseinfo s
LEFT JOIN jobbaseinfo j ON j.JB_JobCode = s.SAHI_JobCode
LEFT JOIN projectbaseinfo p ON p.PB_ProjectNo = j.JB_ProjectNo
LEFT JOIN railwaybaseinfo r ON r.RWB_RailWayNo = j.JB_LineCode
JOIN levelnewinfo l ON l.LBP_Name = s.SAHI_Point1 AND l.LBP_RailWayNo = r.RWB_FatherNo;

-- COM_DK: chainage of the first point in the job's point matching; PointTravle_L/_R as above.
CREATE OR REPLACE SQL SECURITY INVOKER VIEW v_staadjleveldiffbaseinfo AS
SELECT s.*,
       IFNULL((SELECT c.COM_DK FROM cpiiiordermatchinfo c WHERE c.COM_JobCode = s.SAHI_JobCode
           AND c.COM_PointName = s.SAHI_Point1 LIMIT 1), 0) AS COM_DK,
       p.PB_PrjType, p.PB_SubPrjType, r.RWB_FatherNo, r.RWB_Name,
       (SELECT COUNT(*) FROM cpiiiordermatchinfo c WHERE c.COM_JobCode = s.SAHI_JobCode
           AND c.COM_StationName = s.SAHI_StaName AND c.COM_PointTravel = 'L') AS PointTravle_L,
       (SELECT COUNT(*) FROM cpiiiordermatchinfo c WHERE c.COM_JobCode = s.SAHI_JobCode
           AND c.COM_StationName = s.SAHI_StaName AND c.COM_PointTravel = 'R') AS PointTravle_R
FROM staadjhighbaseinfo s
LEFT JOIN jobbaseinfo j ON j.JB_JobCode = s.SAHI_JobCode
LEFT JOIN projectbaseinfo p ON p.PB_ProjectNo = j.JB_ProjectNo
LEFT JOIN railwaybaseinfo r ON r.RWB_RailWayNo = j.JB_LineCode;

-- ObsDate and Level (observation count * 10 + repeat count) come from the job's evaluation row;
-- the user (PWL_Man) gives the unit; the project is found by name.
CREATE OR REPLACE SQL SECURITY INVOKER VIEW v_inputpathwaylinear AS
SELECT w.*,
       u.UDI_Name,
       IFNULL(e.Evl_ObsDate, '0001-01-01') AS ObsDate,
       d.UD_UnitName, d.UD_UnitShortName, d.UD_UnitNo, d.UD_UnitTypeID,
       p.PB_ProjectNo, p.PB_RailWay, r.RWB_RailWayNo, r.RWB_RailType AS RWB_Type,
       IFNULL(e.Evl_Num, 0) AS Level
FROM inputpathwaylinear w
LEFT JOIN userdetaiinfo u ON u.UDI_No = w.PWL_Man
LEFT JOIN unitbaseinfo d ON d.UD_UnitNo = u.UDI_UnitNo
LEFT JOIN pathwayprojectinfo p ON p.PB_Name = w.PWL_PrjName
LEFT JOIN railwaybaseinfo r ON r.RWB_RailWayNo = p.PB_RailNo
LEFT JOIN pathwayevaluateinfo e ON e.Evl_JobCode = w.PWL_JobName;

CREATE OR REPLACE SQL SECURITY INVOKER VIEW v_railwayunitinfo AS
SELECT u.*,
       r.RWB_Name, r.RWB_FatherSon, r.RWB_FatherNo, d.UD_UnitName, d.UD_UnitGradeID
FROM railwayunitinfo u
LEFT JOIN railwaybaseinfo r ON r.RWB_RailWayNo = u.RU_RailWayNo
LEFT JOIN unitbaseinfo d ON d.UD_UnitNo = u.RU_UnitNo;

-- systemLineCode: the railway the project's line number names; type/lng/lat: its stored location.
CREATE OR REPLACE SQL SECURITY INVOKER VIEW v_pathwayprojectinfo AS
SELECT p.*,
       r.RWB_ID AS RWb_ID, r.RWB_Name, r.RWB_RailWayNo, r.RWB_RailType AS RWB_Type, r.RWB_Lenth,
       l.type, l.lng, l.lat, r.RWB_RailWayNo AS systemLineCode
FROM pathwayprojectinfo p
LEFT JOIN railwaybaseinfo r ON r.RWB_RailWayNo = p.PB_RailNo
LEFT JOIN pathway_project_location l ON l.projectNo = p.PB_ProjectNo;
