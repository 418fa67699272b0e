/*
 * Runs signal checks, resampling and signal recognition on data files as HTTP actions. Calc and
 * SignalProc first resolve the incoming file name with GetLocalFile, then pass it to helper
 * algorithms and map each raw result to a DTO. Resample builds and checks its own path under the
 * wwwroot folder, turns the two sample rates into integer up and down factors, and returns only
 * the output file name. Each action catches exceptions from its work, logs them with Serilog and
 * returns an Error result rather than letting the exception escape.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Results;
using System.Web.Http.Routing;
using DxHelper;
using Serilog;
using XdCxRhDW;
using XdCxRhDW.Dto;
using XdCxRhDW.WebApi;

namespace CheckServer.Controllers
{
	public class CheckController : BaseController
	{
        /// <summary>
        /// 检测动作
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public async Task<AjaxResult<List<DetectResDto>>> Calc(DetectDto dto)
        {
            try
            {
                // The resolved path replaces the request value, so every result built below
                // records the resolved path in File1, not the name the caller sent.
                dto.file1 = GetLocalFile(dto.file1);
                var list=new List<DetectResDto>();
                var dmcResults = new List<DmcResult>();
                // dmcType is a flag set, so one request can ask for several check types. Each flag
                // that is set runs its own check, and results are appended in the order data,
                // audio, video. With no flags set the list stays empty and an empty success is
                // returned.
                if (dto.dmcType.HasFlag(EnumSigCheckTypeDto.data))
                {
                    var dmcResult = await CheckHelper.DmcCheckAsync(dto.file1, dto.fsHz, EnumSigCheckTypeDto.data, dto.band);
                    dmcResults.AddRange(dmcResult);
                }
                if (dto.dmcType.HasFlag(EnumSigCheckTypeDto.audio))
                {
                    var dmcResult =
                        await CheckHelper.DmcCheckAsync(dto.file1, dto.fsHz, EnumSigCheckTypeDto.audio, dto.band);
                    dmcResults.AddRange(dmcResult);
                }
                if (dto.dmcType.HasFlag(EnumSigCheckTypeDto.video))
                {
                    var dmcResult =
                        await CheckHelper.DmcCheckAsync(dto.file1, dto.fsHz, EnumSigCheckTypeDto.video, dto.band);
                    dmcResults.AddRange(dmcResult);
                }
             

                // Each DmcResult becomes exactly one DetectResDto; Times is carried over as
                // TimeMs.
                foreach (var dmcItem in dmcResults)
                {
                    var detectRes = new DetectResDto(dmcItem.Start, dmcItem.Length, dmcItem.UserName);
                    detectRes.ModType = dmcItem.ModType;
                    detectRes.DmcType = dmcItem.DmcType;
                    detectRes.File1 = dto.file1;
                    detectRes.TimeMs = dmcItem.Times;
                    list.Add(detectRes);
                }

                return Success(list);
            }
            catch (Exception e)
            {
                // The flag value is written into both the log and the reply, so a combined request
                // shows every requested type in the message.
                Log.Error(e, $"{dto.dmcType}检测异常");
                return Error<List<DetectResDto>>($"{dto.dmcType}检测异常");
            }
        }

        /// <summary>
        /// 变采样
        /// </summary>
        /// <returns></returns>
        public async Task<AjaxResult<ResampleResponseDto>> Resample(ResampleRequestDto dto)
        {
            var res = await  Task.Run(() =>
            {
                try
                {
                    var baseDir = AppDomain.CurrentDomain.BaseDirectory;
                    var temDir = Path.Combine(baseDir,"wwwroot");
                    // The root gets exactly one trailing separator so the prefix test below cannot
                    // match a sibling folder such as wwwroot2.
                    var rootDir = Path.GetFullPath(temDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                    // GetFullPath collapses ".." segments, and Path.Combine returns dto.File
                    // unchanged when it is rooted. Either way, a path that lands outside the root
                    // fails the case-insensitive prefix test, for example "..\x.dat".
                    var inFile = Path.GetFullPath(Path.Combine(temDir, dto.File));
                    if (!inFile.StartsWith(rootDir, StringComparison.OrdinalIgnoreCase))
                    {
                        return Error<ResampleResponseDto>("文件路径无效");
                    }
                    // A fresh GUID name in wwwroot keeps concurrent requests from writing to the
                    // same output file.
                    var outFile = Path.Combine(temDir, Guid.NewGuid().ToString() + ".dat");
                    // 计算最大公约数
                    var gcdVal = Gcd(dto.FsHz, dto.OutFsHz);
                    // 上变采样倍数
                    var upVal = dto.OutFsHz / gcdVal;
                    // 下变采样倍数
                    var downVal = dto.FsHz / gcdVal;
                    // 变采样处理
                    var outF = ReSampleHelper.Resample(inFile, outFile, upVal, downVal, dto.TimeoutSeconds);
                    // An empty or blank path from the helper means the algorithm failed. A
                    // non-empty path is still checked on disk before success is reported.
                    if (!string.IsNullOrWhiteSpace(outF))
                    {
                        if (System.IO.File.Exists(outF))
                        {
                            return Success(new ResampleResponseDto()
                            {
                                File = Path.GetFileName(outF),
                                OutFsHz = dto.OutFsHz
                            });
                        }
                        else
                        {
                            return Error<ResampleResponseDto>("变采样后的文件未能生成");
                        }
                    }
                    else
                    {
                        return Error<ResampleResponseDto>("变采样算法返回失败");
                    }
                }
                catch (Exception e)
                {
                    Log.Error(e, "变采样算法执行异常");
                    return Error<ResampleResponseDto>("变采样算法执行异常");
                }
            });
            // The lambda returns an AjaxResult on every branch, including the catch, so the
            // awaited value is passed straight back.
            return res;
        }

        /// <summary>
        /// 信号识别
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public async Task<AjaxResult<List<SignalProcResDto>>> SignalProc(SignalProcDto dto)
        {
            return await Task.Run(() =>
            {
                try
                {
                    dto.File = GetLocalFile(dto.File);
                    var list = new List<SignalProcResDto>();
                    // Starts and counts are taken from the same Smps entries in the same order, so
                    // index i of both arrays describes one sample range.
                    var smpStartList = dto.Smps.Select(p => (int)p.smpStart).ToArray();
                    var smpCountList = dto.Smps.Select(p => (int)p.smpCount).ToArray();
                    var signalProcs = SignalProcHelper.SigalEst(dto.File, dto.Fs, smpStartList,smpCountList);

                    // Each estimate maps to one result: Ffc and Rate are copied, and SignalType
                    // becomes ModType.
                    foreach (var signalProc in signalProcs)
                    {
                        var val = new SignalProcResDto()
                        {
                             Ffc = signalProc.Ffc,
                             Rate = signalProc.Rate,
                             ModType = signalProc.SignalType
                        };
                        list.Add(val);
                    }
                    return Success(list);
                }
                catch (Exception e)
                {
                    Log.Error(e, "信号识别算法执行异常");
                    return Error<List<SignalProcResDto>>("信号识别算法执行异常");
                }
            });
        }

        #region Helpers

        /// <summary>
        /// Euclid's algorithm. For example, with FsHz 48000 and OutFsHz 16000: 48000 % 16000 = 0,
        /// so the GCD is 16000, giving up = 1 and down = 3. When N is zero or negative the loop is
        /// skipped and M is returned as is.
        /// </summary>
        private int Gcd(int M, int N)
        {
            int temp;
            while(N>0)
            {
                temp = M % N;
                M = N;
                N = temp;
            }
            return M;
        }
        #endregion
    }
}
