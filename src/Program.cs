namespace ManagerSDCard
{
    #region Using Directives

    using System;
    using System.Windows.Forms;

    #endregion

    #region Declarations

    /// <summary>
    /// Program, starts the Backup/Restore SDCard dialog.
    /// </summary>
    public static class Program
    {
        #region Methods

        #region Main

        /// <summary>
        /// The main entry point of the program.
        /// </summary>
        /// <param name="args">The CardRegistry file, the .system folder and the SDCard folder.</param>
        [STAThread]
        public static void Main(string[] args)
        {
            frmBackup form = new frmBackup();
            form.FileCardRegistry = args[0];
            form.FolderSystemBackup = args[1];
            form.FolderSDCardBackup = args[2];
            Application.Run(form);
        }

        #endregion Main

        #endregion Methods
    }

    #endregion Declarations
}
