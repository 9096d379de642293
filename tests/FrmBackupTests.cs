namespace ManagerSDCard.Tests
{
    #region Using Directives

    using System;
    using System.IO;
    using System.Windows.Forms;
    using Xunit;

    #endregion

    #region Declarations

    /// <summary>
    /// Tests of the Backup/Restore SDCard dialog, driven through its controls.
    /// </summary>
    public sealed class FrmBackupTests : IDisposable
    {
        #region Fields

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
            this.cardRegistry = Path.Combine(this.folder, "card", "CardRegistry");
            this.systemFolder = Path.Combine(this.folder, "card", ".system");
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
                string store = this.folder + @"\Backup\";
                Assert.Equal(this.cardRegistry, dialog.Read("txtDes", c => c.Text));
                Assert.Equal(store + "CardReg.bak", dialog.Read("txtStore", c => c.Text));
                Assert.Equal(this.cardRegistry, dialog.Read("txtRestore", c => c.Text));
                Assert.Equal(store + "CardReg.bak", dialog.Read("txtFileRestore", c => c.Text));
                dialog.Click("radiobtnBSystem");
                dialog.Click("rBRestoreSystem");
                Assert.Equal(this.systemFolder, dialog.Read("txtDes", c => c.Text));
                Assert.Equal(store + "FolderSystem.bak", dialog.Read("txtStore", c => c.Text));
                Assert.Equal(this.systemFolder, dialog.Read("txtRestore", c => c.Text));
                Assert.Equal(store + "FolderSystem.bak", dialog.Read("txtFileRestore", c => c.Text));
            }
        }

        /// <summary>
        /// Removes the test's folder.
        /// </summary>
        public void Dispose()
        {
            Directory.SetCurrentDirectory(Path.GetTempPath());
            Directory.Delete(this.folder, true);
        }

        private Dialog Start()
        {
            return new Dialog(this.folder, this.cardRegistry, this.systemFolder, Path.Combine(this.folder, "card"));
        }

        #endregion Methods
    }

    #endregion Declarations
}
