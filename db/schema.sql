-- Schema of the sample-registration module (PostgreSQL). Identifiers are quoted so that the
-- DataTables filled from them carry the column names the forms bind.

-- 系统字典: the combos bind a view over the whole table filtered on ParentDictID
create table "SysDict" (
  "DictID" serial primary key,
  "ParentDictID" varchar(10) not null,
  "DictName" varchar(100) not null,
  "Value" varchar(100) not null,
  "IsHaveDefault" int not null default 0,
  "SortNo" int not null default 0
);

-- 系统参数 and 用户参数
create table "SysParam" ("ParamName" varchar(100) primary key, "ParamValue" varchar(200) not null);
create table "SysUserParam" ("UserID" varchar(36) not null, "ParamName" varchar(100) not null,
  "ParamValue" varchar(200) not null, primary key ("UserID", "ParamName"));

-- 检测/报告周期: days after acceptance by test cause and category ('' / '0' = any)
create table "LsDuePeriod" ("TestCause" varchar(100) not null, "CateID" varchar(20) not null,
  "TestDays" int not null, "RepDays" int not null, primary key ("TestCause", "CateID"));

-- 客户: delegations, checked units and manufacturers
create table "LsClient" (
  "ClientID" serial primary key,
  "ClientName" varchar(200) not null,
  "PY" varchar(100),
  "Leader" varchar(50),
  "IsDelegation" boolean not null default false,
  "IsChecked" boolean not null default false,
  "IsManufactury" boolean not null default false
);
create view "LsDelegationName" as select "ClientID", "ClientName", "PY", "Leader" from "LsClient" where "IsDelegation";
create view "LSCheckedUnit" as select "ClientID", "ClientName", "PY", "Leader" from "LsClient" where "IsChecked";
create view "LsManufactury" as select "ClientID", "ClientName", "PY" from "LsClient" where "IsManufactury";
create table "LsClientAddress" ("AddressID" serial primary key, "ClientID" int not null references "LsClient",
  "Address" varchar(300) not null, "PostCode" varchar(20));
create table "LsClientContact" ("ContactID" serial primary key, "AddressID" int not null references "LsClientAddress",
  "LinkMan" varchar(50) not null, "Tel" varchar(50), "Fax" varchar(50));

-- 样品类别 (tree)
create table "LsSampCate" ("SCateID" varchar(20) primary key, "SCateName" varchar(100) not null,
  "ParentID" varchar(20) not null default '0', "Grade" int not null default 1, "PY" varchar(100));

create table "LsArea" ("AeaName" varchar(100) primary key);
create table "LsChargeScheme" ("ID" int primary key, "ChargeName" varchar(100) not null);
create table "LsColMan" ("ColManName" varchar(50) primary key);

-- 样品基本信息 (sample names by manufacturer)
create table "LsSampInfo" (
  "SampNo" varchar(36) primary key, "SampName" varchar(200) not null, "Manuf" varchar(200),
  "ScateID" varchar(20), "ScateName" varchar(100), "UserSampCate" varchar(100), "ColMethod" varchar(100),
  "Units" varchar(50), "ColArea" varchar(100), "Spec" varchar(100), "ColPosi" varchar(200),
  "ColLocation" varchar(200), "Untread" varchar(100), "SampPack" varchar(100), "InitState" varchar(100),
  "SampStatus" varchar(100), "TrafficTempe" varchar(50), "BatchNo" varchar(100), "KeepQualityTerm" varchar(100),
  "SaveCondition" varchar(100), "SampColor" varchar(50), "SampBrand" varchar(100), "ReserveTime" varchar(50),
  "ColTemp" varchar(50), "ColPressure" varchar(50), "ColLiuLiang" varchar(50), "ColLength" varchar(50)
);

