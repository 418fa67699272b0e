/*
 * Base class for the API controllers. It wraps results in AjaxResult with code 200 or 500 and maps
 * request file names to absolute paths under the wwwroot folder beside the program.
 */
using System;
using System.IO;
using System.Web.Http;

namespace XdCxRhDW.WebApi
{
    /// <summary>
    /// 控制器基类
    /// </summary>
    public class BaseController : ApiController
    {
        /// <summary>
        /// 返回成功结果
        /// </summary>
        protected AjaxResult<T> Success<T>(T data)
        {
            return new AjaxResult<T>() { code = 200, msg = "成功", data = data };
        }

        /// <summary>
        /// 返回失败结果
        /// </summary>
        protected AjaxResult<T> Error<T>(string msg)
        {
            return new AjaxResult<T>() { code = 500, msg = msg };
        }

        /// <summary>
        /// 获取wwwroot下文件的完整路径
        /// </summary>
        protected string GetLocalFile(string file)
        {
            // GetFullPath resolves "..", so "../x.dat" lands beside wwwroot, not inside it. An
            // absolute file name replaces the base directory in Path.Combine.
            return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "wwwroot", file));
        }
    }
}
