using System;
using System.Linq;
using System.Windows.Forms;
using MSSQLDrvDotNet;
using PowerExt;

namespace ObleDex
{
    /// <summary>Dictionary of user accounts (users): login, password and role; add, edit, delete.</summary>
    public partial class EditUserAccountsForm : Form
    {
        readonly dbPowerExtDataContext _db;

        public EditUserAccountsForm(dbPowerExtDataContext db)
        {
            InitializeComponent();
            _db = db;
            xpUsers.Session = db;
            // USER_ROLE keeps the number of the permission.
            repositoryItemRole.DataSource = Enum.GetValues(typeof(UserPermission)).Cast<UserPermission>()
                .Select(p => new { Id = (int)p, Name = p.ToString() }).ToList();
        }

        private void bAdd_Click(object sender, EventArgs e)
        {
            int n = 1;
            while (_db.QueryInTransaction<users>().Any(x => x.USER_LOGIN == "user" + n)) n++;
            var u = new users(_db) { USER_LOGIN = "user" + n, USER_PASSWORD = "", USER_ROLE = (int)UserPermission.User };
            u.Save();
            if (!_db.QueryInTransaction<users>().ToList().Any(Refused)) _db.CommitChanges();
            xpUsers.Reload();
            gridView.FocusedRowHandle = gridView.GetRowHandle(xpUsers.IndexOf(u));
        }

        private void bDelete_Click(object sender, EventArgs e)
        {
            if (!(gridView.GetFocusedRow() is users u)) return;
            if (MessageBox.Show("Удалить пользователя \"" + u.USER_LOGIN + "\"?", "Удаление", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            u.Delete();
            if (!_db.QueryInTransaction<users>().ToList().Any(Refused)) _db.CommitChanges();
            xpUsers.Reload();
        }

        private void gridView_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            // Logins are unique; a duplicate row is refused until it is changed.
            if (Refused((users)e.Row))
            {
                e.Valid = false;
                e.ErrorText = "Логин пустой или уже есть";
                return;
            }
            _db.CommitChanges();
        }

        // A refused row keeps the session uncommitted (an added or deleted row too) until it is changed.
        bool Refused(users u) => string.IsNullOrWhiteSpace(u.USER_LOGIN) || _db.QueryInTransaction<users>().Any(x => x != u && x.USER_LOGIN == u.USER_LOGIN);
    }
}
