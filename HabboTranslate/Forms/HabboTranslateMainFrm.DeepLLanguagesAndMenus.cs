/*
 * Fills four language drop-downs with the same seven code/name pairs and handles the form's menu
 * and label clicks. The room-details click reads the class's shared connected flag and current
 * room and, when details are missing, asks the server to reload that room. The chat and about menu
 * items show windows whose TopMost follows the stay-on-top checkbox at the moment of the click.
 * Dispose releases the form's component container before the base form cleans up.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using FenreTro;
using FenreTro.Controls;
using FenreTro.Objects;
using FenreTro.Packets.Objects.Incoming;
using FenreTro.Packets.Objects.Outgoing;
using Tangine;


namespace Habbo.Translate.Forms
{
    public partial class HabboTranslateMainFrm : ExtensionForm
    {
        /*
        +++++++++++++++++++++++++++++++++
        +        HabboTranslate         +
        +++++++++++++++++++++++++++++++++
        */

        void loadLanguageDeepLList()
        {
            // Clearing all four boxes first lets the list be rebuilt without duplicate entries.
            SQIncoming_InputLangCb.Items.Clear();
            SQIncoming_OutputLangCb.Items.Clear();

            SQOutgoing_InputLangCb.Items.Clear();
            SQOutgoing_OutputLangCb.Items.Clear();

            // Each ComboboxItem instance is added to all four boxes, so they share one object per
            // language; Item is then pointed at a new instance rather than changed, so earlier
            // entries keep their values.
            ComboboxItem Item = new ComboboxItem();
            Item.Value = "DE";
            Item.Text = "German";
            SQIncoming_InputLangCb.Items.Add(Item);
            SQIncoming_OutputLangCb.Items.Add(Item);

            SQOutgoing_InputLangCb.Items.Add(Item);
            SQOutgoing_OutputLangCb.Items.Add(Item);

            Item = new ComboboxItem();
            Item.Value = "EN";
            Item.Text = "English";
            SQIncoming_InputLangCb.Items.Add(Item);
            SQIncoming_OutputLangCb.Items.Add(Item);

            SQOutgoing_InputLangCb.Items.Add(Item);
            SQOutgoing_OutputLangCb.Items.Add(Item);


            Item = new ComboboxItem();
            Item.Value = "FR";
            Item.Text = "French";
            SQIncoming_InputLangCb.Items.Add(Item);
            SQIncoming_OutputLangCb.Items.Add(Item);

            SQOutgoing_InputLangCb.Items.Add(Item);
            SQOutgoing_OutputLangCb.Items.Add(Item);

            Item = new ComboboxItem();
            Item.Value = "ES";
            Item.Text = "Spanish";
            SQIncoming_InputLangCb.Items.Add(Item);
            SQIncoming_OutputLangCb.Items.Add(Item);

            SQOutgoing_InputLangCb.Items.Add(Item);
            SQOutgoing_OutputLangCb.Items.Add(Item);


            Item = new ComboboxItem();
            Item.Value = "IT";
            Item.Text = "Italian";
            SQIncoming_InputLangCb.Items.Add(Item);
            SQIncoming_OutputLangCb.Items.Add(Item);

            SQOutgoing_InputLangCb.Items.Add(Item);
            SQOutgoing_OutputLangCb.Items.Add(Item);

            Item = new ComboboxItem();
            Item.Value = "NL";
            Item.Text = "Dutch";
            SQIncoming_InputLangCb.Items.Add(Item);
            SQIncoming_OutputLangCb.Items.Add(Item);

            SQOutgoing_InputLangCb.Items.Add(Item);
            SQOutgoing_OutputLangCb.Items.Add(Item);

            Item = new ComboboxItem();
            Item.Value = "PL";
            Item.Text = "Polish";
            SQIncoming_InputLangCb.Items.Add(Item);
            SQIncoming_OutputLangCb.Items.Add(Item);

            SQOutgoing_InputLangCb.Items.Add(Item);
            SQOutgoing_OutputLangCb.Items.Add(Item);



            // Index 0 is the German entry, the first one added, so all four boxes start on German.
            SQIncoming_InputLangCb.SelectedIndex = 0;
            SQIncoming_OutputLangCb.SelectedIndex = 0;
            SQOutgoing_InputLangCb.SelectedIndex = 0;
            SQOutgoing_OutputLangCb.SelectedIndex = 0;
        }

        /*
        +++++++++++++++++++++++++++++++++
        +          GUI-Events           +
        +++++++++++++++++++++++++++++++++
        */

        private void lbl_roomdetails_Click(object sender, EventArgs e)
        {
            // Nothing is sent until the shared connected flag is set.
            if (!connected)
            {
                using Form owner = new Form() { TopMost = true };
                MessageBox.Show(owner, "Please connect to a hotel first!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxTopMost);
                return;
            }

            // The reload request goes out only when the label shows exactly this text, so the
            // comparison must match wherever that text is assigned.
            if (lbl_roomdetails.Text == "No Roomdetails found - Reload room!")
            {
                // The send is not awaited, so the handler returns before the request completes and
                // reuses the current room's ID.
                fenretro.PacketFunctions.SendToServerAsync(new RequestRoomLoad
                {
                    ID = currentroom.ID,
                    Unknown1 = "",
                    Unknown2 = -1
                }.getStructure());
            }
        }

        private void chatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TopMost is set on every click, so the window follows the checkbox's current state
            // even if it is already open.
            Cchat.TopMost = chk_stayontop.Checked;
            Cchat.Show();
            Cchat.BringToFront();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cabout.TopMost = chk_stayontop.Checked;
            Cabout.Show();
            Cabout.BringToFront();
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the help thread page as a separate process.
            Process.Start("https://forum.example/thread-6001.html");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when called from Dispose() and the container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
