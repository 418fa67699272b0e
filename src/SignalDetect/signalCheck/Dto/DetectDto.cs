using System;

namespace XdCxRhDW.Dto
{
    /// <summary>
    /// 信号检测类型
    /// </summary>
    [Flags]
    public enum EnumSigCheckTypeDto
    {
        /// <summary>
        /// The values are powers of two so they combine. DmcType stores ToString, which for a
        /// combination lists the names joined by commas, e.g. "data, audio".
        /// </summary>
        data = 1,
        audio = 2,
        video = 4
    }

    /// <summary>
    /// 检测请求
    /// </summary>
    public class DetectDto
    {
        /// <summary>
        /// 文件(wwwroot下)
        /// </summary>
        public string file1 { get; set; }

        /// <summary>
        /// 采样率(Hz)
        /// </summary>
        public int fsHz { get; set; }

        /// <summary>
        /// 检测类型
        /// </summary>
        public EnumSigCheckTypeDto dmcType { get; set; }

        /// <summary>
        /// 信号带宽(Hz)
        /// </summary>
        public double band { get; set; }
    }

    /// <summary>
    /// 检测结果
    /// </summary>
    public class DetectResDto
    {
        /// <summary>
        /// There is no parameterless constructor, so Json.NET binds start, length and userName by
        /// name when reading, then sets the remaining properties.
        /// </summary>
        public DetectResDto(int start, int length, string userName)
        {
            Start = start;
            Length = length;
            UserName = userName;
        }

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
        /// 文件
        /// </summary>
        public string File1 { get; set; }

        /// <summary>
        /// 耗时(ms)
        /// </summary>
        public long TimeMs { get; set; }
    }
}
