/*
 * Runs an exam-training desktop app and holds some of its forms and types. Launcher.Main performs
 * a startup check and initialization, then picks a form sequence from the shared
 * StatMain._system_info status: Demo runs Trial, Trial continues only when _trial_result is OK,
 * and otherwise Wellcome runs, user data loads, and General runs. Theme is a grid bound to the
 * "Theme" table of its own dataset, filled on Load from the dataset passed to its constructor.
 * Testing is an abstract base over TestData, and SessionState holds timer and status fields.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.ComponentModel;
using AssemblyLoader;
using QC0it4ZpwnN6nHPp4S;
using no1MOYLdLHpYdDjtUK;
using ExamFSFR.My;
using ExamFSFR.My.Enum;
using ExamFSFR.Schema;

namespace ExamFSFR
{
    public class Theme : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            components = new Container();
            dataGridView = new DataGridView();
            bindingSource = new BindingSource(components);
            dsTest = new dsTest();
            numberDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn { DataPropertyName = "Number", HeaderText = "Number" };
            nameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn { DataPropertyName = "Name", HeaderText = "Name" };
            questionsDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn { DataPropertyName = "Questions", HeaderText = "Questions" };
            errorsDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn { DataPropertyName = "Errors", HeaderText = "Errors" };
            dataGridView.AllowUserToAddRows = false;
            dataGridView.AutoGenerateColumns = false;
            dataGridView.Columns.AddRange(numberDataGridViewTextBoxColumn, nameDataGridViewTextBoxColumn, questionsDataGridViewTextBoxColumn, errorsDataGridViewTextBoxColumn);
            dataGridView.DataSource = bindingSource;
            dataGridView.Dock = DockStyle.Fill;
            dataGridView.RowPrePaint += new DataGridViewRowPrePaintEventHandler(DataGridView_RowPrePaint);
            bindingSource.DataMember = "Theme";
            bindingSource.DataSource = dsTest;
            Controls.Add(dataGridView);
            ClientSize = new System.Drawing.Size(460, 200);
            Load += new EventHandler(Theme_Load);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Theme(dsTest ds)
        {
            InitializeComponent();
            // The constructor stores the caller's dataset but does not bind it; Theme_Load reads
            // testData later, when the form is shown.
            testData = ds;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsDataValid()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Theme_Load(object sender, EventArgs e)
        {
            // Merges the caller's rows into the form-owned dsTest, which is the instance
            // bindingSource and the grid are bound to.
            dsTest.Merge(testData);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DataGridView_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // The "as int?" cast gives null for DBNull or non-int values, and null > 0 is false,
            // so only a positive count paints red: Errors 3 turns the row red, while 0 or empty
            // leaves it unchanged.
            if (dataGridView[errorsDataGridViewTextBoxColumn.Index, e.RowIndex].Value as int? > 0)
            {
                dataGridView.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.Red;
            }
        }

        private IContainer components;

        private DataGridView dataGridView;

        private BindingSource bindingSource;

        private dsTest dsTest;

        private DataGridViewTextBoxColumn numberDataGridViewTextBoxColumn;

        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;

        private DataGridViewTextBoxColumn questionsDataGridViewTextBoxColumn;

        private DataGridViewTextBoxColumn errorsDataGridViewTextBoxColumn;

        private dsTest testData;

        private bool presents;
    }
}

namespace Startup
{
    internal static class Launcher
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [STAThread]
        private static void Main(string[] args)
        {
            // If this check fails, the program exits before any initialization or window.
            if (!ResourceLookup.pUrlhhbls(872))
            {
                return;
            }
            EmbeddedAssemblyLoader.EnsureInitialized();
            Application.EnableVisualStyles();
            // This must run before any window is created, which is why it precedes every
            // Application.Run.
            Application.SetCompatibleTextRenderingDefault(false);
            SetupHelper.lC3ExiFVur2C1();
            ExamFSFR.StatMain.SetInfo();
            // A non-empty startup message is shown with an error icon, and the program exits
            // without opening any form.
            if (!string.IsNullOrEmpty(ExamFSFR.StatMain._system_info._message))
            {
                MessageBox.Show(ExamFSFR.StatMain._system_info._message, ResourceLookup.I2q97cP0C(83652), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Demo status runs only the Trial form, synchronizes, and exits, skipping Wellcome and
            // General.
            if (ExamFSFR.StatMain._system_info._status == StatusTrenajer.Demo)
            {
                Application.Run(new ExamFSFR.Trial());
                ExamFSFR.StatMain._system_info.Synchronization(true);
                return;
            }
            // In Trial status, startup continues only when _trial_result equals DialogResult.OK.
            if (ExamFSFR.StatMain._system_info._status == StatusTrenajer.Trial && ExamFSFR.StatMain._trial_result != DialogResult.OK)
            {
                return;
            }
            Application.Run(new ExamFSFR.Wellcome());
            // The user-data path is LocalApplicationData, then FolderLocalSettingName, then a
            // looked-up file name, joined with the platform separator.
            ExamFSFR.StatMain._user_data = new UserData(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Path.DirectorySeparatorChar + ExamFSFR.StatMain.FolderLocalSettingName + Path.DirectorySeparatorChar + ResourceLookup.I2q97cP0C(83698));
            if (ExamFSFR.StatMain.IsError_LoadData)
            {
                return;
            }
            Application.Run(new ExamFSFR.General());
            // When _is_restart is set, the final synchronization is skipped.
            if (!ExamFSFR.StatMain._system_info._is_restart)
            {
                ExamFSFR.StatMain._system_info.Synchronization(true);
            }
        }
    }
}

namespace ExamFSFR.My
{
    /// <summary>
    /// Abstract base that keeps the TestData it is given. Subclasses supply the session actions
    /// (new, start, pause, finish, move next or back, record an answer).
    /// </summary>
    public abstract class Testing
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Testing(TestData data)
        {
            this.data = data;
        }

        public abstract void New();

        public abstract void Start();

        public abstract void Pause();

        public abstract void Finish();

        public abstract void Next();

        public abstract void Prior();

        public abstract void SetAnswer();

        private TestData data;
    }
}

namespace Tracking
{
    /// <summary>
    /// Timer and status flags for a session. The empty constructor leaves them at their defaults:
    /// false, 0 and DateTime.MinValue.
    /// </summary>
    internal class SessionState
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SessionState()
        {
        }

        private bool isRunning;

        private int seconds;

        private DateTime startTime;

        private bool isPaused;

        private bool isExpired;

        private bool isComplete;
    }
}
