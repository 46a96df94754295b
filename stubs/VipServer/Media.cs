// Stands in for the back end's media folder: makes every file the database names under
// ../upfile/ (click tracks on the beat times, melodies for singing items and lessons, blank
// images, news pages) and the reference WAVs of the singing items, and reads/writes WAV audio.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace VipServer
{
    public class Media
    {
        public const int Rate = 22050;
        readonly SqlEngine db;
        public readonly string Root;

        public Media(SqlEngine db, string root) { this.db = db; Root = root; }

        /// <summary>URL path → file under Root: decoded, backslashes as slashes, empty/./.. segments dropped.</summary>
        public string LocalPath(string urlPath)
        {
            string p = Uri.UnescapeDataString(urlPath.Replace('+', ' ')).Replace('\\', '/');
            var parts = p.Split('/').Where(s => s.Length > 0 && s != "." && s != "..").ToArray();
            return parts.Length == 0 ? Root : Path.Combine(Root, Path.Combine(parts));
        }

        /// <summary>Local file for a URL path; a missing reference WAV (/reference/{McID}.wav) is made on demand.</summary>
        public string Resolve(string urlPath)
        {
            string file = LocalPath(urlPath);
            if (File.Exists(file)) return file;
            string rel = file.Substring(Root.Length).Replace('\\', '/').TrimStart('/');
            int mcId;
            if (rel.StartsWith("reference/", StringComparison.OrdinalIgnoreCase) && rel.EndsWith(".wav", StringComparison.OrdinalIgnoreCase)
                && int.TryParse(Path.GetFileNameWithoutExtension(rel), out mcId))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                WriteWav(file, Melody("mc" + mcId, false));
                return file;
            }
            return null;
        }

        /// <summary>Makes every file that a text column of any table names with ../upfile/ or a URL of this server.</summary>
        public int GenerateAll()
        {
            var beats = new Dictionary<string, float[]>(StringComparer.OrdinalIgnoreCase);
            foreach (var r in db.Query("SELECT BeatID, BeatJZFlag, BeatMP3, BeatNum, BeginTime, AudioLength FROM Beat").Rows)
                if (!string.IsNullOrEmpty(r[2])) beats[Key(r[2])] = BeatTimes(r);
            var seeds = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var r in db.Query("SELECT McID, Mp3url, Mp3url_2, Wavurl FROM Imitation").Rows)
                for (int i = 1; i < 4; i++) if (!string.IsNullOrEmpty(r[i])) seeds[Key(r[i])] = "mc" + r[0] + (i == 2 ? "b" : "");
            var sung = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var r in db.Query("SELECT McID, Mp3Path, WavPath FROM UserAudio").Rows)
                for (int i = 1; i < 3; i++) if (!string.IsNullOrEmpty(r[i])) sung[Key(r[i])] = "mc" + r[0];

            var titles = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var table in db.Query("SELECT name FROM sqlite_master WHERE type='table' AND name NOT LIKE 'sqlite%'").Rows)
            {
                var rs = db.Query("SELECT * FROM [" + table[0] + "]");
                int title = Array.FindIndex(rs.Columns, c => c.EndsWith("Title", StringComparison.OrdinalIgnoreCase) || c.EndsWith("Name", StringComparison.OrdinalIgnoreCase));
                foreach (var row in rs.Rows)
                    foreach (var v in row)
                    {
                        string key = v == null ? null : Key(v);
                        if (key != null && !titles.ContainsKey(key)) titles[key] = title >= 0 ? row[title] ?? "" : "";
                    }
            }
            foreach (var kv in titles)
            {
                string file = LocalPath(kv.Key);
                if (File.Exists(file)) continue;
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                string ext = Path.GetExtension(file).ToLowerInvariant();
                string seed;
                float[] audio = null;
                if (beats.ContainsKey(kv.Key)) audio = Clicks(beats[kv.Key]);
                else if (seeds.TryGetValue(kv.Key, out seed)) audio = Melody(seed, false);
                else if (sung.TryGetValue(kv.Key, out seed)) audio = Melody(seed, true);
                else if (ext == ".mp3" || ext == ".wav" || ext == ".mp4") audio = Melody(kv.Key, false);
                switch (ext)
                {
                    case ".mp3": case ".mp4": Mp3(file, audio); break;
                    case ".wav": WriteWav(file, audio); break;
                    case ".jpg": case ".jpeg": case ".png": case ".gif": case ".bmp": Image(file, ext); break;
                    case ".html": case ".htm":
                        File.WriteAllText(file, "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>" + Html(kv.Value) + "</title></head><body><h1>"
                            + Html(kv.Value) + "</h1><p>" + Html(Path.GetFileName(file)) + "</p></body></html>", Encoding.UTF8);
                        break;
                    default: File.WriteAllBytes(file, new byte[0]); break;
                }
            }
            return titles.Count;
        }

        /// <summary>URL path of a media value, or null: "../upfile/x" or http://127.0.0.1:port/upfile/x.</summary>
        static string Key(string v)
        {
            v = v.Trim();
            if (v.StartsWith("../upfile/", StringComparison.OrdinalIgnoreCase)) return v.Substring(2);
            if (v.StartsWith("http://127.0.0.1", StringComparison.OrdinalIgnoreCase))
            {
                int slash = v.IndexOf('/', 7);
                if (slash > 0 && v.IndexOf("/upfile/", slash, StringComparison.OrdinalIgnoreCase) == slash) return v.Substring(slash);
            }
            return null;
        }

        public static string Html(string s) { return (s ?? "").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;"); }

        /// <summary>Beat times in seconds as FrmBeat judges them: type 1 evenly spaced, 2 and 3 the sounded BeatJZ rows.</summary>
        float[] BeatTimes(string[] beat)
        {
            var inv = CultureInfo.InvariantCulture;
            if (beat[1] == "1")
            {
                int n = int.Parse(beat[3], inv);
                float begin = float.Parse(beat[4], inv), end = float.Parse(beat[5], inv);
                return Enumerable.Range(0, n).Select(i => begin + i * (end - begin) / n).ToArray();
            }
            return db.Query("SELECT JZTiime FROM BeatJZ WHERE BeatID=" + int.Parse(beat[0], inv) + " AND ZYFlag=1 ORDER BY JZIndex").Rows
                .Select(r => float.Parse(r[0], inv)).ToArray();
        }

        static float[] Clicks(float[] times)
        {
            float len = (times.Length > 0 ? times.Max() : 0) + 3;
            var s = new float[(int)(len * Rate)];
            foreach (var t in times)
            {
                int at = (int)(t * Rate);
                for (int i = 0; i < Rate / 25 && at + i < s.Length; i++)
                    s[at + i] += (float)(0.8 * Math.Exp(-i / (Rate * 0.008)) * Math.Sin(2 * Math.PI * 1500 * i / Rate));
            }
            return s;
        }

        /// <summary>Eight notes of a C major scale picked from the seed (0.5 s each); sung = a slightly sharp, slower rendition.</summary>
        public static float[] Melody(string seed, bool sung)
        {
            int h = 17;
            foreach (char c in seed) h = unchecked(h * 31 + c);
            var rnd = new Random(h);
            int[] scale = { 0, 2, 4, 5, 7, 9, 11, 12 };
            double noteLen = sung ? 0.55 : 0.5, detune = sung ? 1.02 : 1.0;
            var s = new float[(int)(8 * noteLen * Rate) + Rate / 2];
            for (int n = 0; n < 8; n++)
            {
                double f = 261.63 * Math.Pow(2, scale[rnd.Next(scale.Length)] / 12.0) * detune;
                int start = (int)(n * noteLen * Rate), len = (int)(noteLen * Rate * 0.9);
                for (int i = 0; i < len; i++)
                {
                    double env = Math.Min(1, i / (Rate * 0.02)) * Math.Exp(-2.0 * i / len);
                    double ph = 2 * Math.PI * f * i / Rate;
                    s[start + i] = (float)(0.5 * env * (Math.Sin(ph) + 0.3 * Math.Sin(2 * ph) + 0.1 * Math.Sin(3 * ph)));
                }
            }
            return s;
        }

        public static void WriteWav(string file, float[] s)
        {
            using (var w = new BinaryWriter(File.Create(file)))
            {
                w.Write(Encoding.ASCII.GetBytes("RIFF")); w.Write(36 + s.Length * 2); w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(Rate); w.Write(Rate * 2); w.Write((short)2); w.Write((short)16);
                w.Write(Encoding.ASCII.GetBytes("data")); w.Write(s.Length * 2);
                foreach (var v in s) w.Write((short)Math.Max(-32767, Math.Min(32767, v * 32767)));
            }
        }

        /// <summary>Mono float samples and sample rate of a PCM (8/16/24/32-bit) or IEEE float WAV.</summary>
        public static float[] ReadWav(byte[] b, out int rate)
        {
            rate = 0;
            if (b.Length < 12 || Encoding.ASCII.GetString(b, 0, 4) != "RIFF" || Encoding.ASCII.GetString(b, 8, 4) != "WAVE") throw new InvalidDataException("not a WAV file");
            int p = 12, fmt = 1, ch = 1, bits = 16;
            while (p + 8 <= b.Length)
            {
                string id = Encoding.ASCII.GetString(b, p, 4);
                int len = BitConverter.ToInt32(b, p + 4);
                int body = p + 8;
                if (id == "fmt ")
                {
                    fmt = BitConverter.ToInt16(b, body); ch = BitConverter.ToInt16(b, body + 2);
                    rate = BitConverter.ToInt32(b, body + 4); bits = BitConverter.ToInt16(b, body + 14);
                    if (fmt == unchecked((short)0xFFFE) && len >= 26) fmt = BitConverter.ToInt16(b, body + 24);
                }
                else if (id == "data")
                {
                    if (len < 0 || body + len > b.Length) len = b.Length - body;
                    int bps = bits / 8, frames = len / (bps * ch);
                    var s = new float[frames];
                    for (int f = 0; f < frames; f++)
                    {
                        double sum = 0;
                        for (int c = 0; c < ch; c++)
                        {
                            int o = body + (f * ch + c) * bps;
                            if (fmt == 3) sum += bits == 64 ? BitConverter.ToDouble(b, o) : BitConverter.ToSingle(b, o);
                            else if (bits == 8) sum += (b[o] - 128) / 128.0;
                            else if (bits == 16) sum += BitConverter.ToInt16(b, o) / 32768.0;
                            else if (bits == 24) sum += ((b[o] << 8 | b[o + 1] << 16 | b[o + 2] << 24) >> 8) / 8388608.0;
                            else sum += BitConverter.ToInt32(b, o) / 2147483648.0;
                        }
                        s[f] = (float)(sum / ch);
                    }
                    return s;
                }
                p = body + len + (len & 1);
            }
            throw new InvalidDataException("WAV file has no data chunk");
        }

        static void Mp3(string file, float[] audio)
        {
            string wav = file + ".tmp.wav";
            WriteWav(wav, audio);
            var psi = new ProcessStartInfo("lame", "--quiet -b 64 \"" + wav + "\" \"" + file + "\"") { UseShellExecute = false };
            using (var p = Process.Start(psi)) p.WaitForExit();
            File.Delete(wav);
            if (!File.Exists(file)) throw new Exception("lame made no " + file);
        }

        static void Image(string file, string ext)
        {
            using (var bmp = new Bitmap(400, 200))
            {
                using (var g = Graphics.FromImage(bmp)) g.Clear(Color.White);
                var format = ext == ".png" ? ImageFormat.Png : ext == ".gif" ? ImageFormat.Gif : ext == ".bmp" ? ImageFormat.Bmp : ImageFormat.Jpeg;
                bmp.Save(file, format);
            }
        }
    }
}
