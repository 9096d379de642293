/*
 * Backs up and restores SD card data by launching an external 7zG executable and moving archive
 * files around a Backup folder in the current directory. A backup has 7zG add the chosen source to
 * Backup\Backup.7z. A restore renames the chosen .bak store to Backup\Restore.7z and has 7zG
 * extract it. The launch does not wait for 7zG, so completion is found by polling the process list
 * whenever the mouse moves over the form or the Backup tab; once 7zG is gone, BackUpIs rotates the
 * new archive into its store and RestoreIs renames Restore.7z back. FlagBackup, FlagRestore,
 * Flag7zGProcess and tabControl1.Enabled carry that state between the click handlers and the
 * polling, and the public path fields must be set before the form loads.
 */
namespace ManagerSDCard
{
    #region Using Directives

    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;

    #endregion

    #region Declarations

    /// <summary>
    /// Form frmBackup.
    /// </summary>
    public class frmBackup : Form
    {
        #region Fields

        private HelpProvider helpProvider1;

        private ImageList imageList1;
      
        /// <summary>
        /// Designer container; Dispose releases it together with imageList1, which was created
        /// inside it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private TabControl tabControl1;

        private TabPage tabPage1;

        private Button btnBackup;

        private TabPage tabPage2;

        private Button btnBStore;

        private TextBox txtDes;

        private Button btnBackupDes;

        private TextBox txtStore;

        private Label lbBackup1;

        private Label lbBackup2;

        private GroupBox gBBackup;

        private RadioButton radiobtnBFull;

        private RadioButton radiobtnBSystem;

        private RadioButton radiobtnBCardReg;

        private GroupBox groupRestore;

        private Button button1;

        private Button button4;

        private Label label2;

        private Label label3;

        private TextBox txtRestore;

        private TextBox txtFileRestore;

        private Button btnRestore;

        private RadioButton rBRestoreFull;

        private RadioButton rBRestoreSystem;

        private RadioButton rBRestoreCardReg;

        private System.ComponentModel.BackgroundWorker backgroundWorker1;

        private Main MainForm = new Main();

        private OpenFileDialog openFileDialog1;

        private SaveFileDialog saveFileDialog1;

        private Label lbStatusBackup;

        private Button btnClear;

        private Button btnClose;

        private Label lbRestore;

        /// <summary>
        /// Built once at construction from the current directory; the relative Backup\... paths
        /// handed to 7zG depend on resolving against that same directory.
        /// </summary>
        private string BackupFolder = Directory.GetCurrentDirectory() + @"\Backup";

        /// <summary>
        /// Set by Backup to Backup\Backup.7z; BackUpIs moves this file into the store once 7zG has
        /// finished.
        /// </summary>
        private string FileTempBackup = string.Empty;

        /// <summary>
        /// Path of the 7zG executable, taken from the File7z environment variable when it is set
        /// and otherwise the fixed default.
        /// </summary>
        private string File7z = Environment.GetEnvironmentVariable("File7z") ?? @"C:\Windows\Temp\7zG.exe";

        /// <summary>
        /// Store for CardRegistry backups; BackUpIs and btnClear_Click treat this path plus a
        /// suffix 0 to 20 as its older copies.
        /// </summary>
        private string FileCardReg = Directory.GetCurrentDirectory() + @"\Backup\CardReg.bak";

        /// <summary>
        /// Store for .system folder backups, rotated with the same numbered suffixes.
        /// </summary>
        private string FileFolderSystemBackup = Directory.GetCurrentDirectory() + @"\Backup\FolderSystem.bak";

        /// <summary>
        /// Store for whole-card backups, rotated with the same numbered suffixes.
        /// </summary>
        private string FileAllSDCard = Directory.GetCurrentDirectory() + @"\Backup\AllSDCard.bak";

        /// <summary>
        /// Set by Restore to Backup\Restore.7z, the name a store file carries while 7zG extracts
        /// it; RestoreIs moves it back afterwards.
        /// </summary>
        private string fileTempRestore = string.Empty;

        /// <summary>
        /// Written by Check7zG on every poll; after that call it holds the inverse of what was
        /// found, so callers read tabControl1.Enabled instead.
        /// </summary>
        private bool Flag7zGProcess = false;

        /// <summary>
        /// True from Backup until a poll finds 7zG gone, when frmBackup_MouseMove runs BackUpIs and
        /// clears it.
        /// </summary>
        private bool FlagBackup = false;