-- 编号规则: ValueMember is the rule, e.g. YP{yyyyMMdd}{0000}; CurrentNo the last number given
create table "LsNumbering" ("NumberingID" varchar(20) not null, "DisplayMember" varchar(100) not null,
  "ValueMember" varchar(100) not null, "CurrentNo" int not null default 0, primary key ("NumberingID", "ValueMember"));
-- 预约编号
create table "LsReserveCode" ("Code" varchar(100) primary key, "NumberingID" varchar(20) not null,
  "ValueMember" varchar(100) not null, "UserID" varchar(36) not null, "ReserveDT" timestamp not null default now(),
  "IsUsed" boolean not null default false);

-- 受理单
create table "LsSampleAcceptInfo" (
  "AcceptID" varchar(36) primary key,
  "SampCode" varchar(100), "AcceptCode" varchar(100), "ContractNo" varchar(100),
  "AcceptDT" timestamp, "RepDue" timestamp, "TestDue" timestamp,
  "IsUrgent" boolean not null default false, "IsQualityCtrl" boolean not null default false,
  "IsShowFei" boolean not null default false,
  "Delegation" varchar(200), "DelegationLeader" varchar(50), "Addr" varchar(300),
  "Ppl" varchar(50), "Tel" varchar(50), "Fax" varchar(50), "PostCode" varchar(20),
  "ColFrom" varchar(200), "CheckedLeader" varchar(50), "CAddr" varchar(300),
  "CLinkman" varchar(50), "CTel" varchar(50), "CFax" varchar(50), "CPostCode" varchar(20),
  "Area" varchar(100), "ColMode" varchar(100), "DetermMode" varchar(100), "TestCause" varchar(100),
  "FetchRep" varchar(100), "TestFor" varchar(100), "IsEval" varchar(100), "StdType" varchar(100),
  "IsSubcon" varchar(100), "Claim" varchar(500), "ChargeName" varchar(100), "ChargeID" int,
  "IsNonStandard" varchar(100), "Tempe" varchar(50), "Humid" varchar(50),
  "Remark1" varchar(200), "Remark2" varchar(200), "Remark3" varchar(200), "Remark4" varchar(200), "Remark5" varchar(200),
  "RegManID" varchar(36), "RegManName" varchar(50), "FormConfigName" varchar(100),
  "State" int not null default 0, "SubmitDT" timestamp
);

-- 样品 (sub-samples of an acceptance)
create table "LsSampPub" (
  "SampGuID" varchar(36) primary key,
  "AcceptID" varchar(36) not null references "LsSampleAcceptInfo" on delete cascade,
  "SampCode" varchar(100), "SubCode" varchar(100), "SubIDSort" int not null default 0, "GroupNo" int,
  "SampName" varchar(200), "CateID" varchar(20), "CateNames" varchar(100), "Amount" varchar(50), "Unit" varchar(50),
  "SendBy" varchar(200), "Manuf" varchar(200), "ColMan" varchar(200), "ColRely" varchar(200), "Pack" varchar(100),
  "Spec" varchar(100), "ColPosi" varchar(200), "State" varchar(100), "Brand" varchar(100), "BatchNo" varchar(100),
  "InitState" varchar(100), "Tempe" varchar(50), "Untread" varchar(100), "SampColor" varchar(50),
  "DelegateNums" varchar(50), "SaveCondition" varchar(100), "SampNum" varchar(50), "KeepQualityTerm" varchar(100),
  "SceneCode" varchar(100), "FromBy" varchar(100), "SendMan" varchar(50), "ColMethod" varchar(100),
  "ColArea" varchar(100), "ColInstr" varchar(500), "ColInstrCode" varchar(500), "ColDate" timestamp,
  "ColLiuLiang" varchar(50), "ColPressure" varchar(50), "ColTemp" varchar(50), "ReserveTime" varchar(50),
  "PersonalName" varchar(50), "Sex" varchar(10), "Age" varchar(10), "UserSampCate" varchar(100),
  "SendDept" varchar(100), "SampSize" varchar(100), "ColLength" varchar(50), "ColLocation" varchar(200),
  "SendDate" timestamp, "Remark5" varchar(200), "Remark6" varchar(200), "Remark7" varchar(200),
  "Remark8" varchar(200), "Remark9" varchar(200)
);

