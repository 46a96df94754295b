-- VIPYINJI: schema (tables, views) and seed data of the music-theory school client.
-- Plain T-SQL for SQL Server (database collation Chinese_PRC_CI_AS: the Chinese text literals
-- carry no N prefix, as the program SQL does). Relative dates use GETDATE()/DATEADD, so
-- papers are open and paid accounts valid a year from the day the database is made.
-- Loader notes: every statement ends with ';', batches end with GO lines, comments hold no
-- quote or semicolon, DATEADD(day|year, n, GETDATE()) takes negative n too, column defaults are
-- written DEFAULT (GETDATE()), explicit IDs sit between SET IDENTITY_INSERT lines.
-- The procedures CreatePaperEX and PRO_CreateClass are not here: the server implements them.
--   CreatePaperEX userId,paperId,0,ip[,1] makes a UserScore row and one UserAnswer row per
--   PaperQuestion of the paper (TestOrder 1..n, TestMark copied), then with the fifth argument
--   one more per PaperPolicyEx row (its RubricID/McID/BeatID/SegID and TestMark, in PolicyOrder).
--   Kind columns a row does not use stay NULL (VUserAnswer shows them as -1).
--   PRO_CreateClass userId makes a class row (AdminUserID) and its ClassUser row (AdminFlag 1).
-- Seed IDs: users 1 teacher1, 2 admin (judge/creator, cannot log in), 3 student1, 4 student2,
-- 5 expired1 (password 123456), class 1 (teacher1 admin, student1 member), paper 1 exam,
-- paper 2 practice, UserScore 1 = a finished practice of student1.

-- ---------------------------------------------------------------- accounts
CREATE TABLE DeptInfo (
    DeptID INT IDENTITY(1,1) PRIMARY KEY,
    DeptName NVARCHAR(50) NOT NULL
);

CREATE TABLE AccountLevel (
    LevelID INT IDENTITY(1,1) PRIMARY KEY,
    LevelName NVARCHAR(50) NOT NULL,
    Price DECIMAL(10,2) DEFAULT 0,
    ValidDays INT DEFAULT 0
);

-- UserType holds an AccountLevel.LevelID. MP3Flag: 0 = only items with McFlag/BeatFlag/SegFlag 0,
-- -1 = all items, n = items of that type. LessonFlag: SubjectID bought, 0 = trial lessons only.
CREATE TABLE UserInfo (
    UserID INT IDENTITY(1,1) PRIMARY KEY,
    LoginID NVARCHAR(50) NOT NULL,
    UserName NVARCHAR(50),
    UserPwd NVARCHAR(50),
    UserSex NVARCHAR(10),
    Birthday DATETIME NULL,
    ForWardDay DATETIME NULL,
    AfterDay DATETIME NULL,
    DeptID INT DEFAULT 0,
    JobID INT DEFAULT 0,
    Telephone NVARCHAR(50),
    CertType NVARCHAR(20),
    CertNum NVARCHAR(50),
    LoginIP NVARCHAR(50),
    LoginNum INT DEFAULT 0,
    UserType INT DEFAULT 0,
    UserState INT DEFAULT 0,
    JudgeUser INT DEFAULT 0,
    JudgeTestType INT DEFAULT 0,
    RoleMenu NVARCHAR(50),
    CreateUserID INT DEFAULT 0,
    CreateDate DATETIME DEFAULT (GETDATE()),
    MP3Flag INT DEFAULT 0,
    RegTelno NVARCHAR(20),
    AudioTeachFlag INT DEFAULT 0,
    OpenLessonFlag INT DEFAULT 0,
    LessonFlag INT DEFAULT 0
);

-- UserID here is the login name (Frmmain.SessionCheck).
CREATE TABLE UserSession (
    UserID NVARCHAR(50) NOT NULL,
    SessionID NVARCHAR(50),
    SessionCode NVARCHAR(50),
    LoginTime DATETIME DEFAULT (GETDATE())
);

-- OrderType 1 account level (ItemID = LevelID), 2 lesson subject (ItemID = SubjectID).
CREATE TABLE UserOrder (
    OrderID INT IDENTITY(1,1) PRIMARY KEY,
    UserID INT NOT NULL,
    OrderType INT NOT NULL,
    ItemID INT NOT NULL,
    Amount DECIMAL(10,2) DEFAULT 0,
    PayState INT DEFAULT 0,
    CreateTime DATETIME DEFAULT (GETDATE()),
    PayTime DATETIME NULL
);

-- ---------------------------------------------------------------- classes
CREATE TABLE class (
    ClassID INT IDENTITY(1,1) PRIMARY KEY,
    ClassName NVARCHAR(50),
    AdminUserID INT NOT NULL,
    CreateTime DATETIME DEFAULT (GETDATE())
);

CREATE TABLE ClassUser (
    ClassUserID INT IDENTITY(1,1) PRIMARY KEY,
    ClassID INT NOT NULL,
    UserID INT NOT NULL,
    AdminFlag INT DEFAULT 0,
    CreateTime DATETIME DEFAULT (GETDATE())
);

-- ---------------------------------------------------------------- papers and questions
-- PaperType 1 exam, 2 practice. ProduceWay 1 fixed order, 2 shuffled, 3 random pick of TestCount.
-- ShowModal 1 whole paper, 2 one by one. ExamTime minutes. ExamAccount 1 everyone, 2 PaperUser.
-- RepeatExam 1 may be taken again, 0 once. SeeResult 1 lists in the test records.
CREATE TABLE PaperInfo (
    PaperID INT IDENTITY(1,1) PRIMARY KEY,
    PaperName NVARCHAR(100) NOT NULL,
    PaperType INT NOT NULL,
    ProduceWay INT DEFAULT 1,
    ShowModal INT DEFAULT 2,
    ExamTime INT DEFAULT 30,
    StartTime DATETIME,
    EndTime DATETIME,
    TestCount INT DEFAULT 0,
    PaperMark INT DEFAULT 100,
    PassMark INT DEFAULT 60,
    CreateWay INT DEFAULT 1,
    CreateUserID INT DEFAULT 0,
    ExamAccount INT DEFAULT 1,
    RepeatExam INT DEFAULT 0,
    SeeResult INT DEFAULT 1,
    CreateDate DATETIME DEFAULT (GETDATE())
);

-- UserType 0: UserID names a user, or DeptID a department.
CREATE TABLE PaperUser (
    PaperUserID INT IDENTITY(1,1) PRIMARY KEY,
    PaperID INT NOT NULL,
    UserType INT DEFAULT 0,
    UserID INT NULL,
    DeptID INT NULL
);

