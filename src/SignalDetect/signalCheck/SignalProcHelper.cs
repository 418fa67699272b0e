// 说明：这是普通的经典信号参数估计(M次方谱线定调制方式和频偏，差分包络谱线定符号速率)，
// 代替厂家的信号识别算法库。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Numerics;
using MathNet.Numerics.IntegralTransforms;

namespace XdCxRhDW
{
    /// <summary>
    /// 信号识别结果
    /// </summary>
    public class SignalProcResult
    {
        /// <summary>
        /// 频偏(Hz)
        /// </summary>
        public double Ffc { get; set; }

        /// <summary>
        /// 符号速率(符号/秒)
        /// </summary>
        public double Rate { get; set; }

        /// <summary>
        /// 调制类型
        /// </summary>
        public string SignalType { get; set; }
    }

    /// <summary>
    /// All sample input comes through ReadIQ, which CheckHelper also uses.
    /// </summary>
    public static class SignalProcHelper
    {
        /// <summary>
        /// Index k pairs with power m = 2^(k+1): BPSK with 2, QPSK with 4, 8PSK with 8.
        /// </summary>
        private static readonly string[] PskNames = { "BPSK", "QPSK", "8PSK" };

        /// <summary>
        /// 信号参数估计，每段样点一个结果
        /// </summary>
        public static List<SignalProcResult> SigalEst(string file, int fs, int[] smpStart, int[] smpCount)
        {
            var list = new List<SignalProcResult>();
            for (int i = 0; i < smpStart.Length; i++)
            {
                var x = ReadIQ(file, smpStart[i], smpCount[i]);
                // A segment with no clear line stays UNKNOWN with Ffc 0. The rate is computed for
                // every segment.
                var res = new SignalProcResult() { SignalType = "UNKNOWN", Rate = SymbolRate(x, fs) };
                // 取M次方谱出现明显谱线的最小M(2,4,8)，谱线频率/M即频偏
                for (int k = 0, m = 2; k < PskNames.Length; k++, m *= 2)
                {
                    // Each sample is scaled to unit magnitude (zeros stay zero) and raised to m,
                    // so M-PSK phases collapse into one tone at m times the offset. Powers are
                    // tried in ascending order, so BPSK, which also shows lines at 4 and 8, is
                    // named BPSK.
                    var spec = Spectrum(x.Select(v => v.Magnitude > 0 ? Complex.Pow(v / v.Magnitude, m) : Complex.Zero).ToArray());
                    int peak = Array.IndexOf(spec, spec.Max());
                    // 谱线能量占信号相干能量的10%以上认为是明显谱线
                    if (spec[peak] > 0.1 * x.Length * (double)x.Length)
                    {
                        // The Matlab option leaves the forward FFT unscaled, so a unit tone of N
                        // samples peaks near N squared, which is what the 0.1 test compares
                        // against. Bins above half are negative frequencies. Example: BPSK at 3000
                        // Hz, fs 100000 and N 4000 give nfft 8192 and a squared line near bin 491,
                        // so 491*100000/8192/2 is about 2997 Hz.
                        res.Ffc = (peak > spec.Length / 2 ? peak - spec.Length : peak) * (double)fs / spec.Length / m;
                        res.SignalType = PskNames[k];
                        break;
                    }
                }
                list.Add(res);
            }
            return list;
        }

        /// <summary>
        /// 由|x[n]-x[n-1]|^2的谱线估计符号速率
        /// </summary>
        private static double SymbolRate(Complex[] x, int fs)
        {
            // With rectangular symbols, the squared difference is large only where the symbol
            // changes, so it forms a pulse train at the symbol rate. Fewer than 2 samples leave d
            // empty, and Average throws.
            var d = new double[x.Length - 1];
            for (int n = 1; n < x.Length; n++)
                d[n - 1] = Math.Pow((x[n] - x[n - 1]).Magnitude, 2);
            var mean = d.Average();
            // Removing the mean keeps the DC bin from dominating.
            var spec = Spectrum(d.Select(v => new Complex(v - mean, 0)).ToArray());
            int half = spec.Length / 2, k = 2;
            // Bins 0 and 1 are skipped, and only positive frequencies are searched.
            var max = spec.Skip(k).Take(half - k).Max();
            // 谐波谱线可与基波一样高，取不低于最大值一半的最低谱线
            while (spec[k] < max / 2) k++;
            while (k < half && spec[k + 1] > spec[k]) k++;
            // Example: 10 samples per symbol at 100 kHz with N 4000 gives nfft 8192 and a peak
            // near bin 819, so 819*100000/8192 is about 9997 symbols/s.
            return k * (double)fs / spec.Length;
        }

        /// <summary>
        /// 补零到不小于两倍长度的2的幂后求功率谱
        /// </summary>
        private static double[] Spectrum(Complex[] y)
        {
            // Zero-padding to at least 2N gives 8192 bins for 4000 samples.
            int nfft = 1;
            while (nfft < 2 * y.Length) nfft *= 2;
            var buf = new Complex[nfft];
            Array.Copy(y, buf, y.Length);
            Fourier.Forward(buf, FourierOptions.Matlab);
            return buf.Select(v => v.Real * v.Real + v.Imaginary * v.Imaginary).ToArray();
        }

        /// <summary>
        /// 读取复采样文件(int16 I,Q交织，小端)
        /// </summary>
        internal static Complex[] ReadIQ(string file, long start, int count)
        {
            using (var fs = File.OpenRead(file))
            {
                // Start and count are in 4-byte complex samples. count is cut to what remains
                // after start, so int.MaxValue reads to the end. A start past the end makes count
                // negative, and ReadBytes throws. A trailing partial sample is dropped.
                count = (int)Math.Min(count, (fs.Length - start * 4) / 4);
                fs.Seek(start * 4, SeekOrigin.Begin);
                var bytes = new BinaryReader(fs).ReadBytes(count * 4);
                var x = new Complex[bytes.Length / 4];
                for (int i = 0; i < x.Length; i++)
                    x[i] = new Complex(BitConverter.ToInt16(bytes, i * 4), BitConverter.ToInt16(bytes, i * 4 + 2));
                return x;
            }
        }
    }
}
