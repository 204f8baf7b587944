-- Replaces the budget server's database: the tables the DataCompare module reads (budget subjects and
-- projects, accounting subjects, auxiliary items, account books), the examine table for submitted
-- comparisons and the comparison templates. Idempotent: drops and recreates everything, including the
-- mapping tables that approvals create (SaveTableName of the templates).
-- ASCII identifiers with capitals are double-quoted so they come back exactly as written.

set client_min_messages = warning;

drop table if exists 对照表_预算科目与会计科目;
drop table if exists 对照表_预算项目与辅助项目;
drop table if exists 对照表_预算项目与会计科目;
drop table if exists 预算科目;
drop table if exists 预算项目;
drop table if exists 会计科目;
drop table if exists 会计辅助项目;
drop table if exists 会计账簿;
drop table if exists 预算关联审核;
drop table if exists 数据对比模板;

-- 支出经济分类科目 (source of the Subject template)
create table 预算科目 (
    科目编码 varchar(20)  not null,
    科目名称 varchar(100) not null,
    科目级次 int          not null,
    年度     varchar(4)   not null,
    primary key (科目编码)
);

-- 预算项目 (source of the ProjectSubject and Account templates)
create table 预算项目 (
    项目编码     varchar(20)   not null,
    项目名称     varchar(100)  not null,
    部门编码     varchar(10)   not null,
    经济分类科目 varchar(100),
    金额         numeric(18,2) not null,
    年度         varchar(4)    not null,
    primary key (项目编码)
);

-- 会计科目 as a tree: roots have "PID" = ''
create table 会计科目 (
    "ID"     varchar(20)  not null,
    "PID"    varchar(20)  not null default '',
    科目编码 varchar(20)  not null,
    科目名称 varchar(100) not null,
    科目级次 int          not null,
    余额方向 varchar(2)   not null,
    年度     varchar(4)   not null,
    primary key ("ID")
);

-- 会计辅助核算项目 (target of the ProjectSubject template)
create table 会计辅助项目 (
    辅助项编码 varchar(20)  not null,
    辅助项名称 varchar(100) not null,
    辅助类别   varchar(20)  not null,
    部门编码   varchar(10)  not null,
    年度       varchar(4)   not null,
    primary key (辅助项编码)
);

-- 会计账簿 (GetBookMessageByNumber)
create table 会计账簿 (
    账簿编码         varchar(20)  not null,
    会计电子账簿名称 varchar(100) not null,
    部门编码         varchar(10)  not null,
    年度             varchar(4)   not null,
    primary key (年度, 部门编码, 账簿编码)
);

-- submitted comparisons and their review
-- (columns unquoted, as the module's where clauses name them: they come back in lower case)
create table 预算关联审核 (
    ID            varchar(50) primary key,
    SubmitTitle   varchar(200),
    SubmitBody    bytea,
    Submitter     varchar(50),
    SubmitTime    timestamp,
    Suggestion    text,
    ExamineStatus int
);

-- comparison templates (DataCompareDataSet XML), loaded by setup-db.sh from templates/*.xml
create table 数据对比模板 (
    "CompareType" varchar(50) primary key,
    "Template"    text
);
