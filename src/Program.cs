/*
 * Startup for the settings program. It builds one name-to-value table from SysSetting.exe's
 * appSettings, with command-line "name=value" arguments replacing same-named entries, and uses it
 * to set the app version, server URL and local directories. It then stores the client identity in
 * the shared data pool and loads the dictionary, interface, locale, account and group files from
 * the data directory. Init finishes before FormMainInfo.Instance is evaluated, so the pool,
 * dictionary and interface tables that the controls read are already filled.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using CLNewStrQuery;
using CLPubFunction;
using MenuClass;
using OperClass;
using pubField;

namespace SysSetting
{
    /// <summary>
    /// 启动：读设置，装入客户信息、字典、接口定义、本地化文字和数据池，然后显示主窗口。
    /// 命令行参数“名称=值”覆盖同名设置，例如 AppVersion=ConstructionAccount。
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Init(args);
            Application.Run(FormMainInfo.Instance);
        }

        public static void Init(string[] args)
        {
            string exeDir = AppDomain.CurrentDomain.BaseDirectory;
            Dictionary<string, string> settings = new Dictionary<string, string>();
            // The config file is opened by an explicit path under the base directory, so settings
            // come from SysSetting.exe's file whichever process calls Init.
            Configuration config = ConfigurationManager.OpenExeConfiguration(Path.Combine(exeDir, "SysSetting.exe"));
            foreach (KeyValueConfigurationElement setting in config.AppSettings.Settings)
            {
                settings[setting.Key] = setting.Value;
            }
            foreach (string arg in args)
            {
                // Splits at the first '=' only, so "DataPath=a=b" sets DataPath to "a=b". An
                // argument with no '=' sets its name to an empty value.
                string[] pair = arg.Split(new char[] { '=' }, 2);
                settings[pair[0]] = pair.Length > 1 ? pair[1] : "";
            }

            // A key missing from both sources throws KeyNotFoundException here and on the lines
            // below. Enum.Parse throws on a name that is not an AppVersion member.
            CSPubFuntion.AppVersion = (AppVersion)Enum.Parse(typeof(AppVersion), settings["AppVersion"]);
            CommClient.ServerUrl = "http://" + settings["ServerHost"] + ":" + settings["ServerPort"] + "/";
            // Each path ends in a separator because later code appends file names directly, as in
            // DataPath + "Dict.txt".
            pubDataPath.DataPath = Path.Combine(exeDir, settings["DataPath"]) + Path.DirectorySeparatorChar;
            pubDataPath.DetailPath = pubDataPath.DataPath + "Detail" + Path.DirectorySeparatorChar;
            pubDataPath.LogPath = pubDataPath.DataPath + "Log" + Path.DirectorySeparatorChar;
            // CreateDirectory also creates DataPath as the parent and does nothing if the folder
            // already exists.
            Directory.CreateDirectory(pubDataPath.DetailPath);
            Directory.CreateDirectory(pubDataPath.LogPath);

            csDataImport clientInfo = new csDataImport();
            // Makes a one-record table: the head names three fields, and the next string gives
            // their values in the same '|'-terminated order.
            clientInfo.LoadHeadStr("CorpNo|OpNo|AuthNO|");
            clientInfo.AddStringList(settings["CorpNo"] + "|" + settings["OpNo"] + "|" + settings["AuthNO"] + "|");
            pubDataPool pool = pubDataPool.Instance;
            pool.SetDatabyKey("ClientInfo", clientInfo);

            pubDictionary.Instance.Data.LoadFromFile(pubDataPath.DataPath + "Dict.txt");
            pubInterface.Data.LoadFromFile(pubDataPath.DataPath + "Interface.txt");
            csDataImport locale = Load(new csDataImport(), "Locale.txt");
            for (int i = 0; i < locale.iRecordCounts; i++)
            {
                LocaleFramework.Strings[locale.GetFieldByNames("Key", i)] = locale.GetFieldByNames("Text", i);
            }

            // The same object is stored under two keys, but SetDatabyKey copies csDataImport
            // values, so each key ends up with its own copy.
            csAccountQuery accounts = Load(new csAccountQuery(), "AccInfo.acc");
            pool.SetDatabyKey("AcctAuthObj", accounts);
            pool.SetDatabyKey("AcctObj", accounts);
            pool.SetDatabyKey("AcctGroupObj", Load(new csAccountQuery(), "AccGroup.acc"));
            // AGroup.txt is optional; when it is absent the key holds null, which GetDatabyKey
            // returns just as it does for an unknown key.
            pool.SetDatabyKey("AGroupObj", File.Exists(pubDataPath.DataPath + "AGroup.txt") ? Load(new csDataImport(), "AGroup.txt") : null);
            pool.SetDatabyKey("AccTmpGrpObj", null);
        }

        /// <summary>
        /// Returns the object it was given, so a load can be written inline.
        /// </summary>
        private static T Load<T>(T data, string fileName) where T : csDataImport
        {
            data.LoadFromFile(pubDataPath.DataPath + fileName);
            return data;
        }
    }
}
