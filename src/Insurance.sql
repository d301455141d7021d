-- Insurance.mdb: the schema and first rows. The build makes the database file from this script
-- (a SQLite file, opened through the OleDb stand-in). Columns keep the order InputData relies on.
CREATE TABLE Invoice (InvoiceID INTEGER PRIMARY KEY AUTOINCREMENT, InvoiceDaiMa TEXT DEFAULT '', InvoiceNumber TEXT DEFAULT '',
  InDate DATETIME, InUserName TEXT DEFAULT '', OutDate DATETIME, OutUserName TEXT DEFAULT '', InvoiceState INTEGER DEFAULT 0,
  NoDate DATETIME, NoUserName TEXT DEFAULT '', LingPiaoRen TEXT DEFAULT '', LingPiaoRenName TEXT DEFAULT '',
  KaiPiaoDate DATETIME, JiDaDaiMa TEXT DEFAULT '', ShuiKongMa TEXT DEFAULT '', BuyDepartment TEXT DEFAULT '', BuyAddress TEXT DEFAULT '',
  BuyCardCode TEXT DEFAULT '', BuyTel TEXT DEFAULT '', MailDepartment TEXT DEFAULT '', MailAddress TEXT DEFAULT '', MailCardCode TEXT DEFAULT '',
  MailTel TEXT DEFAULT '', CarPai TEXT DEFAULT '', CarDengJi TEXT DEFAULT '', CarKind TEXT DEFAULT '', CarShiBie TEXT DEFAULT '',
  CarFactory TEXT DEFAULT '', CarManager TEXT DEFAULT '', FuKuanJinE DOUBLE, PaiMaiDepartment TEXT DEFAULT '', PaiMaiAddress TEXT DEFAULT '',
  PaiMaiNaShuiRenNumber TEXT DEFAULT '', PaiMaiBank TEXT DEFAULT '', PaiMaiBankTel TEXT DEFAULT '', ShiChang TEXT DEFAULT '',
  ShiChangNaShuiRenNumber TEXT DEFAULT '', ShiChangAddress TEXT DEFAULT '', ShiChangBank TEXT DEFAULT '', ShiChangBankTel TEXT DEFAULT '',
  BeiZhu TEXT DEFAULT '', QianZhang TEXT DEFAULT '', JingShouRen TEXT DEFAULT '', ShuoMing TEXT DEFAULT '', FuWuFei DOUBLE DEFAULT 0,
  ZengZhiShui DOUBLE DEFAULT 0, LianXiRen TEXT DEFAULT '', DaiBanRen TEXT DEFAULT '');
CREATE TABLE CaoGao (ID INTEGER PRIMARY KEY AUTOINCREMENT, KaiPiaoDate DATETIME, JiDaDaiMa TEXT DEFAULT '', ShuiKongMa TEXT DEFAULT '',
  BuyDepartment TEXT DEFAULT '', BuyCardCode TEXT DEFAULT '', BuyAddress TEXT DEFAULT '', BuyTel TEXT DEFAULT '', MailDepartment TEXT DEFAULT '',
  MailCardCode TEXT DEFAULT '', MailAddress TEXT DEFAULT '', MailTel TEXT DEFAULT '', CarPai TEXT DEFAULT '', CarDengJi TEXT DEFAULT '',
  CarKind TEXT DEFAULT '', CarShiBie TEXT DEFAULT '', CarFactory TEXT DEFAULT '', CarManager TEXT DEFAULT '', FuKuanJinE DOUBLE,
  PaiMaiDepartment TEXT DEFAULT '', PaiMaiAddress TEXT DEFAULT '', PaiMaiNaShuiRenNumber TEXT DEFAULT '', PaiMaiBank TEXT DEFAULT '',
  PaiMaiBankTel TEXT DEFAULT '', ShiChang TEXT DEFAULT '', ShiChangNaShuiRenNumber TEXT DEFAULT '', ShiChangAddress TEXT DEFAULT '',
  ShiChangBank TEXT DEFAULT '', ShiChangBankTel TEXT DEFAULT '', BeiZhu TEXT DEFAULT '', QianZhang TEXT DEFAULT '', JingShouRen TEXT DEFAULT '');
CREATE TABLE BaseSetup (bi TEXT, jine TEXT, erweima TEXT, taoda TEXT, DateFormat TEXT, IsPrintNumber TEXT, Zheng TEXT, Yuan TEXT,
  JiDaDaiMa TEXT, ShuiKongMa TEXT, WangLuoFaPiao TEXT, DaXieJine TEXT, XiaoXieJine TEXT, XiaoXieBehind TEXT);
