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
                Task task = blTask.GetTask(package.ConStr);
                Assert.Equal(101, task.Identification);
                Assert.Equal(new byte[] { 1, 2, 1 }, task.ImgPath);

                Assert.True(new BLLog().SubmitScore(NewLog(task.Identification, 7.5m, "1~3|2~4.5", DateTime.Now), 42, false, package.ConStr));

                Log log = new BLLog().GetReadLog(101, package.ConStr);
                Assert.Equal(7.5m, log.Score);
                using (ToolsDataContext db = new ToolsDataContext(package.ConStr))
                {
                    var subLogs = db.SubLog.Where(s => s.TaskID == 101).OrderBy(s => s.SubItemID).ToList();
                    Assert.Equal(new[] { 3m, 4.5m }, subLogs.Select(s => s.SubScore));
                }
                BaseInfo baseInfo = new BLBaseInfo().GetBaseInfo(package.ConStr);
                Assert.Equal(1, baseInfo.TotalRead);
                Assert.Equal(42, baseInfo.TimeUse);
                Assert.Equal(1, blTask.GetTaskIsScoredCount(true, package.ConStr));
                Assert.Equal(1, blTask.GetTaskIsScoredCount(false, package.ConStr));
                Assert.Equal(102, blTask.GetTask(package.ConStr).Identification);
            }
        }
    }
}
