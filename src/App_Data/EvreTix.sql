DROP DATABASE IF EXISTS evretix;
CREATE DATABASE evretix;
USE evretix;
CREATE TABLE Users (UserID INT AUTO_INCREMENT PRIMARY KEY, UserName TEXT, UserPwd TEXT, salt TEXT, GroupID INT, Email TEXT, CheckNum TEXT, LastLoginIP TEXT);
CREATE TABLE UserBase (UserId INT PRIMARY KEY, UserFace TEXT, FaceWidth INT, FaceHeight INT);
CREATE TABLE UserGroup (GroupID INT AUTO_INCREMENT PRIMARY KEY, GroupName TEXT, IsDefault BOOL);
INSERT INTO UserGroup VALUES (1, '注册会员', 1);
GRANT ALL ON evretix.* TO evretix@localhost IDENTIFIED BY 'evretix';
