/*
 * Builds a dialog entirely in code that sizes itself to its content. The message label and the
 * button row, which is anchored right, stack top to bottom in one flow panel, and the form grows
 * or shrinks to fit them. The caller constructs the box with a type and a text, then calls ShowMsg
 * once. ShowMsg shows the box modally, disposes it and turns the dialog result into OK or No.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvroRen
{
    /// <summary>
    /// Modal message box with OK, or with OK and Cancel. Cancel and closing the box both give No.
    /// </summary>
    public class WELNOBEXMessageBox : Form
    {
        public enum MessageBoxType
        {
            OK,
            OKCancel,
        }

        public enum MessageBoxResult
        {
            OK,
            No,
        }

        public WELNOBEXMessageBox(MessageBoxType type, string message)
        {
            Label lblMessage = new Label();
            lblMessage.AutoSize = true;
            // The width is capped at 560 pixels and the height is left open (0), so a long message
            // wraps onto more lines instead of widening the box.
            lblMessage.MaximumSize = new Size(560, 0);
            lblMessage.Margin = new Padding(12);
            lblMessage.Text = message;

            FlowLayoutPanel panelButtons = new FlowLayoutPanel();
            panelButtons.AutoSize = true;
            panelButtons.Anchor = AnchorStyles.Right;
            Button btnOK = new Button();
            btnOK.Text = "确定";
            btnOK.DialogResult = DialogResult.OK;
            panelButtons.Controls.Add(btnOK);
            AcceptButton = btnOK;
            if (type == MessageBoxType.OKCancel)
            {
                Button btnCancel = new Button();
                btnCancel.Text = "取消";
                btnCancel.DialogResult = DialogResult.Cancel;
                panelButtons.Controls.Add(btnCancel);
                // Only the OKCancel box sets a CancelButton, so Escape gives Cancel (and then No)
                // there; the OK-only box has no cancel button, so Escape does not close it.
                CancelButton = btnCancel;
            }

            FlowLayoutPanel panelMain = new FlowLayoutPanel();
            panelMain.FlowDirection = FlowDirection.TopDown;
            panelMain.AutoSize = true;
            panelMain.Controls.Add(lblMessage);
            panelMain.Controls.Add(panelButtons);

            Controls.Add(panelMain);
            Text = "提示";
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
        }

        public MessageBoxResult ShowMsg()
        {
            DialogResult result = ShowDialog();
            // ShowDialog does not dispose the form, so it is disposed here, and the box can't be
            // shown again after ShowMsg returns.
            Dispose();
            return result == DialogResult.OK ? MessageBoxResult.OK : MessageBoxResult.No;
        }
    }
}
