/*
 * Builds a throwaway offline task package for tests. The constructor creates an empty SQLite file
 * under the temp folder and runs the OffLineDb.sql schema script against it. It then writes one
 * BaseInfo, two SubItems for item 15 and the requested number of unscored tasks through
 * BLTask.DownLoadTask. Dispose hands the same path to BLBaseInfo.ClearData.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using PRIRORA.School.Tools.BLL;
using PRIRORA.School.Tools.EntityFramework;
using PRIRORA.School.Tools.Resources.Utility;

namespace PRIRORA.School.Tools.Tests
{
    /// <summary>
    /// 按 BLLDownLoadTask 的方式生成的离线任务包: 建文件, 执行服务器的建表脚本, BLTask.DownLoadTask 写入数据
    /// </summary>
    internal sealed class TestPackage : IDisposable
    {
        public readonly string FilePath;
        public readonly string ConStr;

        public TestPackage(int taskCount)
        {
            // Guid format "N" gives 32 hex digits without hyphens, so each package gets its own
            // file name.
            FilePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".sch");
            SQLiteConnection.CreateFile(FilePath);
            ConStr = ConnectionStrHelper.CreateSqliteConStrByFullPath(FilePath);
            using (ToolsDataContext db = new ToolsDataContext(ConStr))
            {
                // The script is read from the test output directory, so OffLineDb.sql must be
                // copied there, and the whole script runs as one store command.
                db.ExecuteStoreCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OffLineDb.sql")));
            }
            BaseInfo baseInfo = BaseInfo.CreateBaseInfo(7, 1, "期末考试", 2, 3, "数学", 15m, 10m, "marker", "pwd", 0, 0, "PSN-7", 1);
            List<SubItem> subItems = new List<SubItem>
            {
                new SubItem { ItemID = 15m, Identification = 1m, Caption = "(1)", MinScore = 0, MaxScore = 4, ScoreType = "1", ScoreInterval = 1, FixScoreStr = "0,1,2,3,4" },
                new SubItem { ItemID = 15m, Identification = 2m, Caption = "(2)", MinScore = 0, MaxScore = 6, ScoreType = "1", ScoreInterval = 0.5m, FixScoreStr = "" }
            };
            List<Task> tasks = new List<Task>();
            // Task i gets Identification 100+i, EncodeID "E"+i and Sn i, so taskCount 3 yields
            // 101..103; zero or a negative count writes no tasks.
            for (int i = 1; i <= taskCount; i++)
            {
                tasks.Add(new Task { Identification = 100 + i, EncodeID = "E" + i, Sn = (short)i, IsScored = false, ImgPath = new byte[] { 1, 2, (byte)i } });
            }
            new BLTask().DownLoadTask(baseInfo, subItems, tasks, ConStr);
        }

        public void Dispose()
        {
            // ClearData runs only while the file still exists.
            if (File.Exists(FilePath))
            {
                new BLBaseInfo().ClearData(FilePath);
            }
        }
    }
}
