using System;
using System.Linq;
using System.Windows.Forms;
using UserSettings;
using S = UserSettings.Settings<CaptureUserSettings.Settings>;

namespace Capture
{
    /// <summary>
    /// Picks, creates and deletes user profiles; logging in loads that user's settings.
    /// </summary>
    public partial class FormUserSettings : Form
    {
        public FormUserSettings()
        {
            InitializeComponent();
            FillUsers(null);
        }

        /// <summary>
        /// Most recent users first, then the rest by name.
        /// </summary>
        private void FillUsers(string select)
        {
            string[] all = UserStorageManager.GetAllUserNames();
            var recent = (S.Manager.GetRecentUsernames() ?? new string[0]).Where(all.Contains);
            lbUsers.Items.Clear();
            lbUsers.Items.AddRange(recent.Concat(all.OrderBy(n => n)).Distinct().ToArray<object>());
            if (lbUsers.Items.Count > 0)
                lbUsers.SelectedIndex = select == null ? 0 : Math.Max(0, lbUsers.Items.IndexOf(select));
        }

        /// <summary>
        /// The selected user, once its password (where it has one) is given.
        /// </summary>
        private UserSettings.User GetSelectedUser()
        {
            UserSettings.User user;
            if (!(lbUsers.SelectedItem is string name) || !UserStorageManager.TryGetUser(name, out user))
                return null;
            if (!string.IsNullOrEmpty(user.Password) && !user.IsPassword(txtPassword.Text))
            {
                MessageBox.Show("The password is not correct.", "User", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtPassword.Focus();
                txtPassword.SelectAll();
                return null;
            }
            return user;
        }

        private void btnLogIn_Click(object sender, EventArgs e)
        {
            UserSettings.User user = GetSelectedUser();
            if (user == null)
                return;
            S.Manager.SetUser(user);
            DialogResult = DialogResult.OK;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            UserSettings.User user = GetSelectedUser();
            if (user == null)
                return;
            // The default user's settings are the template for new users, and the current user's are in use.
            if (user.Name == UserSettings.User.Factory.CreateDefault().Name || user.Name == S.Manager.CurrentUserName)
            {
                MessageBox.Show("This user cannot be deleted.", "User");
                return;
            }
            if (MessageBox.Show("Delete user " + user.Name + " and all its settings?", "User", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            UserStorageManager.DeleteUser(user.Name);
            FillUsers(null);
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            string name = txtNewName.Text.Trim();
            if (name.Length == 0)
                return;
            UserStorageManager.UserSaveResult result;
            try
            {
                result = UserStorageManager.Save(UserSettings.User.Factory.Create(name, txtNewPassword.Text));
            }
            catch (ArgumentException)
            {
                result = UserStorageManager.UserSaveResult.Error;
            }
            if (result != UserStorageManager.UserSaveResult.Success)
            {
                MessageBox.Show(result == UserStorageManager.UserSaveResult.NameAlreadyExists ? "A user of that name exists already." : "The user could not be created.", "User");
                return;
            }
            txtNewName.Clear();
            txtNewPassword.Clear();
            txtPassword.Clear();
            FillUsers(name);
        }
    }
}
