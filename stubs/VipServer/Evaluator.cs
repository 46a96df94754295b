// Stands in for the singing evaluation server: compares a student's WAV with the reference WAV
// and computes five integer scores 0-100 (expression, pitch, tempo, timbre, overall).
using System;
using System.Collections.Generic;
using System.Linq;

namespace VipServer
{
    public static class Evaluator
    {
        class Features
        {
            public double[] Envelope;   // RMS per 20 ms frame over the voiced span
            public double[] Pitch;      // semitones (MIDI) per voiced frame, NaN when unvoiced
            public double Seconds;      // voiced span length
            public double Zcr;          // zero crossings per pitch period, averaged over voiced frames
        }

        public static Dictionary<string, int> Score(float[] user, int userRate, float[] reference, int refRate)
        {
            var u = Analyse(user, userRate);
            var r = Analyse(reference, refRate);
            int expression = 0, pitch = 0, tempo = 0, timbre = 0;
            if (u != null && r != null)
            {
                double corr = Correlation(Resample(u.Envelope, 100), Resample(r.Envelope, 100));
                expression = Clamp(100 * Math.Max(0, corr));
                var up = Resample(u.Pitch, 50);
                var rp = Resample(r.Pitch, 50);
                // pitch: median semitone distance where both are voiced, weighted by how often the voicing agrees
                var diffs = new List<double>();
                int agree = 0;
                for (int i = 0; i < 50; i++)
                {
                    bool uv = !double.IsNaN(up[i]), rv = !double.IsNaN(rp[i]);
                    if (uv == rv) agree++;
                    if (uv && rv) diffs.Add(Math.Abs(up[i] - rp[i]));
                }
                if (diffs.Count > 0)
                {
                    diffs.Sort();
                    pitch = Clamp(100 * Math.Exp(-diffs[diffs.Count / 2] / 2.0) * agree / 50.0);
                }
                tempo = Clamp(100 * Math.Min(u.Seconds, r.Seconds) / Math.Max(u.Seconds, r.Seconds));
                timbre = Clamp(100 * Math.Min(u.Zcr, r.Zcr) / Math.Max(u.Zcr, r.Zcr));
            }
            int overall = (int)Math.Round((expression + pitch + tempo + timbre) / 4.0);
            return new Dictionary<string, int>
            {
                { "expression_score", expression }, { "pitch_score", pitch }, { "tempo_score", tempo },
                { "timbre_score", timbre }, { "overall_score", overall }
            };
        }

        static int Clamp(double v) { return (int)Math.Round(Math.Max(0, Math.Min(100, double.IsNaN(v) ? 0 : v))); }

        /// <summary>Features of the span between the first and last frame louder than 10 % of the loudest; null for silence.</summary>
        static Features Analyse(float[] s, int rate)
        {
            int frame = Math.Max(1, rate / 50);
            int n = s.Length / frame;
            if (n == 0) return null;
            var rms = new double[n];
            for (int f = 0; f < n; f++)
            {
                double sum = 0;
                for (int i = 0; i < frame; i++) { double v = s[f * frame + i]; sum += v * v; }
                rms[f] = Math.Sqrt(sum / frame);
            }
            double max = rms.Max();
            if (max < 0.003) return null;
            int first = Array.FindIndex(rms, v => v > max * 0.1), last = Array.FindLastIndex(rms, v => v > max * 0.1);
            var feat = new Features { Envelope = rms.Skip(first).Take(last - first + 1).ToArray(), Seconds = (last - first + 1) / 50.0 };
            feat.Pitch = new double[feat.Envelope.Length];
            double zcrSum = 0; int voiced = 0;
            int win = frame * 2;
            for (int f = first; f <= last; f++)
            {
                int at = f * frame;
                double hz = feat.Envelope[f - first] > max * 0.2 && at + win * 2 + 2 <= s.Length ? PitchOf(s, at, win, rate) : 0;
                feat.Pitch[f - first] = hz > 0 ? 69 + 12 * Math.Log(hz / 440.0, 2) : double.NaN;
                if (hz > 0)
                {
                    int z = 0;
                    for (int i = at + 1; i < at + frame; i++) if ((s[i - 1] < 0) != (s[i] < 0)) z++;
                    zcrSum += z / (frame * hz / rate);
                    voiced++;
                }
            }
            feat.Zcr = voiced > 0 ? zcrSum / voiced : 0;
            return feat;
        }

        /// <summary>Fundamental frequency by normalised autocorrelation over 80-1000 Hz; 0 when unclear.</summary>
        static double PitchOf(float[] s, int at, int win, int rate)
        {
            int minLag = Math.Max(1, rate / 1000), maxLag = Math.Min(win, rate / 80);
            double e0 = 0;
            for (int i = 0; i < win; i++) e0 += s[at + i] * s[at + i];
            var norm = new double[maxLag + 2];
            for (int lag = minLag; lag <= maxLag + 1; lag++)
            {
                double c = 0, e1 = 0;
                for (int i = 0; i < win; i++) { c += s[at + i] * s[at + i + lag]; e1 += s[at + i + lag] * s[at + i + lag]; }
                norm[lag] = c / Math.Sqrt(e0 * e1 + 1e-12);
            }
            double best = norm.Skip(minLag).Take(maxLag - minLag + 1).Max();
            if (best < 0.6) return 0;
            // the first peak near the best one gives the period (avoids octave errors)
            for (int lag = minLag + 1; lag <= maxLag; lag++)
                if (norm[lag] >= best * 0.9 && norm[lag] >= norm[lag - 1] && norm[lag] >= norm[lag + 1]) return (double)rate / lag;
            return 0;
        }

        static double[] Resample(double[] x, int n)
        {
            var r = new double[n];
            for (int i = 0; i < n; i++) r[i] = x[Math.Min(x.Length - 1, (int)((long)i * x.Length / n))];
            return r;
        }

        static double Correlation(double[] a, double[] b)
        {
            double ma = a.Average(), mb = b.Average(), sab = 0, saa = 0, sbb = 0;
            for (int i = 0; i < a.Length; i++) { sab += (a[i] - ma) * (b[i] - mb); saa += (a[i] - ma) * (a[i] - ma); sbb += (b[i] - mb) * (b[i] - mb); }
            return saa == 0 || sbb == 0 ? 0 : sab / Math.Sqrt(saa * sbb);
        }
    }
}