        /// <summary>
        /// Set by Restore and cleared on the next poll; RestoreIs moves nothing while it is true.
        /// </summary>
        private bool FlagRestore = false;

        /// <summary>
        /// Source of the .system backup and target of its restore; the caller sets this and the two
        /// fields below before the form loads.
        /// </summary>
        public string FolderSystemBackup = string.Empty;

        public string FolderSDCardBackup = string.Empty;

        /// <summary>
        /// Path of the CardRegistry file; its directory is where a CardRegistry restore extracts.
        /// </summary>
        public string FileCardRegistry = string.Empty;

        #endregion Fields

        #region Constructors

        #region frmBackup

        /// <summary>
        /// Initializes a new instance of the <see cref="frmBackup"/> class.
        /// </summary>
        public frmBackup()
        {
            // Creates the controls and wires every event handler used below.
            this.InitializeComponent();
        }

        #endregion frmBackup

        #endregion Constructors

        #region Methods

  
        #region BetaIs

        /// <summary>
        /// Tells the user that this function is beta.
        /// </summary>
        private void BetaIs()
        {
                MessageBox.Show("Sorry this is a beta version, You can not use this function!", "ManagerSDCard Info..", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion BetaIs

        #region btnBackup_Click

        /// <summary>
        /// Handles the Click event of the btnBackup control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnBackup_Click(object sender, EventArgs e)
        {
                           // Starts 7zG and returns at once; the archive is stored later from
                           // frmBackup_MouseMove.
                           this.Backup();
        }

        #endregion btnBackup_Click

        #region frmBackup_Load

        /// <summary>
        /// Handles the Load event of the frmBackup control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void frmBackup_Load(object sender, EventArgs e)
        {
            // Setting Checked raises CheckedChanged, which fills both tabs' text boxes from the
            // public path fields; the Full buttons are created disabled, so CardRegistry is the
            // default.
            this.radiobtnBCardReg.Checked = true;
            this.rBRestoreCardReg.Checked = true;
        }

        #endregion frmBackup_Load

        #region btnBackupDes_Click

        /// <summary>
        /// Handles the Click event of the btnBackupDes control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnBackupDes_Click(object sender, EventArgs e)
        {
            // btnBackupDes is created disabled, so this message shows only once the button is
            // enabled.
            this.BetaIs();
        }

        #endregion btnBackupDes_Click

        #region radiobtnBCardReg_CheckedChanged

        /// <summary>
        /// Handles the CheckedChanged event of the radiobtnBCardReg control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radiobtnBCardReg_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the button turning on and for the one turning off, so
            // only the checked one rewrites the fields.
            if (this.radiobtnBCardReg.Checked)
            {
                this.gBBackup.Text = this.radiobtnBCardReg.Text;
                this.lbBackup1.Text = "File: ";
                // txtDes is the source handed to 7zG, and txtStore is the .bak file that BackUpIs
                // fills.
                this.txtDes.Text = this.FileCardRegistry;
                this.txtStore.Text = this.FileCardReg;
            }
        }

        #endregion radiobtnBCardReg_CheckedChanged

        #region radiobtnBSystem_CheckedChanged

        /// <summary>
        /// Handles the CheckedChanged event of the radiobtnBSystem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radiobtnBSystem_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radiobtnBSystem.Checked)
            {
                this.gBBackup.Text = this.radiobtnBSystem.Text;
                this.lbBackup1.Text = "Folder: ";
                this.txtDes.Text = this.FolderSystemBackup;
                this.txtStore.Text = this.FileFolderSystemBackup;
            }
        }

        #endregion radiobtnBSystem_CheckedChanged

        #region radiobtnBFull_CheckedChanged

        /// <summary>
        /// Handles the CheckedChanged event of the radiobtnBFull control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radiobtnBFull_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radiobtnBFull.Checked)
            {
                this.gBBackup.Text = this.radiobtnBFull.Text;
                this.lbBackup1.Text = "Folder: ";
                this.txtDes.Text = this.FolderSDCardBackup;
                this.txtStore.Text = this.FileAllSDCard;
            }
        }

        #endregion radiobtnBFull_CheckedChanged

        #region btnBStore_Click

        /// <summary>
        /// Handles the Click event of the btnBStore control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnBStore_Click(object sender, EventArgs e)
        { 
            
           // btnBStore is also created disabled.
           this.BetaIs();
          
        }

        #endregion btnBStore_Click

        #region rBRestoreSystem_CheckedChanged

