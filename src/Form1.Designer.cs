using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace VigiFolder
{
    public partial class Form1
    {
        private IContainer components;

        internal RichTextBox RichTextBox1;
        internal TextBox TextBox1;
        internal Button Button1;
        internal FileSystemWatcher FileSystemWatcher1;
        internal Label Label1;
        internal Button Button2;
        internal Button Button3;
        internal CheckBox CheckBox1;
        internal Button Button4;
        internal Button Button5;

        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
            RichTextBox1 = new RichTextBox();
            TextBox1 = new TextBox();
            Button1 = new Button();
            FileSystemWatcher1 = new FileSystemWatcher();
            Label1 = new Label();
            Button2 = new Button();
            Button3 = new Button();
            CheckBox1 = new CheckBox();
            Button4 = new Button();
            Button5 = new Button();
            ((ISupportInitialize)FileSystemWatcher1).BeginInit();
            SuspendLayout();
            //
            // RichTextBox1
            //
            RichTextBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            RichTextBox1.BackColor = Color.Black;
            RichTextBox1.ForeColor = SystemColors.MenuHighlight;
            RichTextBox1.Location = new Point(12, 12);
            RichTextBox1.Name = "RichTextBox1";
            RichTextBox1.ReadOnly = true;
            RichTextBox1.Size = new Size(770, 291);
            RichTextBox1.TabIndex = 0;
            RichTextBox1.Text = "";
            //
            // TextBox1
            //
            TextBox1.Anchor = AnchorStyles.Bottom;
            TextBox1.Location = new Point(12, 342);
            TextBox1.MaxLength = 500;
            TextBox1.Name = "TextBox1";
            TextBox1.Size = new Size(595, 20);
            TextBox1.TabIndex = 1;
            //
            // Button1
            //
            Button1.Anchor = AnchorStyles.Bottom;
            Button1.BackColor = Color.FromArgb(0, 0, 192);
            Button1.FlatAppearance.BorderSize = 0;
            Button1.FlatStyle = FlatStyle.Flat;
            Button1.ForeColor = Color.Lime;
            Button1.Location = new Point(650, 341);
            Button1.Name = "Button1";
            Button1.Size = new Size(132, 21);
            Button1.TabIndex = 2;
            Button1.Text = "Lancer l'analyse";
            Button1.UseVisualStyleBackColor = false;
            Button1.Click += Button1_Click;
            //
            // FileSystemWatcher1
            //
            FileSystemWatcher1.EnableRaisingEvents = true;
            FileSystemWatcher1.SynchronizingObject = this;
            FileSystemWatcher1.Changed += FileSystemWatcher1_Changed;
            FileSystemWatcher1.Created += FileSystemWatcher1_Created;
            FileSystemWatcher1.Deleted += FileSystemWatcher1_Deleted;
            FileSystemWatcher1.Renamed += FileSystemWatcher1_Renamed;
            //
            // Label1
            //
            Label1.Anchor = AnchorStyles.Bottom;
            Label1.AutoSize = true;
            Label1.ForeColor = Color.FromArgb(0, 192, 0);
            Label1.Location = new Point(9, 316);
            Label1.Name = "Label1";
            Label1.Size = new Size(220, 13);
            Label1.TabIndex = 3;
            Label1.Text = "Veuillez rentrer le nom du dossier à surveiller :";
            //
            // Button2
            //
            Button2.Anchor = AnchorStyles.Bottom;
            Button2.BackColor = Color.Red;
            Button2.FlatAppearance.BorderSize = 0;
            Button2.FlatStyle = FlatStyle.Flat;
            Button2.ForeColor = Color.White;
            Button2.Location = new Point(669, 306);
            Button2.Name = "Button2";
            Button2.Size = new Size(113, 23);
            Button2.TabIndex = 4;
            Button2.Text = "Nettoyer le texte";
            Button2.UseVisualStyleBackColor = false;
            Button2.Click += Button2_Click;
            //
            // Button3
            //
            Button3.Anchor = AnchorStyles.Bottom;
            Button3.BackColor = Color.Red;
            Button3.FlatAppearance.BorderSize = 0;
            Button3.FlatStyle = FlatStyle.Flat;
            Button3.ForeColor = Color.White;
            Button3.Location = new Point(463, 306);
            Button3.Name = "Button3";
            Button3.Size = new Size(200, 23);
            Button3.TabIndex = 5;
            Button3.Text = "Exporter les données dans un fichier rtf";
            Button3.UseVisualStyleBackColor = false;
            Button3.Click += Button3_Click;
            //
            // CheckBox1
            //
            CheckBox1.Anchor = AnchorStyles.Bottom;
            CheckBox1.AutoSize = true;
            CheckBox1.Checked = true;
            CheckBox1.CheckState = CheckState.Checked;
            CheckBox1.ForeColor = SystemColors.Highlight;
            CheckBox1.Location = new Point(301, 310);
            CheckBox1.Name = "CheckBox1";
            CheckBox1.Size = new Size(140, 17);
            CheckBox1.TabIndex = 6;
            CheckBox1.Text = "Inclure les sous dossiers";
            CheckBox1.UseVisualStyleBackColor = true;
            //
            // Button4
            //
            Button4.Anchor = AnchorStyles.Bottom;
            Button4.Location = new Point(613, 342);
            Button4.Name = "Button4";
            Button4.Size = new Size(31, 20);
            Button4.TabIndex = 7;
            Button4.Text = "...";
            Button4.TextAlign = ContentAlignment.TopCenter;
            Button4.UseVisualStyleBackColor = true;
            Button4.Click += Button4_Click;
            //
            // Button5
            //
            Button5.Anchor = AnchorStyles.Bottom;
            Button5.BackColor = Color.FromArgb(0, 0, 192);
            Button5.FlatAppearance.BorderSize = 0;
            Button5.FlatStyle = FlatStyle.Flat;
            Button5.ForeColor = Color.Lime;
            Button5.Location = new Point(650, 342);
            Button5.Name = "Button5";
            Button5.Size = new Size(132, 23);
            Button5.TabIndex = 8;
            Button5.Text = "Arrêter l'analyse";
            Button5.UseVisualStyleBackColor = false;
            Button5.Click += Button5_Click;
            //
            // Form1
            //
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.ActiveCaptionText;
            ClientSize = new Size(794, 381);
            Controls.Add(Button5);
            Controls.Add(Button4);
            Controls.Add(CheckBox1);
            Controls.Add(Button3);
            Controls.Add(Button2);
            Controls.Add(Label1);
            Controls.Add(Button1);
            Controls.Add(TextBox1);
            Controls.Add(RichTextBox1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "Form1";
            Text = "VigiFolder- par MireFen";
            ((ISupportInitialize)FileSystemWatcher1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
