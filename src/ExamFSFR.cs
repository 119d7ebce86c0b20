/*
 * Keeps the program's shared state in static fields and defines three WinForms windows. SetInfo
 * loads the licence state from a per-user folder. Only when that state is a running trial, read
 * without error, does it show Trial modally and keep its result. Trial and the Themes button read
 * those static fields, so the fields must be set first.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ExamFSFR.My;
using ExamFSFR.My.Enum;

namespace ExamFSFR.My.Enum
{
    /// <summary>
    /// Licence status.
    /// </summary>
    public enum StatusTrenajer
    {
        Demo,
        Trial
    }
}

namespace ExamFSFR
{
    /// <summary>
    /// The program's state.
    /// </summary>
    internal static class StatMain
    {
        public static void SetInfo()
        {
            _system_info = new SystemInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), FolderLocalSettingName));
            // When the dialog is not shown, _trial_result keeps its default, DialogResult.None.
            if (_system_info._status == StatusTrenajer.Trial && _system_info._message == null)
            {
                _trial_result = new Trial().ShowDialog();
            }
        }

        public const string FolderLocalSettingName = "ExamFSFR";

        public static SystemInfo _system_info;

        public static DialogResult _trial_result;

        public static UserData _user_data;

        public static bool IsError_LoadData;
    }

    /// <summary>
    /// The trial screen.
    /// </summary>
    public class Trial : Form
    {
        public Trial()
        {
            InitializeComponent();
            // With OK disabled in Demo, this button cannot make the dialog return OK.
            buttonOK.Enabled = StatMain._system_info._status == StatusTrenajer.Trial;
            label.Text = buttonOK.Enabled ? StatMain._system_info._days_left + " days left" : "The trial is over";
        }

        private void InitializeComponent()
        {
            label = new Label();
            buttonOK = new Button();
            label.Dock = DockStyle.Fill;
            buttonOK.Dock = DockStyle.Bottom;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Text = "OK";
            Controls.Add(label);
            Controls.Add(buttonOK);
        }

        private Label label;

        private Button buttonOK;
    }

    /// <summary>
    /// The welcome screen.
    /// </summary>
    public class Wellcome : Form
    {
        public Wellcome()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            buttonStart = new Button();
            buttonStart.Dock = DockStyle.Fill;
            buttonStart.Text = "Welcome! Start";
            buttonStart.Click += (sender, e) => Close();
            Controls.Add(buttonStart);
        }

        private Button buttonStart;
    }

    /// <summary>
    /// The main window.
    /// </summary>
    public class General : Form
    {
        public General()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            buttonThemes = new Button();
            buttonThemes.Text = "Themes";
            buttonThemes.Click += (sender, e) => new Theme(StatMain._user_data.dsTest).ShowDialog();
            Controls.Add(buttonThemes);
        }

        private Button buttonThemes;
    }
}
