namespace FenreTro.Controls
{
    #region Imports/Namespaces
    using System.Drawing;
    using System.Windows.Forms;
    #endregion

    /// <summary>
    /// Dialog that asks the user for a text
    /// </summary>
    public static class InputBox
    {
        public enum Language { English }
        public enum Icon { Information }
        public enum Buttons { OkCancel }
        public enum Type { TextBox }

        private static string _okText = "OK";
        private static string _cancelText = "Cancel";

        /// <summary>
        /// Text that the user entered in the last dialog
        /// </summary>
        public static string ResultValue { get; private set; }

        /// <summary>
        /// Sets the language of the dialog's buttons
        /// </summary>
        public static void SetLanguage(Language language)
        {
            _okText = "OK";
            _cancelText = "Cancel";
        }

        /// <summary>
        /// Shows the dialog and waits until it is closed
        /// </summary>
        /// <param name="Message">text above the input</param>
        /// <param name="Title">title of the dialog</param>
        /// <param name="icon">icon beside the text</param>
        /// <param name="buttons">buttons of the dialog</param>
        /// <param name="type">kind of input</param>
        /// <param name="ListItems">entries of a list input</param>
        /// <param name="ShowInTaskBar">dialog shows in the taskbar</param>
        /// <param name="FormFont">font of the dialog, null for the default</param>
        /// <param name="DefaultValue">text the input starts with</param>
        /// <param name="TopMost">dialog stays on top</param>
        /// <returns>OK or Cancel; the entered text is in ResultValue</returns>
        public static DialogResult ShowDialog(string Message, string Title, Icon icon, Buttons buttons, Type type, string[] ListItems, bool ShowInTaskBar, Font FormFont, string DefaultValue, bool TopMost)
        {
            using (Form form = new Form())
            {
                form.Text = Title;
                form.ShowInTaskbar = ShowInTaskBar;
                form.TopMost = TopMost;
                form.Font = FormFont ?? form.Font;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ClientSize = new Size(380, 150);

                PictureBox picture = new PictureBox { Image = SystemIcons.Information.ToBitmap(), Location = new Point(12, 12), Size = new Size(32, 32) };
                Label label = new Label { Text = Message, Location = new Point(54, 12), Size = new Size(314, 60) };
                TextBox textBox = new TextBox { Name = "InputTextBox", Text = DefaultValue, Location = new Point(54, 78), Size = new Size(314, 20) };
                Button okButton = new Button { Text = _okText, DialogResult = DialogResult.OK, Location = new Point(212, 112), Size = new Size(75, 25) };
                Button cancelButton = new Button { Text = _cancelText, DialogResult = DialogResult.Cancel, Location = new Point(293, 112), Size = new Size(75, 25) };
                form.Controls.AddRange(new Control[] { picture, label, textBox, okButton, cancelButton });
                form.AcceptButton = okButton;
                form.CancelButton = cancelButton;

                DialogResult result = form.ShowDialog();
                ResultValue = textBox.Text;
                return result;
            }
        }
    }
}