-- Choice questions. TestTypeID 27 single choice, 28 multiple choice. StandardAnswer is the
-- letters in A..H order ("A", "AC"). TitleMp3 plays before QuestionMp3, AnserTime seconds.
-- TestParse / ParseImg / ParseMP3 are the explanation FrmParse shows.
CREATE TABLE Question (
    RubricID INT IDENTITY(1,1) PRIMARY KEY,
    TestTypeID INT NOT NULL,
    QuestionTitle NVARCHAR(500),
    OptionNum INT DEFAULT 4,
    QuestionJpgUrl NVARCHAR(200),
    Question_A NVARCHAR(200),
    Question_B NVARCHAR(200),
    Question_C NVARCHAR(200),
    Question_D NVARCHAR(200),
    Question_E NVARCHAR(200),
    Question_F NVARCHAR(200),
    Question_G NVARCHAR(200),
    Question_H NVARCHAR(200),
    QuestionJpgUrl_A NVARCHAR(200),
    QuestionJpgUrl_B NVARCHAR(200),
    QuestionJpgUrl_C NVARCHAR(200),
    QuestionJpgUrl_D NVARCHAR(200),
    StandardAnswer NVARCHAR(10),
    TitleMp3 NVARCHAR(200),
    QuestionMp3 NVARCHAR(200),
    AnserTime INT DEFAULT 20,
    TestParse NVARCHAR(1000),
    ParseImg NVARCHAR(200),
    ParseMP3 NVARCHAR(200)
);

-- The choice questions in order, with the mark each is worth on this paper.
CREATE TABLE PaperQuestion (
    PaperQuestionID INT IDENTITY(1,1) PRIMARY KEY,
    PaperID INT NOT NULL,
    RubricID INT NOT NULL,
    TestOrder INT NOT NULL,
    TestMark DECIMAL(6,1) DEFAULT 0
);

-- Extra items of an exam (CreatePaperEX with its fifth argument), after the choice questions.
-- Exactly one of RubricID (Question), McID (Imitation), BeatID (Beat), SegID (SegLine) is set,
-- the others NULL. FrmExamEX gives such an item its TestMark (a beat item once all its beats are
-- tapped); the seed's choice questions make up the paper's 100 points, so its items carry TestMark 0.
CREATE TABLE PaperPolicyEx (
    PolicyExID INT IDENTITY(1,1) PRIMARY KEY,
    PaperID INT NOT NULL,
    PolicyOrder INT NOT NULL,
    RubricID INT NULL,
    McID INT NULL,
    BeatID INT NULL,
    SegID INT NULL,
    TestMark DECIMAL(6,1) DEFAULT 0
);

-- One answer sheet. ExamState 0 running, 1 finished, JudgeState 0/1, PassState 0/1.
-- RemTime: seconds left when the sheet was made (ExamTime * 60).
CREATE TABLE UserScore (
    UserScoreID INT IDENTITY(1,1) PRIMARY KEY,
    UserID INT NOT NULL,
    PaperID INT NOT NULL,
    StartTime DATETIME DEFAULT (GETDATE()),
    EndTime DATETIME NULL,
    ExamState INT DEFAULT 0,
    JudgeState INT DEFAULT 0,
    JudgeUserID INT NULL,
    ImpScore DECIMAL(6,1) DEFAULT 0,
    SubScore DECIMAL(6,1) DEFAULT 0,
    TotalMark DECIMAL(6,1) DEFAULT 0,
    PassState INT DEFAULT 0,
    LoginIP NVARCHAR(50),
    RemTime INT DEFAULT 0
);

-- One item of an answer sheet: RubricID, McID, BeatID or SegID as in PaperPolicyEx.
CREATE TABLE UserAnswer (
    UserAnswerID INT IDENTITY(1,1) PRIMARY KEY,
    UserScoreID INT NOT NULL,
    UserID INT NOT NULL,
    PaperID INT NOT NULL,
    TestOrder INT NOT NULL,
    RubricID INT NULL,
    McID INT NULL,
    BeatID INT NULL,
    SegID INT NULL,
    TestMark DECIMAL(6,1) DEFAULT 0,
    UserAnswer NVARCHAR(50),
    UserScore DECIMAL(6,1) DEFAULT 0
);

-- ---------------------------------------------------------------- singing, beats, drag
-- MCSCFlag 2 视唱, 1 模唱 (FrmSCMC mode 1 lists MCSCFlag 2, mode 2 MCSCFlag 1). McType: level
-- 1, 2 (9) for singing items, 10, 11, 12 for the MP3 listening list. McFlag 0 = basic item.
-- Mp3url the reference audio, Mp3url_2 the second audio (BtnSF), Imgurl the score, ImgurlEx
-- the score with solmization (CKJP), Wavurl set = automatic evaluation against
-- reference/{McID}.wav. Waittime seconds. RecordFlag 1 = time-out stops the recording.
CREATE TABLE Imitation (
    McID INT IDENTITY(1,1) PRIMARY KEY,
    McTitle NVARCHAR(100),
    QuestionTitle NVARCHAR(200),
    MCSCFlag INT NOT NULL,
    McType INT DEFAULT 1,
    McFlag INT DEFAULT 0,
    Mp3url NVARCHAR(200),
    Mp3url_2 NVARCHAR(200),
    Imgurl NVARCHAR(200),
    ImgurlEx NVARCHAR(200),
    Wavurl NVARCHAR(200),
    Waittime INT DEFAULT 15,
    TestMark INT DEFAULT 10,
    RecordFlag INT DEFAULT 0
);

-- Beat tapping. All times in seconds from the start of BeatMP3 (types 1 and 2 have a 14 s
-- lead-in before the first beat, type 3 a 10 s lead-in, FrmBeat skips these in the waveform).
-- BeatJZFlag 1: BeatNum beats evenly from BeginTime to AudioLength (the end of the answer span),
--   window BeatWCTime, or half the spacing when NULL, the n-th space tap is judged on beat n.
-- BeatJZFlag 2: the beats are the BeatJZ rows, a space tap within BeatWCTime of any beat counts.
-- BeatJZFlag 3: BeatJZ rows with ZYFlag 1 are sounded beats (space), ZYFlag 0 rests (arrow keys).
-- BeatNum is the number of taps (types 2, 3: the BeatJZ row count). BeatType selects by MP3Flag.
CREATE TABLE Beat (
    BeatID INT IDENTITY(1,1) PRIMARY KEY,
    QuestionTitle NVARCHAR(200),
    BeatType INT DEFAULT 1,
    BeatJZFlag INT NOT NULL,
    BeatFlag INT DEFAULT 0,
    BeatMP3 NVARCHAR(200),
    BeatImg NVARCHAR(200),
    BeatNum INT DEFAULT 0,
    BeginTime FLOAT DEFAULT 0,
    AudioLength FLOAT DEFAULT 0,
    BeatWCTime FLOAT NULL,
    AnserTime INT DEFAULT 5,
    TestMark INT DEFAULT 10
);

