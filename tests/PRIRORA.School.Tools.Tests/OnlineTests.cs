/*
 * Runs the online side of the tool against a local TestServer. Each test stores the server
 * address, logs in and drives the BLL in the order the login, download and upload view models do.
 * Results arrive through callbacks that the helpers capture into locals, so each step is checked
 * before the next runs. Downloaded packages land in a temporary folder per test instance, and
 * their SQLite contents are compared with the server's data and image files. Dispose stops the
 * server, releases pooled SQLite connections and deletes that folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using PRIRORA.School.Tools.BLL;
using PRIRORA.School.Tools.BLL.Enum;
using PRIRORA.School.Tools.BProxy.WCFProxy;
using PRIRORA.School.Tools.EntityFramework;
using PRIRORA.School.Tools.EntityFramework.Model;
using PRIRORA.School.Tools.Resources.Utility;
using Xunit;

namespace PRIRORA.School.Tools.Tests
{
    /// <summary>
    /// 在线作业: 登录、下载任务包、上传评卷结果, 按 LoginViewModel / DownLoadViewModel / UpLoadViewModel 调用 BLL 的方式
    /// </summary>
    public class OnlineTests : IDisposable
    {
        private readonly TestServer server = new TestServer();
        /// <summary>
        /// xUnit creates a new instance for every test, so each test gets its own empty folder.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public OnlineTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            server.Dispose();
            // Pooled SQLite connections can still hold package files open; clearing the pools
            // first lets the recursive delete succeed.
            System.Data.SQLite.SQLiteConnection.ClearAllPools();
            Directory.Delete(folder, true);
        }

        private static void SaveServerAddress(string address)
        {
            // The callback fails the test if saving the address reports an error.
            new BLAppParam().SaveAppParam(new AppParamModel { ServerAddress = address }, (ok, ex) => Assert.Null(ex));
        }

        private static Exception LogIn(string userName, string password)
        {
            Exception error = null;
            // Returns the exception the login callback reported, or null when login succeeded.
            new BLUserLogin().DoUserLogin(userName, password, "127.0.0.1", (user, ex) => error = ex);
            return error;
        }

        /// <summary>
        /// DownLoadViewModel.CMDDownLoadTask 的步骤, 返回任务包文件
        /// </summary>
        private string Download(decimal itemId, int count, out int transType, out int packageId)
        {
            string prefix;
            int type = 0;
            // Arguments 1 and 2 are the project and exam IDs seen in GetProjects and GetExamInfo.
            // The callback gives the transfer type: 2 over HTTP, 1 from the shared folder, 0 when
            // neither answers.
            new BLLDownLoadTask().GetTransType(1, 2, itemId, out prefix, (t, ex) => type = t);
            transType = type;
            BLReadPaper readPaper = new BLReadPaper();
            string packageSN;
            bool exists = true;
            // A fresh download requires that no unfinished package already exists for this item.
            readPaper.IsExistsUnfinishedTask(out packageSN, out packageId, 1, 2, itemId, "marker", (res, ex) => exists = res);
            Assert.False(exists);
            DataSet ds = null;
            readPaper.GetOffLineTask(1, 2, itemId, count, "marker", (res, ex) => ds = res);
            // The first row of table 0 carries the new package ID in column 0 and its serial
            // number in the PackageSN column.
            packageId = (int)ds.Tables[0].Rows[0][0];
            packageSN = ds.Tables[0].Rows[0]["PackageSN"].ToString();
            // The server is told the package was downloaded before the local file is built.
            readPaper.UpdateDownLoadStatus(1, packageId, true, 1, (res, ex) => Assert.True(res));
            bool done = false;
            // done is true only if the callback reported success without an exception.
            new BLLDownLoadTask().DownLoadTask(ds, type, packageId.ToString(), packageSN, prefix, folder, 3, (res, ex) => done = res && ex == null);
            Assert.True(done);
            // Single also checks that the download wrote exactly one .sch file.
            return Directory.GetFiles(folder, "*.sch").Single();
        }

        private void AssertPackageMatchesServer(string file, int packageId, params int[] taskIds)
        {
            string conStr = ConnectionStrHelper.CreateSqliteConStrByFullPath(file);
            using (ToolsDataContext db = new ToolsDataContext(conStr))
            {
                BaseInfo baseInfo = db.BaseInfo.Single();
                Assert.Equal(packageId, baseInfo.PackageID);
                Assert.Equal("数学", baseInfo.SubjectName);
                Assert.Equal(10m, baseInfo.FullScore);
                // The two sub-items list their allowed scores: 0 to 4 in steps of 1, and 0 to 6 in
                // steps of 0.5.
                Assert.Equal(new[] { "0,1,2,3,4", "0,0.5,1,1.5,2,2.5,3,3.5,4,4.5,5,5.5,6" }, db.SubItem.OrderBy(s => s.Identification).Select(s => s.FixScoreStr).ToList());
                var tasks = db.Task.OrderBy(t => t.Identification).ToList();
                Assert.Equal(taskIds, tasks.Select(t => t.Identification));
                for (int i = 0; i < tasks.Count; i++)
                {
                    // Tasks sorted by ID must carry the bytes of p1.png, p2.png, … in the same
                    // order.
                    Assert.Equal(File.ReadAllBytes(Path.Combine(server.ImageFolder, "p" + (i + 1) + ".png")), tasks[i].ImgPath);
                }
            }
        }

        [Fact]
        public void Login_SetsCurrentUser()
        {
            SaveServerAddress(server.Address);

            Assert.Null(LogIn("marker", "123456"));
            // A successful login stores the user in StaticsResource.CurrentUser.
            Assert.Equal("marker", StaticsResource.CurrentUser.UserName);
        }

        [Fact]
        public void Login_Refusals()
        {
            SaveServerAddress(server.Address);
            Assert.Equal("用户名或密码错误！", LogIn("marker", "wrong").Message);
            // A correct password is still refused when the account lacks marking rights.
            Assert.Equal("该用户没有评卷权限!", LogIn("admin", "admin").Message);

            // Port 1 is expected not to answer, giving the connection-failure message; an empty
            // address is refused with its own message.
            SaveServerAddress("http://127.0.0.1:1/School/");
            Assert.Equal("服务器连接失败！", LogIn("marker", "123456").Message);

            SaveServerAddress("");
            Assert.Equal("服务器地址未设置！", LogIn("marker", "123456").Message);
        }

        [Fact]
        public void Download_OverHttp_GivesPackageAndIsFoundUnfinishedAfterwards()
        {
            SaveServerAddress(server.Address);
            LogIn("marker", "123456");
            BLLDownLoadTask downLoad = new BLLDownLoadTask();
            Assert.Equal(new[] { 1 }, downLoad.GetProjects("marker").Select(p => p.Epid));
            // Project 1 has exams 2 and 5, and the first item of exam 2 starts with 5 downloadable
            // papers.
            Assert.Equal(new[] { 2, 5 }, downLoad.GetExamInfo(1, "marker").Select(e => e.ExamId));
            Assert.Equal(5, downLoad.GetItem(1, 2, "marker").Rows[0]["DownLoadable"]);

            int transType, packageId;
            string file = Download(15m, 3, out transType, out packageId);

            Assert.Equal(2, transType);
            Assert.Equal(folder, Path.GetDirectoryName(file));
            AssertPackageMatchesServer(file, packageId, 1001, 1002, 1003);
            DataRow item = downLoad.GetItem(1, 2, "marker").Rows[0];
            // Downloading 3 papers leaves 5 - 3 = 2 downloadable.
            Assert.Equal(2, item["DownLoadable"]);
            BLReadPaper readPaper = new BLReadPaper();
            // The package counts as not uploaded until its results are sent.
            Assert.Equal(1, readPaper.GetUnUploadCount(1, 2, 15m, "marker"));
            string packageSN;
            int existingId;
            bool exists = false;
            readPaper.IsExistsUnfinishedTask(out packageSN, out existingId, 1, 2, 15m, "marker", (res, ex) => exists = res);
            // After the download the package is found as unfinished under the same ID, so another
            // Download call would fail its check.
            Assert.True(exists);
            Assert.Equal(packageId, existingId);
            DataSet again = null;
            readPaper.GetUnfinishedTask(1, 2, 15m, "marker", existingId, (ds, ex) => again = ds);
            // Table 2 holds one row per paper, three here.
            Assert.Equal(3, again.Tables[2].Rows.Count);
        }

        [Fact]
        public void Download_FromSharedFolder_WhenHttpDoesNotAnswer_ErrorTypeWhenNeither()
        {
            SaveServerAddress(server.Address);
            LogIn("marker", "123456");
            // With the image endpoint stopped, GetTransType falls back to the shared folder, type
            // 1, and the package is still built.
            server.Host.StopImages();

            int transType, packageId;
            string file = Download(15m, 2, out transType, out packageId);

            Assert.Equal(1, transType);
            AssertPackageMatchesServer(file, packageId, 1001, 1002);

            // Moving the image folder away leaves neither source, so the type becomes 0; the
            // finally block puts the folder back.
            Directory.Move(server.ImageFolder, server.ImageFolder + ".moved");
            try
            {
                string prefix;
                int type = -1;
                new BLLDownLoadTask().GetTransType(1, 2, 15m, out prefix, (t, ex) => type = t);
                Assert.Equal(0, type);
            }
            finally
            {
                Directory.Move(server.ImageFolder + ".moved", server.ImageFolder);
            }
        }

        /// <summary>
        /// BLLDownLoadTask.DownLoadTask 的各次回调, 成功为 null
        /// </summary>
        private List<Exception> DownLoadCallbacks(DataSet ds, int transType, string prefix)
        {
            List<Exception> callbacks = new List<Exception>();
            // One entry is recorded per callback, so a single entry shows the download stopped
            // after its first outcome.
            new BLLDownLoadTask().DownLoadTask(ds, transType, "9", "PSN-9", prefix, folder, 3, (res, ex) => callbacks.Add(res ? null : ex));
            return callbacks;
        }

        [Fact]
        public void DownLoadTask_StopsAtTheFirstError()
        {
            SaveServerAddress(server.Address);
            LogIn("marker", "123456");
            DataSet ds = null;
            new BLReadPaper().GetOffLineTask(1, 2, 15m, 1, "marker", (res, ex) => ds = res);

            DataSet noTask = ds.Copy();
            // Clearing the paper table (table 2) gives the no-data message.
            noTask.Tables[2].Clear();
            Assert.Equal("没有可下载的评卷数据！", DownLoadCallbacks(noTask, 2, server.ImagePrefix).Single().Message);
            // Pointing the proxy at a port that does not answer makes the download fail before any
            // file is written.
            BProxy.BProxy.Address = "http://127.0.0.1:1/School/";
            Assert.NotNull(DownLoadCallbacks(ds, 2, server.ImagePrefix).Single());
            Assert.Empty(Directory.GetFiles(folder));
            // With the address cleared, the next server call reports an error, so the test logs in
            // again before continuing.
            BProxy.BProxy.Address = null;
            List<Exception> errors = new List<Exception>();
            string packageSN;
            int packageId;
            new BLReadPaper().IsExistsUnfinishedTask(out packageSN, out packageId, 1, 2, 15m, "marker", (res, ex) => errors.Add(ex));
            Assert.NotNull(errors.Single());
            LogIn("marker", "123456");

            DataSet noInfo = ds.Copy();
            noInfo.Tables[0].Clear();
            // Clearing the package table (table 0) fails first, even with type 0.
            Assert.Equal("未能找到可评卷题目数据!", DownLoadCallbacks(noInfo, 0, "").Single().Message);
            // Type 0 with intact data gives the network message.
            Assert.Equal("网络无法连通，请与管理员联系.", DownLoadCallbacks(ds, 0, "").Single().Message);
            // Type 1 reads images from the given folder; one that does not exist raises
            // FileNotFoundException.
            Assert.IsType<FileNotFoundException>(DownLoadCallbacks(ds, 1, Path.Combine(folder, "none")).Single());
        }

        [Fact]
        public void Upload_MergesScoresAndMarksPackageUploaded()
        {
            SaveServerAddress(server.Address);
            LogIn("marker", "123456");
            int transType, packageId;
            string file = Download(15m, 3, out transType, out packageId);
            string conStr = ConnectionStrHelper.CreateSqliteConStrByFullPath(file);
            // A fresh package has no logs, and GetAllLog then returns null rather than an empty
            // result.
            Assert.Null(new BLLog().GetAllLog(conStr));
            new BLLog().SubmitScore(new Log { TaskID = 1001, Score = 7m, ScoreStr = "1~3|2~4", ScoreTime = DateTime.Now }, 20, false, conStr);
            // Paper 1002 is a problem paper, and 1003 stays unscored.
            new BLLog().SubmitScore(new Log { TaskID = 1002, Score = 0m, ScoreStr = "1~0|2~0", ScoreTime = DateTime.Now, ProblemType = "1" }, 5, false, conStr);
            BLReadPaper readPaper = new BLReadPaper();
            BaseInfo baseInfo = new BLBaseInfo().GetBaseInfo(conStr);
            // Local scores alone leave the status at UnUpload.
            Assert.Equal(EnumUploadStatus.UnUpload, readPaper.GetUploadStatus(baseInfo));

            // The upload runs in order: base info, paper logs, sub-item logs, then
            // ComineOffLineResult on the server. Only then is the local status set to 0, which
            // GetUploadStatus reports as Uploaded.
            Assert.True(readPaper.UpLoadBaseInfo(baseInfo.Epid, baseInfo.PackageID, ConvertModel<BaseInfo>.ConvertToDataTable(baseInfo)));
            Assert.True(readPaper.UpLoadItemLog(baseInfo.Epid, baseInfo.PackageID, new BLLog().GetAllLog(conStr)));
            Assert.True(readPaper.UpLoadSubItemLog(baseInfo.Epid, baseInfo.PackageID, new BLSubLog().GetAllSubLog(conStr)));
            Assert.True(readPaper.ComineOffLineResult(baseInfo.Epid, baseInfo.PackageID));
            Assert.True(new BLBaseInfo().UpDataBaseInfoStatus(0, conStr));

            Assert.Equal(EnumUploadStatus.Uploaded, readPaper.GetUploadStatus(baseInfo));
            DataRow item = new BLLDownLoadTask().GetItem(1, 2, "marker").Rows[0];
            // Two papers have results, and the unscored 1003 returns to the pool, so DownLoadable
            // rises from 2 to 3.
            Assert.Equal(2, item["Resulted"]);
            Assert.Equal(3, item["DownLoadable"]);
            Assert.Equal(0, readPaper.GetUnUploadCount(1, 2, 15m, "marker"));
            Assert.True(new BLBaseInfo().ClearData(file));
            Assert.False(File.Exists(file));
        }
    }
}
