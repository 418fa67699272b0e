namespace XdCxRhDW.WebApi
{
    /// <summary>
    /// 接口返回结果
    /// </summary>
    public class AjaxResult<T>
    {
        /// <summary>
        /// 状态码(200成功,500失败)
        /// </summary>
        public int code { get; set; }

        /// <summary>
        /// 消息
        /// </summary>
        public string msg { get; set; }

        /// <summary>
        /// 数据
        /// </summary>
        public T data { get; set; }
    }
}
