/*
 * Watches a folder the user picks and logs every change, creation, deletion and rename it sees
 * into the read-only rich text box. Button1 checks the path by giving it to the designer's
 * FileSystemWatcher, switches events on and applies the subfolder checkbox. It then hides itself
 * and shows Button5, which sits in nearly the same spot and switches events back off. Button4
 * fills the path box from a folder picker, Button2 empties the log and Button3 saves the log as
 * RTF.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace VigiFolder
{
    [DesignerGenerated()]
    public partial class Form1 : Form
    {

        public Form1()
        {
            Load += Form1_Load;
            InitializeComponent();
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            // An empty box is refused before the watcher is touched, so the message then shows an
            // empty path between its quotes.
            if (TextBox1.Text == "")
            {
                Interaction.MsgBox("Le chemin d'accès " + TextBox1.Text + " n'est pas valide.", MsgBoxStyle.Information, "Chemin d'accès invalide");
                return;
            }
            try
            {
                // Setting Path throws for a folder that does not exist or a malformed path. The
                // catch shows the same message and returns before events are switched on.
                FileSystemWatcher1.Path = TextBox1.Text;
            }
            catch (Exception)
            {
                Interaction.MsgBox("Le chemin d'accès " + TextBox1.Text + " n'est pas valide.", MsgBoxStyle.Information, "Chemin d'accès invalide");
                return;
            }
            FileSystemWatcher1.EnableRaisingEvents = true;
            // The subfolder choice is read only here, so ticking the box while watching has no
            // effect until the next start.
            if (CheckBox1.Checked)
            {
                FileSystemWatcher1.IncludeSubdirectories = true;
            }
            else
            {
                FileSystemWatcher1.IncludeSubdirectories = false;
            }

            // Showing only one of the two buttons keeps start and stop from both being available
            // at once.
            Button1.Visible = false;
            Button5.Visible = true;
        }

        private void FileSystemWatcher1_Changed(object sender, FileSystemEventArgs e)
        {
            // Invoke runs the append on the thread that owns the text box. DateAndTime.TimeOfDay
            // formatted as "HH:mm:ss : " gives a stamp such as "14:05:09 : ".
            Invoke((MethodInvoker)delegate ()
            {
                RichTextBox1.AppendText("Elément modifié à " + DateAndTime.TimeOfDay.ToString("HH:mm:ss : ") + "\r\n" + "Nom : " + e.Name + "\r\n" + "Chemin d'accès complet : " + e.FullPath + "\r\n\r\n");
            }
            );
        }

        private void FileSystemWatcher1_Created(object sender, FileSystemEventArgs e)
        {
            Invoke((MethodInvoker)delegate ()
            {
                RichTextBox1.AppendText("Elément créé à " + DateAndTime.TimeOfDay.ToString("HH:mm:ss : ") + "\r\n" + "Nom : " + e.Name + "\r\n" + "Chemin d'accès complet : " + e.FullPath + "\r\n\r\n");
            }
            );
        }

        private void FileSystemWatcher1_Deleted(object sender, FileSystemEventArgs e)
        {
            Invoke((MethodInvoker)delegate ()
            {
                RichTextBox1.AppendText("Elément supprimé à " + DateAndTime.TimeOfDay.ToString("HH:mm:ss : ") + "\r\n" + "Nom : " + e.Name + "\r\n" + "Chemin d'accès complet : " + e.FullPath + "\r\n\r\n");
            }
            );
        }

        private void FileSystemWatcher1_Renamed(object sender, RenamedEventArgs e)
        {
            Invoke((MethodInvoker)delegate ()
            {
                // A rename is logged with both the old and the new name and full path.
                RichTextBox1.AppendText("Elément renommé à " + DateAndTime.TimeOfDay.ToString("HH:mm:ss : ") + "\r\n" + "Ancien nom : " + e.OldName + "\r\n" + "Ancien chemin d'accès : " + e.OldFullPath + "\r\n" + "Nouveau nom : " + e.Name + "\r\n" + "Nouveau chemin d'accès : " + e.FullPath + "\r\n\r\n");
            }
            );
        }

        private void Button2_Click(object sender, EventArgs e)
        {
            RichTextBox1.Clear();
        }

        private void Button3_Click(object sender, EventArgs e)
        {
            if (RichTextBox1.Text != "")
            {
                using (SaveFileDialog SaveFileDialog = new SaveFileDialog())
                {
                    SaveFileDialog.Filter = "Document|*.rtf";
                    SaveFileDialog.CheckPathExists = true;
                    if (SaveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // The check looks for ".rtf" anywhere in the lower-cased name. "journal"
                        // is saved as "journal.rtf", while "a.RTF.bak" is saved unchanged.
                        if (SaveFileDialog.FileName.ToLower().Contains(".rtf"))
                        {
                            RichTextBox1.SaveFile(SaveFileDialog.FileName, RichTextBoxStreamType.RichText);
                        }
                        else
                        {
                            RichTextBox1.SaveFile(SaveFileDialog.FileName + ".rtf");
                        }
                    }
                }
            }
            else
            {
                Interaction.MsgBox("Veuillez attendre que des données soient présentes avant de pouvoir les exporter.", MsgBoxStyle.Information, "Pas de données à enregistrer");
            }
        }

        private void Button4_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog FolderBrowserDialog = new FolderBrowserDialog())
            {
                if (FolderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    // A trailing separator is added, so picking C:\Data fills the box with
                    // C:\Data\.
                    TextBox1.Text = FolderBrowserDialog.SelectedPath + Path.DirectorySeparatorChar;
                }
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // These colours replace the designer's black, and Button5 is hidden so only the start
            // button shows at launch.
            BackColor = Color.FromArgb(23, 23, 23);
            RichTextBox1.BackColor = Color.FromArgb(33, 33, 33);
            Button5.Visible = false;
        }

        private void Button5_Click(object sender, EventArgs e)
        {
            Button5.Visible = false;
            // Only event raising stops. Path and subfolder setting stay until Button1 sets them
            // again.
            FileSystemWatcher1.EnableRaisingEvents = false;
            Button1.Visible = true;
        }
    }
}
