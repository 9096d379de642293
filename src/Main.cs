namespace ManagerSDCard
{
    #region Using Directives

    using System.Windows.Forms;

    #endregion

    #region Declarations

    /// <summary>
    /// Form Main, the main window of the program.
    /// </summary>
    public class Main : Form
    {
    }

    #endregion Declarations
}
