/*
 * Checks a server folder whose subfolder names are versions. If the highest one is newer than the
 * version stored in user settings, it runs that folder's setup program and waits for it to finish.
 * The stored version is saved only when setup exits with code 0, so a failed install is tried
 * again on the next run. Version reads up to three dot-separated numbers and orders versions
 * component by component.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace AutoSetupConsole
{
  class Program
  {
    static void Main(string[] args)
    {
      Write("Старт");
      try {
        var curVersion = Version.Parse(Properties.Settings.Default.LastVersion);
        Write(string.Format("Текущая версия: {0}", curVersion));
        var versions = Directory.GetDirectories(Properties.Settings.Default.ServerAddress).Select(Path.GetFileName).Select(Version.Parse).Where(v => v != null).ToArray();
        // With no subfolders the current version is used, so the comparison below finds them equal
        // and nothing is installed.
        var maxVersion = versions.Length == 0 ? curVersion : versions.Max();
        Write(string.Format("Максимальная доступная версия: {0}", maxVersion));

        if (curVersion.CompareTo(maxVersion) < 0)
        {
          // maxVersion.ToString() returns the raw folder name, so the path matches the folder
          // exactly as it is named on the server.
          var psInfo = new ProcessStartInfo(Path.Combine(Properties.Settings.Default.ServerAddress, maxVersion.ToString(), Properties.Settings.Default.SetupProgramName));
          psInfo.CreateNoWindow = true;
          psInfo.UseShellExecute = true;
          psInfo.Arguments = Properties.Settings.Default.SetupParam;

          Write("Установка...");
          var process = Process.Start(psInfo);
          process.WaitForExit();

          if (process.ExitCode == 0)
          {
            Properties.Settings.Default.LastVersion = maxVersion.ToString();
            Properties.Settings.Default.Save();
          }
        }
      } catch(UnauthorizedAccessException) {
        WriteError("Нет прав.");
        // Waits for a key so the error stays visible before the console closes.
        Console.ReadKey();
      } catch(Exception ex) {
        WriteError(ex.Message);
        Console.ReadKey();
      }
      Write("Завершение");
      try {
        // Any failure here, such as the folder not existing, is ignored.
        Directory.Delete("temp");
      } catch(Exception) {}
    }
    static void Write(string str)
    {
      Console.WriteLine(str);
    }
    static void WriteError(string str)
    {
      Console.ForegroundColor = ConsoleColor.Red;
      Console.WriteLine(str);
      Console.ForegroundColor = ConsoleColor.White;
    }
  }

  public class Version : IComparable
  {
    public const int Len = 3;
    public int[] Value { get; } = new int[Len];
    public Version(string name, int v1 = 0, int v2 = 0, int v3 = 0)
    {
      Name = name;
      if(string.IsNullOrEmpty(Name)) {
        Name = "0.0.0";
      }
      this.Value[0] = v1;
      this.Value[1] = v2;
      this.Value[2] = v3;
    }
    public string Name
    {
      get;
    }
    public static Version Parse(string str)
    {
      var result = new Version(str);
      if(!string.IsNullOrEmpty(str)) {
        str = str.Trim();
        var strs = str.Split(new[]{ '.' }, StringSplitOptions.RemoveEmptyEntries);
        for(int i = 0; i < strs.Length && i < result.Value.Length; ++i) {
          int num;
          if(!int.TryParse(strs[i], out num)) {
            break;
          }
          result.Value[i] = num;
        }
      }
      return result;
    }
    /// <summary>
    /// Returns at the first component that differs, so 1.10.0 is greater than 1.9.5 because 10 &gt;
    /// 9.
    /// </summary>
    public int CompareTo(object obj)
    {
      var ver = (Version)obj;
      for(int i = 0; i < Len; ++i) {
        if(Value[i] > ver.Value[i]) {
          return 1;
        } else if(Value[i] < ver.Value[i]) {
          return -1;
        }
      }
      return 0;
    }

    public override string ToString()
    {
      return Name;
    }
  }
}
