using System.Windows.Forms;

namespace Habbo.Translate.Forms
{
    /// <summary>
    /// Shows the users that the main form tracks in the room, in a grid that sorts by column. It
    /// is created once; closing hides it, so the menu can show it again.
    /// </summary>
    public class ChatForm : Form
    {
        private HabboTranslateMainFrm main;
        private System.Windows.Forms.DataGridView dgv_users;

        public ChatForm(HabboTranslateMainFrm main)
        {
            this.main = main;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.dgv_users = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_users)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_users
            // 
            this.dgv_users.AllowUserToAddRows = false;
            this.dgv_users.AllowUserToDeleteRows = false;
            this.dgv_users.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_users.Name = "dgv_users";
            this.dgv_users.ReadOnly = true;
            this.dgv_users.DataSource = main.users;
            // 
            // ChatForm
            // 
            this.ClientSize = new System.Drawing.Size(760, 360);
            this.Controls.Add(this.dgv_users);
            this.Name = "ChatForm";
            this.Text = "Users in the room";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChatForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_users)).EndInit();
            this.ResumeLayout(false);
        }

        //Hide instead of close, so the form can be shown again
        private void ChatForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
