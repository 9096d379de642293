namespace ManagerSDCard.Tests
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;

    #endregion

    #region Declarations

    /// <summary>
    /// The Backup/Restore SDCard dialog, started by Program.Main on a UI thread of its own and driven through its controls.
    /// </summary>
    public sealed class Dialog : IDisposable
    {
        #region Fields

        private readonly Thread thread;

        private readonly List<Exception> errors = new List<Exception>();

        private readonly Queue<string> answers = new Queue<string>();

        private Form form;

        private int moved;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Starts the program in <paramref name="folder"/> with the three paths.
        /// </summary>
        public Dialog(string folder, string cardRegistry, string systemFolder, string sdCardFolder)
        {
            Directory.SetCurrentDirectory(folder);
            this.thread = new Thread(() =>
            {
                Application.ThreadException += (sender, e) => this.errors.Add(e.Exception);
                Program.Main(new[] { cardRegistry, systemFolder, sdCardFolder });
            });
            this.thread.SetApartmentState(ApartmentState.STA);
            this.thread.Start();
            Wait(() => (this.form = Application.OpenForms.OfType<frmBackup>().FirstOrDefault()) != null && this.form.InvokeRequired);
            this.Ui(() => this.form.MouseMove += (sender, e) => this.moved++);
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets the answers that no MessageBox has taken yet.
        /// </summary>
        public int Unanswered
        {
            get { return this.answers.Count; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Waits until the condition holds, 30 seconds at most.
        /// </summary>
        private static void Wait(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed.TotalSeconds > 30)
                {
                    throw new TimeoutException();
                }
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Reads a property of a control on the UI thread.
        /// </summary>
        public T Read<T>(string name, Func<Control, T> read)
        {
            return (T)this.form.Invoke(new Func<T>(() => read(this.Find(name))));
        }

        /// <summary>
        /// Clicks a button, radio button or tab; each answer presses that button on the next MessageBox.
        /// </summary>
        public void Click(string name, params string[] answers)
        {
            this.Ui(() =>
            {
                System.Windows.Forms.Timer timer = this.Answer(answers);
                Control control = this.Find(name);
                if (control is TabPage)
                {
                    ((TabControl)control.Parent).SelectedTab = (TabPage)control;
                }
                else if (control is RadioButton)
                {
                    ((RadioButton)control).Checked = true;
                }
                else
                {
                    ((Button)control).PerformClick();
                }
                timer.Dispose();
            });
        }

        /// <summary>
        /// Moves the mouse onto the form, below the tabs, and off it again once the form has handled the move and each answer has pressed that button on the next MessageBox.
        /// </summary>
        public void MouseMove(params string[] answers)
        {
            int seen = this.moved;
            System.Windows.Forms.Timer timer = null;
            this.Ui(() =>
            {
                timer = this.Answer(answers);
                Cursor.Position = this.form.PointToScreen(new Point(200, 257));
            });
            Wait(() => this.moved > seen && this.answers.Count == 0);
            this.Ui(() =>
            {
                timer.Dispose();
                Cursor.Position = new Point(this.form.Right + 10, this.form.Bottom + 10);
            });
        }

        /// <summary>
        /// Waits until no process named 7zG runs.
        /// </summary>
        public void WaitFor7zG()
        {
            Wait(() => Process.GetProcessesByName("7zG").Length == 0);
        }

        /// <summary>
        /// Closes the dialog.
        /// </summary>
        public void Dispose()
        {
            this.form.BeginInvoke(new Action(this.form.Close));
            this.thread.Join(10000);
        }

        private Control Find(string name)
        {
            return this.form.Controls.Find(name, true).Single();
        }

        private void Ui(Action action)
        {
            this.form.Invoke(action);
            if (this.errors.Count > 0)
            {
                throw new InvalidOperationException("The dialog threw", this.errors[0]);
            }
        }

        private System.Windows.Forms.Timer Answer(string[] answers)
        {
            foreach (string answer in answers)
            {
                this.answers.Enqueue(answer);
            }
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) => this.AnswerBox();
            timer.Start();
            return timer;
        }

        private void AnswerBox()
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().ToList())
            {
                Button button = box.Controls.OfType<Button>().FirstOrDefault(b => this.answers.Count > 0 && b.Text.Replace("&", string.Empty) == this.answers.Peek());
                if (button != null)
                {
                    this.answers.Dequeue();
                    button.PerformClick();
                }
            }
        }

        #endregion Methods
    }

    #endregion Declarations
}