-- 检测项目, 方法, 标准
create table "LsItem" ("ItemCode" varchar(20) primary key, "ParentItemCode" varchar(20) not null default '0',
  "ItemName" varchar(200) not null, "DeptName" varchar(100));
create table "LsMethod" ("MethodID" int primary key, "MethodName" varchar(200) not null, "MethodRuleGB" varchar(100),
  "MethodRule" varchar(200), "IsCANL" boolean not null default false, "IsCMA" boolean not null default false);
-- 方法关联: the methods an item may use in a category, with its standard values and department
create table "LsMethodLink" ("CateID" varchar(20) not null, "ItemCode" varchar(20) not null, "MethodID" int not null references "LsMethod",
  "IsDefault" boolean not null default false, "GBCode" varchar(100), "GBValue" varchar(100), "Unit" varchar(50),
  "ControlNo" varchar(50), "DeptName" varchar(100), primary key ("CateID", "ItemCode", "MethodID"));
-- 类别标准规定的项目
create table "LsCateStdItem" ("CateID" varchar(20) not null, "ItemCode" varchar(20) not null, primary key ("CateID", "ItemCode"));
create table "LsItemPrice" ("ChargeID" int not null, "ItemCode" varchar(20) not null, "Price" numeric(12,2) not null,
  primary key ("ChargeID", "ItemCode"));
-- 项目模板
create table "LsItemModel" ("MId" serial primary key, "ModelName" varchar(100) not null, "CateID" varchar(20) not null,
  "CateName" varchar(100));
create table "LsItemModelDetail" ("MId" int not null references "LsItemModel" on delete cascade, "ItemCode" varchar(20) not null,
  primary key ("MId", "ItemCode"));

-- 样品的检测项目
create table "LsSampItem" (
  "SampGuID" varchar(36) not null references "LsSampPub" on delete cascade, "ItemCode" varchar(20) not null,
  "ParentItemCode" varchar(20) not null default '0', "ItemName" varchar(200), "DeptName" varchar(100),
  "GBCode" varchar(100), "GBValue" varchar(100), "Unit" varchar(50), "ControlNo" varchar(50), "MethodID" int,
  "MethodName" varchar(200), "MethodRuleGB" varchar(100), "MethodRule" varchar(200),
  "IsCANL" boolean not null default false, "IsCMA" boolean not null default false, "Price" numeric(12,2),
  primary key ("SampGuID", "ItemCode")
);

-- 采样设备
create table "LsInstr" ("InstrCode" varchar(50) primary key, "InstrName" varchar(200) not null);
create table "LsSampColInstr" ("SampGuID" varchar(36) not null references "LsSampPub" on delete cascade,
  "InstrCode" varchar(50) not null, "InstrName" varchar(200), primary key ("SampGuID", "InstrCode"));

-- 样品分配
create table "LsSampDist" ("DistID" varchar(36) primary key,
  "SampGuID" varchar(36) not null references "LsSampPub" on delete cascade, "DeptName" varchar(100) not null,
  "Quantity" int not null default 1);

-- 报告模板
create table "LsRptTemplate" ("TemplateID" serial primary key, "RptType" varchar(50) not null, "CateID" varchar(20) not null default '不限',
  "TemplateName" varchar(100) not null, "ModuleName" varchar(50) not null default '样品登记');

