/*
 * Exercises offline marking against a temporary package database, one TestPackage per test sized
 * to the number of papers it needs. Tests submit scores through BLLog.SubmitScore and read the
 * results back through the BLL classes and directly through a ToolsDataContext on the same
 * connection string. From the assertions, the package holds tasks 101, 102, … with encode IDs E1,
 * E2, …, sub-items 1 and 2 and package ID 7. SubmitScore takes the log, the time used, a rescore
 * flag and the connection string.
 */
using System;
using System.Linq;
using PRIRORA.School.Tools.BLL;
using PRIRORA.School.Tools.EntityFramework;
using Xunit;

namespace PRIRORA.School.Tools.Tests
{
    /// <summary>
    /// 离线评卷: ReadPaperViewModel / ProblemPaperViewModel / RescoreViewModel 调用 BLL 的方式
    /// </summary>
    public class MarkingTests
    {
        /// <summary>
        /// A null problemType marks an ordinary paper; a value, as in the problem-paper test, makes
        /// SubmitScore store the log without SubLog rows. ScoreStr joins "item~score" pairs with
        /// "|", and in every call here Score is their sum, e.g. "1~3|2~4.5" with 7.5.
        /// </summary>
        private static Log NewLog(int taskId, decimal score, string scoreStr, DateTime time, string problemType = null)
        {
            return new Log { TaskID = taskId, Score = score, ScoreStr = scoreStr, ScoreTime = time, ProblemType = problemType };
        }

        [Fact]
        public void SubmitScore_WritesLogSubLogsAndAdvancesToNextPaper()
        {
            using (TestPackage package = new TestPackage(2))
            {
                BLTask blTask = new BLTask();
                // GetTask returns the first paper not yet scored, here 101; ImgPath carries the
                // image bytes stored in the package.
                Task task = blTask.GetTask(package.ConStr);
                Assert.Equal(101, task.Identification);
                Assert.Equal(new byte[] { 1, 2, 1 }, task.ImgPath);

                // The arguments after the log are the time used (42), the rescore flag and the
                // connection string; true means the submit succeeded.
                Assert.True(new BLLog().SubmitScore(NewLog(task.Identification, 7.5m, "1~3|2~4.5", DateTime.Now), 42, false, package.ConStr));

                Log log = new BLLog().GetReadLog(101, package.ConStr);
                Assert.Equal(7.5m, log.Score);
                using (ToolsDataContext db = new ToolsDataContext(package.ConStr))
                {
                    // The score string becomes one SubLog per pair: items 1 and 2 get 3 and 4.5.
                    var subLogs = db.SubLog.Where(s => s.TaskID == 101).OrderBy(s => s.SubItemID).ToList();
                    Assert.Equal(new[] { 3m, 4.5m }, subLogs.Select(s => s.SubScore));
                }
                BaseInfo baseInfo = new BLBaseInfo().GetBaseInfo(package.ConStr);
                // A first-time submit adds 1 to TotalRead and the time used, 42, to TimeUse.
                Assert.Equal(1, baseInfo.TotalRead);
                Assert.Equal(42, baseInfo.TimeUse);
                // With true the count is of scored papers, with false of unscored ones: one of
                // each out of two.
                Assert.Equal(1, blTask.GetTaskIsScoredCount(true, package.ConStr));
                Assert.Equal(1, blTask.GetTaskIsScoredCount(false, package.ConStr));
                // Because 101 is now scored, the next GetTask moves on to 102.
                Assert.Equal(102, blTask.GetTask(package.ConStr).Identification);
            }
        }

        [Fact]
        public void Rescore_UpdatesLogAndSubLogsWithoutCountingAgain()
        {
            using (TestPackage package = new TestPackage(1))
            {
                BLLog blLog = new BLLog();
                blLog.SubmitScore(NewLog(101, 5m, "1~2|2~3", DateTime.Now), 10, false, package.ConStr);
                // The second call passes true, so it replaces the existing log and its SubLogs
                // instead of adding new ones.
                blLog.SubmitScore(NewLog(101, 9m, "1~4|2~5", DateTime.Now), 5, true, package.ConStr);

                Log log = blLog.GetReadLog(101, package.ConStr);
                Assert.Equal(9m, log.Score);
                Assert.Equal("1~4|2~5", log.ScoreStr);
                using (ToolsDataContext db = new ToolsDataContext(package.ConStr))
                {
                    Assert.Equal(new[] { 4m, 5m }, db.SubLog.Where(s => s.TaskID == 101).OrderBy(s => s.SubItemID).Select(s => s.SubScore).ToList());
                }
                BaseInfo baseInfo = new BLBaseInfo().GetBaseInfo(package.ConStr);
                // TotalRead stays 1 because a rescore does not count the paper again, while
                // TimeUse adds both calls: 10 + 5 = 15.
                Assert.Equal(1, baseInfo.TotalRead);
                Assert.Equal(15, baseInfo.TimeUse);
            }
        }