-- JZIndex orders the beats (1..n), JZTiime (sic) is the time in seconds, ZYFlag 1 sounded
-- beat, 0 rest.
CREATE TABLE BeatJZ (
    BeatJZID INT IDENTITY(1,1) PRIMARY KEY,
    BeatID INT NOT NULL,
    JZIndex INT NOT NULL,
    JZTiime FLOAT NOT NULL,
    ZYFlag INT DEFAULT 1
);

-- Drag questions. SegQuesType 1 bar lines: SegNum markers over the SegImg score, 2 beat order:
-- one marker per SegImg1..5 picture. SegRigtImg the answer picture (FrmSegParse), SegTitleMp3
-- the audio, SegAnswer the right positions as text (answer sheet only). AnserTime seconds.
CREATE TABLE SegLine (
    SegID INT IDENTITY(1,1) PRIMARY KEY,
    SegTitle NVARCHAR(200),
    SegQuesType INT NOT NULL,
    SegType INT DEFAULT 1,
    SegFlag INT DEFAULT 0,
    SegNum INT DEFAULT 0,
    SegImg NVARCHAR(200),
    SegImg1 NVARCHAR(200),
    SegImg2 NVARCHAR(200),
    SegImg3 NVARCHAR(200),
    SegImg4 NVARCHAR(200),
    SegImg5 NVARCHAR(200),
    SegRigtImg NVARCHAR(200),
    SegTitleMp3 NVARCHAR(200),
    SegAnswer NVARCHAR(100),
    AnserTime INT DEFAULT 50,
    TestMark INT DEFAULT 10
);

-- SignFlag 0 not marked, 1 scored by the evaluation service (FrmSCMC), 2 or 3 marked by a teacher
-- (FrmAudio: 2 优秀/良好, 3 待提高; the grade itself in SignLevel).
CREATE TABLE UserAudio (
    AudioID INT IDENTITY(1,1) PRIMARY KEY,
    UserID INT NOT NULL,
    McID INT NOT NULL,
    Mp3Path NVARCHAR(200),
    WavPath NVARCHAR(200),
    Source NVARCHAR(50),
    CreateTime DATETIME DEFAULT (GETDATE()),
    SubmitTime DATETIME DEFAULT (GETDATE()),
    expression_score INT NULL,
    pitch_score INT NULL,
    tempo_score INT NULL,
    timbre_score INT NULL,
    overall_score INT NULL,
    SignFlag INT DEFAULT 0,
    SignName NVARCHAR(50),
    SignLevel NVARCHAR(50),
    SignContent NVARCHAR(500),
    SignTime DATETIME NULL,
    FBackFlag INT DEFAULT 0,
    FBackName NVARCHAR(50),
    FBackContent NVARCHAR(500),
    FBackTime DATETIME NULL
);

-- ---------------------------------------------------------------- news
-- BrowAccount 1 everyone, 2 the users/departments in NewsUser.
CREATE TABLE NewsInfo (
    NewsID INT IDENTITY(1,1) PRIMARY KEY,
    NewsTitle NVARCHAR(200),
    NewsURL NVARCHAR(300),
    BrowNumber INT DEFAULT 0,
    BrowAccount INT DEFAULT 1,
    CreateUserID INT DEFAULT 0,
    CreateDate DATETIME DEFAULT (GETDATE())
);

CREATE TABLE NewsUser (
    NewsUserID INT IDENTITY(1,1) PRIMARY KEY,
    NewsID INT NOT NULL,
    UserID INT NULL,
    DeptID INT NULL
);

-- ---------------------------------------------------------------- lessons
CREATE TABLE Subject (
    SubjectID INT IDENTITY(1,1) PRIMARY KEY,
    SubjectName NVARCHAR(50) NOT NULL,
    Price DECIMAL(10,2) DEFAULT 0
);

CREATE TABLE Lesson (
    LessonID INT IDENTITY(1,1) PRIMARY KEY,
    SubjectID INT NOT NULL,
    LessonName NVARCHAR(100) NOT NULL,
    TrialFlag INT DEFAULT 0
);

-- StudyType 1 subject course, 2 system course.
CREATE TABLE Cware (
    CwareID INT IDENTITY(1,1) PRIMARY KEY,
    LessonID INT NOT NULL,
    StudyType INT NOT NULL,
    CwareName NVARCHAR(100),
    CwareUrl NVARCHAR(200),
    CwareOrder INT DEFAULT 0
);

CREATE TABLE UserLesson (
    UserLessonID INT IDENTITY(1,1) PRIMARY KEY,
    UserID INT NOT NULL,
    LessonID INT NOT NULL,
    StudyType INT NOT NULL,
    OpenTime DATETIME DEFAULT (GETDATE()),
    CloseTime DATETIME NULL
);
GO

-- ---------------------------------------------------------------- views
CREATE VIEW VuserInfo AS
SELECT u.*, d.DeptName, l.LevelName
FROM UserInfo u
LEFT JOIN DeptInfo d ON u.DeptID = d.DeptID
LEFT JOIN AccountLevel l ON u.UserType = l.LevelID;
GO

CREATE VIEW VClassUser AS
SELECT cu.ClassUserID, cu.ClassID, cu.UserID, cu.AdminFlag, cu.CreateTime,
       c.ClassName, c.AdminUserID, u.LoginID, u.UserName,
       CASE WHEN cu.AdminFlag = 1 THEN '老师' ELSE '学生' END AS UserType
FROM ClassUser cu
JOIN class c ON cu.ClassID = c.ClassID
JOIN UserInfo u ON cu.UserID = u.UserID;
GO

CREATE VIEW VUserScore AS
SELECT s.*, p.PaperName, p.PaperType, p.PassMark, p.PaperMark, p.ExamTime, u.LoginID,
       (SELECT COUNT(*) FROM UserAnswer a WHERE a.UserScoreID = s.UserScoreID) AS TestCount
FROM UserScore s
JOIN PaperInfo p ON s.PaperID = p.PaperID
JOIN UserInfo u ON s.UserID = u.UserID;
GO

