// Stand-in for Ookii.Dialogs (no package is served here): only the members Form1 calls.
// VistaFolderBrowserDialog hands the work to WinForms' FolderBrowserDialog; ProgressDialog shows
// its title, texts and a marquee bar while the import runs on the UI thread, and closes itself
// once the UI thread is free again.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ookii.Dialogs
{
    public enum ProgressBarStyle { ProgressBar, MarqueeProgressBar, None }

    public class VistaFolderBrowserDialog
    {
        public string Description { get; set; }
        /// <summary>
        /// Stored but ignored here, unlike Ookii.Dialogs.
        /// </summary>
        public bool UseDescriptionForTitle { get; set; }
        public string SelectedPath { get; set; }
        /// <summary>
        /// Always false in this stub; Ookii.Dialogs reports true on Windows Vista and later.
        /// </summary>
        public static bool IsVistaFolderDialogSupported { get { return false; } }

        public DialogResult ShowDialog(IWin32Window owner)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = Description;
                dialog.SelectedPath = SelectedPath;
                DialogResult result = dialog.ShowDialog(owner);
                if (result == DialogResult.OK) SelectedPath = dialog.SelectedPath;
                return result;
            }
        }
    }

    public class ProgressDialog : Component
    {
        private string text, description;
        private Form form;
        private Label textLabel, descriptionLabel;

        public ProgressDialog(IContainer container) { container.Add(this); }

        public string WindowTitle { get; set; }
        public bool ShowTimeRemaining { get; set; }
        public ProgressBarStyle ProgressBarStyle { get; set; }
        public string Text { get { return text; } set { text = value; Update(); } }
        public string Description { get { return description; } set { description = value; Update(); } }

        public void Show(IWin32Window owner)
        {
            if (form != null) return;
            form = new Form { Text = WindowTitle, FormBorderStyle = FormBorderStyle.FixedDialog, ClientSize = new Size(400, 90),
                StartPosition = FormStartPosition.CenterScreen, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false };
            textLabel = new Label { Bounds = new Rectangle(10, 8, 380, 18) };
            descriptionLabel = new Label { Bounds = new Rectangle(10, 30, 380, 18) };
            System.Windows.Forms.ProgressBar bar = new System.Windows.Forms.ProgressBar { Bounds = new Rectangle(10, 56, 380, 20),
                Style = ProgressBarStyle == ProgressBarStyle.MarqueeProgressBar ? System.Windows.Forms.ProgressBarStyle.Marquee : System.Windows.Forms.ProgressBarStyle.Continuous };
            form.Controls.AddRange(new Control[] { textLabel, descriptionLabel, bar });
            form.Show(owner);
            Update();
            // The window closes at the next idle of the UI thread, not when a DoWork handler
            // finishes as in Ookii.Dialogs, and ShowTimeRemaining is ignored.
            Application.Idle += Close;
        }

        private void Update()
        {
            if (form == null) return;
            textLabel.Text = text;
            descriptionLabel.Text = description;
            form.Refresh();
        }

        private void Close(object sender, EventArgs e)
        {
            Application.Idle -= Close;
            form.Close();
            form = null;
        }
    }
}