        [Fact]
        public void Rescore_OfUnscoredPaper_ThrowsAndWritesNothing()
        {
            using (TestPackage package = new TestPackage(1))
            {
                // Rescoring paper 101, which has no log yet, throws.
                Assert.ThrowsAny<Exception>(() => new BLLog().SubmitScore(NewLog(101, 5m, "1~2|2~3", DateTime.Now), 10, true, package.ConStr));

                using (ToolsDataContext db = new ToolsDataContext(package.ConStr))
                {
                    // Nothing from the failed call persists: no SubLogs, and TimeUse is still 0.
                    Assert.Equal(0, db.SubLog.Count());
                    Assert.Equal(0, db.BaseInfo.First().TimeUse);
                }
            }
        }

        [Fact]
        public void ProblemPaper_HasNoSubLogsAndShowsAsStarInSpotList()
        {
            using (TestPackage package = new TestPackage(1))
            {
                // Problem type "2" marks a problem paper; its all-zero score string still yields
                // no SubLog rows.
                new BLLog().SubmitScore(NewLog(101, 0, "1~0|2~0", DateTime.Now, "2"), 3, false, package.ConStr);

                using (ToolsDataContext db = new ToolsDataContext(package.ConStr))
                {
                    Assert.Equal(0, db.SubLog.Count());
                    // The problem paper still counts as scored.
                    Assert.True(db.Task.First().IsScored);
                }
                int pages;
                // A null score filter lists every scored paper; pages receives the page count.
                var record = new BLTask().GetSpotTask(package.ConStr, null, out pages).Single();
                // The spot-check list shows "*" for a problem paper in place of its score string,
                // alongside its problem type and encode ID.
                Assert.Equal("*", record.ScoreStr);
                Assert.Equal("2", record.ProblemType);
                Assert.Equal("E1", record.EncodeID);
            }
        }

        [Fact]
        public void GetSpotTask_NewestFirstPagedAndFilteredByScore()
        {
            using (TestPackage package = new TestPackage(3))
            {
                BLLog blLog = new BLLog();
                // Score times one minute apart make the newest-first order predictable: 103, then
                // 102, then 101.
                DateTime start = new DateTime(2026, 6, 1, 9, 0, 0);
                blLog.SubmitScore(NewLog(101, 2m, "1~1|2~1", start), 1, false, package.ConStr);
                blLog.SubmitScore(NewLog(102, 8m, "1~4|2~4", start.AddMinutes(1)), 1, false, package.ConStr);
                blLog.SubmitScore(NewLog(103, 5m, "1~2|2~3", start.AddMinutes(2)), 1, false, package.ConStr);
                BLTask blTask = new BLTask();
                int pages;

                // Page 1 with page size 2 holds the two newest records, and 3 records at 2 per
                // page round up to 2 pages.
                var first = blTask.GetSpotTask(package.ConStr, null, out pages, 1, 2);
                Assert.Equal(new[] { 103, 102 }, first.Select(r => r.TaskID));
                Assert.Equal("1~2|2~3", first[0].ScoreStr);
                Assert.Equal(2, pages);
                // With page size 3 all three records fit on one page.
                blTask.GetSpotTask(package.ConStr, null, out pages, 1, 3);
                Assert.Equal(1, pages);
                // Page 2 of size 2 holds only the oldest record, 101.
                Assert.Equal(new[] { 101 }, blTask.GetSpotTask(package.ConStr, null, out pages, 2, 2).Select(r => r.TaskID));
                // A score filter of 5 keeps 103 (score 5) and 101 (score 2) and drops 102 (score
                // 8); without page arguments both come back.
                Assert.Equal(new[] { 103, 101 }, blTask.GetSpotTask(package.ConStr, 5m, out pages).Select(r => r.TaskID));
                blTask.GetSpotTask(package.ConStr, 5m, out pages, 1, 2);
                // The filter applies before paging: two matches at page size 2 make one page.
                Assert.Equal(1, pages);
                // With all three papers scored, GetTask returns null, while the overload taking an
                // encode ID still finds a scored paper.
                Assert.Null(blTask.GetTask(package.ConStr));
                Assert.Equal(102, blTask.GetTask("E2", package.ConStr).Identification);
            }
        }

