/*
 * Checks that two Info calls become, in call order, the last two lines of today's log under the
 * test's base directory.
 */
using System;
using System.IO;
using Xunit;

namespace StockPC.Tests
{
    public class LogHelperTests
    {
        [Fact]
        public void InfoAppendsLinesToTodaysLog()
        {
            string mark = Guid.NewGuid().ToString();
            Utilities.LogHelper.Info("崩溃错误信息：" + mark);
            Utilities.LogHelper.Info("非UI线程抛出的未处理异常" + mark);

            string[] lines = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Log", DateTime.Now.ToString("yyyy-MM-dd") + ".log"));
            // EndsWith is used because each line starts with a timestamp, and the GUID keeps lines
            // from earlier runs from matching.
            Assert.EndsWith("崩溃错误信息：" + mark, lines[lines.Length - 2]);
            Assert.EndsWith("非UI线程抛出的未处理异常" + mark, lines[lines.Length - 1]);
        }
    }
}
