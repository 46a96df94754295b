// Stands in for the whole back end in one process: wipes the data folder, builds the database
// from VIPYINJI.sql, makes the media files, then serves TDS and HTTP on 127.0.0.1 until killed.
using System;
using System.Configuration;
using System.IO;
using System.Threading;

namespace VipServer
{
    static class Program
    {
        static int Main(string[] args)
        {
            var cfg = ConfigurationManager.AppSettings;
            string dir = cfg["DataDir"] ?? "vipdata";
            for (int i = 0; i < args.Length - 1; i++)
                if (args[i] == "--data") dir = args[i + 1];
            dir = Path.GetFullPath(dir);
            string exeDir = AppDomain.CurrentDomain.BaseDirectory;
            string schema = Path.Combine(exeDir, cfg["SchemaFile"] ?? "VIPYINJI.sql");
            try
            {
                // Each start of this stub deletes the data folder and rebuilds the database from
                // the schema script, so no data outlives a restart, unlike SQL Server, which keeps
                // its databases.
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
                Directory.CreateDirectory(dir);
                var engine = new SqlEngine(Path.Combine(dir, "VIPYINJI.db"));
                engine.LoadScript(schema);
                var media = new Media(engine, dir);
                int files = media.GenerateAll();
                new TdsServer(engine, int.Parse(cfg["TdsPort"] ?? "14330")).Start();
                new WebServer(engine, media, int.Parse(cfg["HttpPort"] ?? "18080")).Start();
                Console.WriteLine("data " + dir + ", " + files + " media files");
                Console.WriteLine("VipServer ready");
                Console.Out.Flush();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("VipServer failed to start: " + e);
                return 1;
            }
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
