-- Stand-in for the Discuz! forum (PHP, not rebuilt): its members table.
DROP DATABASE IF EXISTS discuz;
CREATE DATABASE discuz;
CREATE TABLE discuz.cdb_uc_members (uid INT PRIMARY KEY, username TEXT, password TEXT, email TEXT, regip TEXT, regdate INT, salt TEXT);
GRANT SELECT ON discuz.* TO discuz@localhost IDENTIFIED BY 'discuz';