        /// <summary>
        /// Handles the CheckedChanged event of the rBRestoreSystem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void rBRestoreSystem_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rBRestoreSystem.Checked)
            {
                this.groupRestore.Text = this.rBRestoreSystem.Text;
                // Restore tests txtFileRestore but moves the matching field, so these two must
                // stay equal.
                this.txtFileRestore.Text = this.FileFolderSystemBackup;
                this.txtRestore.Text = this.FolderSystemBackup;
            }
        }

        #endregion rBRestoreSystem_CheckedChanged

        #region rBRestoreCardReg_CheckedChanged

        /// <summary>
        /// Handles the CheckedChanged event of the rBRestoreCardReg control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void rBRestoreCardReg_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rBRestoreCardReg.Checked)
            {
                this.groupRestore.Text = this.rBRestoreCardReg.Text;
                this.txtFileRestore.Text = this.FileCardReg;
                // The pairing is reversed from the backup side: the store is the input and the
                // registry file is the target.
                this.txtRestore.Text = this.FileCardRegistry;
            }
        }

        #endregion rBRestoreCardReg_CheckedChanged

        #region btnClose_Click

        /// <summary>
        /// Handles the Click event of the btnClose control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion btnClose_Click

        #region btnClear_Click

        /// <summary>
        /// Handles the Click event of the btnClear control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Only the numbered older copies 0 to 20 kept by BackUpIs are deleted; the current
            // .bak stores remain.
            if (MessageBox.Show("Delete old files Backup, Are you sure?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                for (int i = 0; i <= 20; i++)
                {
                    // File.Delete does not throw for a missing file, so empty slots are simply
                    // passed over.
                    File.Delete(this.FileCardReg + i);
                    File.Delete(this.FileFolderSystemBackup + i);
                    File.Delete(this.FileAllSDCard + i);

                }
            }

        }

        #endregion btnClear_Click

        #region rBRestoreFull_CheckedChanged

        /// <summary>
        /// Handles the CheckedChanged event of the rBRestoreFull control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void rBRestoreFull_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rBRestoreFull.Checked)
            {
                this.groupRestore.Text = this.rBRestoreFull.Text;
                this.txtFileRestore.Text = this.FileAllSDCard;
                this.txtRestore.Text = this.FolderSDCardBackup;
            }
        }

        #endregion rBRestoreFull_CheckedChanged

        #region btnRestore_Click

        /// <summary>
        /// Handles the Click event of the btnRestore control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnRestore_Click(object sender, EventArgs e)
        {
            this.FlagBackup = false;
            this.Flag7zGProcess = true;
            // Nothing runs unless the user confirms; Restore then sets the same flags again.
            if (MessageBox.Show("Delete all files and replace Restore file, Are you sure?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Maps the radio choice to Restore's type: 1 for CardRegistry, 2 for the .system
                // folder, and 3 for anything else, which covers Full.
                if (this.rBRestoreCardReg.Checked)
                {
                    this.Restore(1);
                }
                else
                {
                    if (this.rBRestoreSystem.Checked)
                    {
                        this.Restore(2);
                    }
                    else
                    {
                        this.Restore(3);
                    }
                }
            }
        }

        #endregion btnRestore_Click
                
        #region Restore

        /// <summary>
        /// Restores the selected backup with 7zG.
        /// </summary>
        /// <param name="type">1 for the CardRegistry, 2 for the .system folder, else the whole SD card.</param>
        private void Restore(int type)
        {
            this.FlagBackup = false;
            this.FlagRestore = true;
            this.Flag7zGProcess = true;
            // The radio handlers keep this text equal to the store field that the switch below
            // moves.
            if (File.Exists(this.txtFileRestore.Text))
            {
                // Disabled tabs keep frmBackup_MouseMove from calling RestoreIs until Check7zG
                // sees that 7zG has ended.
                this.tabControl1.Enabled = false;
                this.lbRestore.Visible = true;
                this.Flag7zGProcess = true;
                string argument = string.Empty;
                // The store is renamed rather than copied, so it is absent under its own name
                // until RestoreIs moves it back; File.Move does not overwrite, so Restore.7z must
                // not already exist.
                this.fileTempRestore = this.BackupFolder + @"\Restore.7z";
                string directoryName = Path.GetDirectoryName(this.FileCardRegistry);
                switch (type)
                {
                    case 1:
                        File.Move(this.FileCardReg, this.fileTempRestore);
                        // x extracts with stored paths, -t7z fixes the archive type, -y answers
                        // yes to prompts and -o is followed directly by the output directory; the
                        // archive path is relative to the current directory.
                        argument = " x -t7z -y -o" + directoryName + " " + Path.Combine("Backup", "Restore.7z");
                        break;
                    case 2:
                        // Extracts into the drive root of the .system folder, for example E:\ for
                        // E:\.system.
                        string root = Path.GetPathRoot(this.FolderSystemBackup);
                        File.Move(this.FileFolderSystemBackup, this.fileTempRestore);
                        argument = " x -t7z -y -o" + root + " " + Path.Combine("Backup", "Restore.7z");
                        break;
                    default:
                        File.Move(this.FileAllSDCard, this.fileTempRestore);
                        argument = " x -t7z -y -o" + this.FolderSDCardBackup + " " + Path.Combine("Backup", "Restore.7z");
                        break;
                }
                // Blocks the UI thread for one second before confirming the rename and launching
                // 7zG.
                Thread.Sleep(1000);
                if (File.Exists(this.fileTempRestore))
                {                   
                    // Not awaited; completion is detected by Check7zG on a later mouse move.
                    Process.Start(this.File7z, argument);
                }
            }
            else
            {
                MessageBox.Show("Sorry! File not Found");
            }
        }

        #endregion Restore

        #region Backup

        /// <summary>
        /// Backups the selected source.
        /// </summary>
        private void Backup()
        {
            this.FlagBackup = true;
            this.FlagRestore = false;
            // The leftover Backup.7z is deleted first because 7-Zip's a command adds to an
            // existing archive rather than replacing it.
            this.FileTempBackup = this.BackupFolder + @"\Backup.7z";
            if (File.Exists(this.FileTempBackup))
            {
                File.Delete(this.FileTempBackup);
            }
            // a adds the txtDes path to Backup\Backup.7z, which resolves against the current
            // directory in the same way as BackupFolder.
            string argument = " a -y " + Path.Combine("Backup", "Backup.7z") + " " + this.txtDes.Text;
            Process.Start(this.File7z, argument);
            this.Flag7zGProcess = true;
            this.lbStatusBackup.Visible = true;
            // The tabs stay disabled until Check7zG no longer finds 7zG, and that is what lets
            // frmBackup_MouseMove call BackUpIs.
            this.tabControl1.Enabled = false;
            this.FlagBackup = true;
        }

        #endregion Backup

        #region Check7zG

        /// <summary>
        /// Checks whether 7zG runs, and turns the tabs off while it does.
        /// </summary>
        private void Check7zG()
        {
            // Scans the running processes for the name 7zg, compared in lower case; the loop stops
            // at the first match, and each non-match resets the flag to false.
            foreach (Process process in Process.GetProcesses())
            {
                string processName = string.Empty;
                try
                {
                    // A process that exits during the scan throws InvalidOperationException here;
                    // its name stays empty and it counts as a non-match.
                    processName = process.ProcessName.ToLower();
                }
                catch (InvalidOperationException)
                {
                }
                if (processName == "7zg")
                {
                    this.Flag7zGProcess = true;
                    break;
                }
                this.Flag7zGProcess = false;
            }
            // Not found unlocks the tabs and hides both wait labels; found locks the tabs and
            // shows both labels, whichever operation started 7zG. The flag is then flipped, so
            // only tabControl1.Enabled reports the result.
            if (!this.Flag7zGProcess)
            {
                this.tabControl1.Enabled = true;
                this.lbStatusBackup.Visible = false;
                this.lbRestore.Visible = false;
                this.Flag7zGProcess = true;
            }
            else
            {
                this.tabControl1.Enabled = false;
                this.lbStatusBackup.Visible = true;
                this.lbRestore.Visible = true;
                this.Flag7zGProcess = false;
            }
        }

        #endregion Check7zG

        #region RestoreIs

        /// <summary>
        /// Gives the restored archive back its store name once 7zG has ended.
        /// </summary>
        private void RestoreIs()
        {
            // Gated on Restore.7z still existing, so later polls do nothing once it has been moved
            // back.
            if (File.Exists(this.fileTempRestore))
            {
                // When called from frmBackup_MouseMove, FlagRestore has already been cleared, so
                // there the wait for 7zG rests on tabControl1.Enabled alone.
                if (!this.FlagRestore)
                {
                    // Gives the archive back the store name from txtFileRestore, so the store
                    // survives the restore.
                    File.Move(this.fileTempRestore, this.txtFileRestore.Text);
                    this.tabControl1.Enabled = true;
                    this.lbRestore.Visible = false;
                }
            }
        }

        #endregion RestoreIs

        #region BackUpIs

        /// <summary>
        /// Moves the new archive into the store, keeping the older ones as .bak0 ... .bak20.
        /// </summary>
        private void BackUpIs()
        {
            try
            {
                // Runs only if 7zG produced Backup.7z; otherwise nothing is stored.
                if (File.Exists(this.FileTempBackup))
                {
                    int number = 0;
                    // An existing store is first shifted to the lowest free numbered slot. For
                    // example, with CardReg.bak, CardReg.bak0 and CardReg.bak1 present, number
                    // counts 0, 1, 2 and CardReg.bak becomes CardReg.bak2.
                    if (File.Exists(this.txtStore.Text))
                    {
                        while (File.Exists(this.txtStore.Text + number))
                        {
                            number++;
                            // When slots 0 to 20 are all taken, number passes 20, then slot 0 is
                            // deleted and the loop stops there because that file is gone; once the
                            // slots are full, every later backup reuses slot 0.
                            if (number > 20)
                            {
                                number = 0;
                                File.Delete(this.txtStore.Text + number);
                            }
                        }
                        File.Move(this.txtStore.Text, this.txtStore.Text + number);
                    }
                    // File.Move does not overwrite; the store name is free here because any
                    // existing store was just moved aside.
                    File.Move(this.FileTempBackup, this.txtStore.Text);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the moves or deletes is shown to the user, and files not yet
                // moved stay where they are.
                MessageBox.Show("Sorry! Backup not stored: " + ex.Message);
            }
        }

        #endregion BackUpIs

        #region frmBackup_MouseMove

        /// <summary>
        /// Handles the MouseMove event of the frmBackup control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void frmBackup_MouseMove(object sender, MouseEventArgs e)
        {
            // This is the polling step: Check7zG updates tabControl1.Enabled, and the finishing
            // work below runs only when that shows 7zG is gone.
            this.Check7zG();
            if (this.FlagBackup && this.tabControl1.Enabled)
            {
                this.BackUpIs();
                // Cleared so that each backup is stored only once.
                this.FlagBackup = false;
            }
            if (this.FlagRestore)
            {
                // Cleared on the first poll after a restore; the RestoreIs call below still waits
                // on tabControl1.Enabled.
                this.FlagRestore = false;
            }
            if (this.tabControl1.Enabled)
            {
                this.RestoreIs();
            }
        }

        #endregion frmBackup_MouseMove

        #region tabPage1_MouseMove

        /// <summary>
        /// Handles the MouseMove event of the tabPage1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void tabPage1_MouseMove(object sender, MouseEventArgs e)
        {
            // Mouse moves over the Backup tab page do not reach the form's handler, so they are
            // forwarded here to run the same polling. The Restore tab has no such forwarding, so
            // for a restore the polling happens over the form area outside the tabs.
            this.frmBackup_MouseMove(sender, e);
        }

        #endregion tabPage1_MouseMove

        #region Dispose

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The disposing check keeps managed components from being touched when the call does
            // not come from Dispose().
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Dispose

        #region InitializeComponent

        /// <summary>
        /// InitializeComponent.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBackup));
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.gBBackup = new System.Windows.Forms.GroupBox();
            this.lbStatusBackup = new System.Windows.Forms.Label();
            this.btnBackupDes = new System.Windows.Forms.Button();
            this.txtStore = new System.Windows.Forms.TextBox();
            this.lbBackup1 = new System.Windows.Forms.Label();
            this.lbBackup2 = new System.Windows.Forms.Label();
            this.btnBStore = new System.Windows.Forms.Button();
            this.txtDes = new System.Windows.Forms.TextBox();
            this.btnBackup = new System.Windows.Forms.Button();
            this.radiobtnBFull = new System.Windows.Forms.RadioButton();
            this.radiobtnBSystem = new System.Windows.Forms.RadioButton();
            this.radiobtnBCardReg = new System.Windows.Forms.RadioButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupRestore = new System.Windows.Forms.GroupBox();
            this.lbRestore = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtRestore = new System.Windows.Forms.TextBox();
            this.txtFileRestore = new System.Windows.Forms.TextBox();
            this.btnRestore = new System.Windows.Forms.Button();
            this.rBRestoreFull = new System.Windows.Forms.RadioButton();
            this.rBRestoreSystem = new System.Windows.Forms.RadioButton();
            this.rBRestoreCardReg = new System.Windows.Forms.RadioButton();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gBBackup.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupRestore.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Backup.png");
            this.imageList1.Images.SetKeyName(1, "restore2.png");
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.ImageList = this.imageList1;
            this.tabControl1.Location = new System.Drawing.Point(9, 9);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(402, 232);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gBBackup);
            this.tabPage1.Controls.Add(this.radiobtnBFull);
            this.tabPage1.Controls.Add(this.radiobtnBSystem);
            this.tabPage1.Controls.Add(this.radiobtnBCardReg);
            this.tabPage1.ImageIndex = 0;
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(394, 205);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Backup";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.MouseMove += new MouseEventHandler(this.tabPage1_MouseMove);
            // 
            // gBBackup
            // 
            this.gBBackup.Controls.Add(this.lbStatusBackup);
            this.gBBackup.Controls.Add(this.btnBackupDes);
            this.gBBackup.Controls.Add(this.txtStore);
            this.gBBackup.Controls.Add(this.lbBackup1);
            this.gBBackup.Controls.Add(this.lbBackup2);
            this.gBBackup.Controls.Add(this.btnBStore);
            this.gBBackup.Controls.Add(this.txtDes);
            this.gBBackup.Controls.Add(this.btnBackup);
            this.gBBackup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            this.gBBackup.Location = new System.Drawing.Point(10, 63);
            this.gBBackup.Name = "gBBackup";
            this.gBBackup.Size = new System.Drawing.Size(373, 134);
            this.gBBackup.TabIndex = 5;
            this.gBBackup.TabStop = false;
            this.gBBackup.Text = "Backup CardRegistry";
            // 
            // lbStatusBackup
            // 
            this.lbStatusBackup.Location = new System.Drawing.Point(59, 106);
            this.lbStatusBackup.Name = "lbStatusBackup";
            this.lbStatusBackup.Size = new System.Drawing.Size(117, 16);
            this.lbStatusBackup.TabIndex = 4;
            this.lbStatusBackup.Text = "Please wait...";
            this.lbStatusBackup.Visible = false;
            // 
            // btnBackupDes
            // 
            this.btnBackupDes.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnBackupDes.Enabled = false;
            this.btnBackupDes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.btnBackupDes.Location = new System.Drawing.Point(335, 28);
            this.btnBackupDes.Name = "btnBackupDes";
            this.btnBackupDes.Size = new System.Drawing.Size(28, 23);
            this.btnBackupDes.TabIndex = 3;
            this.btnBackupDes.Text = "...";
            this.btnBackupDes.UseVisualStyleBackColor = false;
            this.btnBackupDes.Click += new EventHandler(this.btnBackupDes_Click);
            // 
            // txtStore
            // 
            this.txtStore.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.txtStore.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtStore.Location = new System.Drawing.Point(62, 68);
            this.txtStore.Name = "txtStore";
            this.txtStore.ReadOnly = true;
            this.txtStore.Size = new System.Drawing.Size(267, 20);
            this.txtStore.TabIndex = 1;
            // 
            // lbBackup1
            // 
            this.lbBackup1.AutoSize = true;
            this.lbBackup1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.lbBackup1.Location = new System.Drawing.Point(13, 32);
            this.lbBackup1.Name = "lbBackup1";
            this.lbBackup1.Size = new System.Drawing.Size(26, 13);
            this.lbBackup1.TabIndex = 2;
            this.lbBackup1.Text = "File:";
            // 
            // lbBackup2
            // 
            this.lbBackup2.AutoSize = true;
            this.lbBackup2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.lbBackup2.Location = new System.Drawing.Point(13, 71);
            this.lbBackup2.Name = "lbBackup2";
            this.lbBackup2.Size = new System.Drawing.Size(35, 13);
            this.lbBackup2.TabIndex = 2;
            this.lbBackup2.Text = "Store:";
            // 
            // btnBStore
            // 
            this.btnBStore.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnBStore.Enabled = false;
            this.btnBStore.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.btnBStore.Location = new System.Drawing.Point(335, 67);
            this.btnBStore.Name = "btnBStore";
            this.btnBStore.Size = new System.Drawing.Size(28, 23);
            this.btnBStore.TabIndex = 3;
            this.btnBStore.Text = "...";
            this.btnBStore.UseVisualStyleBackColor = false;
            this.btnBStore.Click += new EventHandler(this.btnBStore_Click);
            // 
            // txtDes
            // 
            this.txtDes.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.txtDes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtDes.Location = new System.Drawing.Point(62, 29);
            this.txtDes.Name = "txtDes";
            this.txtDes.ReadOnly = true;
            this.txtDes.Size = new System.Drawing.Size(267, 20);
            this.txtDes.TabIndex = 1;
            // 
            // btnBackup
            // 
            this.btnBackup.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnBackup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.btnBackup.Location = new System.Drawing.Point(288, 101);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new System.Drawing.Size(75, 23);
            this.btnBackup.TabIndex = 0;
            this.btnBackup.Text = "B&ackup now";
            this.btnBackup.UseVisualStyleBackColor = true;
            this.btnBackup.Click += new EventHandler(this.btnBackup_Click);
            // 
            // radiobtnBFull
            // 
            this.radiobtnBFull.Appearance = System.Windows.Forms.Appearance.Button;
            this.radiobtnBFull.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radiobtnBFull.Enabled = false;
            this.radiobtnBFull.Location = new System.Drawing.Point(272, 25);
            this.radiobtnBFull.Name = "radiobtnBFull";
            this.radiobtnBFull.Size = new System.Drawing.Size(111, 23);
            this.radiobtnBFull.TabIndex = 4;
            this.radiobtnBFull.Text = "Full Backup";
            this.radiobtnBFull.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radiobtnBFull.UseVisualStyleBackColor = true;
            this.radiobtnBFull.CheckedChanged += new EventHandler(this.radiobtnBFull_CheckedChanged);
            // 
            // radiobtnBSystem
            // 
            this.radiobtnBSystem.Appearance = System.Windows.Forms.Appearance.Button;
            this.radiobtnBSystem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radiobtnBSystem.Location = new System.Drawing.Point(138, 25);
            this.radiobtnBSystem.Name = "radiobtnBSystem";
            this.radiobtnBSystem.Size = new System.Drawing.Size(128, 23);
            this.radiobtnBSystem.TabIndex = 4;
            this.radiobtnBSystem.Text = "Backup .system Folder";
            this.radiobtnBSystem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radiobtnBSystem.UseVisualStyleBackColor = true;
            this.radiobtnBSystem.CheckedChanged += new EventHandler(this.radiobtnBSystem_CheckedChanged);
            // 
            // radiobtnBCardReg
            // 
            this.radiobtnBCardReg.Appearance = System.Windows.Forms.Appearance.Button;
            this.radiobtnBCardReg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radiobtnBCardReg.Location = new System.Drawing.Point(10, 25);
            this.radiobtnBCardReg.Name = "radiobtnBCardReg";
            this.radiobtnBCardReg.Size = new System.Drawing.Size(122, 23);
            this.radiobtnBCardReg.TabIndex = 4;
            this.radiobtnBCardReg.Text = "Backup CardRegistry";
            this.radiobtnBCardReg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radiobtnBCardReg.UseVisualStyleBackColor = true;
            this.radiobtnBCardReg.CheckedChanged += new EventHandler(this.radiobtnBCardReg_CheckedChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupRestore);
            this.tabPage2.Controls.Add(this.rBRestoreFull);
            this.tabPage2.Controls.Add(this.rBRestoreSystem);
            this.tabPage2.Controls.Add(this.rBRestoreCardReg);
            this.tabPage2.ImageIndex = 1;
            this.tabPage2.Location = new System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(394, 205);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Restore";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupRestore
            // 
            this.groupRestore.Controls.Add(this.lbRestore);
            this.groupRestore.Controls.Add(this.button1);
            this.groupRestore.Controls.Add(this.button4);
            this.groupRestore.Controls.Add(this.label2);
            this.groupRestore.Controls.Add(this.label3);
            this.groupRestore.Controls.Add(this.txtRestore);
            this.groupRestore.Controls.Add(this.txtFileRestore);
            this.groupRestore.Controls.Add(this.btnRestore);
            this.groupRestore.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            this.groupRestore.Location = new System.Drawing.Point(10, 63);
            this.groupRestore.Name = "groupRestore";
            this.groupRestore.Size = new System.Drawing.Size(374, 134);
            this.groupRestore.TabIndex = 9;
            this.groupRestore.TabStop = false;
            // 
            // lbRestore
            // 
            this.lbRestore.Location = new System.Drawing.Point(63, 104);
            this.lbRestore.Name = "lbRestore";
            this.lbRestore.Size = new System.Drawing.Size(117, 16);
            this.lbRestore.TabIndex = 5;
            this.lbRestore.Text = "Please wait...";
            this.lbRestore.Visible = false;
            // 
            // button1
            // 
            this.button1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.button1.Enabled = false;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.button1.Location = new System.Drawing.Point(340, 65);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(28, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "...";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // button4
            // 
            this.button4.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.button4.Enabled = false;
            this.button4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.button4.Location = new System.Drawing.Point(340, 27);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(28, 23);
            this.button4.TabIndex = 3;
            this.button4.Text = "...";
            this.button4.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.label2.Location = new System.Drawing.Point(13, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Restore:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.label3.Location = new System.Drawing.Point(13, 31);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(26, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "File:";
            // 
            // txtRestore
            // 
            this.txtRestore.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.txtRestore.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtRestore.Location = new System.Drawing.Point(66, 66);
            this.txtRestore.Name = "txtRestore";
            this.txtRestore.ReadOnly = true;
            this.txtRestore.Size = new System.Drawing.Size(268, 20);
            this.txtRestore.TabIndex = 1;
            // 
            // txtFileRestore
            // 
            this.txtFileRestore.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.txtFileRestore.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtFileRestore.Location = new System.Drawing.Point(66, 28);
            this.txtFileRestore.Name = "txtFileRestore";
            this.txtFileRestore.ReadOnly = true;
            this.txtFileRestore.Size = new System.Drawing.Size(268, 20);
            this.txtFileRestore.TabIndex = 1;
            // 
            // btnRestore
            // 
            this.btnRestore.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnRestore.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.btnRestore.Location = new System.Drawing.Point(293, 99);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(75, 23);
            this.btnRestore.TabIndex = 0;
            this.btnRestore.Text = "&Restore now";
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Click += new EventHandler(this.btnRestore_Click);
            // 
            // rBRestoreFull
            // 
            this.rBRestoreFull.Appearance = System.Windows.Forms.Appearance.Button;
            this.rBRestoreFull.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rBRestoreFull.Enabled = false;
            this.rBRestoreFull.Location = new System.Drawing.Point(273, 25);
            this.rBRestoreFull.Name = "rBRestoreFull";
            this.rBRestoreFull.Size = new System.Drawing.Size(111, 24);
            this.rBRestoreFull.TabIndex = 8;
            this.rBRestoreFull.Text = "&Full Restore";
            this.rBRestoreFull.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rBRestoreFull.UseVisualStyleBackColor = true;
            this.rBRestoreFull.CheckedChanged += new EventHandler(this.rBRestoreFull_CheckedChanged);
            // 
            // rBRestoreSystem
            // 
            this.rBRestoreSystem.Appearance = System.Windows.Forms.Appearance.Button;
            this.rBRestoreSystem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rBRestoreSystem.Location = new System.Drawing.Point(135, 25);
            this.rBRestoreSystem.Name = "rBRestoreSystem";
            this.rBRestoreSystem.Size = new System.Drawing.Size(132, 24);
            this.rBRestoreSystem.TabIndex = 6;
            this.rBRestoreSystem.Text = "Restore .&system Folder";
            this.rBRestoreSystem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rBRestoreSystem.UseVisualStyleBackColor = true;
            this.rBRestoreSystem.CheckedChanged += new EventHandler(this.rBRestoreSystem_CheckedChanged);
            // 
            // rBRestoreCardReg
            // 
            this.rBRestoreCardReg.Appearance = System.Windows.Forms.Appearance.Button;
            this.rBRestoreCardReg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rBRestoreCardReg.Location = new System.Drawing.Point(10, 25);
            this.rBRestoreCardReg.Name = "rBRestoreCardReg";
            this.rBRestoreCardReg.Size = new System.Drawing.Size(119, 24);
            this.rBRestoreCardReg.TabIndex = 7;
            this.rBRestoreCardReg.Text = "Restore &CardRegistry";
            this.rBRestoreCardReg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rBRestoreCardReg.UseVisualStyleBackColor = true;
            this.rBRestoreCardReg.CheckedChanged += new EventHandler(this.rBRestoreCardReg_CheckedChanged);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // btnClear
            // 
            this.btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.btnClear.Location = new System.Drawing.Point(9, 245);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(83, 23);
            this.btnClear.TabIndex = 5;
            this.btnClear.Text = "Clear Old files";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(339, 245);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(68, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // frmBackup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 272);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBackup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Backup/Restore SDCard";
            this.Load += new EventHandler(this.frmBackup_Load);
            this.MouseMove += new MouseEventHandler(this.frmBackup_MouseMove);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.gBBackup.ResumeLayout(false);
            this.gBBackup.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupRestore.ResumeLayout(false);
            this.groupRestore.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion InitializeComponent

        #endregion Methods
    }

    #endregion Declarations
}
