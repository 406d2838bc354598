/*
 * Checks a user name and password against sys_info_user and, on a match, stores the user in
 * Common.CurrentUser and closes the dialog with OK. btnOK_Click rejects an empty name and then
 * calls CheckUser, which runs one parameterized query with the password passed through
 * Common.GetMD5Hash; a database error is shown and counts as no match.
 */
using System;
using System.Data.SQLite;
using System.Windows.Forms;
using LordeNix.BaseObject;

namespace LordeNix.UI
{
    /// <summary>
    /// 登录窗口：用户名和密码与 sys_info_user 中的记录相符时设置当前用户
    /// </summary>
    public partial class FrmLogin : Form
    {
        public FrmLogin()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (textBoxUserName.Text.Length < 1)
            {
                MessageBox.Show("请输入用户名！");
                return;
            }
            // The password may be empty; only the name is required.
            UserObject user = CheckUser(textBoxUserName.Text, textBoxPassword.Text);
            if (null == user)
            {
                MessageBox.Show("用户名或密码错误！");
                return;
            }
            // The user is stored before DialogResult is set, because setting it closes the form
            // when shown as a dialog.
            Common.CurrentUser = user;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Esc triggers this as well, since the form's CancelButton is btnCancel.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 校验用户名和密码
        /// </summary>
        /// <returns>相符的用户，不相符时为 null</returns>
        private UserObject CheckUser(string userName, string password)
        {
            UserObject user = null;
            SQLiteConnection conn = null;
            try
            {
                conn = new SQLiteConnection(Common.ConnectString);
                conn.Open();
                SQLiteCommand cmd = new SQLiteCommand(conn);
                cmd.CommandText = "SELECT user_id, user_name, user_type FROM sys_info_user WHERE user_name=@userName AND password=@password";
                cmd.Parameters.AddWithValue("@userName", userName);
                // The password column is compared with the hashed form, so a row matches only if
                // it holds that form.
                cmd.Parameters.AddWithValue("@password", Common.GetMD5Hash(password));
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    // Only the first matching row is used.
                    if (reader.Read())
                    {
                        user = new UserObject(Convert.ToString(reader["user_id"]), Convert.ToString(reader["user_name"]),
                            (UserObject.UserType)Convert.ToInt32(reader["user_type"]));
                    }
                }
            }
            catch (Exception ex)
            {
                // user stays null here, so btnOK_Click then also reports a wrong name or password.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (null != conn)
                {
                    conn.Close();
                    conn = null;
                }
            }
            return user;
        }
    }
}
