using System;
using System.IO;
using System.Net;
using System.Text;

namespace LORLANIX.Utils.Logging
{
  /// <summary>
  /// File output built by LogFactory for every target. The file is the target's LogFile, or
  /// "Name yyyy-MM-dd HH-mm-ss" in LogDir; a Text target gets plain lines in a .txt file, any other
  /// target an HTML page.
  /// </summary>
  class HtmlLogger : OutputLogger
  {
    private readonly bool isText;
    private readonly StreamWriter writer;
    private readonly object writeLock = new object();

    public HtmlLogger(ILogTarget target)
      : base(target)
    {
      this.isText = target.TargetType == LogTargetType.Text;
      var fileName = string.IsNullOrWhiteSpace(target.LogFile)
        ? string.Format("{0} {1:yyyy-MM-dd HH-mm-ss}{2}", target.Name, DateTime.Now, this.Extension)
        : target.LogFile;
      this.FileName = Path.GetFullPath(Path.Combine(target.LogDir, fileName));

      // Shared for reading so the log can be copied while it is open.
      var stream = new FileStream(this.FileName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete);
      this.writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true };
      if (!this.isText)
        this.writer.WriteLine("<html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(target.Name) + "</title>" +
          "<style>pre{margin:0} .Exception{color:red} .Error{color:darkorange} .Warning{color:darkcyan} .Header{color:green;font-weight:bold} .Trace{color:magenta}</style></head><body>");
    }

    private string Extension => this.isText ? ".txt" : ".html";

    protected override void WriteToLog(LogLevelType type, string thread, string message)
    {
      var time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
      lock (this.writeLock)
      {
        if (this.isText)
          this.writer.WriteLine(string.Format("{0} [{1}] {2}: {3}", time, thread, type, message));
        else
          this.writer.WriteLine(string.Format("<pre class=\"{2}\">{0} [{1}] {2}: {3}</pre>", time, WebUtility.HtmlEncode(thread), type, WebUtility.HtmlEncode(message)));
      }
    }

    /// <summary>
    /// Deletes this target's earlier files in LogDir last written more than daysToKeep days ago.
    /// </summary>
    protected override void PerformCleanOldLogs(int daysToKeep)
    {
      var limit = DateTime.Now.AddDays(-Math.Abs(daysToKeep));
      foreach (var file in new DirectoryInfo(this.Target.LogDir).GetFiles(this.Target.Name + " *" + this.Extension))
      {
        if (file.LastWriteTime < limit && !string.Equals(file.FullName, this.FileName, StringComparison.OrdinalIgnoreCase))
        {
          // A file still open elsewhere is left for a later run.
          try { file.Delete(); } catch (IOException) { }
        }
      }
    }

    public override void Dispose()
    {
      lock (this.writeLock)
      {
        if (!this.isText)
          this.writer.WriteLine("</body></html>");
        this.writer.Dispose();
      }
    }
  }
}
