/*
 * Runs the built console program as a child process against temporary share and data directories,
 * then checks its output and the installed.log in the share. Each test runs it twice with the same
 * directories, so the second run sees what the first left behind.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace AutoSetupConsole.Tests
{
  public class JobTests
  {
    /// <summary>
    /// Output is read to the end before WaitForExit so that a full pipe cannot stall the child
    /// while the test waits.
    /// </summary>
    static string Start(string share, string dataHome)
    {
      var psInfo = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "AutoSetupConsole.dll"));
      psInfo.WorkingDirectory = share;
      // A fresh XDG_DATA_HOME per test keeps state from other runs out.
      psInfo.Environment["XDG_DATA_HOME"] = dataHome;
      psInfo.RedirectStandardOutput = true;
      using var process = Process.Start(psInfo);
      var output = process.StandardOutput.ReadToEnd();
      process.WaitForExit();
      return output;
    }

    [Fact]
    public void InstallsTheHighestVersionOnceThenReportsItCurrent()
    {
      var share = Directory.CreateTempSubdirectory().FullName;
      var dataHome = Directory.CreateTempSubdirectory().FullName;
      // misc is not a version, and 6.0.10 outranks 6.0.9 numerically.
      foreach (var name in new[] { "6.0.9", "6.0.10", "misc" }) {
        var dir = Directory.CreateDirectory(Path.Combine(share, "builds", name)).FullName;
        File.Copy(Path.Combine(AppContext.BaseDirectory, "setup.sh"), Path.Combine(dir, "setup.sh"));
      }
      var log = Path.Combine(share, "installed.log");

      Assert.Contains("Максимальная доступная версия: 6.0.10", Start(share, dataHome));
      Assert.Equal(new[] { "6.0.10 /VERYSILENT" }, File.ReadAllLines(log));

      Assert.Contains("Текущая версия: 6.0.10", Start(share, dataHome));
      // The unchanged log shows the second run installed nothing.
      Assert.Equal(new[] { "6.0.10 /VERYSILENT" }, File.ReadAllLines(log));
    }

    [Fact]
    public void KeepsTheVersionWhenTheInstallerFails()
    {
      var share = Directory.CreateTempSubdirectory().FullName;
      var dataHome = Directory.CreateTempSubdirectory().FullName;
      var setup = Path.Combine(Directory.CreateDirectory(Path.Combine(share, "builds", "6.0.10")).FullName, "setup.sh");
      File.WriteAllText(setup, "#!/bin/sh\nexit 1\n");
      // With execute permission the script runs, so the failure comes from its exit code 1.
      File.SetUnixFileMode(setup, UnixFileMode.UserRead | UnixFileMode.UserExecute);

      Assert.Contains("Установка...", Start(share, dataHome));
      // 0.0.0 shows the failed install recorded no version.
      Assert.Contains("Текущая версия: 0.0.0", Start(share, dataHome));
    }
  }
}
