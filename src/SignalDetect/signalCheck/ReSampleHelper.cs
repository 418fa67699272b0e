/*
 * Changes the sample rate of a complex int16 file by up/down. It reads the whole file, builds a
 * windowed-sinc low-pass filter, sums only the nonzero terms of the zero-stuffed input, and writes
 * the output in the same I/Q layout. Errors and timeouts are logged and return null instead of
 * throwing.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Numerics;
using Serilog;

namespace XdCxRhDW
{
    public static class ReSampleHelper
    {
        /// <summary>
        /// 有理数倍变采样：上采样up倍，加窗sinc低通滤波，下采样down倍
        /// </summary>
        /// <returns>输出文件，失败或超时返回null</returns>
        public static string Resample(string inFile, string outFile, int up, int down, int timeoutSeconds)
        {
            try
            {
                var sw = Stopwatch.StartNew();
                var x = SignalProcHelper.ReadIQ(inFile, 0, int.MaxValue);
                // 低通截止于较低的奈奎斯特频率，两侧各10个过零点，Blackman窗
                int r = Math.Max(up, down), half = 10 * r;
                var h = new double[2 * half + 1];
                for (int k = 0; k < h.Length; k++)
                {
                    double t = Math.PI * (k - half) / r, w = 2 * Math.PI * k / (h.Length - 1);
                    // The sinc sums to about r, so the factor up/r gives a DC gain of up. That
                    // undoes the 1/up loss from inserting zeros, for an overall gain of 1.
                    h[k] = (t == 0 ? 1 : Math.Sin(t) / t) * (0.42 - 0.5 * Math.Cos(w) + 0.08 * Math.Cos(2 * w)) * up / r;
                }
                // long keeps x.Length*up from overflowing. For example, 8000 samples at 3/2 give
                // 12000.
                var y = new Complex[(long)x.Length * up / down];
                for (long m = 0; m < y.Length; m++)
                {
                    // A timeout of 0 fails at m=0, and no output file is written.
                    if (m % 4096 == 0 && sw.Elapsed.TotalSeconds > timeoutSeconds)
                    {
                        Log.Error($"变采样超时({timeoutSeconds}s)");
                        return null;
                    }
                    // 输入样点i位于上采样序列的i*up处，只累加落在滤波器内的样点(n0含滤波器时延)
                    long n0 = m * down + half;
                    // The bounds keep n0-i*up within 0..h.Length-1, and the lower bound is a
                    // ceiling division. At m=0 with up=3, n0=30 uses x[0..10] and centres h[30] on
                    // x[0], so the output has no delay. Near both ends fewer inputs are summed.
                    for (long i = Math.Max(0, (n0 - h.Length + up) / up); i <= Math.Min(x.Length - 1, n0 / up); i++)
                        y[m] += h[n0 - i * up] * x[i];
                }
                using (var bw = new BinaryWriter(File.Create(outFile)))
                {
                    foreach (var v in y)
                    {
                        bw.Write(ToInt16(v.Real));
                        bw.Write(ToInt16(v.Imaginary));
                    }
                }
                return outFile;
            }
            catch (Exception e)
            {
                Log.Error(e, "变采样失败");
                return null;
            }
        }

        private static short ToInt16(double v)
        {
            // Rounds, then clamps to the int16 range instead of wrapping.
            return (short)Math.Max(short.MinValue, Math.Min(short.MaxValue, Math.Round(v)));
        }
    }
}
