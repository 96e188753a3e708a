-- The two databases and the user the program connects as (MySql.cfg.xml, MySqldyndata.cfg.xml).
CREATE DATABASE IF NOT EXISTS aqjc DEFAULT CHARACTER SET utf8 COLLATE utf8_general_ci;
CREATE DATABASE IF NOT EXISTS aqjcdyndata DEFAULT CHARACTER SET utf8 COLLATE utf8_general_ci;
CREATE USER IF NOT EXISTS 'aqjc'@'localhost' IDENTIFIED BY 'aqjc';
CREATE USER IF NOT EXISTS 'aqjc'@'127.0.0.1' IDENTIFIED BY 'aqjc';
GRANT ALL PRIVILEGES ON aqjc.* TO 'aqjc'@'localhost', 'aqjc'@'127.0.0.1';
GRANT ALL PRIVILEGES ON aqjcdyndata.* TO 'aqjc'@'localhost', 'aqjc'@'127.0.0.1';
