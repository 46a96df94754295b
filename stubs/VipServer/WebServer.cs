// Stands in for the back end's web server: serves the media folder, takes recording uploads
// (UploadAudioEx.aspx), renders answer sheets (PersonInfo/ShowAnswer.aspx), runs the singing
// evaluation (Evaluate.aspx) and the SMS web service (WXWebservice.asmx, SOAP 1.1).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Xml;

namespace VipServer
{
    public class WebServer
    {
        readonly SqlEngine db;
        readonly Media media;
        readonly HttpListener listener = new HttpListener();
        readonly string prefix;
        int counter;

        public WebServer(SqlEngine db, Media media, int port)
        {
            this.db = db;
            this.media = media;
            prefix = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(prefix);
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    var ctx = listener.GetContext();
                    ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
                }
            }) { IsBackground = true }.Start();
        }

        void Handle(HttpListenerContext ctx)
        {
            var req = ctx.Request;
            string raw = req.RawUrl;
            int q = raw.IndexOf('?');
            string path = q < 0 ? raw : raw.Substring(0, q);
            string page = "/" + string.Join("/", Uri.UnescapeDataString(path).Replace('\\', '/').Split('/').Where(s => s.Length > 0 && s != "." && s != "..")).ToLowerInvariant();
            try
            {
                if (page == "/uploadaudioex.aspx" && req.HttpMethod == "POST") Upload(ctx);
                else if (page == "/personinfo/showanswer.aspx") ShowAnswer(ctx, HttpUtility.ParseQueryString(q < 0 ? "" : raw.Substring(q + 1)));
                else if (page == "/evaluate.aspx" && req.HttpMethod == "POST") Evaluate(ctx);
                else if (page == "/wxwebservice.asmx" && req.HttpMethod == "POST") Sms(ctx);
                else ServeFile(ctx, path);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("web " + raw + ": " + e);
                try { Reply(ctx, 500, "text/plain; charset=utf-8", e.Message); } catch (Exception) { }
            }
        }

        static void Reply(HttpListenerContext ctx, int status, string type, string text)
        {
            Reply(ctx, status, type, Encoding.UTF8.GetBytes(text));
        }

        static void Reply(HttpListenerContext ctx, int status, string type, byte[] body)
        {
            var res = ctx.Response;
            res.StatusCode = status;
            res.ContentType = type;
            res.ContentLength64 = body.Length;
            if (ctx.Request.HttpMethod != "HEAD") res.OutputStream.Write(body, 0, body.Length);
            res.Close();
        }

        static byte[] ReadBody(HttpListenerRequest req)
        {
            using (var ms = new MemoryStream()) { req.InputStream.CopyTo(ms); return ms.ToArray(); }
        }

        static readonly Dictionary<string, string> Types = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { ".mp3", "audio/mpeg" }, { ".wav", "audio/wav" }, { ".mp4", "video/mp4" }, { ".jpg", "image/jpeg" }, { ".jpeg", "image/jpeg" },
            { ".png", "image/png" }, { ".gif", "image/gif" }, { ".bmp", "image/bmp" }, { ".html", "text/html; charset=utf-8" },
            { ".htm", "text/html; charset=utf-8" }, { ".txt", "text/plain; charset=utf-8" }, { ".css", "text/css" }, { ".js", "application/javascript" }
        };

        void ServeFile(HttpListenerContext ctx, string path)
        {
            string file = media.Resolve(path);
            if (file != null && Path.GetExtension(file).Equals(".db", StringComparison.OrdinalIgnoreCase)) file = null;
            if (file == null || !File.Exists(file)) { Reply(ctx, 404, "text/html; charset=utf-8", "<html><body><h1>404</h1><p>" + Media.Html(path) + "</p></body></html>"); return; }
            string type;
            if (!Types.TryGetValue(Path.GetExtension(file), out type)) type = "application/octet-stream";
            Reply(ctx, 200, type, File.ReadAllBytes(file));
        }

        /// <summary>multipart/form-data upload (WebClient.UploadFile): stores the file under upfile/audio/ and answers its path "../upfile/audio/name".</summary>
        void Upload(HttpListenerContext ctx)
        {
            var m = Regex.Match(ctx.Request.ContentType ?? "", "boundary=\"?([^\";]+)\"?");
            if (!m.Success) { Reply(ctx, 400, "text/plain", "multipart/form-data expected"); return; }
            byte[] body = ReadBody(ctx.Request);
            byte[] delim = Encoding.ASCII.GetBytes("--" + m.Groups[1].Value);
            int at = IndexOf(body, delim, 0);
            while (at >= 0)
            {
                int headStart = at + delim.Length + 2;
                int headEnd = IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), headStart);
                if (headEnd < 0) break;
                string head = Encoding.UTF8.GetString(body, headStart, headEnd - headStart);
                int next = IndexOf(body, delim, headEnd);
                if (next < 0) break;
                var fn = Regex.Match(head, "filename=\"([^\"]*)\"", RegexOptions.IgnoreCase);
                if (fn.Success)
                {
                    string orig = Path.GetFileName(fn.Groups[1].Value.Replace('\\', '/'));
                    string ext = Path.GetExtension(orig);
                    if (!Regex.IsMatch(ext, @"^\.[A-Za-z0-9]{1,5}$")) ext = ".dat";
                    string name = DateTime.Now.ToString("yyyyMMddHHmmssfff") + "_" + Interlocked.Increment(ref counter) + ext;
                    string dir = Path.Combine(media.Root, "upfile", "audio");
                    Directory.CreateDirectory(dir);
                    int start = headEnd + 4, len = next - 2 - start;
                    using (var f = File.Create(Path.Combine(dir, name))) f.Write(body, start, Math.Max(0, len));
                    Reply(ctx, 200, "text/plain; charset=utf-8", "../upfile/audio/" + name);
                    return;
                }
                at = next;
            }
            Reply(ctx, 400, "text/plain", "no file in the upload");
        }

        static int IndexOf(byte[] hay, byte[] needle, int from)
        {
            for (int i = Math.Max(0, from); i <= hay.Length - needle.Length; i++)
            {
                int j = 0;
                while (j < needle.Length && hay[i + j] == needle[j]) j++;
                if (j == needle.Length) return i;
            }
            return -1;
        }

        /// <summary>Answer sheet of UserScoreID when SessionCode matches the UserSession row of LoginID.</summary>
        void ShowAnswer(HttpListenerContext ctx, NameValueCollection qs)
        {
            string login = qs["LoginID"] ?? "", code = qs["SessionCode"] ?? "";
            int scoreId;
            var session = db.Query("SELECT SessionCode FROM UserSession WHERE UserID=@L", new Dictionary<string, object> { { "@L", login } });
            bool ok = code.Length > 0 && session.Rows.Any(r => r[0] == code) && int.TryParse(qs["UserScoreID"], out scoreId);
            if (!ok)
            {
                Reply(ctx, 403, "text/html; charset=utf-8", Page("拒绝访问", "<p>会话验证失败，无权查看此答卷。请从客户端重新打开。</p>"));
                return;
            }
            scoreId = int.Parse(qs["UserScoreID"]);
            var prm = new Dictionary<string, object> { { "@S", scoreId } };
            var sheet = db.Query("SELECT PaperName, LoginID, StartTime, EndTime, TotalMark, PaperMark, PassMark, PassState, ExamState FROM VUserScore WHERE UserScoreID=@S", prm);
            if (sheet.Rows.Count == 0) { Reply(ctx, 404, "text/html; charset=utf-8", Page("答卷不存在", "<p>未找到答卷 " + scoreId + "。</p>")); return; }
            var s = sheet.Rows[0];
            var sb = new StringBuilder();
            sb.Append("<table border=\"1\" cellspacing=\"0\" cellpadding=\"4\">");
            sb.Append("<tr><th>试卷</th><td>" + Media.Html(s[0]) + "</td><th>考生</th><td>" + Media.Html(s[1]) + "</td></tr>");
            sb.Append("<tr><th>开始时间</th><td>" + Media.Html(s[2]) + "</td><th>结束时间</th><td>" + Media.Html(s[3]) + "</td></tr>");
            sb.Append("<tr><th>总分</th><td>" + Media.Html(s[4]) + " / " + Media.Html(s[5]) + "</td><th>是否通过</th><td>"
                + (s[8] != "1" ? "未完成" : s[7] == "1" ? "通过" : "未通过") + "（及格 " + Media.Html(s[6]) + "）</td></tr></table>");
            sb.Append("<h2>答题详情</h2><table border=\"1\" cellspacing=\"0\" cellpadding=\"4\"><tr><th>题号</th><th>题目</th><th>正确答案</th><th>考生答案</th><th>分值</th><th>得分</th></tr>");
            foreach (var r in db.Query("SELECT TestOrder, QuestionTitle, StandardAnswer, UserAnswer, TestMark1, UserScore FROM VUserAnswer WHERE UserScoreID=@S ORDER BY TestOrder", prm).Rows)
                sb.Append("<tr>" + string.Concat(r.Select(v => "<td>" + Media.Html(v) + "</td>")) + "</tr>");
            sb.Append("</table>");
            Reply(ctx, 200, "text/html; charset=utf-8", Page("答卷：" + s[0], sb.ToString()));
        }

        static string Page(string title, string body)
        {
            return "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>" + Media.Html(title) + "</title></head><body><h1>"
                + Media.Html(title) + "</h1>" + body + "</body></html>";
        }

        /// <summary>Form fields user_url and reference_url (WAV URLs); answers the five scores as JSON.</summary>
        void Evaluate(HttpListenerContext ctx)
        {
            var form = HttpUtility.ParseQueryString(Encoding.UTF8.GetString(ReadBody(ctx.Request)));
            int ur, rr;
            float[] user, reference;
            try
            {
                user = Media.ReadWav(Fetch(form["user_url"]), out ur);
                reference = Media.ReadWav(Fetch(form["reference_url"]), out rr);
            }
            catch (Exception e) { Reply(ctx, 400, "application/json", "{\"error\":\"" + e.Message.Replace("\"", "'") + "\"}"); return; }
            var scores = Evaluator.Score(user, ur, reference, rr);
            Reply(ctx, 200, "application/json", "{" + string.Join(",", scores.Select(kv => "\"" + kv.Key + "\":" + kv.Value)) + "}");
        }

        /// <summary>Bytes behind a URL; URLs of this server (backslashes and .. allowed) are read from the media folder.</summary>
        byte[] Fetch(string url)
        {
            if (string.IsNullOrEmpty(url)) throw new ArgumentException("missing WAV URL");
            string u = url.Replace('\\', '/');
            string own = prefix.TrimEnd('/');
            if (u.StartsWith(own, StringComparison.OrdinalIgnoreCase) || u.StartsWith(own.Replace("127.0.0.1", "localhost"), StringComparison.OrdinalIgnoreCase))
            {
                string file = media.Resolve(u.Substring(u.IndexOf('/', 7)));
                if (file == null) throw new FileNotFoundException("not found: " + url);
                return File.ReadAllBytes(file);
            }
            using (var wc = new WebClient()) return wc.DownloadData(url);
        }

        /// <summary>SOAP 1.1 SendOTSMSMsg(type, content, phone, signName, templateCode): appends "phone TAB content" to sms-outbox.txt.</summary>
        void Sms(HttpListenerContext ctx)
        {
            var doc = new XmlDocument();
            doc.LoadXml(Encoding.UTF8.GetString(ReadBody(ctx.Request)));
            var call = doc.GetElementsByTagName("SendOTSMSMsg", "http://tempuri.org/");
            if (call.Count == 0) { Reply(ctx, 500, "text/xml; charset=utf-8", Fault("SendOTSMSMsg element expected")); return; }
            Func<string, string> arg = n => { var e = ((XmlElement)call[0])[n, "http://tempuri.org/"]; return e == null ? "" : e.InnerText; };
            string phone = arg("phone").Trim(), content = arg("content");
            string result;
            if (!Regex.IsMatch(phone, @"^1\d{10}$")) result = "1^invalid phone number";
            else
            {
                lock (this) File.AppendAllText(Path.Combine(media.Root, "sms-outbox.txt"), phone + "\t" + content.Replace("\r", " ").Replace("\n", " ") + "\n", new UTF8Encoding(false));
                result = "0^" + DateTime.Now.ToString("yyyyMMddHHmmss") + Interlocked.Increment(ref counter).ToString("D4");
            }
            Reply(ctx, 200, "text/xml; charset=utf-8", "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" " +
                "xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><soap:Body>" +
                "<SendOTSMSMsgResponse xmlns=\"http://tempuri.org/\"><SendOTSMSMsgResult>" + SecurityElementEscape(result) +
                "</SendOTSMSMsgResult></SendOTSMSMsgResponse></soap:Body></soap:Envelope>");
        }

        static string SecurityElementEscape(string s) { return System.Security.SecurityElement.Escape(s); }

        static string Fault(string message)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><soap:Fault>" +
                "<faultcode>soap:Client</faultcode><faultstring>" + SecurityElementEscape(message) + "</faultstring></soap:Fault></soap:Body></soap:Envelope>";
        }
    }
}
