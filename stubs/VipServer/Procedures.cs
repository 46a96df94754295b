// Stands in for the back end's stored procedures CreatePaperEX (makes an answer sheet) and
// PRO_CreateClass (opens a class), run on the SQLite database.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace VipServer
{
    public class Procedures
    {
        readonly SqlEngine db;
        readonly Random random = new Random();

        public Procedures(SqlEngine db) { this.db = db; }

        public StatementResult Call(string name, List<object> args)
        {
            switch (name.ToUpperInvariant())
            {
                case "CREATEPAPEREX":
                    if (args.Count < 4) throw new SqlError("Procedure CreatePaperEX expects parameters @UserID, @PaperID, @Flag, @IP [, @PolicyEx].");
                    return CreatePaperEX(Int(args[0]), Int(args[1]), Convert.ToString(args[3], CultureInfo.InvariantCulture), args.Count > 4 && Int(args[4]) == 1);
                case "PRO_CREATECLASS":
                    if (args.Count < 1) throw new SqlError("Procedure PRO_CreateClass expects parameter @UserID.");
                    return CreateClass(Int(args[0]));
                default:
                    throw new SqlError("Could not find stored procedure '" + name + "'.");
            }
        }

        static int Int(object v) { return Convert.ToInt32(v, CultureInfo.InvariantCulture); }

        static Dictionary<string, object> P(params object[] kv)
        {
            var d = new Dictionary<string, object>();
            for (int i = 0; i < kv.Length; i += 2) d[(string)kv[i]] = kv[i + 1];
            return d;
        }

        static StatementResult OneRow(string[] cols, params object[] values)
        {
            var r = new StatementResult { Columns = cols, Command = 0xC1, Count = 1 };
            r.Rows.Add(values.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture)).ToArray());
            return r;
        }

        /// <summary>
        /// Makes a UserScore row and its UserAnswer rows (TestOrder 1..n) from the paper's
        /// PaperQuestion rows (ProduceWay 1 in order, 2 shuffled, 3 TestCount picked at random),
        /// followed with policyEx by the PaperPolicyEx items. Answers UserScoreID and RemTime
        /// (seconds); UserScoreID 0 when the paper may not be repeated and was finished, -1 on failure.
        /// </summary>
        StatementResult CreatePaperEX(int userId, int paperId, string ip, bool policyEx)
        {
            var cols = new[] { "UserScoreID", "RemTime" };
            var paper = db.Run("SELECT ProduceWay, ExamTime, TestCount, RepeatExam FROM PaperInfo WHERE PaperID=@P", P("@P", paperId), true);
            var user = db.Run("SELECT UserID FROM UserInfo WHERE UserID=@U", P("@U", userId), true);
            if (paper.Rows.Count == 0 || user.Rows.Count == 0) return OneRow(cols, -1, 0);
            var pr = paper.Rows[0];
            int produceWay = ToInt(pr[0]), examTime = ToInt(pr[1]), testCount = ToInt(pr[2]), repeat = ToInt(pr[3]);
            if (repeat == 0)
            {
                var done = db.Run("SELECT COUNT(*) FROM UserScore WHERE PaperID=@P AND UserID=@U AND ExamState=1", P("@P", paperId, "@U", userId), true);
                if (ToInt(done.Rows[0][0]) > 0) return OneRow(cols, 0, 0);
            }
            // item: RubricID, McID, BeatID, SegID, TestMark
            var items = db.Run("SELECT RubricID, NULL, NULL, NULL, TestMark FROM PaperQuestion WHERE PaperID=@P ORDER BY TestOrder, PaperQuestionID", P("@P", paperId), true).Rows;
            if (produceWay == 2 || produceWay == 3) items = items.OrderBy(x => random.Next()).ToList();
            if (produceWay == 3 && testCount > 0 && testCount < items.Count) items = items.Take(testCount).ToList();
            if (policyEx)
                items.AddRange(db.Run("SELECT RubricID, McID, BeatID, SegID, TestMark FROM PaperPolicyEx WHERE PaperID=@P ORDER BY PolicyOrder, PolicyExID", P("@P", paperId), true).Rows);
            if (items.Count == 0) return OneRow(cols, -1, 0);
            int remTime = examTime * 60;
            db.Run("SAVEPOINT createpaper", null, true);
            try
            {
                db.Run("INSERT INTO UserScore (UserID, PaperID, StartTime, ExamState, JudgeState, ImpScore, SubScore, TotalMark, PassState, LoginIP, RemTime) " +
                       "VALUES (@U, @P, @T, 0, 0, 0, 0, 0, 0, @IP, @R)", P("@U", userId, "@P", paperId, "@T", DateTime.Now, "@IP", ip, "@R", remTime), true);
                long scoreId = Convert.ToInt64(db.Run("SELECT last_insert_rowid()", null, true).Rows[0][0], CultureInfo.InvariantCulture);
                for (int i = 0; i < items.Count; i++)
                {
                    var it = items[i];
                    db.Run("INSERT INTO UserAnswer (UserScoreID, UserID, PaperID, TestOrder, RubricID, McID, BeatID, SegID, TestMark, UserAnswer, UserScore) " +
                           "VALUES (@S, @U, @P, @O, @RB, @MC, @BT, @SG, @M, '', 0)",
                           P("@S", scoreId, "@U", userId, "@P", paperId, "@O", i + 1, "@RB", it[0], "@MC", it[1], "@BT", it[2], "@SG", it[3], "@M", it[4] ?? "0"), true);
                }
                db.Run("RELEASE createpaper", null, true);
                return OneRow(cols, scoreId, remTime);
            }
            catch (Exception)
            {
                db.Run("ROLLBACK TO createpaper", null, true);
                db.Run("RELEASE createpaper", null, true);
                return OneRow(cols, -1, 0);
            }
        }

        /// <summary>Opens a class with the user as its admin (teacher); answers ClassID.</summary>
        StatementResult CreateClass(int userId)
        {
            var user = db.Run("SELECT LoginID, UserName FROM UserInfo WHERE UserID=@U", P("@U", userId), true);
            if (user.Rows.Count == 0) throw new SqlError("用户不存在: " + userId);
            var member = db.Run("SELECT COUNT(*) FROM ClassUser WHERE UserID=@U", P("@U", userId), true);
            if (ToInt(member.Rows[0][0]) > 0) throw new SqlError("该用户已在班级中，不能再创建班级。");
            string name = (string.IsNullOrEmpty(user.Rows[0][1]) ? user.Rows[0][0] : user.Rows[0][1]) + "的班级";
            var now = DateTime.Now;
            db.Run("INSERT INTO class (ClassName, AdminUserID, CreateTime) VALUES (@N, @U, @T)", P("@N", name, "@U", userId, "@T", now), true);
            long classId = Convert.ToInt64(db.Run("SELECT last_insert_rowid()", null, true).Rows[0][0], CultureInfo.InvariantCulture);
            db.Run("INSERT INTO ClassUser (ClassID, UserID, AdminFlag, CreateTime) VALUES (@C, @U, 1, @T)", P("@C", classId, "@U", userId, "@T", now), true);
            return OneRow(new[] { "ClassID" }, classId);
        }

        static int ToInt(string s)
        {
            double d;
            return double.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? (int)d : 0;
        }
    }
}