INSERT INTO BaseSetup VALUES ('是','是','是','是','yyyy年MM月dd日','否','是','圆','是','是','否','是','￥','否');
CREATE TABLE PrintSetup (X DOUBLE, Y DOUBLE, Width INTEGER, Height INTEGER, MoRenPrinter TEXT DEFAULT '', FontSize DOUBLE, FontKind TEXT);
INSERT INTO PrintSetup VALUES (0, 0, 241, 178, '', 10.5, '宋体');
CREATE TABLE RowHeight (RowHeight DOUBLE);
INSERT INTO RowHeight VALUES (7.71);
CREATE TABLE ZuoBiao (ID INTEGER PRIMARY KEY, Name TEXT, X INTEGER, Width INTEGER);
INSERT INTO ZuoBiao VALUES (1,'发票号码',168,32),(2,'开票日期',26,40),(3,'机打代码/号码/机器编号',22,70),(4,'税控码',101,99),
  (5,'买方单位/个人',41,65),(6,'买方单位代码/身份证号码',146,54),(7,'买方住址',41,104),(8,'买方电话',158,42),
  (9,'卖方单位/个人',41,65),(10,'卖方单位代码/身份证号码',146,54),(11,'卖方住址',41,104),(12,'卖方电话',158,42),
  (13,'车牌照号',41,34),(14,'登记证号',94,41),(15,'车辆类型',158,42),(16,'车架号/车辆识别代码',41,34),(17,'厂牌型号',94,41),
  (18,'转入地车辆管理所名称',158,42),(19,'车价合计(大写)',41,104),(20,'车价合计(小写)',158,42),(21,'经营、拍卖单位',41,159),
  (22,'经营、拍卖单位地址',41,86),(23,'经营、拍卖单位纳税人识别号',146,54),(24,'经营、拍卖单位开户银行、帐号',41,116),
  (25,'经营、拍卖单位电话',170,30),(26,'二手车市场',41,61),(27,'二手车市场纳税人识别号',121,79),(28,'二手车市场地址',121,79),
  (29,'二手车市场开户银行、帐号',41,116),(30,'二手车市场电话',170,30),(31,'备注',18,182),(32,'开票单位(签章)',32,100),
  (33,'开票人',150,50),(34,'预留',41,100);
CREATE TABLE ZuoBiao_EWM (X DOUBLE, Y DOUBLE, Width INTEGER);
INSERT INTO ZuoBiao_EWM VALUES (2, -31, 6);
CREATE TABLE Users (UserName TEXT PRIMARY KEY, PWD TEXT, UserKind TEXT, RealName TEXT DEFAULT '', Tel TEXT DEFAULT '', Power TEXT,
  EndDate DATETIME, IsEnd INTEGER, DaiMaZhengLength INTEGER);
INSERT INTO Users VALUES ('admin','21232F297A57A5A743894AE4A801FC3','系统管理员','管理员','','1111001','2015-01-31',0,18);
CREATE TABLE Departmentname (departmentname TEXT DEFAULT '', yxq TEXT DEFAULT '');
INSERT INTO Departmentname VALUES ('','');
CREATE TABLE PreContent (MaiDepartment TEXT DEFAULT '', MaiCode TEXT DEFAULT '', MaiAddress TEXT DEFAULT '', MaiTel TEXT DEFAULT '',
  PaiDepartment TEXT DEFAULT '', PaiAddress TEXT DEFAULT '', PaiShiBieHao TEXT DEFAULT '', PaiBank TEXT DEFAULT '', PaiTel TEXT DEFAULT '',
  ShiChang TEXT DEFAULT '', ShiChangAddress TEXT DEFAULT '', ShiChangShiBieHao TEXT DEFAULT '', ShiChangBank TEXT DEFAULT '',
  ShiChangTel TEXT DEFAULT '', QiangZhang TEXT DEFAULT '', ManageName TEXT DEFAULT '');
INSERT INTO PreContent DEFAULT VALUES;
CREATE TABLE Setup_CarKind (ID INTEGER PRIMARY KEY AUTOINCREMENT, CarKind TEXT);
CREATE TABLE Setup_ChangPai (ID INTEGER PRIMARY KEY AUTOINCREMENT, ChangPai TEXT, XingHao TEXT DEFAULT '');
CREATE TABLE Setup_Manage (ID INTEGER PRIMARY KEY AUTOINCREMENT, ManageName TEXT);
CREATE TABLE Setup_PaiMaiDepartment (DepartmentName TEXT, DepartmentAddress TEXT DEFAULT '', ShiBieHao TEXT DEFAULT '', ZhangHao TEXT DEFAULT '', Tel TEXT DEFAULT '');
CREATE TABLE Setup_ShiChang (ShiChangName TEXT, ShiChangAddress TEXT DEFAULT '', ShiBieHao TEXT DEFAULT '', ZhangHao TEXT DEFAULT '', Tel TEXT DEFAULT '');
CREATE TABLE Setup_Buy (DepartmentName TEXT, DepartmentAddress TEXT DEFAULT '', CardCode TEXT DEFAULT '', Tel TEXT DEFAULT '');
CREATE TABLE Setup_Sale (DepartmentName TEXT, DepartmentAddress TEXT DEFAULT '', CardCode TEXT DEFAULT '', Tel TEXT DEFAULT '');
CREATE TABLE Setup_BeiZhu (ID INTEGER PRIMARY KEY AUTOINCREMENT, BeiZhu TEXT);
CREATE TABLE Setup_LianXiRen (ID INTEGER PRIMARY KEY AUTOINCREMENT, LianXiRen TEXT);
CREATE TABLE Setup_DaiBanRen (ID INTEGER PRIMARY KEY AUTOINCREMENT, DaiBanRen TEXT);
CREATE TABLE Setup_ShuiLv (ShuiLv DOUBLE, FuWuFeiLv DOUBLE);
INSERT INTO Setup_ShuiLv VALUES (2, 1);
CREATE TABLE Setup_MailCardLength (IsMailCard INTEGER, MailCardLength INTEGER);
INSERT INTO Setup_MailCardLength VALUES (0, 18);
