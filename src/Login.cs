/*
 * Modal login dialog that checks the entered user name and password through UserCensor.Login. On
 * success it exposes that UserCensor as Censor and closes with DialogResult.OK. Login returns an
 * empty string on success, or a message to show otherwise. A SqlException shows its error and
 * leaves the dialog open. Enter presses OK and Escape cancels.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ManuManage
{
    /// <summary>
    /// 登录对话框：用户名称与密码交 UserCensor 验证，成功后 Censor 为登录用户
    /// </summary>
    internal class Login : XtraForm
    {
        private LabelControl lblUserName = new LabelControl();
        private LabelControl lblPassword = new LabelControl();
        private TextEdit txtUserName = new TextEdit();
        private TextEdit txtPassword = new TextEdit();
        private SimpleButton btnOK = new SimpleButton();
        private SimpleButton btnCancel = new SimpleButton();

        /// <summary>
        /// Set only after a successful check, so it stays null when the dialog is cancelled.
        /// </summary>
        public UserCensor Censor { get; private set; }

        public Login()
        {
            this.lblUserName.Text = "用户名称";
            this.lblUserName.Location = new Point(20, 23);
            this.lblPassword.Text = "密　　码";
            this.lblPassword.Location = new Point(20, 55);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Location = new Point(90, 20);
            this.txtUserName.Size = new Size(170, 21);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Location = new Point(90, 52);
            this.txtPassword.Size = new Size(170, 21);
            this.txtPassword.Properties.PasswordChar = '*';
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "确定";
            this.btnOK.Location = new Point(104, 92);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Text = "取消";
            this.btnCancel.Location = new Point(185, 92);
            // Cancel closes through its DialogResult. OK has none and closes only when btnOK_Click
            // sets the form's DialogResult.
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { this.lblUserName, this.txtUserName, this.lblPassword, this.txtPassword, this.btnOK, this.btnCancel });
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(284, 130);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "用户登录 - " + PMModules.AppTitle;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A fresh UserCensor per attempt, so a rejected instance is never assigned to Censor.
            UserCensor censor = new UserCensor();
            string message;
            try
            {
                message = censor.Login(this.txtUserName.Text, this.txtPassword.Text);
            }
            catch (SqlException ex)
            {
                MessageBox.Show(this, ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A non-empty message means rejection: the password is cleared and refocused while the
            // user name is kept.
            if (message.Length > 0)
            {
                MessageBox.Show(this, message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtPassword.Text = "";
                this.txtPassword.Focus();
                return;
            }
            // Censor is assigned before DialogResult closes the modal dialog, so a caller seeing
            // OK from ShowDialog can read it.
            this.Censor = censor;
            this.DialogResult = DialogResult.OK;
        }
    }
}
