// 说明：这是普通的能量突发检测器，代替厂家的DMC检测算法库；
// 解出用户名需要厂家的DMC解调器(无法获取)，UserName留空。
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using XdCxRhDW.Dto;

namespace XdCxRhDW
{
    /// <summary>
    /// 检测结果
    /// </summary>
    public class DmcResult
    {
        /// <summary>
        /// 起始样点
        /// </summary>
        public int Start { get; set; }

        /// <summary>
        /// 样点数
        /// </summary>
        public int Length { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 调制类型
        /// </summary>
        public string ModType { get; set; }

        /// <summary>
        /// 检测类型
        /// </summary>
        public string DmcType { get; set; }

        /// <summary>
        /// 检测耗时(ms)
        /// </summary>
        public long Times { get; set; }
    }

    /// <summary>
    /// Finds energy bursts in a complex int16 file and names each burst's modulation through
    /// SignalProcHelper.SigalEst.
    /// </summary>
    public static class CheckHelper
    {
        /// <summary>
        /// 能量检测：窗长fsHz/band个样点，噪底取窗功率中值，超过4倍噪底的连续窗为一个突发
        /// </summary>
        public static Task<List<DmcResult>> DmcCheckAsync(string file, int fsHz, EnumSigCheckTypeDto type, double band)
        {
            // Runs on the thread pool, so a missing or unreadable file surfaces as the task's
            // exception, not as a thrown call.
            return Task.Run(() =>
            {
                var sw = Stopwatch.StartNew();
                var x = SignalProcHelper.ReadIQ(file, 0, int.MaxValue);
                // fsHz/band is truncated to whole samples, e.g. 100000/10000 gives 10-sample
                // windows. Samples after the last whole window are ignored.
                int win = (int)Math.Max(1, fsHz / band);
                var power = new double[x.Length / win];
                for (int i = 0; i < power.Length; i++)
                    for (int k = i * win; k < (i + 1) * win; k++)
                        power[i] += (x[k].Real * x[k].Real + x[k].Imaginary * x[k].Imaginary) / win;
                // The noise floor is the sorted power at index Length/2 (the upper median for even
                // counts), so bursts must fill under half the windows to stand out. With no
                // windows, ElementAtOrDefault gives 0 and the list stays empty.
                var threshold = 4 * power.OrderBy(p => p).ElementAtOrDefault(power.Length / 2);
                var list = new List<DmcResult>();
                for (int i = 0; i < power.Length; i++)
                {
                    if (power[i] <= threshold) continue;
                    int j = i;
                    while (j < power.Length && power[j] > threshold) j++;
                    // Example with win 10: 3000 noise samples then 4000 signal samples put windows
                    // 300..699 above threshold, giving Start 3000 and Length 4000.
                    var res = new DmcResult() { Start = i * win, Length = (j - i) * win, UserName = "", DmcType = type.ToString() };
                    // Each burst re-reads only its own samples from the file to estimate
                    // modulation.
                    res.ModType = SignalProcHelper.SigalEst(file, fsHz, new[] { res.Start }, new[] { res.Length })[0].SignalType;
                    list.Add(res);
                    // Window j is known not to exceed the threshold, so skipping it through the
                    // loop's i++ loses nothing.
                    i = j;
                }
                // Every result gets the same total elapsed time, taken after all bursts are
                // processed.
                list.ForEach(p => p.Times = sw.ElapsedMilliseconds);
                return list;
            });
        }
    }
}
