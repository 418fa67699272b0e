/*
 * Runs the check service. An HttpListener accepts requests on the port set by LocalHttpPort in the
 * app config, and each request is handed on its own thread-pool task to an in-memory Web API
 * HttpServer, whose response is copied back. CreateServer builds that HttpServer and the wwwroot
 * folder the API reads files from. Tests call it too, so they reach the same routes without a
 * listener. Serilog writes logs to the console, and ChsLocalizer.UseChs runs once before the
 * server is created.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using Serilog;
using XdCxRhDW;

namespace CheckServer
{
    internal static class Program
    {
        static void Main(string[] args)
        {
            Log.Logger = new LoggerConfiguration().WriteTo.Console().CreateLogger();
            ChsLocalizer.UseChs();
            var server = CreateServer();
            var listener = new HttpListener();
            // The * host matches every host name. On Windows such a prefix generally needs
            // administrator rights or a URL reservation, or Start throws.
            var url = $"http://*:{ConfigurationManager.AppSettings["LocalHttpPort"]}/";
            listener.Prefixes.Add(url);
            listener.Start();
            Log.Information($"CheckServer已启动，地址{url}");
            while (true)
            {
                // GetContext blocks until a request arrives. The task is not awaited, so requests
                // run in parallel, and the loop never ends.
                var ctx = listener.GetContext();
                Task.Run(() => HandleAsync(server, ctx));
            }
        }

        /// <summary>
        /// 创建wwwroot目录并配置Web API路由(程序和测试共用)
        /// </summary>
        public static HttpServer CreateServer()
        {
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "wwwroot"));
            var config = new HttpConfiguration();
            // There is no id segment, so a URL such as api/Check/Calc picks both controller and
            // action from its path.
            config.Routes.MapHttpRoute("DefaultApi", "api/{controller}/{action}");
            return new HttpServer(config);
        }

        /// <summary>
        /// 把HttpListener的请求交给HttpServer，并写回响应
        /// </summary>
        private static async Task HandleAsync(HttpServer server, HttpListenerContext ctx)
        {
            try
            {
                var request = new HttpRequestMessage(new HttpMethod(ctx.Request.HttpMethod), ctx.Request.Url);
                // Only the method, URL, body and Content-Type reach the Web API. Other request
                // headers are not copied.
                request.Content = new StreamContent(ctx.Request.InputStream);
                if (ctx.Request.ContentType != null)
                    request.Content.Headers.TryAddWithoutValidation("Content-Type", ctx.Request.ContentType);
                // false keeps the shared HttpServer from being disposed along with this invoker.
                var response = await new HttpMessageInvoker(server, false).SendAsync(request, CancellationToken.None);
                ctx.Response.StatusCode = (int)response.StatusCode;
                if (response.Content != null)
                {
                    ctx.Response.ContentType = response.Content.Headers.ContentType?.ToString();
                    await response.Content.CopyToAsync(ctx.Response.OutputStream);
                }
            }
            catch (Exception e)
            {
                Log.Error(e, "请求处理异常");
                ctx.Response.StatusCode = 500;
            }
            // Close runs after success and after an error alike, sending the status and freeing
            // the connection.
            ctx.Response.Close();
        }
    }
}
