/*
 * Shows errorInfo in a modal WELNOBEXMessageBox that has only an OK button.
 */
namespace ClientHome.Common
{
    internal class Common
    {
        public static void MsgBoxError(string errorInfo)
        {
            new EvroRen.WELNOBEXMessageBox(EvroRen.WELNOBEXMessageBox.MessageBoxType.OK, errorInfo).ShowMsg();
        }
    }
}
