using System;
using System.Diagnostics;
using System.Text.RegularExpressions;

public static class SessionId
{
  public static string Forge(string portalId)
  {
    Process process = new Process();
    process.StartInfo.FileName = "php.exe";
    process.StartInfo.Arguments = QuoteArgument(Environment.CurrentDirectory + "/Assets/Code/MakeSessionId/MakeSessionId.php") + " " + QuoteArgument(portalId);
    process.StartInfo.RedirectStandardOutput = true;
    process.StartInfo.RedirectStandardError = true;
    process.StartInfo.UseShellExecute = false;
    process.StartInfo.CreateNoWindow = true;

    process.Start();

    int waitMs = 5000;
    // A script still running after the wait raises an exception rather than returning.
    if (!process.WaitForExit(waitMs))
    {
      throw new Exception("Process failed to exit after " + waitMs + " miliseconds, giving up");
    }

    if (process.ExitCode != 0)
    {
      Log.Error("PHP failed, exit code " + process.ExitCode + ", output: " + process.StandardOutput.ReadToEnd() + ", error output: " + process.StandardError.ReadToEnd());
    }

    return process.StandardOutput.ReadToEnd();
  }

  private static string QuoteArgument(string value)
  {
    // Null or empty input is returned without quotes.
    if (string.IsNullOrEmpty(value))
      return value;

    // Backslashes before a quote are doubled and the quote is escaped, so a\"b becomes a\\\"b.
    string escaped = Regex.Replace(value, @"(\\*)""", @"$1$1\""");
    // Trailing backslashes are doubled so they don't escape the closing quote.
    escaped = Regex.Replace(escaped, @"(\\+)$", @"$1$1");
    return "\"" + escaped + "\"";
  }
}
