using System.Collections.Generic;

namespace XdCxRhDW.Dto
{
    /// <summary>
    /// 信号识别请求
    /// </summary>
    public class SignalProcDto
    {
        /// <summary>
        /// 文件(wwwroot下)
        /// </summary>
        public string File { get; set; }

        /// <summary>
        /// 采样率(Hz)
        /// </summary>
        public int Fs { get; set; }

        /// <summary>
        /// 样点位置
        /// </summary>
        public List<SmpPosition> Smps { get; set; }
    }

    /// <summary>
    /// 样点位置
    /// </summary>
    public class SmpPosition
    {
        /// <summary>
        /// Counted in complex samples of 4 bytes each. The test passes 0, 4000 and 8000 for three
        /// 4000-sample segments.
        /// </summary>
        public long smpStart { get; set; }

        public long smpCount { get; set; }
    }

    /// <summary>
    /// 信号识别结果
    /// </summary>
    public class SignalProcResDto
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
        public string ModType { get; set; }
    }
}
