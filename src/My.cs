/*
 * Persists the trial's first-start date in system.info and derives days left and a licence status
 * from it. It also loads the user's test from XML into a DataSet with one Theme table. Load
 * failures are caught: SystemInfo keeps the message, while UserData shows it and sets
 * StatMain.IsError_LoadData.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ExamFSFR.My.Enum;
using ExamFSFR.Schema;

namespace ExamFSFR.My
{
    /// <summary>
    /// The licence state, kept in system.info.
    /// </summary>
    public class SystemInfo
    {
        public SystemInfo(string folder)
        {
            path = Path.Combine(folder, "system.info");
            // A missing file marks a first start, so today's date is written.
            Synchronization(!File.Exists(path));
        }

        public void Synchronization(bool save)
        {
            try
            {
                if (save)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    File.WriteAllText(path, first_start.ToString("s"));
                }
                first_start = DateTime.Parse(File.ReadAllText(path));
                // Example: a start 10 days ago gives 20, Trial; 30 or more days ago gives 0 or
                // less, Demo; 5 days ahead gives 35, also Demo.
                _days_left = 30 - (DateTime.Today - first_start).Days;
                _status = _days_left > 0 && _days_left <= 30 ? StatusTrenajer.Trial : StatusTrenajer.Demo;
            }
            catch (Exception ex)
            {
                // A failed write or parse, such as text that is no date, lands here with _status
                // still at Demo.
                _message = ex.Message;
            }
        }

        public string _message;

        public StatusTrenajer _status;

        public bool _is_restart;

        public int _days_left;

        private string path;

        private DateTime first_start = DateTime.Today;
    }

    /// <summary>
    /// The user's test.
    /// </summary>
    public class UserData
    {
        public UserData(string path)
        {
            try
            {
                // A missing file just leaves the dataset empty.
                if (File.Exists(path))
                {
                    dsTest.ReadXml(path);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                StatMain.IsError_LoadData = true;
            }
        }

        public dsTest dsTest = new dsTest();
    }

    /// <summary>
    /// Data of one test session.
    /// </summary>
    public class TestData
    {
    }
}

namespace ExamFSFR.Schema
{
    /// <summary>
    /// A test's themes.
    /// </summary>
    public class dsTest : DataSet
    {
        public dsTest() : base("dsTest")
        {
            DataTable theme = Tables.Add("Theme");
            theme.Columns.Add("Number", typeof(int));
            theme.Columns.Add("Name");
            theme.Columns.Add("Questions", typeof(int));
            theme.Columns.Add("Errors", typeof(int));
        }
    }
}
