-- 企业资源管理平台数据库：表结构与初始数据（用户 admin，密码 admin）
CREATE TABLE Users (ID INTEGER PRIMARY KEY AUTOINCREMENT, UserName nvarchar(50) NOT NULL UNIQUE, [PassWord] nvarchar(50) NOT NULL DEFAULT '123456',
  Sex bit, UserAge nvarchar(10), UserBrith nvarchar(20), UserPos nvarchar(20), UserTel nvarchar(20), Part nvarchar(20), Address nvarchar(200));
CREATE TABLE Authority (ID INTEGER PRIMARY KEY AUTOINCREMENT, NodeText nvarchar(50), NodeURL nvarchar(200), NodeImage nvarchar(200), NodeDes nvarchar(200), ParentID nvarchar(10));
CREATE TABLE UserPermissions (ID INTEGER PRIMARY KEY AUTOINCREMENT, UserID int, AuthorityID int);
CREATE TABLE Announcement (ID INTEGER PRIMARY KEY AUTOINCREMENT, Title nvarchar(100), Contents ntext, Author nvarchar(50), ReleaseTime datetime DEFAULT (datetime('now','localtime')));
CREATE TABLE mail (ID INTEGER PRIMARY KEY AUTOINCREMENT, Recipients nvarchar(50), Theme nvarchar(100), Senduser nvarchar(50), MailContents ntext,
  SendTime datetime DEFAULT (datetime('now','localtime')), UserState int DEFAULT 0, ReState int DEFAULT 0, State int DEFAULT 0);
CREATE TABLE UserLeave (ID INTEGER PRIMARY KEY AUTOINCREMENT, UserID int, LeaveRea ntext, ApplicationTime datetime DEFAULT (datetime('now','localtime')),
  Applicationstate nvarchar(20), Note ntext, UserName nvarchar(50), UserPos nvarchar(20), UserPart nvarchar(20));
CREATE TABLE WorkPlan (ID INTEGER PRIMARY KEY AUTOINCREMENT, Theme nvarchar(100), Contents ntext, AddUser nvarchar(50), AddTime datetime DEFAULT (datetime('now','localtime')));
CREATE TABLE WorkPro (ID INTEGER PRIMARY KEY AUTOINCREMENT, Theme nvarchar(100), Contents ntext, AddUser nvarchar(50), AddTime datetime DEFAULT (datetime('now','localtime')));
CREATE TABLE ProIn (ID INTEGER PRIMARY KEY AUTOINCREMENT, ProName nvarchar(50), ProStyle nvarchar(50), ProCount nvarchar(20), ProPrice nvarchar(20),
  ProPerName nvarchar(50), ProPerInName nvarchar(50), ProInTime datetime DEFAULT (datetime('now','localtime')));
CREATE TABLE ProOut (ID INTEGER PRIMARY KEY AUTOINCREMENT, ProName nvarchar(50), ProCount nvarchar(20), PersonName nvarchar(50), ProOutPreName nvarchar(50),
  ProOutTime datetime DEFAULT (datetime('now','localtime')));

INSERT INTO Users (ID, UserName, [PassWord], Sex, UserAge, UserPos, Part) VALUES (1, 'admin', 'admin', 1, '30', '部门主管', '人事部');

INSERT INTO Authority (ID, NodeText, NodeURL, NodeDes, ParentID) VALUES
 (1, '人事管理', '', '员工、权限与离职', '0'),
 (2, '工作管理', '', '工作计划与总结', '0'),
 (3, '通知公告', '', '公告的发布与管理', '0'),
 (4, '内部邮件', '', '写邮件、收件箱、发件箱', '0'),
 (5, '库房管理', '', '入库、出库与盘点', '0'),
 (6, '个人设置', '', '修改密码', '0'),
 (7, '员工录入', 'UserInput.aspx', '添加员工', '1'),
 (8, '员工查询', 'UserSelect.aspx', '查询员工并设置权限', '1'),
 (9, '员工管理', 'UsersMangent.aspx', '修改与删除员工', '1'),
 (10, '离职申请', 'LeaveApp.aspx', '提交离职申请', '1'),
 (11, '离职审核', 'UserLeave.aspx', '审核离职申请', '1'),
 (12, '工作计划', 'WorkPro.aspx', '每周工作计划', '2'),
 (13, '工作总结', 'WorkPlan.aspx', '每周工作总结', '2'),
 (14, '发布公告', 'AnnouncementAdd.aspx', '发布通知公告', '3'),
 (15, '公告管理', 'AnnouncementManagement.aspx', '查询、修改与删除公告', '3'),
 (16, '写邮件', 'SendMessage.aspx', '发送内部邮件', '4'),
 (17, '收件箱', 'inbox.aspx', '收到的邮件', '4'),
 (18, '发件箱', 'outbox.aspx', '发出的邮件', '4'),
 (19, '产品入库', 'ProductIn.aspx', '登记入库', '5'),
 (20, '产品出库', 'ProductOut.aspx', '登记出库', '5'),
 (21, '库存盘点', 'Stock_taking.aspx', '库存与出入库记录', '5'),
 (22, '修改密码', 'UpdatePassword.aspx', '修改登录密码', '6');

INSERT INTO UserPermissions (UserID, AuthorityID) SELECT 1, ID FROM Authority;
