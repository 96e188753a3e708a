-- Stored procedure of database aqjc that StoredProJobgpsdatainfoService calls:
-- the GPS points of a line (its own code or its father line's) within a chainage range.
DELIMITER //
CREATE OR REPLACE PROCEDURE p_jobgpsdatainfo(IN p_lineCode VARCHAR(60), IN p_startDk DOUBLE, IN p_endDk DOUBLE)
SQL SECURITY INVOKER
BEGIN
    SELECT g.JDGPS_ID, g.JDGPS_ProjectNo, g.JDGPS_Name, g.JDGPS_X, g.JDGPS_Y, g.JDGPS_Mx, g.JDGPS_My,
           g.JDGPS_Mp, g.JDGPS_E, g.JDGPS_F, g.JDGPS_T, g.JDGPS_SpliteID,
           IFNULL(g.JDGPS_DK, 0) AS SABI_StaDK, r.RWB_FatherNo, r.RWB_Name
    FROM jobgpsdatainfo g
    LEFT JOIN railwaybaseinfo r ON r.RWB_RailWayNo = g.JDGPS_LineCode
    WHERE (g.JDGPS_LineCode = p_lineCode OR r.RWB_FatherNo = p_lineCode)
      AND g.JDGPS_DK >= p_startDk AND g.JDGPS_DK <= p_endDk
    ORDER BY g.JDGPS_DK;
END //
DELIMITER ;
