/*
 * Each test drives the backup/restore dialog end to end through the Dialog helper and checks the
 * files it leaves behind. xUnit builds a new instance for each test, so the constructor and
 * Dispose create and remove a GUID-named folder around every test. That folder holds a card with a
 * CardRegistry file and a .system folder, and it is the current directory the dialog runs in, so
 * its Backup subfolder receives the store files. A backup or restore is followed by waiting for
 * 7zG to exit and then a mouse move over the form, after which the dialog shows its result. Stored
 * archives are read back by running 7zz.
 */
namespace ManagerSDCard.Tests
{
    #region Using Directives

    using System;
    using System.Diagnostics;
    using System.IO;
    using Xunit;

    #endregion

    #region Declarations

    /// <summary>
    /// Tests of the Backup/Restore SDCard dialog, driven through its controls.
    /// </summary>
    public sealed class FrmBackupTests : IDisposable
    {
        #region Fields

        /// <summary>
        /// The GUID keeps parallel or leftover runs from sharing files; Start passes this folder to
        /// Dialog, which makes it the current directory.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "ManagerSDCard-" + Guid.NewGuid().ToString("N"));

        private readonly string cardRegistry;

        private readonly string systemFolder;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Makes a card with a CardRegistry file and a .system folder in a new folder.
        /// </summary>
        public FrmBackupTests()
        {
            // The card folder is the parent of both paths and is also passed as the SD card folder
            // in Start.
            this.cardRegistry = Path.Combine(this.folder, "card", "CardRegistry");
            this.systemFolder = Path.Combine(this.folder, "card", ".system");
            // This creates the test folder, card and .system in one call, which the two writes
            // below need.
            Directory.CreateDirectory(this.systemFolder);
            File.WriteAllText(this.cardRegistry, "registry 1");
            File.WriteAllText(Path.Combine(this.systemFolder, "a.txt"), "system 1");
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// The dialog shows the given paths and their store files on both tabs.
        /// </summary>
        [Fact]
        public void ShowsThePathsOnBothTabs()
        {
            using (Dialog dialog = this.Start())
            {
                // Store files are expected under Backup\ in the current directory, which Start set
                // to the test folder.
                string store = this.folder + @"\Backup\";
                Assert.Equal(this.cardRegistry, dialog.Read("txtDes", c => c.Text));
                Assert.Equal(store + "CardReg.bak", dialog.Read("txtStore", c => c.Text));
                Assert.Equal(this.cardRegistry, dialog.Read("txtRestore", c => c.Text));
                Assert.Equal(store + "CardReg.bak", dialog.Read("txtFileRestore", c => c.Text));
                // Selecting the system radio button on each tab switches both tabs' path and store
                // boxes to the .system folder and FolderSystem.bak.
                dialog.Click("radiobtnBSystem");
                dialog.Click("rBRestoreSystem");
                Assert.Equal(this.systemFolder, dialog.Read("txtDes", c => c.Text));
                Assert.Equal(store + "FolderSystem.bak", dialog.Read("txtStore", c => c.Text));
                Assert.Equal(this.systemFolder, dialog.Read("txtRestore", c => c.Text));
                Assert.Equal(store + "FolderSystem.bak", dialog.Read("txtFileRestore", c => c.Text));
            }
        }

        /// <summary>
        /// Backup now writes the CardRegistry file into Backup\CardReg.bak, keeps the older ones as .bak0 ... .bak20, and says so when it can't store the backup.
        /// </summary>
        [Fact]
        public void BackupCardRegistryKeepsTheOlderOnes()
        {
            string store = this.Store("CardReg.bak");
            using (Dialog dialog = this.Start())
            {
                dialog.Click("btnBackup");
                Assert.True(dialog.Read("lbStatusBackup", c => c.Visible));
                Assert.False(dialog.Read("tabControl1", c => c.Enabled));
                // The backup runs in 7zG; the status label and disabled tabs stay until the form
                // handles a mouse move after 7zG has exited.
                dialog.WaitFor7zG();
                dialog.MouseMove();
                Assert.False(dialog.Read("lbStatusBackup", c => c.Visible));
                Assert.True(dialog.Read("tabControl1", c => c.Enabled));
                Assert.Equal("registry 1", Unpack(store, "CardRegistry"));
                File.WriteAllText(this.cardRegistry, "registry 2");
                // A second backup moves the previous CardReg.bak to CardReg.bak0 and writes the
                // new one in its place.
                Backup(dialog);
                Assert.Equal("registry 2", Unpack(store, "CardRegistry"));
                Assert.Equal("registry 1", Unpack(store + "0", "CardRegistry"));
                // With .bak1 to .bak20 all taken, the next backup must still write CardReg.bak and
                // move the previous one to .bak0, as the two asserts below check.
                for (int i = 1; i <= 20; i++)
                {
                    File.WriteAllText(store + i, string.Empty);
                }
                File.WriteAllText(this.cardRegistry, "registry 3");
                Backup(dialog);
                Assert.Equal("registry 3", Unpack(store, "CardRegistry"));
                Assert.Equal("registry 2", Unpack(store + "0", "CardRegistry"));
                // A directory in place of CardReg.bak stops the backup from being stored; the
                // dialog must then show a MessageBox, and MouseMove only returns once the queued
                // OK has pressed it.
                File.Delete(store);
                Directory.CreateDirectory(store);
                Backup(dialog, "OK");
            }
        }

        /// <summary>
        /// Backup now on the .system folder writes the folder and its files into Backup\FolderSystem.bak.
        /// </summary>
        [Fact]
        public void BackupSystemFolder()
        {
            using (Dialog dialog = this.Start())
            {
                dialog.Click("radiobtnBSystem");
                Backup(dialog);
                Assert.Equal("system 1", Unpack(this.Store("FolderSystem.bak"), ".system/a.txt"));
            }
        }

        /// <summary>
        /// Clear Old files deletes the .bak0 ... .bak20 files after Yes, and nothing after No.
        /// </summary>
        [Fact]
        public void ClearOldFilesAsksFirst()
        {
            Directory.CreateDirectory(Path.Combine(this.folder, "Backup"));
            // Only numbered files count as old; the unnumbered current backups must survive the
            // clear.
            string[] kept = { this.Store("CardReg.bak"), this.Store("FolderSystem.bak"), this.Store("AllSDCard.bak") };
            string[] old = { this.Store("CardReg.bak0"), this.Store("FolderSystem.bak20"), this.Store("AllSDCard.bak7") };
            foreach (string file in kept)
            {
                File.WriteAllText(file, string.Empty);
            }
            foreach (string file in old)
            {
                File.WriteAllText(file, string.Empty);
            }
            using (Dialog dialog = this.Start())
            {
                // The confirmation box is modal inside the click, so the queued answer is pressed
                // before Click returns.
                dialog.Click("btnClear", "No");
                Assert.All(old, file => Assert.True(File.Exists(file)));
                dialog.Click("btnClear", "Yes");
                // No answer left means the Yes box really appeared and was pressed.
                Assert.Equal(0, dialog.Unanswered);
                Assert.All(old, file => Assert.False(File.Exists(file)));
                Assert.All(kept, file => Assert.True(File.Exists(file)));
            }
        }

        /// <summary>
        /// Restore now brings the CardRegistry file back from Backup\CardReg.bak and gives the backup file back.
        /// </summary>
        [Fact]
        public void RestoreCardRegistry()
        {
            using (Dialog dialog = this.Start())
            {
                // This stores registry 1, which the restore below must bring back over registry 2.
                Backup(dialog);
                File.WriteAllText(this.cardRegistry, "registry 2");
                dialog.Click("tabPage2");
                dialog.Click("btnRestore", "Yes");
                dialog.WaitFor7zG();
                dialog.MouseMove();
                Assert.Equal("registry 1", File.ReadAllText(this.cardRegistry));
                Assert.True(File.Exists(this.Store("CardReg.bak")));
                // Restore.7z is a working file the restore must not leave behind.
                Assert.False(File.Exists(this.Store("Restore.7z")));
                Assert.True(dialog.Read("tabControl1", c => c.Enabled));
            }
        }

        /// <summary>
        /// Restore now extracts Backup\FolderSystem.bak at the root of the .system folder's drive.
        /// </summary>
        [Fact]
        public void RestoreSystemFolderAtTheRoot()
        {
            // A path starting with a slash is rooted at the root of the current drive, where the
            // restore extracts the .system backup, so the folder comes back in the same place.
            string system = "/ManagerSDCard-" + Guid.NewGuid().ToString("N");
            string file = Path.Combine(system, "a.txt");
            Directory.CreateDirectory(system);
            File.WriteAllText(file, "system 1");
            try
            {
                // Start passes this root folder as the .system folder in place of the card's.
                using (Dialog dialog = this.Start(system))
                {
                    dialog.Click("radiobtnBSystem");
                    Backup(dialog);
                    File.WriteAllText(file, "system 2");
                    dialog.Click("tabPage2");
                    dialog.Click("rBRestoreSystem");
                    dialog.Click("btnRestore", "Yes");
                    dialog.WaitFor7zG();
                    dialog.MouseMove();
                    Assert.Equal("system 1", File.ReadAllText(file));
                    Assert.True(File.Exists(this.Store("FolderSystem.bak")));
                }
            }
            finally
            {
                // The root folder lies outside the test folder, so it is removed here even when an
                // assert fails.
                Directory.Delete(system, true);
            }
        }

        /// <summary>
        /// Restore now renames nothing after No, nor when there is no backup of that kind.
        /// </summary>
        [Fact]
        public void RestoreWithoutBackupOrAfterNoTouchesNothing()
        {
            // Only an empty CardReg.bak exists, so a CardRegistry backup is present but no
            // FolderSystem.bak.
            Directory.CreateDirectory(Path.Combine(this.folder, "Backup"));
            File.WriteAllText(this.Store("CardReg.bak"), string.Empty);
            using (Dialog dialog = this.Start())
            {
                dialog.Click("tabPage2");
                dialog.Click("btnRestore", "No");
                dialog.Click("rBRestoreSystem");
                // With no FolderSystem.bak, Yes is followed by an OK box reporting the missing
                // backup; Unanswered being zero shows both boxes appeared.
                dialog.Click("btnRestore", "Yes", "OK");
                Assert.Equal(0, dialog.Unanswered);
                Assert.True(File.Exists(this.Store("CardReg.bak")));
                Assert.False(File.Exists(this.Store("Restore.7z")));
                Assert.True(dialog.Read("tabControl1", c => c.Enabled));
            }
        }

        /// <summary>
        /// Removes the test's folder.
        /// </summary>
        public void Dispose()
        {
            // The test folder is left as current directory first, because a process's current
            // directory can't be deleted on Windows.
            Directory.SetCurrentDirectory(Path.GetTempPath());
            Directory.Delete(this.folder, true);
        }

        /// <summary>
        /// The answers are queued before the mouse move, so a MessageBox shown while the form
        /// finishes the backup is pressed.
        /// </summary>
        private static void Backup(Dialog dialog, params string[] answers)
        {
            dialog.Click("btnBackup");
            dialog.WaitFor7zG();
            dialog.MouseMove(answers);
        }

        private static string Unpack(string archive, string name)
        {
            // e with -so extracts the named entry to standard output instead of to disk.
            ProcessStartInfo info = new ProcessStartInfo("7zz", "e -so " + archive + " " + name) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(info))
            {
                // Output is read to the end before WaitForExit so a full pipe can't stall 7zz.
                string text = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return text;
            }
        }

        private string Store(string name)
        {
            return Path.Combine(this.folder, "Backup", name);
        }

        /// <summary>
        /// Without a system path the card's .system folder is used; the SD card folder is always
        /// the card folder.
        /// </summary>
        private Dialog Start(string system = null)
        {
            return new Dialog(this.folder, this.cardRegistry, system ?? this.systemFolder, Path.Combine(this.folder, "card"));
        }

        #endregion Methods
    }

    #endregion Declarations
}