-- QuestionKind 1 choice, 2 singing, 3 beat, 4 drag (FrmExamEX CerQuestionType).
CREATE VIEW VUserAnswer AS
SELECT a.UserAnswerID, a.UserScoreID, a.UserID, a.PaperID, a.TestOrder,
       ISNULL(a.RubricID, -1) AS RubricID, ISNULL(a.McID, -1) AS McID,
       ISNULL(a.BeatID, -1) AS BeatID, ISNULL(a.SegID, -1) AS SegID,
       CASE WHEN a.RubricID IS NOT NULL THEN 1 WHEN a.McID IS NOT NULL THEN 2
            WHEN a.BeatID IS NOT NULL THEN 3 WHEN a.SegID IS NOT NULL THEN 4 ELSE 0 END AS QuestionKind,
       q.TestTypeID,
       ISNULL(q.QuestionTitle, ISNULL(m.QuestionTitle, ISNULL(b.QuestionTitle, g.SegTitle))) AS QuestionTitle,
       q.OptionNum, q.QuestionJpgUrl,
       q.Question_A, q.Question_B, q.Question_C, q.Question_D,
       q.Question_E, q.Question_F, q.Question_G, q.Question_H,
       q.QuestionJpgUrl_A, q.QuestionJpgUrl_B, q.QuestionJpgUrl_C, q.QuestionJpgUrl_D,
       q.StandardAnswer, q.TitleMp3, q.QuestionMp3, q.AnserTime,
       q.TestParse, q.ParseImg, q.ParseMP3,
       a.TestMark AS TestMark1, a.UserAnswer, a.UserScore
FROM UserAnswer a
LEFT JOIN Question q ON a.RubricID = q.RubricID
LEFT JOIN Imitation m ON a.McID = m.McID
LEFT JOIN Beat b ON a.BeatID = b.BeatID
LEFT JOIN SegLine g ON a.SegID = g.SegID;
GO

CREATE VIEW VClassScore AS
SELECT s.UserScoreID, s.PaperID, s.UserID, u.LoginID AS LoginIDEx, u.UserName,
       p.PaperName, s.StartTime, s.EndTime, s.TotalMark, s.ExamState,
       CASE WHEN s.PassState = 1 THEN '通过' ELSE '未通过' END AS PassState
FROM UserScore s
JOIN PaperInfo p ON s.PaperID = p.PaperID
JOIN UserInfo u ON s.UserID = u.UserID
WHERE s.ExamState = 1;
GO

-- SignUserID: the admin (teacher) of the class the student belongs to.
CREATE VIEW VUserAudio AS
SELECT a.*, m.McTitle, m.QuestionTitle, m.MCSCFlag, m.McType,
       CASE WHEN m.MCSCFlag = 2 THEN '视唱' WHEN m.MCSCFlag = 1 THEN '模唱' ELSE '' END AS MCSCName,
       m.Mp3url, m.Mp3url_2, m.Imgurl, m.ImgurlEx, m.Wavurl,
       u.LoginID, u.UserName,
       (SELECT MAX(c.AdminUserID) FROM ClassUser cu JOIN class c ON cu.ClassID = c.ClassID
         WHERE cu.UserID = a.UserID AND cu.AdminFlag = 0) AS SignUserID
FROM UserAudio a
LEFT JOIN Imitation m ON a.McID = m.McID
LEFT JOIN UserInfo u ON a.UserID = u.UserID;
GO

CREATE VIEW VLesson AS
SELECT l.LessonID, l.SubjectID, s.SubjectName, s.Price, l.LessonName, l.TrialFlag,
       (SELECT COUNT(*) FROM Cware c WHERE c.LessonID = l.LessonID AND c.StudyType = 1) AS CwareCount,
       (SELECT COUNT(*) FROM Cware c WHERE c.LessonID = l.LessonID AND c.StudyType = 2) AS CwareCountEx
FROM Lesson l
JOIN Subject s ON l.SubjectID = s.SubjectID;
GO

CREATE VIEW VUserLesson AS
SELECT ul.*, l.LessonName, l.SubjectID, s.SubjectName
FROM UserLesson ul
JOIN Lesson l ON ul.LessonID = l.LessonID
JOIN Subject s ON l.SubjectID = s.SubjectID;
GO

-- ================================================================ seed data
SET IDENTITY_INSERT DeptInfo ON;
INSERT INTO DeptInfo (DeptID, DeptName) VALUES (1, '音基学校');
INSERT INTO DeptInfo (DeptID, DeptName) VALUES (6, '全科课程部');
INSERT INTO DeptInfo (DeptID, DeptName) VALUES (11, '试用用户');
SET IDENTITY_INSERT DeptInfo OFF;

SET IDENTITY_INSERT AccountLevel ON;
INSERT INTO AccountLevel (LevelID, LevelName, Price, ValidDays) VALUES (1, '试用账号', 0, 7);
INSERT INTO AccountLevel (LevelID, LevelName, Price, ValidDays) VALUES (2, '标准会员', 198.00, 365);
INSERT INTO AccountLevel (LevelID, LevelName, Price, ValidDays) VALUES (3, '教师会员', 398.00, 365);
SET IDENTITY_INSERT AccountLevel OFF;

