/*
 * Shows an information box, then a confirmation box, and prints the confirmation's result to the
 * console.
 */
using System;
using DxHelper;

namespace MsgBoxDemo
{
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            MsgBoxHelper.ShowInfo("XdCxRhDW.Skins 消息框示例");
            Console.WriteLine("ShowConfirm: " + MsgBoxHelper.ShowConfirm("继续吗？"));
        }
    }
}
