using System;
using System.Linq;
using System.Windows.Forms;
using Sulakore.Modules;

namespace Habbo.Translate.Forms
{
    /// <summary>
    /// Shows the module's name, description, version and authors. It is created once; closing
    /// hides it, so the menu can show it again.
    /// </summary>
    public class AboutForm : Form
    {
        private HabboTranslateMainFrm main;
        private System.Windows.Forms.Label lbl_about;

        public AboutForm(HabboTranslateMainFrm main)
        {
            this.main = main;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            ModuleAttribute module = Attribute.GetCustomAttributes(main.GetType(), typeof(ModuleAttribute)).Cast<ModuleAttribute>().First();
            string authors = string.Join(", ", Attribute.GetCustomAttributes(main.GetType(), typeof(AuthorAttribute)).Cast<AuthorAttribute>().Select(a => a.Name).Distinct());

            this.lbl_about = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_about
            // 
            this.lbl_about.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_about.Name = "lbl_about";
            this.lbl_about.Padding = new System.Windows.Forms.Padding(12);
            this.lbl_about.Text = string.Format("{0}{4}{1}{4}{4}Version: {2}{4}Authors: {3}", module.Name, module.Description, main.GetType().Assembly.GetName().Version, authors, Environment.NewLine);
            // 
            // AboutForm
            // 
            this.ClientSize = new System.Drawing.Size(360, 140);
            this.Controls.Add(this.lbl_about);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.Text = "About";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AboutForm_FormClosing);
            this.ResumeLayout(false);
        }

        //Hide instead of close, so the form can be shown again
        private void AboutForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
