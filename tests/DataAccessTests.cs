/*
 * Calls SqlServerDataBase directly against the back end. The constructor runs BackEnd.Start for
 * each test instance. Helpers create fresh rows for each test: Unique builds names, NewUser
 * inserts a user through the class under test, and NewPaper writes a paper over eight seed
 * questions with optional policy rows. CreatePaper sends the CreatePaperEX text and returns
 * UserScoreID and RemTime, and Items lists a sheet's rows in TestOrder. The tests compare what the
 * server stores, or what its views return, with values worked out from the rows they inserted.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using VIPYINJI.DA;
using Xunit;

namespace VIPyinji.Tests
{
    /// <summary>
    /// The program's data access class against the back end: plain and parameterised SQL, the error
    /// path, the two procedures as the program sends them, and what the views compute.
    /// </summary>
    public class DataAccessTests
    {
        public DataAccessTests() { BackEnd.Start(); }

        /// <summary>
        /// Joins the prefix, the Ticks digits from index 8 onward, and a random number from 0 to
        /// 999, so names from separate calls rarely collide.
        /// </summary>
        private static string Unique(string prefix) { return prefix + DateTime.Now.Ticks.ToString().Substring(8) + new Random().Next(1000); }

        private static SqlParameter[] P(params object[] kv)
        {
            // Pairs the arguments in turn, with the name at an even index and its value next to
            // it. For example, P("@A", 1, "@B", "x") gives two parameters. A trailing odd argument
            // is dropped by the integer division.
            return Enumerable.Range(0, kv.Length / 2).Select(i => new SqlParameter((string)kv[2 * i], kv[2 * i + 1])).ToArray();
        }

        private static int NewUser(string login)
        {
            var db = new SqlServerDataBase();
            // Password, department, type and state are fixed; only the login and name change. On
            // failure the assertion shows db.ErrorMessage.
            Assert.True(db.Insert("insert into UserInfo (LoginID, UserName, UserPwd, DeptID, UserType, UserState) values (@LoginID, @UserName, '123456', 1, 2, 1)",
                P("@LoginID", login, "@UserName", "测试" + login)), db.ErrorMessage);
            // The UserID is read back by LoginID, so the login must be unique, which Unique makes
            // likely.
            return int.Parse(BackEnd.Scalar("select UserID from UserInfo where LoginID='" + login + "'"));
        }

        /// <summary>A paper of its own over the seed's eight choice questions (RubricID 1..8, TestOrder = RubricID, stored last to first).</summary>
        private static int NewPaper(int produceWay, int testCount, int repeatExam, bool policyEx)
        {
            string name = Unique("卷");
            var db = new SqlServerDataBase();
            // ExamTime is 45 minutes, and the paper is open from now until one day later.
            Assert.True(db.Insert("insert into PaperInfo (PaperName, PaperType, ProduceWay, ExamTime, StartTime, EndTime, TestCount, RepeatExam) values (@Name, 1, @Way, 45, GETDATE(), DATEADD(day, 1, GETDATE()), @Count, @Repeat)",
                P("@Name", name, "@Way", produceWay, "@Count", testCount, "@Repeat", repeatExam)), db.ErrorMessage);
            int paperId = int.Parse(BackEnd.Scalar("select PaperID from PaperInfo where PaperName='" + name + "'"));
            // Inserts the questions from RubricID 8 down to 1 with TestOrder equal to RubricID and
            // 12.5 marks each (8 × 12.5 = 100). Sorting by TestOrder therefore differs from the
            // order of insertion.
            for (int r = 8; r >= 1; r--)
                BackEnd.Execute("insert into PaperQuestion (PaperID, RubricID, TestOrder, TestMark) values (" + paperId + "," + r + "," + r + ",12.5)");
            // Policy rows are written out of PolicyOrder (2, 1, 3). The exam test expects them
            // after the questions in PolicyOrder: the McID 2 row, then SegID 3, then BeatID 1.
            if (policyEx)
                BackEnd.Execute("insert into PaperPolicyEx (PaperID, PolicyOrder, SegID) values (" + paperId + ",2,3);" +
                                "insert into PaperPolicyEx (PaperID, PolicyOrder, McID) values (" + paperId + ",1,2);" +
                                "insert into PaperPolicyEx (PaperID, PolicyOrder, BeatID) values (" + paperId + ",3,1)");
            return paperId;
        }

        /// <summary>Sends CreatePaperEX as Frmmain does (the exam list adds ",1") and answers UserScoreID.</summary>
        private static int CreatePaper(int userId, int paperId, bool exam, out int remTime)
        {
            string cm = "CreatePaperEX " + userId + "," + paperId + ",0,'127.0.0.1'" + (exam ? ",1" : "");
            var db = new SqlServerDataBase();
            DataSet ds = db.Select(cm, null, null, null);
            // A null DataSet means the call failed, and the server's message is shown.
            Assert.True(ds != null, db.ErrorMessage);
            remTime = int.Parse(ds.Tables[0].Rows[0]["RemTime"].ToString());
            return int.Parse(ds.Tables[0].Rows[0]["UserScoreID"].ToString());
        }

        private static string[] Items(int scoreId)
        {
            // Each row becomes "RubricID/McID/BeatID/SegID", with -1 in the unused columns. For
            // example, question 3 gives "3/-1/-1/-1" and the McID 2 policy item gives
            // "-1/2/-1/-1".
            return BackEnd.Query("select RubricID, McID, BeatID, SegID from VUserAnswer where UserScoreID=" + scoreId + " order by TestOrder").Rows.Cast<DataRow>()
                .Select(r => r["RubricID"] + "/" + r["McID"] + "/" + r["BeatID"] + "/" + r["SegID"]).ToArray();
        }

        [Fact]
        public void SelectReadsSeedPlainAndWithParameters()
        {
            var db = new SqlServerDataBase();
            DataSet plain = db.Select("select UserID, UserName, Birthday, LevelName from VuserInfo where LoginID='student1'");
            // The same query is sent once with the login inline and once as @LoginID. Both must
            // return the same single row, and the values are compared as strings.
            DataSet withParams = db.Select("select UserID, UserName, Birthday, LevelName from VuserInfo where LoginID=@LoginID", P("@LoginID", "student1"));
            Assert.True(plain != null && withParams != null, db.ErrorMessage);
            foreach (DataSet ds in new[] { plain, withParams })
            {
                DataRow row = ds.Tables[0].Rows.Cast<DataRow>().Single();
                Assert.Equal("3", row["UserID"]);
                Assert.Equal("李同学", row["UserName"]);
                Assert.Equal(DBNull.Value, row["Birthday"]);
                Assert.Equal("标准会员", row["LevelName"]);
            }
            // T-SQL forms the program sends: TOP n, ISNULL, NewID(), dotted date literals
            DataSet top = db.Select("SELECT TOP 2 ISNULL(Birthday,'无') as B FROM UserInfo where AfterDay>'2000.01.01 00:00:00' order by NewID()");
            Assert.True(top != null, db.ErrorMessage);
            Assert.Equal(2, top.Tables[0].Rows.Count);
            // ISNULL turns the null Birthday into the fallback text; the first of the two random
            // rows must carry it.
            Assert.Equal("无", top.Tables[0].Rows[0]["B"]);
        }

        [Fact]
        public void InsertUpdateDeletePlainAndWithParameters()
        {
            // UserSession.UserID receives these unique strings so that the plain row and the
            // parameter row can be told apart.
            string a = Unique("plain"), b = Unique("param");
            var db = new SqlServerDataBase();
            Assert.True(db.Insert("insert into UserSession (UserID, SessionID, SessionCode, LoginTime) values ('" + a + "','S1','C1',GETDATE())", null), db.ErrorMessage);
            Assert.True(db.Insert("insert into UserSession (UserID, SessionID, SessionCode, LoginTime) values (@UserID,@SessionID,'C1',GETDATE())", P("@UserID", b, "@SessionID", "会话")), db.ErrorMessage);
            Assert.Equal("会话", BackEnd.Scalar("select SessionID from UserSession where UserID='" + b + "'"));

            Assert.True(db.Update("update UserSession set SessionCode='C2' where UserID='" + a + "'", null), db.ErrorMessage);
            Assert.True(db.Update("update UserSession set SessionCode=@Code where UserID=@UserID", P("@Code", "C3", "@UserID", b)), db.ErrorMessage);
            Assert.Equal("C2", BackEnd.Scalar("select SessionCode from UserSession where UserID='" + a + "'"));
            Assert.Equal("C3", BackEnd.Scalar("select SessionCode from UserSession where UserID='" + b + "'"));

            Assert.True(db.Delete("delete from UserSession where UserID='" + a + "'"), db.ErrorMessage);
            Assert.True(db.Delete("delete from UserSession where UserID=@UserID", P("@UserID", b)), db.ErrorMessage);
            // Both deletes must remove their rows, leaving a count of "0".
            Assert.Equal("0", BackEnd.Scalar("select count(*) from UserSession where UserID in ('" + a + "','" + b + "')"));
        }

        /// <summary>
        /// The "select" and "procedure" cases both go through Select; a null DataSet counts as
        /// failure.
        /// </summary>
        [Theory]
        [InlineData("select", "select NoSuchColumn from UserInfo", "NoSuchColumn")]
        [InlineData("insert", "insert into NoSuchTable (A) values (1)", "NoSuchTable")]
        [InlineData("update", "update UserInfo set UserName=@Name where NoSuchColumn=1", "NoSuchColumn")]
        [InlineData("procedure", "EXEC PRO_NoSuchProcedure 1", "PRO_NoSuchProcedure")]
        public void BadSqlReportsTheServersMessageOnce(string call, string sql, string named)
        {
            var db = new SqlServerDataBase();
            bool failed;
            switch (call)
            {
                case "insert": failed = !db.Insert(sql, null); break;
                case "update": failed = !db.Update(sql, P("@Name", "x")); break;
                default: failed = db.Select(sql) == null; break;
            }
            Assert.True(failed);
            // The message must name the missing column, table or procedure.
            Assert.Contains(named, db.ErrorMessage);
            // one error, one line: Mono's SqlException.Message would repeat it after a line break
            Assert.DoesNotContain("\n", db.ErrorMessage);
        }

        [Fact]
        public void ExamSheetHoldsQuestionsThenPolicyItemsAndIsRefusedOnceFinished()
        {
            int userId = NewUser(Unique("exam"));
            // ProduceWay 1, no TestCount, RepeatExam 0, with policy rows.
            int paperId = NewPaper(1, 0, 0, true);
            int remTime;
            int scoreId = CreatePaper(userId, paperId, true, out remTime);
            Assert.True(scoreId > 0);
            // RemTime is the paper's ExamTime in seconds: 45 × 60 = 2700.
            Assert.Equal(45 * 60, remTime);
            // Eight questions in TestOrder followed by three policy items make 11 rows, which
            // VUserScore must report as TestCount.
            string[] expected = Enumerable.Range(1, 8).Select(r => r + "/-1/-1/-1").Concat(new[] { "-1/2/-1/-1", "-1/-1/-1/3", "-1/-1/1/-1" }).ToArray();
            Assert.Equal(expected, Items(scoreId));
            Assert.Equal("11", BackEnd.Scalar("select TestCount from VUserScore where UserScoreID=" + scoreId));
            // The new sheet must belong to this user and paper, with ExamState 0.
            Assert.Equal(userId + "/" + paperId + "/0", BackEnd.Scalar("select UserID + '/' + PaperID + '/' + ExamState from UserScore where UserScoreID=" + scoreId));

            // while unfinished it may be started again; once finished a once-only paper answers 0
            Assert.True(CreatePaper(userId, paperId, true, out remTime) > scoreId);
            BackEnd.Execute("update UserScore set ExamState=1 where UserScoreID=" + scoreId);
            Assert.Equal(0, CreatePaper(userId, paperId, true, out remTime));
            // A paper id that does not exist answers -1 rather than failing the call.
            Assert.Equal(-1, CreatePaper(userId, 999999, true, out remTime));
        }

        [Theory]
        [InlineData(1, 0)]
        [InlineData(2, 0)]
        [InlineData(3, 5)]
        public void PracticeSheetFollowsProduceWay(int produceWay, int testCount)
        {
            int userId = NewUser(Unique("way"));
            int paperId = NewPaper(produceWay, testCount, 1, true);
            string inOrder = string.Join(",", Enumerable.Range(1, 8));
            // Five practice sheets are created, each marked finished before the next is requested.
            // RepeatExam 1 allows the repeat attempts.
            var orders = Enumerable.Range(0, 5).Select(i =>
            {
                int remTime;
                int scoreId = CreatePaper(userId, paperId, false, out remTime);
                BackEnd.Execute("update UserScore set ExamState=1 where UserScoreID=" + scoreId);
                // Practice sheets must hold questions only, so McID is "-1" on every row. RubricID
                // is read as a string and parsed.
                return BackEnd.Query("select RubricID, McID from VUserAnswer where UserScoreID=" + scoreId + " order by TestOrder").Rows.Cast<DataRow>()
                    .Select(r => { Assert.Equal("-1", r["McID"]); return int.Parse((string)r["RubricID"]); }).ToArray();
            }).ToList();
            foreach (int[] o in orders)
            {
                Assert.Equal(produceWay == 3 ? testCount : 8, o.Length);
                // Every row must hold a different RubricID in the range 1 to 8.
                Assert.Equal(o.Length, o.Distinct().Count(r => r >= 1 && r <= 8));
            }
            if (produceWay == 1)
                Assert.All(orders, o => Assert.Equal(inOrder, string.Join(",", o)));
            else
                Assert.Contains(orders, o => string.Join(",", o.OrderBy(r => r).Take(o.Length)) != string.Join(",", o));
        }

        [Fact]
        public void CreateClassMakesAdminAndViewsNameTeacherAndStudents()
        {
            // loner joins no class and is used below for the case with no class admin.
            int teacher = NewUser(Unique("teach")), student = NewUser(Unique("stud")), loner = NewUser(Unique("lone"));
            var db = new SqlServerDataBase();
            // The procedure's result table carries the new ClassID, and class.AdminUserID must be
            // the teacher.
            DataSet ds = db.Select("EXEC PRO_CreateClass " + teacher);
            Assert.True(ds != null, db.ErrorMessage);
            string classId = ds.Tables[0].Rows[0]["ClassID"].ToString();
            Assert.Equal(teacher.ToString(), BackEnd.Scalar("select AdminUserID from class where ClassID=" + classId));
            Assert.True(db.Insert("insert into ClassUser (ClassID, UserID, AdminFlag) values (@ClassID, @UserID, 0)", P("@ClassID", int.Parse(classId), "@UserID", student)), db.ErrorMessage);

            DataTable members = BackEnd.Query("select UserID, UserType from VClassUser where ClassID=" + classId + " order by AdminFlag desc");
            // Sorting by AdminFlag descending puts the admin first. VClassUser must show UserType
            // as text, e.g. "57老师" for the teacher and "58学生" for the student.
            Assert.Equal(new[] { teacher + "老师", student + "学生" }, members.Rows.Cast<DataRow>().Select(r => r["UserID"] + "" + r["UserType"]).ToArray());

            // the recordings of a class member go to the class admin; without a class to nobody
            BackEnd.Execute("insert into UserAudio (UserID, McID) values (" + student + ",2); insert into UserAudio (UserID, McID) values (" + loner + ",2)");
            Assert.Equal(teacher.ToString(), BackEnd.Scalar("select SignUserID from VUserAudio where UserID=" + student));
            // The loner's SignUserID must come back as an empty string.
            Assert.Equal("", BackEnd.Scalar("select SignUserID from VUserAudio where UserID=" + loner));

            // a teacher already in a class gets the server's refusal
            Assert.Null(db.Select("EXEC PRO_CreateClass " + teacher));
            // The refused call returns null and must leave a message in ErrorMessage.
            Assert.False(string.IsNullOrEmpty(db.ErrorMessage));
        }

        [Fact]
        public void ClassScoreListsFinishedSheetsWithPassText()
        {
            int userId = NewUser(Unique("score"));
            // Three sheets are written: finished and passed with 80 marks, finished and failed
            // with 40, and one unfinished. The view must list only the two finished sheets, with
            // PassState shown as text.
            BackEnd.Execute("insert into UserScore (UserID, PaperID, ExamState, PassState, TotalMark) values (" + userId + ",1,1,1,80);" +
                            "insert into UserScore (UserID, PaperID, ExamState, PassState, TotalMark) values (" + userId + ",2,1,0,40);" +
                            "insert into UserScore (UserID, PaperID, ExamState, PassState, TotalMark) values (" + userId + ",2,0,0,0)");
            DataTable t = BackEnd.Query("select PaperID, PassState from VClassScore where UserID=" + userId + " order by PaperID");
            Assert.Equal(new[] { "1通过", "2未通过" }, t.Rows.Cast<DataRow>().Select(r => r["PaperID"] + "" + r["PassState"]).ToArray());
        }
    }
}