SET IDENTITY_INSERT UserInfo ON;
INSERT INTO UserInfo (UserID, LoginID, UserName, UserPwd, UserSex, ForWardDay, AfterDay, DeptID, Telephone, UserType, UserState, CreateUserID, MP3Flag, RegTelno, AudioTeachFlag, OpenLessonFlag, LessonFlag)
VALUES (1, 'teacher1', '张老师', '123456', '女', GETDATE(), DATEADD(year, 1, GETDATE()), 1, '13800000001', 3, 1, 2, 0, '13800000001', 1, 1, 1);
INSERT INTO UserInfo (UserID, LoginID, UserName, UserPwd, UserSex, DeptID, UserType, UserState, CreateUserID, MP3Flag, AudioTeachFlag, OpenLessonFlag, LessonFlag)
VALUES (2, 'admin', '系统管理员', '', '', 1, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO UserInfo (UserID, LoginID, UserName, UserPwd, UserSex, ForWardDay, AfterDay, DeptID, Telephone, UserType, UserState, CreateUserID, MP3Flag, RegTelno, AudioTeachFlag, OpenLessonFlag, LessonFlag)
VALUES (3, 'student1', '李同学', '123456', '男', GETDATE(), DATEADD(year, 1, GETDATE()), 1, '13800000003', 2, 1, 2, 0, '13800000003', 0, 1, 1);
INSERT INTO UserInfo (UserID, LoginID, UserName, UserPwd, UserSex, ForWardDay, AfterDay, DeptID, Telephone, UserType, UserState, CreateUserID, MP3Flag, RegTelno, AudioTeachFlag, OpenLessonFlag, LessonFlag)
VALUES (4, 'student2', '王同学', '123456', '女', GETDATE(), DATEADD(year, 1, GETDATE()), 1, '13800000004', 2, 1, 2, 0, '13800000004', 0, 1, 0);
INSERT INTO UserInfo (UserID, LoginID, UserName, UserPwd, UserSex, ForWardDay, AfterDay, DeptID, Telephone, UserType, UserState, CreateUserID, MP3Flag, RegTelno, AudioTeachFlag, OpenLessonFlag, LessonFlag)
VALUES (5, 'expired1', '赵同学', '123456', '男', DATEADD(day, -395, GETDATE()), DATEADD(day, -30, GETDATE()), 1, '13800000005', 2, 1, 2, 0, '13800000005', 0, 0, 0);
SET IDENTITY_INSERT UserInfo OFF;

INSERT INTO UserOrder (UserID, OrderType, ItemID, Amount, PayState, CreateTime, PayTime) VALUES (3, 1, 2, 198.00, 1, DATEADD(day, -1, GETDATE()), DATEADD(day, -1, GETDATE()));

SET IDENTITY_INSERT class ON;
INSERT INTO class (ClassID, ClassName, AdminUserID) VALUES (1, '音基一班', 1);
SET IDENTITY_INSERT class OFF;
INSERT INTO ClassUser (ClassID, UserID, AdminFlag, CreateTime) VALUES (1, 1, 1, DATEADD(day, -10, GETDATE()));
INSERT INTO ClassUser (ClassID, UserID, AdminFlag, CreateTime) VALUES (1, 3, 0, DATEADD(day, -9, GETDATE()));

-- papers: 1 exam (once), 2 practice (repeatable), open from a day ago to a year ahead
SET IDENTITY_INSERT PaperInfo ON;
INSERT INTO PaperInfo (PaperID, PaperName, PaperType, ProduceWay, ShowModal, ExamTime, StartTime, EndTime, TestCount, PaperMark, PassMark, CreateWay, CreateUserID, ExamAccount, RepeatExam, SeeResult)
VALUES (1, '乐理基础测验', 1, 1, 2, 30, DATEADD(day, -1, GETDATE()), DATEADD(year, 1, GETDATE()), 4, 100, 60, 1, 2, 1, 0, 1);
INSERT INTO PaperInfo (PaperID, PaperName, PaperType, ProduceWay, ShowModal, ExamTime, StartTime, EndTime, TestCount, PaperMark, PassMark, CreateWay, CreateUserID, ExamAccount, RepeatExam, SeeResult)
VALUES (2, '乐理基础练习', 2, 1, 2, 30, DATEADD(day, -1, GETDATE()), DATEADD(year, 1, GETDATE()), 4, 100, 60, 1, 2, 1, 1, 1);
SET IDENTITY_INSERT PaperInfo OFF;

SET IDENTITY_INSERT Question ON;
INSERT INTO Question (RubricID, TestTypeID, QuestionTitle, OptionNum, QuestionJpgUrl, Question_A, Question_B, Question_C, Question_D, StandardAnswer, TitleMp3, AnserTime, TestParse, ParseImg, ParseMP3)
VALUES (1, 27, '听音频，C大调音阶的主音是哪个音？', 4, '', 'C', 'D', 'E', 'G', 'A', '../upfile/mp3/q1.mp3', 20, 'C大调音阶从C开始，主音是C。', '', '');
INSERT INTO Question (RubricID, TestTypeID, QuestionTitle, OptionNum, QuestionJpgUrl, Question_A, Question_B, Question_C, Question_D, StandardAnswer, TitleMp3, AnserTime, TestParse, ParseImg, ParseMP3)
VALUES (2, 28, '下列哪些是大三和弦？（多选）', 4, '', 'C-E-G', 'D-F-A', 'F-A-C', 'E-G-B', 'AC', '', 20, '大三和弦由大三度加小三度构成：C-E-G、F-A-C。', '', '');
INSERT INTO Question (RubricID, TestTypeID, QuestionTitle, OptionNum, QuestionJpgUrl, Question_A, Question_B, Question_C, Question_D, StandardAnswer, TitleMp3, AnserTime, TestParse, ParseImg, ParseMP3)
VALUES (3, 27, '看图，一个四分音符的时值等于几个八分音符？', 4, '../upfile/img/q3.png', '1个', '2个', '3个', '4个', 'B', '', 20, '四分音符的时值是八分音符的两倍。', '', '');
INSERT INTO Question (RubricID, TestTypeID, QuestionTitle, OptionNum, QuestionJpgUrl, Question_A, Question_B, Question_C, Question_D, StandardAnswer, TitleMp3, AnserTime, TestParse, ParseImg, ParseMP3)
VALUES (4, 28, '下列哪些拍号是单拍子？（多选）', 4, '', '2/4', '3/4', '4/4', '6/8', 'AB', '', 20, '每小节只有一个强拍的是单拍子：2/4、3/4。', '', '');
INSERT INTO Question (RubricID, TestTypeID, QuestionTitle, OptionNum, QuestionJpgUrl, Question_A, Question_B, Question_C, Question_D, StandardAnswer, TitleMp3, AnserTime, TestParse, ParseImg, ParseMP3)
VALUES (5, 27, '高音谱号又称为什么谱号？', 4, '', 'G谱号', 'F谱号', 'C谱号', '中音谱号', 'A', '', 20, '高音谱号的中心圈在第二线，确定该线为g1，因此称为G谱号。', '../upfile/img/p5.png', '../upfile/mp3/p5.mp3');
INSERT INTO Question (RubricID, TestTypeID, QuestionTitle, OptionNum, QuestionJpgUrl, Question_A, Question_B, Question_C, Question_D, StandardAnswer, TitleMp3, AnserTime, TestParse, ParseImg, ParseMP3)
VALUES (6, 28, '下列音程中哪些是纯音程？（多选）', 4, '', '纯四度', '大三度', '纯五度', '小六度', 'AC', '', 20, '纯一度、纯四度、纯五度、纯八度是纯音程。', '../upfile/img/p6.png', '');
INSERT INTO Question (RubricID, TestTypeID, QuestionTitle, OptionNum, QuestionJpgUrl, Question_A, Question_B, Question_C, Question_D, StandardAnswer, TitleMp3, AnserTime, TestParse, ParseImg, ParseMP3)
VALUES (7, 27, '听音频，以四分音符为一拍，全音符唱几拍？', 4, '', '1拍', '2拍', '3拍', '4拍', 'D', '../upfile/mp3/q7.mp3', 20, '全音符等于四个四分音符，唱四拍。', '', '../upfile/mp3/p7.mp3');
INSERT INTO Question (RubricID, TestTypeID, QuestionTitle, OptionNum, QuestionJpgUrl, Question_A, Question_B, Question_C, Question_D, StandardAnswer, TitleMp3, AnserTime, TestParse, ParseImg, ParseMP3)
VALUES (8, 28, '下列哪些是升号调？（多选）', 4, '', 'G大调', 'F大调', 'D大调', '降B大调', 'AC', '', 20, 'G大调有一个升号，D大调有两个升号；F大调和降B大调是降号调。', '', '');
SET IDENTITY_INSERT Question OFF;

INSERT INTO PaperQuestion (PaperID, RubricID, TestOrder, TestMark) VALUES (1, 1, 1, 25);
INSERT INTO PaperQuestion (PaperID, RubricID, TestOrder, TestMark) VALUES (1, 2, 2, 25);
INSERT INTO PaperQuestion (PaperID, RubricID, TestOrder, TestMark) VALUES (1, 3, 3, 25);
INSERT INTO PaperQuestion (PaperID, RubricID, TestOrder, TestMark) VALUES (1, 4, 4, 25);
INSERT INTO PaperQuestion (PaperID, RubricID, TestOrder, TestMark) VALUES (2, 5, 1, 25);
INSERT INTO PaperQuestion (PaperID, RubricID, TestOrder, TestMark) VALUES (2, 6, 2, 25);
INSERT INTO PaperQuestion (PaperID, RubricID, TestOrder, TestMark) VALUES (2, 7, 3, 25);
INSERT INTO PaperQuestion (PaperID, RubricID, TestOrder, TestMark) VALUES (2, 8, 4, 25);

-- the exam extra items: a singing item, a beat question and a drag question
INSERT INTO PaperPolicyEx (PaperID, PolicyOrder, McID, TestMark) VALUES (1, 1, 1, 0);
INSERT INTO PaperPolicyEx (PaperID, PolicyOrder, BeatID, TestMark) VALUES (1, 2, 1, 0);
INSERT INTO PaperPolicyEx (PaperID, PolicyOrder, SegID, TestMark) VALUES (1, 3, 1, 0);

-- singing items (1-4) and the MP3 listening list (5-7)
SET IDENTITY_INSERT Imitation ON;
INSERT INTO Imitation (McID, McTitle, QuestionTitle, MCSCFlag, McType, McFlag, Mp3url, Mp3url_2, Imgurl, ImgurlEx, Wavurl, Waittime, TestMark, RecordFlag)
VALUES (1, '视唱一：C大调四小节', '请看谱视唱以下旋律', 2, 1, 0, '../upfile/mp3/mc1.mp3', '../upfile/mp3/mc1_2.mp3', '../upfile/img/mc1.png', '../upfile/img/mc1_jp.png', '../upfile/reference/1.wav', 15, 10, 1);
INSERT INTO Imitation (McID, McTitle, QuestionTitle, MCSCFlag, McType, McFlag, Mp3url, Mp3url_2, Imgurl, ImgurlEx, Wavurl, Waittime, TestMark, RecordFlag)
VALUES (2, '视唱二：G大调四小节', '请看谱视唱以下旋律', 2, 2, 0, '../upfile/mp3/mc2.mp3', '', '../upfile/img/mc2.png', '', '', 15, 10, 0);
INSERT INTO Imitation (McID, McTitle, QuestionTitle, MCSCFlag, McType, McFlag, Mp3url, Mp3url_2, Imgurl, ImgurlEx, Wavurl, Waittime, TestMark, RecordFlag)
VALUES (3, '模唱一：单音模唱', '请听音频后模唱', 1, 1, 0, '../upfile/mp3/mc3.mp3', '', '../upfile/img/mc3.png', '', '../upfile/reference/3.wav', 5, 10, 1);
INSERT INTO Imitation (McID, McTitle, QuestionTitle, MCSCFlag, McType, McFlag, Mp3url, Mp3url_2, Imgurl, ImgurlEx, Wavurl, Waittime, TestMark, RecordFlag)
VALUES (4, '模唱二：旋律模唱', '请听音频后模唱', 1, 2, 0, '../upfile/mp3/mc4.mp3', '', '', '', '', 5, 10, 0);
INSERT INTO Imitation (McID, McTitle, QuestionTitle, MCSCFlag, McType, McFlag, Mp3url, Mp3url_2, Imgurl, ImgurlEx, Wavurl, Waittime, TestMark, RecordFlag)
VALUES (5, '听力一：C大调音阶', '听力练习', 1, 10, 0, '../upfile/mp3/listen1.mp3', '', '', '', '', 15, 0, 0);
INSERT INTO Imitation (McID, McTitle, QuestionTitle, MCSCFlag, McType, McFlag, Mp3url, Mp3url_2, Imgurl, ImgurlEx, Wavurl, Waittime, TestMark, RecordFlag)
VALUES (6, '听力二：音程听辨', '听力练习', 1, 11, 0, '../upfile/mp3/listen2.mp3', '', '', '', '', 15, 0, 0);
INSERT INTO Imitation (McID, McTitle, QuestionTitle, MCSCFlag, McType, McFlag, Mp3url, Mp3url_2, Imgurl, ImgurlEx, Wavurl, Waittime, TestMark, RecordFlag)
VALUES (7, '听力三：和弦听辨', '听力练习', 1, 12, 0, '../upfile/mp3/listen3.mp3', '', '', '', '', 15, 0, 0);
SET IDENTITY_INSERT Imitation OFF;

-- beat questions: 1 even beats (14..21 s, window 0.5 s), 2 listed beats, 3 beats and rests
SET IDENTITY_INSERT Beat ON;
INSERT INTO Beat (BeatID, QuestionTitle, BeatType, BeatJZFlag, BeatFlag, BeatMP3, BeatImg, BeatNum, BeginTime, AudioLength, BeatWCTime, AnserTime, TestMark)
VALUES (1, '听音乐，按空格键敲击每一拍', 1, 1, 0, '../upfile/beat/b1.mp3', '../upfile/img/beat1.png', 8, 14, 22, NULL, 5, 10);
INSERT INTO Beat (BeatID, QuestionTitle, BeatType, BeatJZFlag, BeatFlag, BeatMP3, BeatImg, BeatNum, BeginTime, AudioLength, BeatWCTime, AnserTime, TestMark)
VALUES (2, '听音乐，按空格键敲击节奏', 1, 2, 0, '../upfile/beat/b2.mp3', '../upfile/img/beat2.png', 8, 14, 22, 0.25, 5, 10);
INSERT INTO Beat (BeatID, QuestionTitle, BeatType, BeatJZFlag, BeatFlag, BeatMP3, BeatImg, BeatNum, BeginTime, AudioLength, BeatWCTime, AnserTime, TestMark)
VALUES (3, '听音乐，音符按空格键，休止符按方向键', 1, 3, 0, '../upfile/beat/b3.mp3', '../upfile/img/beat3.png', 6, 10, 17, 0.25, 5, 10);
SET IDENTITY_INSERT Beat OFF;

INSERT INTO BeatJZ (BeatID, JZIndex, JZTiime, ZYFlag) VALUES (2, 1, 14.0, 1);
INSERT INTO BeatJZ (BeatID, JZIndex, JZTiime, ZYFlag) VALUES (2, 2, 15.0, 1);
INSERT INTO BeatJZ (BeatID, JZIndex, JZTiime, ZYFlag) VALUES (2, 3, 16.0, 1);
INSERT INTO BeatJZ (BeatID, JZIndex, JZTiime, ZYFlag) VALUES (2, 4, 16.5, 1);
INSERT INTO BeatJZ (BeatID, JZIndex, JZTiime, ZYFlag) VALUES (2, 5, 17.0, 1);
INSERT INTO BeatJZ (BeatID, JZIndex, JZTiime, ZYFlag) VALUES (2, 6, 18.0, 1);
INSERT INTO BeatJZ (BeatID, JZIndex, JZTiime, ZYFlag) VALUES (2, 7, 19.0, 1);
INSERT INTO BeatJZ (BeatID, JZIndex, JZTiime, ZYFlag) VALUES (2, 8, 20.0, 1);
INSERT INTO BeatJZ (BeatID, JZIndex, JZTiime, ZYFlag) VALUES (3, 1, 10.0, 1);
INSERT INTO BeatJZ (BeatID, JZIndex, JZTiime, ZYFlag) VALUES (3, 2, 11.0, 1);
INSERT INTO BeatJZ (BeatID, JZIndex, JZTiime, ZYFlag) VALUES (3, 3, 12.0, 0);
INSERT INTO BeatJZ (BeatID, JZIndex, JZTiime, ZYFlag) VALUES (3, 4, 13.0, 1);
INSERT INTO BeatJZ (BeatID, JZIndex, JZTiime, ZYFlag) VALUES (3, 5, 14.0, 0);
INSERT INTO BeatJZ (BeatID, JZIndex, JZTiime, ZYFlag) VALUES (3, 6, 15.0, 1);

-- drag questions: 1, 2 bar lines (SegQuesType 1), 3, 4 beat order (SegQuesType 2)
SET IDENTITY_INSERT SegLine ON;
INSERT INTO SegLine (SegID, SegTitle, SegQuesType, SegType, SegFlag, SegNum, SegImg, SegImg1, SegImg2, SegImg3, SegImg4, SegImg5, SegRigtImg, SegTitleMp3, SegAnswer, AnserTime, TestMark)
VALUES (1, '听音乐，把小节线拖到正确的位置（2/4拍）', 1, 1, 0, 3, '../upfile/img/seg1.png', '', '', '', '', '', '../upfile/img/seg1_ans.png', '../upfile/mp3/seg1.mp3', '第2、4、6拍后', 50, 10);
INSERT INTO SegLine (SegID, SegTitle, SegQuesType, SegType, SegFlag, SegNum, SegImg, SegImg1, SegImg2, SegImg3, SegImg4, SegImg5, SegRigtImg, SegTitleMp3, SegAnswer, AnserTime, TestMark)
VALUES (2, '听音乐，把小节线拖到正确的位置（3/4拍）', 1, 1, 0, 4, '../upfile/img/seg2.png', '', '', '', '', '', '../upfile/img/seg2_ans.png', '../upfile/mp3/seg2.mp3', '第3、6、9、12拍后', 50, 10);
INSERT INTO SegLine (SegID, SegTitle, SegQuesType, SegType, SegFlag, SegNum, SegImg, SegImg1, SegImg2, SegImg3, SegImg4, SegImg5, SegRigtImg, SegTitleMp3, SegAnswer, AnserTime, TestMark)
VALUES (3, '听音乐，把节奏型按听到的顺序拖放', 2, 1, 0, 4, '../upfile/img/seg3.png', '../upfile/img/seg3_1.png', '../upfile/img/seg3_2.png', '../upfile/img/seg3_3.png', '../upfile/img/seg3_4.png', '', '../upfile/img/seg3_ans.png', '../upfile/mp3/seg3.mp3', '2,4,1,3', 50, 10);
INSERT INTO SegLine (SegID, SegTitle, SegQuesType, SegType, SegFlag, SegNum, SegImg, SegImg1, SegImg2, SegImg3, SegImg4, SegImg5, SegRigtImg, SegTitleMp3, SegAnswer, AnserTime, TestMark)
VALUES (4, '听音乐，把五个节拍按顺序拖放', 2, 1, 0, 5, '../upfile/img/seg4.png', '../upfile/img/seg4_1.png', '../upfile/img/seg4_2.png', '../upfile/img/seg4_3.png', '../upfile/img/seg4_4.png', '../upfile/img/seg4_5.png', '../upfile/img/seg4_ans.png', '../upfile/mp3/seg4.mp3', '3,1,5,2,4', 50, 10);
SET IDENTITY_INSERT SegLine OFF;

-- a finished practice of student1 (UserScoreID 1): 3 right, 1 wrong, 75, passed
SET IDENTITY_INSERT UserScore ON;
INSERT INTO UserScore (UserScoreID, UserID, PaperID, StartTime, EndTime, ExamState, JudgeState, JudgeUserID, ImpScore, SubScore, TotalMark, PassState, LoginIP, RemTime)
VALUES (1, 3, 2, GETDATE(), GETDATE(), 1, 1, 2, 75, 0, 75, 1, '114.114.114.114', 1800);
SET IDENTITY_INSERT UserScore OFF;
INSERT INTO UserAnswer (UserScoreID, UserID, PaperID, TestOrder, RubricID, TestMark, UserAnswer, UserScore) VALUES (1, 3, 2, 1, 5, 25, 'A', 25);
INSERT INTO UserAnswer (UserScoreID, UserID, PaperID, TestOrder, RubricID, TestMark, UserAnswer, UserScore) VALUES (1, 3, 2, 2, 6, 25, 'A', 0);
INSERT INTO UserAnswer (UserScoreID, UserID, PaperID, TestOrder, RubricID, TestMark, UserAnswer, UserScore) VALUES (1, 3, 2, 3, 7, 25, 'D', 25);
INSERT INTO UserAnswer (UserScoreID, UserID, PaperID, TestOrder, RubricID, TestMark, UserAnswer, UserScore) VALUES (1, 3, 2, 4, 8, 25, 'AC', 25);

-- student1 recordings: AudioID 1 waits for marking by teacher1, AudioID 2 marked with feedback
INSERT INTO UserAudio (UserID, McID, Mp3Path, WavPath, Source, CreateTime, SubmitTime)
VALUES (3, 2, '../upfile/useraudio/s3_1.mp3', '../upfile/useraudio/s3_1.wav', 'PCClient', DATEADD(day, -1, GETDATE()), DATEADD(day, -1, GETDATE()));
INSERT INTO UserAudio (UserID, McID, Mp3Path, WavPath, Source, CreateTime, SubmitTime, expression_score, pitch_score, tempo_score, timbre_score, overall_score, SignFlag, SignName, SignLevel, SignContent, SignTime, FBackFlag, FBackName, FBackContent, FBackTime)
VALUES (3, 1, '../upfile/useraudio/s3_2.mp3', '../upfile/useraudio/s3_2.wav', 'PCClient', DATEADD(day, -2, GETDATE()), DATEADD(day, -2, GETDATE()), 80, 85, 78, 82, 81, 2, 'teacher1', '良好', '音准较好，节奏稍快。', DATEADD(day, -1, GETDATE()), 1, 'teacher1', '注意第三小节的附点节奏。', DATEADD(day, -1, GETDATE()));

-- news: 1, 2 for everyone, 3 only for student1
SET IDENTITY_INSERT NewsInfo ON;
INSERT INTO NewsInfo (NewsID, NewsTitle, NewsURL, BrowNumber, BrowAccount, CreateUserID, CreateDate) VALUES (1, '音基考级报名通知', 'http://127.0.0.1:18080/upfile/news/1.html', 12, 1, 2, DATEADD(day, -3, GETDATE()));
INSERT INTO NewsInfo (NewsID, NewsTitle, NewsURL, BrowNumber, BrowAccount, CreateUserID, CreateDate) VALUES (2, '视唱练耳学习方法分享', 'http://127.0.0.1:18080/upfile/news/2.html', 5, 1, 2, DATEADD(day, -2, GETDATE()));
INSERT INTO NewsInfo (NewsID, NewsTitle, NewsURL, BrowNumber, BrowAccount, CreateUserID, CreateDate) VALUES (3, '音基一班练习安排', 'http://127.0.0.1:18080/upfile/news/3.html', 1, 2, 1, DATEADD(day, -1, GETDATE()));
SET IDENTITY_INSERT NewsInfo OFF;
INSERT INTO NewsUser (NewsID, UserID) VALUES (3, 3);

-- lessons: subject 1 (lessons 1 trial, 2), subject 2 (lessons 3 trial, 4)
SET IDENTITY_INSERT Subject ON;
INSERT INTO Subject (SubjectID, SubjectName, Price) VALUES (1, '基本乐理', 298.00);
INSERT INTO Subject (SubjectID, SubjectName, Price) VALUES (2, '视唱练耳', 398.00);
SET IDENTITY_INSERT Subject OFF;

SET IDENTITY_INSERT Lesson ON;
INSERT INTO Lesson (LessonID, SubjectID, LessonName, TrialFlag) VALUES (1, 1, '第一课 音名与唱名', 1);
INSERT INTO Lesson (LessonID, SubjectID, LessonName, TrialFlag) VALUES (2, 1, '第二课 节奏与节拍', 0);
INSERT INTO Lesson (LessonID, SubjectID, LessonName, TrialFlag) VALUES (3, 2, '第一课 音程听辨', 1);
INSERT INTO Lesson (LessonID, SubjectID, LessonName, TrialFlag) VALUES (4, 2, '第二课 和弦听辨', 0);
SET IDENTITY_INSERT Lesson OFF;

INSERT INTO Cware (LessonID, StudyType, CwareName, CwareUrl, CwareOrder) VALUES (1, 1, '音名与唱名（讲解）', '../upfile/cware/l1_1.mp3', 1);
INSERT INTO Cware (LessonID, StudyType, CwareName, CwareUrl, CwareOrder) VALUES (1, 1, '音名与唱名（练习）', '../upfile/cware/l1_2.mp3', 2);
INSERT INTO Cware (LessonID, StudyType, CwareName, CwareUrl, CwareOrder) VALUES (1, 2, '音名体系课', '../upfile/cware/l1_s1.mp3', 1);
INSERT INTO Cware (LessonID, StudyType, CwareName, CwareUrl, CwareOrder) VALUES (2, 1, '节奏与节拍（讲解）', '../upfile/cware/l2_1.mp3', 1);
INSERT INTO Cware (LessonID, StudyType, CwareName, CwareUrl, CwareOrder) VALUES (2, 2, '节拍体系课', '../upfile/cware/l2_s1.mp3', 1);
INSERT INTO Cware (LessonID, StudyType, CwareName, CwareUrl, CwareOrder) VALUES (3, 1, '音程听辨（讲解）', '../upfile/cware/l3_1.mp3', 1);
INSERT INTO Cware (LessonID, StudyType, CwareName, CwareUrl, CwareOrder) VALUES (3, 2, '音程体系课', '../upfile/cware/l3_s1.mp3', 1);
INSERT INTO Cware (LessonID, StudyType, CwareName, CwareUrl, CwareOrder) VALUES (4, 1, '和弦听辨（讲解）', '../upfile/cware/l4_1.mp3', 1);
INSERT INTO Cware (LessonID, StudyType, CwareName, CwareUrl, CwareOrder) VALUES (4, 2, '和弦体系课', '../upfile/cware/l4_s1.mp3', 1);

INSERT INTO UserLesson (UserID, LessonID, StudyType, OpenTime, CloseTime) VALUES (3, 1, 1, DATEADD(day, -2, GETDATE()), DATEADD(day, -2, GETDATE()));
GO
