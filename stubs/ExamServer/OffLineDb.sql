-- 替身 (stand-in) 数据: 考试服务器 GetCreateOffLineDbScripts 返回的离线任务包建表脚本 (SQLite)
CREATE TABLE [BaseInfo] (
    [PackageID] int NOT NULL,
    [Epid] int NOT NULL,
    [EPName] nvarchar NOT NULL,
    [ExamID] int NOT NULL,
    [Sid] int NOT NULL,
    [SubjectName] nvarchar NOT NULL,
    [ItemID] decimal NOT NULL,
    [ItemCaption] nvarchar,
    [FullScore] decimal NOT NULL,
    [UserName] nvarchar NOT NULL,
    [UserPWD] nvarchar NOT NULL,
    [TimeUse] int NOT NULL,
    [TotalRead] int NOT NULL,
    [PackageSN] nvarchar NOT NULL,
    [Status] int NOT NULL,
    PRIMARY KEY ([PackageID])
);
CREATE TABLE [Log] (
    [TaskID] int NOT NULL,
    [Score] decimal NOT NULL,
    [ScoreTime] datetime NOT NULL,
    [ScoreStr] nvarchar NOT NULL,
    [ProblemType] nvarchar,
    [TypicalType] nvarchar,
    PRIMARY KEY ([TaskID])
);
CREATE TABLE [Problem] (
    [Type] nvarchar NOT NULL,
    [Desc] nvarchar NOT NULL,
    PRIMARY KEY ([Type])
);
CREATE TABLE [SubItem] (
    [ItemID] decimal NOT NULL,
    [Identification] decimal NOT NULL,
    [Caption] nvarchar,
    [MinScore] decimal NOT NULL,
    [MaxScore] decimal NOT NULL,
    [ScoreType] nvarchar NOT NULL,
    [ScoreInterval] decimal NOT NULL,
    [FixScoreStr] nvarchar NOT NULL,
    PRIMARY KEY ([ItemID], [Identification])
);
CREATE TABLE [SubLog] (
    [TaskID] int NOT NULL,
    [SubItemID] decimal NOT NULL,
    [SubScore] decimal NOT NULL,
    PRIMARY KEY ([TaskID], [SubItemID])
);
CREATE TABLE [Task] (
    [Identification] int NOT NULL,
    [EncodeID] nvarchar NOT NULL,
    [Sn] smallint NOT NULL,
    [ImgPath] blob,
    [IsScored] bit NOT NULL,
    PRIMARY KEY ([Identification])
);
CREATE TABLE [Typical] (
    [Type] nvarchar NOT NULL,
    [Desc] nvarchar NOT NULL,
    PRIMARY KEY ([Type])
);