        /// <summary>
        /// Each list is enumerated only after its BLL method has returned, so a method handing back
        /// a query still tied to a disposed data context would fail here.
        /// </summary>
        [Fact]
        public void ListQueries_CanBeEnumeratedAfterTheyReturn()
        {
            using (TestPackage package = new TestPackage(2))
            {
                new BLLog().SubmitScore(NewLog(101, 5m, "1~2|2~3", DateTime.Now), 1, false, package.ConStr);
                new BLProblem().AddProblem(new Problem { Type = "1", Desc = "试卷错误" }, package.ConStr);
                new BLTypical().AddTypical(new Typical { Type = "1", Desc = "优秀" }, package.ConStr);

                Assert.Equal(new[] { 101, 102 }, new BLTask().GetTaskList(package.ConStr).Select(t => t.Identification).ToList());
                Assert.Equal(new[] { 101 }, new BLLog().GetLogList(package.ConStr).Select(l => l.TaskID).ToList());
                Assert.Equal(new[] { 1m, 2m }, new BLSubItem().GetSubItemList(package.ConStr).Select(s => s.Identification).ToList());
                Assert.Equal(new[] { 2m, 3m }, new BLSubLog().GetSubLogList(package.ConStr).Select(s => s.SubScore).ToList());
                // Package ID 7 comes from the TestPackage fixture.
                Assert.Equal(new[] { 7 }, new BLBaseInfo().GetBaseInfoList(package.ConStr).Select(b => b.PackageID).ToList());
                Assert.Equal("试卷错误", new BLProblem().GetProblemList(package.ConStr).Single().Desc);
                Assert.Equal("优秀", new BLTypical().GetTypicalList(package.ConStr).Single().Desc);
            }
        }

        /// <summary>
        /// Entities read through one BLL instance are changed and saved through another. SubLog,
        /// Problem and Typical are updated from new objects that only share the key (TaskID and
        /// SubItemID, or Type) with the stored row.
        /// </summary>
        [Fact]
        public void Updates_OfEntitiesReadEarlier_AreSaved()
        {
            using (TestPackage package = new TestPackage(1))
            {
                new BLLog().SubmitScore(NewLog(101, 5m, "1~2|2~3", DateTime.Now), 1, false, package.ConStr);
                new BLProblem().AddProblem(new Problem { Type = "1", Desc = "试卷错误" }, package.ConStr);
                new BLTypical().AddTypical(new Typical { Type = "1", Desc = "优秀" }, package.ConStr);

                Task task = new BLTask().GetTask("E1", package.ConStr);
                task.IsScored = false;
                Assert.True(new BLTask().UpDataTask(task, package.ConStr));
                Log log = new BLLog().GetReadLog(101, package.ConStr);
                log.Score = 6m;
                Assert.True(new BLLog().UpDataLog(log, package.ConStr));
                BaseInfo baseInfo = new BLBaseInfo().GetBaseInfo(package.ConStr);
                baseInfo.TotalRead = 5;
                Assert.True(new BLBaseInfo().UpDataBaseInfo(baseInfo, package.ConStr));
                SubItem subItem = new BLSubItem().GetSubItems(package.ConStr).First();
                subItem.MaxScore = 5m;
                Assert.True(new BLSubItem().UpDataSubItem(subItem, package.ConStr));
                Assert.True(new BLSubLog().UpDataSubLog(new SubLog { TaskID = 101, SubItemID = 1m, SubScore = 3m }, package.ConStr));
                Assert.True(new BLProblem().UpDataProblem(new Problem { Type = "1", Desc = "其他错误" }, package.ConStr));
                Assert.True(new BLTypical().UpDataTypical(new Typical { Type = "1", Desc = "典型" }, package.ConStr));

                // A separate context reads the stored rows back, so each check sees what was saved
                // rather than the modified objects.
                using (ToolsDataContext db = new ToolsDataContext(package.ConStr))
                {
                    Assert.False(db.Task.Single().IsScored);
                    Assert.Equal(6m, db.Log.Single().Score);
                    Assert.Equal(5, db.BaseInfo.Single().TotalRead);
                    Assert.Equal(5m, db.SubItem.OrderBy(s => s.Identification).First().MaxScore);
                    Assert.Equal(3m, db.SubLog.OrderBy(s => s.SubItemID).First().SubScore);
                    Assert.Equal("其他错误", db.Problem.Single().Desc);
                    Assert.Equal("典型", db.Typical.Single().Desc);
                }
            }
        }

        [Fact]
        public void ClearData_DeletesThePackageFile()
        {
            // The package is not disposed, because ClearData is expected to remove its file.
            TestPackage package = new TestPackage(1);
            // Opening the database first means ClearData has to delete a file that has already
            // been used through a connection.
            new BLTask().GetTaskCount(package.ConStr);

            // ClearData takes the file path, not the connection string.
            Assert.True(new BLBaseInfo().ClearData(package.FilePath));
            Assert.False(System.IO.File.Exists(package.FilePath));
        }
    }
}
