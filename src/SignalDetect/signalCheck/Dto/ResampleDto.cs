namespace XdCxRhDW.Dto
{
    /// <summary>
    /// 变采样请求
    /// </summary>
    public class ResampleRequestDto
    {
        /// <summary>
        /// 文件(wwwroot下)
        /// </summary>
        public string File { get; set; }

        /// <summary>
        /// 原采样率(Hz)
        /// </summary>
        public int FsHz { get; set; }

        /// <summary>
        /// 目标采样率(Hz)
        /// </summary>
        public int OutFsHz { get; set; }

        /// <summary>
        /// 超时时间(秒)
        /// </summary>
        public int TimeoutSeconds { get; set; } = 60;
    }

    /// <summary>
    /// 变采样结果
    /// </summary>
    public class ResampleResponseDto
    {
        /// <summary>
        /// 变采样后的文件(wwwroot下)
        /// </summary>
        public string File { get; set; }

        /// <summary>
        /// 变采样后的采样率(Hz)
        /// </summary>
        public int OutFsHz { get; set; }
    }
}
