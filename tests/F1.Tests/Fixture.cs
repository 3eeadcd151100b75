using System;
using System.IO;
using Program;

namespace F1.Tests
{
  // Starts the program afresh: no saved settings or results, English.
  public static class Fixture
  {
    public static MainForm Start()
    {
      File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings.txt"));
      File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "F1_2012.dat"));
      Common.Instance = new Common();
      return new MainForm();
    }
  }
}