-- 字典数据 (ParentDictID as the form names them); IsHaveDefault=1 marks the default of a list
insert into "SysDict" ("ParentDictID", "DictName", "Value", "IsHaveDefault", "SortNo") values
 ('0301','无色','无色',1,1), ('0301','白色','白色',0,2), ('0301','黄色','黄色',0,3),
 ('0302','固体','固体',1,1), ('0302','液体','液体',0,2), ('0302','气体','气体',0,3),
 ('0303','检验报告','检验报告',1,1), ('0303','检测报告','检测报告',0,2),
 ('0304','委托检验','委托检验',1,1), ('0304','监督抽查','监督抽查',0,2), ('0304','复检','复检',0,3),
 ('0305','送样','送样',1,1), ('0305','抽样','抽样',0,2),
 ('0306','退样','退样',0,1), ('0306','不退样','不退样',1,2),
 ('0307','自取','自取',1,1), ('0307','邮寄','邮寄',0,2),
 ('0310','完好','完好',1,1), ('0310','破损','破损',0,2),
 ('0312','袋装','袋装',1,1), ('0312','瓶装','瓶装',0,2), ('0312','盒装','盒装',0,3),
 ('0314','g','g',0,1), ('0314','kg','kg',0,2), ('0314','ml','ml',0,3), ('0314','件','件',1,4),
 ('0315','国家标准','国家标准',1,1), ('0315','行业标准','行业标准',0,2), ('0315','企业标准','企业标准',0,3),
 ('0318','常温','常温',1,1), ('0318','冷藏','冷藏',0,2), ('0318','冷冻','冷冻',0,3),
 ('0319','6个月','6个月',0,1), ('0319','12个月','12个月',1,2),
 ('0322','评价','1',0,1), ('0322','不评价','0',1,2),
 ('0323','按标准判定','按标准判定',1,1), ('0323','不判定','不判定',0,2),
 ('0324','不分包','0',1,1), ('0324','分包','1',0,2),
 ('0327','食品','食品',1,1), ('0327','环境','环境',0,2),
 ('0332','小','小',0,1), ('0332','中','中',1,2), ('0332','大','大',0,3),
 ('0333','GB/T 5009','GB/T 5009',0,1), ('0333','HJ 494','HJ 494',0,2),
 ('0334','随机抽样','随机抽样',1,1), ('0334','分层抽样','分层抽样',0,2),
 ('0335','生产区','生产区',1,1), ('0335','流通区','流通区',0,2),
 ('0336','备注一甲','A1',1,1), ('0336','备注一乙','A2',0,2),
 ('0337','备注二甲','B1',1,1), ('0337','备注二乙','B2',0,2),
 ('0338','备注三甲','C1',1,1), ('0338','备注三乙','C2',0,2),
 ('0339','备注四甲','D1',1,1), ('0339','备注四乙','D2',0,2),
 ('0340','检测用','检测用',1,1), ('0340','留样用','留样用',0,2),
 ('0341','无影响','无影响',1,1), ('0341','有影响','有影响',0,2),
 ('0342','3个月','3个月',1,1), ('0342','6个月','6个月',0,2),
 ('0343','普通样品','普通样品',1,1), ('0343','特殊样品','特殊样品',0,2),
 ('14','委托送样','委托送样',1,1), ('14','现场抽样','现场抽样',0,2),
 ('31','否','0',1,1), ('31','是','1',0,2);

insert into "SysParam" ("ParamName", "ParamValue") values
 ('AutoSampInfoBymanufactureSampName', '0'),
 ('IsErrorPrint', '1');  -- 留样标签: 1 允许打印

-- 默认周期: any test cause, any category
insert into "LsDuePeriod" ("TestCause", "CateID", "TestDays", "RepDays") values ('', '0', 5, 7);

insert into "LsNumbering" ("NumberingID", "DisplayMember", "ValueMember", "CurrentNo") values
 ('SampCode', '样品编号(YP年月日+4位)', 'YP{yyyyMMdd}{0000}', 0),
 ('SampCode', '样品编号(S年+5位)', 'S{yyyy}{00000}', 0),
 ('AcceptCode', '受理编号(SL年月+4位)', 'SL{yyyyMM}{0000}', 0);

insert into "LsChargeScheme" ("ID", "ChargeName") values (1, '标准收费'), (2, '优惠收费');
