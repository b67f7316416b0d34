using System;
using System.IO;
using LORLANIX.Utils.Logging;
using Xunit;

public class LoggingTests
{
    [Fact]
    public void Log_WritesMessagesAtOrAboveTargetLevel_ToTextFile()
    {
        var dir = Path.Combine(Path.GetTempPath(), "logtest-" + Guid.NewGuid().ToString("N"));
        try
        {
            var target = Log.Configuration.AddTarget(LogTargetType.Text, LogLevelType.Normal);
            target.Name = "Foundation Test";
            target.LogDir = dir;
            Log.LogFactory.Initialize();

            var logger = Log.GetLogger();
            logger.Message("hello from the test");
            logger.Details("too detailed for a Normal target");
            var thrown = new InvalidOperationException("boom");
            Assert.Same(thrown, logger.Exception(thrown, "while testing"));
            var file = logger.FindFileName();
            Log.Dispose();

            Assert.False(Log.IsInitialized);
            Assert.EndsWith(".txt", file);
            var text = File.ReadAllText(file);
            Assert.Contains("Log file started.", text);
            Assert.Contains("Normal: hello from the test", text);
            Assert.Contains("System.InvalidOperationException: boom", text);
            Assert.DoesNotContain("too detailed", text);
        }
        finally
        {
            if (Log.IsInitialized) Log.Dispose();
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }
    }
}
