// The start: does the platform's part for one NetKeyence step. Each argument NAME=HOST:PORT
// registers one link; the step is put in a flow, its dialog is shown, and once the dialog is closed
// the step runs once and what it published is printed.
using EasyVision.Common.communacation;
using Garretor.VisionCore;
using System;
using System.Collections.Generic;
namespace ZenviNo
{
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            foreach (string arg in args)
            {
                string[] link = arg.Split('=', ':');
                EComManageer.s_ECommunacationDic[link[0]] = new ECommunacation(link[1], int.Parse(link[2]));
            }
            NetKeyence step = new NetKeyence();
            step.Flow = new Cthread();
            step.ModuleParam = new ModuleParam { ModuleName = "测厚通讯1", ProjectID = 1, tooltype = "测厚通讯" };
            UI_Out.M_instance.Show();
            new UI_NetKeyence { ModuleObjBase = step }.ShowDialog();
            Console.WriteLine("ExeModule: " + step.ExeModule());
            foreach (KeyValuePair<string, object> param in step.OutPutParams)
            {
                Console.WriteLine("{0}: {1}", param.Key, param.Value);
            }
            foreach (CommonResult result in step.Flow.ResultsDic[step.ModuleParam.ModuleName])
            {
                Console.WriteLine("ResultsDic[{0}]: {1} {2} {3} {4}", step.ModuleParam.ModuleName, result.ProjectId, result.Tooltype, result.str, result.Distance);
            }
        }
    }
}
