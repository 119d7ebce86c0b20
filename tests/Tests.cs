using System;
using System.IO;
using System.Windows.Forms;
using ExamFSFR;
using ExamFSFR.My;
using Xunit;

public class Tests
{
    static string NewInfo(string text)
    {
        string info = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "ExamFSFR")).FullName, "system.info");
        File.WriteAllText(info, text);
        return info;
    }

    [Fact]
    public void ExpiredTrialRunsOnlyTheTrialScreen()
    {
        DateTime first = DateTime.Today.AddDays(-40);
        string info = NewInfo(first.ToString("d")), opened = "";
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.GetDirectoryName(Path.GetDirectoryName(info)));
        EventHandler close = (sender, e) =>
        {
            if (Application.OpenForms.Count > 0)
            {
                opened += Application.OpenForms[0].GetType().Name;
                Application.OpenForms[0].Close();
            }
        };
        Application.Idle += close;
        typeof(Theme).Assembly.EntryPoint.Invoke(null, new object[] { null });
        Application.Idle -= close;
        Assert.Equal("Trial", opened);
        Assert.Equal(first.ToString("s"), File.ReadAllText(info));
    }

    [Fact]
    public void UnreadableStateGivesMessage()
    {
        Assert.NotNull(new SystemInfo(Path.GetDirectoryName(NewInfo("?")))._message);
    }
}
