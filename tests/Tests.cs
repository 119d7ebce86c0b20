/*
 * Runs xUnit checks on the licence start-up flow, on the handling of an unreadable system.info,
 * and on the row colouring expected from the Theme grid. NewInfo writes the given text to
 * system.info inside a fresh random temp folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ExamFSFR;
using ExamFSFR.My;
using ExamFSFR.Schema;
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
        // On Unix, LocalApplicationData follows XDG_DATA_HOME. Two GetDirectoryName steps from
        // tmp/x/ExamFSFR/system.info give tmp/x, which, joined with FolderLocalSettingName, leads
        // back to this file.
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.GetDirectoryName(Path.GetDirectoryName(info)));
        // Each time the message loop idles, the first open form's type name is appended and that
        // form is closed, so opened records the windows shown, in order.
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

    [Fact]
    public void ThemeWithErrorsIsPaintedRed()
    {
        dsTest ds = new dsTest();
        ds.Tables[0].Rows.Add(1, "Shares", 10, 0);
        ds.Tables[0].Rows.Add(2, "Bonds", 10, 2);
        Theme theme = new Theme(ds);
        theme.Show();
        Application.DoEvents();
        DataGridView grid = (DataGridView)theme.Controls[0];
        Assert.Equal(2, grid.Rows.Count);
        Assert.Equal(Color.Empty, grid.Rows[0].DefaultCellStyle.BackColor);
        Assert.Equal(Color.Red, grid.Rows[1].DefaultCellStyle.BackColor);
        theme.Close();
    }
}
