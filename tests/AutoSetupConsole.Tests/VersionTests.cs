/*
 * Checks that version names parse and order as the update compares them, and that they print back
 * unchanged.
 */
using Xunit;

namespace AutoSetupConsole.Tests
{
  public class VersionTests
  {
    [Theory]
    [InlineData("6.0.10", "6.0.9", 1)]  // numeric, not textual
    [InlineData("6", "6.0.0", 0)]       // missing parts count as 0
    [InlineData("misc", "0.0.1", -1)]   // no version: 0.0.0, ranks lowest
    [InlineData("", "0.0.0", 0)]
    public void ComparesAsTheUpdateDoes(string name, string other, int expected)
    {
      var version = Version.Parse(name);
      // Math.Sign reduces CompareTo to -1, 0 or 1, so any magnitude passes.
      Assert.Equal(expected, System.Math.Sign(version.CompareTo(Version.Parse(other))));
      // An empty name prints as 0.0.0; other names round-trip.
      Assert.Equal(name == "" ? "0.0.0" : name, version.ToString());
    }
  }
}
