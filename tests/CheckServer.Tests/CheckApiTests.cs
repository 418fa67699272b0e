/*
 * Tests the check API in process. The HttpServer from CreateServer is passed to an HttpClient as
 * its handler, so requests reach the Web API without a listener or port. Each test writes
 * synthetic int16 I/Q files into wwwroot and checks the AjaxResult from the Calc, Resample and
 * SignalProc actions. Random is seeded with 1, so the generated symbols and noise repeat on every
 * run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Numerics;
using CheckServer;
using XdCxRhDW.Dto;
using XdCxRhDW.WebApi;
using Xunit;

namespace CheckServer.Tests
{
    public class CheckApiTests
    {
        private readonly HttpClient client = new HttpClient(Program.CreateServer());
        private readonly Random rnd = new Random(1);

        private AjaxResult<T> Post<T>(string action, object dto)
        {
            // The host name is irrelevant because the client sends straight to the in-memory
            // server. The body is read as AjaxResult whatever the HTTP status.
            var res = client.PostAsJsonAsync("http://localhost/api/Check/" + action, dto).Result;
            return res.Content.ReadAsAsync<AjaxResult<T>>().Result;
        }

        private static string Root(string file) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "wwwroot", file);

        private static void WriteIQ(string file, IEnumerable<Complex> x)
        {
            using (var bw = new BinaryWriter(File.Create(Root(file))))
                foreach (var v in x)
                {
                    // The cast truncates toward zero. Amplitudes of 8000 or 10000 plus noise stay
                    // inside the int16 range.
                    bw.Write((short)v.Real);
                    bw.Write((short)v.Imaginary);
                }
        }

        /// <summary>
        /// 矩形成形的M进制PSK，每符号sps个样点，频偏ffc，叠加小噪声
        /// </summary>
        private IEnumerable<Complex> Psk(int m, int symbols, int sps, double ffc, double fs)
        {
            for (int s = 0, n = 0; s < symbols; s++)
            {
                // Picks one of m equally spaced phases offset by pi/4 and holds it for sps
                // samples. The carrier term uses the running n, so its phase stays continuous
                // across symbols.
                var phase = 2 * Math.PI * rnd.Next(m) / m + Math.PI / 4;
                for (int k = 0; k < sps; k++, n++)
                    yield return Complex.FromPolarCoordinates(8000, phase + 2 * Math.PI * ffc * n / fs) + Noise();
            }
        }

        /// <summary>
        /// Each component is a uniform integer from -50 to 49, far below the 8000 amplitude of the
        /// signal.
        /// </summary>
        private Complex Noise() => new Complex(rnd.Next(-50, 50), rnd.Next(-50, 50));

        [Fact]
        public void Calc_FindsEachBurst_AndReportsMissingFile()
        {
            // The layout is 3000 noise, 4000 BPSK (400 symbols x 10), 5000 noise, 3000 BPSK and
            // 5000 noise samples, 20000 in all. The second burst therefore starts at
            // 3000+4000+5000 = 12000.
            WriteIQ("bursts.dat", Enumerable.Range(0, 3000).Select(i => Noise()).Concat(Psk(2, 400, 10, 1000, 100000))
                .Concat(Enumerable.Range(0, 5000).Select(i => Noise())).Concat(Psk(2, 300, 10, 1000, 100000))
                .Concat(Enumerable.Range(0, 5000).Select(i => Noise())));
            // band 10000 at 100 kHz gives 10-sample windows. dmcType is sent as its enum name.
            var res = Post<List<DetectResDto>>("Calc", new { file1 = "bursts.dat", fsHz = 100000, dmcType = "data", band = 10000.0 });
            Assert.Equal(200, res.code);
            Assert.Equal(new[] { 3000, 12000 }, res.data.Select(p => p.Start / 10 * 10));
            Assert.Equal(new[] { 4000, 3000 }, res.data.Select(p => p.Length / 10 * 10));
            Assert.All(res.data, p => Assert.Equal("data", p.DmcType));
            Assert.All(res.data, p => Assert.Equal("BPSK", p.ModType));

            // The expected failure message begins with the requested type name.
            var missing = Post<List<DetectResDto>>("Calc", new { file1 = "none.dat", fsHz = 100000, dmcType = "data", band = 10000.0 });
            Assert.Equal(500, missing.code);
            Assert.Equal("data检测异常", missing.msg);
        }

        [Fact]
        public void Resample_KeepsToneFrequency_AndRejectsPathOutsideRoot()
        {
            // This is a 1000 Hz tone at 8000 Hz lasting one second.
            WriteIQ("tone.dat", Enumerable.Range(0, 8000).Select(n => Complex.FromPolarCoordinates(10000, 2 * Math.PI * 1000 * n / 8000)));
            var res = Post<ResampleResponseDto>("Resample", new ResampleRequestDto { File = "tone.dat", FsHz = 8000, OutFsHz = 12000 });
            Assert.Equal(200, res.code);
            var bytes = File.ReadAllBytes(Root(res.data.File));
            var y = Enumerable.Range(0, bytes.Length / 4)
                .Select(i => new Complex(BitConverter.ToInt16(bytes, i * 4), BitConverter.ToInt16(bytes, i * 4 + 2))).ToArray();
            // 8000 to 12000 Hz should give about 12000 output samples.
            Assert.InRange(y.Length, 11990, 12010);
            // 增益为1且无时延：输出第6000点即原信号0.5秒处的样点
            Assert.InRange((y[6000] - Complex.FromPolarCoordinates(10000, 2 * Math.PI * 1000 * 0.5)).Magnitude, 0, 300);
            // 中间段相邻样点的平均相位增量即单音频率
            var step = Enumerable.Range(1000, 10000).Select(n => (y[n] * Complex.Conjugate(y[n - 1])).Phase).Average();
            // The expected step is 2*pi*1000/12000, about 0.524 rad. Skipping the first and last
            // 1000 samples avoids the edges, where fewer inputs are summed.
            Assert.InRange(step * 12000 / (2 * Math.PI), 990, 1010);

            var outside = Post<ResampleResponseDto>("Resample", new ResampleRequestDto { File = "../x.dat", FsHz = 8000, OutFsHz = 12000 });
            Assert.Equal("文件路径无效", outside.msg);
            // A timeout of 0 should fail as soon as resampling starts.
            var timeout = Post<ResampleResponseDto>("Resample", new ResampleRequestDto { File = "tone.dat", FsHz = 8000, OutFsHz = 12000, TimeoutSeconds = 0 });
            Assert.Equal("变采样算法返回失败", timeout.msg);
        }

        [Fact]
        public void SignalProc_EstimatesModulationCarrierAndRatePerSegment()
        {
            // BPSK at +3000 Hz, then QPSK at -2000 Hz, then noise, 4000 samples each. 10 samples
            // per symbol at 100 kHz is 10000 symbols/s.
            WriteIQ("psk.dat", Psk(2, 400, 10, 3000, 100000).Concat(Psk(4, 400, 10, -2000, 100000))
                .Concat(Enumerable.Range(0, 4000).Select(i => Noise())));
            var smps = new[] { 0, 4000, 8000 }.Select(p => new SmpPosition { smpStart = p, smpCount = 4000 }).ToList();
            var res = Post<List<SignalProcResDto>>("SignalProc", new SignalProcDto { File = "psk.dat", Fs = 100000, Smps = smps });
            Assert.Equal(new[] { "BPSK", "QPSK", "UNKNOWN" }, res.data.Select(p => p.ModType));
            Assert.InRange(res.data[0].Ffc, 2950, 3050);
            Assert.InRange(res.data[1].Ffc, -2050, -1950);
            // Only the two modulated segments are checked for rate, because the noise segment has
            // no symbol rate.
            Assert.All(res.data.Take(2), p => Assert.InRange(p.Rate, 9800, 10200));
        }
    }
}
