/*
 * Covers two failure paths of the business layer. A null argument to BLTask.AddTask surfaces as a
 * plain Exception with the message "arg is null". A second SubLog with an existing TaskID and
 * SubItemID passes SQLite's constraint message through as the exception text.
 */
using System;
using PRIRORA.School.Tools.BLL;
using PRIRORA.School.Tools.EntityFramework;
using Xunit;

namespace PRIRORA.School.Tools.Tests
{
    /// <summary>
    /// BLL 的错误路径: 空参数, SQLite 错误的转换
    /// </summary>
    public class ErrorPathTests
    {
        [Fact]
        public void NullArguments_AreRejected()
        {
            Assert.Equal("arg is null", Assert.Throws<Exception>(() => new BLTask().AddTask(null, "unused")).Message);
        }

        [Fact]
        public void DuplicateKey_IsTranslatedToConstraintMessage()
        {
            using (TestPackage package = new TestPackage(1))
            {
                BLSubLog blSubLog = new BLSubLog();
                blSubLog.AddSubLog(new SubLog { TaskID = 101, SubItemID = 1m, SubScore = 2m }, package.ConStr);

                Exception ex = Assert.ThrowsAny<Exception>(() => blSubLog.AddSubLog(new SubLog { TaskID = 101, SubItemID = 1m, SubScore = 3m }, package.ConStr));
                // The expected text ends in two spaces, so trimming the message would break the
                // comparison.
                Assert.Equal("Abort due to constraint violation  ", ex.Message);
            }
        }
    }
}
