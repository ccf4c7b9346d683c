/*
 * Builds a small fixed-size about dialog in code, with no designer: a bold product-name label, a
 * version label and an OK button. The version is read from the assembly that contains this dialog,
 * which need not be the running executable's assembly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace InstantUpdate.Designer
{
    public class AboutBox : Form
    {
        public AboutBox()
        {
            Label lblProduct = new Label();
            lblProduct.Font = new Font(Font, FontStyle.Bold);
            lblProduct.Text = Application.ProductName;
            lblProduct.SetBounds(15, 15, 260, 20);

            Label lblVersion = new Label();
            lblVersion.Text = "Version " + typeof(AboutBox).Assembly.GetName().Version;
            lblVersion.SetBounds(15, 40, 260, 20);

            Button btnOK = new Button();
            btnOK.Text = "OK";
            // The button's DialogResult closes the dialog when it is shown modally, and as
            // AcceptButton it also answers Enter.
            btnOK.DialogResult = DialogResult.OK;
            btnOK.SetBounds(200, 75, 75, 23);

            Controls.AddRange(new Control[] { lblProduct, lblVersion, btnOK });
            AcceptButton = btnOK;
            ClientSize = new Size(290, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "About " + Application.ProductName;
        }
    }
}
