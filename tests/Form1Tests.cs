/*
 * These xUnit tests drive a live, shown Form1 only through its named controls. Each test gets a
 * fresh temporary folder, clicks buttons, writes files and then polls the log box until the
 * expected text appears. Polling pumps the message loop so the form can handle its events between
 * checks. Any dialog a click opens is found and answered by a timer, which lets modal prompts, the
 * folder browser and the save dialog be checked without a person.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using VigiFolder;
using Xunit;

public class Form1Tests : IDisposable
{
    /// <summary>
    /// Each test instance gets its own GUID-named folder, because xUnit builds a new instance per
    /// test, and Dispose removes it recursively.
    /// </summary>
    readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
    readonly Form1 form = new Form1();

    /// <summary>
    /// PerformClick does nothing on a button that cannot be selected, and that includes the buttons
    /// of a form that was never shown.
    /// </summary>
    public Form1Tests() { form.Show(); }

    public void Dispose()
    {
        form.Dispose();
        Directory.Delete(dir, true);
    }

    /// <summary>
    /// The lookup matches Name among the form's direct children only, and gives null when nothing
    /// matches.
    /// </summary>
    Control Get(string name) => form.Controls[name];

    /// <summary>
    /// Carriage returns are stripped so the patterns can use plain "\n" line ends.
    /// </summary>
    string Log => Get("RichTextBox1").Text.Replace("\r", "");

    void Click(string button) => ((Button)Get(button)).PerformClick();

    void Watch(string path)
    {
        Get("TextBox1").Text = path;
        Click("Button1");
    }

    /// <summary>
    /// DoEvents lets the form handle pending messages between 20 ms sleeps. The final recheck
    /// counts a condition that became true right at the deadline.
    /// </summary>
    static bool WaitFor(Func<bool> done, int milliseconds = 5000)
    {
        var end = DateTime.Now.AddMilliseconds(milliseconds);
        while (!done() && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        return done();
    }

    /// <summary>
    /// Example: Logged("créé", "Nom : b.txt") matches "Elément créé à 09:05:30 : \nNom :
    /// b.txt\n\n". The lines are escaped so dots and path separators match literally, and the
    /// trailing blank line is required.
    /// </summary>
    bool Logged(string what, string lines) =>
        WaitFor(() => Regex.IsMatch(Log, "Elément " + what + @" à \d\d:\d\d:\d\d : \n" + Regex.Escape(lines + "\n\n")));

    // Clicks the button, answers the dialog that it opens as a user would, and gives the dialog's title.
    string Answer(string button, Action<Form> answer)
    {
        string title = null;
        // The modal dialog's own message loop keeps raising these ticks while Click is blocked
        // inside it. Any open form other than the main one is taken as the dialog.
        var timer = new System.Windows.Forms.Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
            if (dialog == null) return;
            timer.Stop();
            title = dialog.Text;
            // Closing the dialog when the answer throws lets Click return instead of hanging.
            try { answer(dialog); } catch { dialog.Close(); }
        };
        timer.Start();
        Click(button);
        timer.Dispose();
        // The title stays null when no dialog opened before the click returned.
        return title;
    }

    // Mono's File.Move links and unlinks, which the watcher sees as a creation and a deletion.
    [DllImport("libc")]
    static extern int rename(string from, string to);

    /// <summary>
    /// First throws when no button has exactly this text.
    /// </summary>
    static void Press(Form dialog, string button) => dialog.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();

    [Fact]
    public void OpensDarkWithStopHidden()
    {
        Assert.Equal(Color.FromArgb(23, 23, 23), form.BackColor);
        Assert.Equal(Color.FromArgb(33, 33, 33), Get("RichTextBox1").BackColor);
        Assert.True(Get("Button1").Visible);
        Assert.False(Get("Button5").Visible);
    }

    [Fact]
    public void StartWatchesTheFolder()
    {
        Watch(dir);
        Assert.False(Get("Button1").Visible);
        Assert.True(Get("Button5").Visible);
        File.WriteAllText(Path.Combine(dir, "a.txt"), "a");
        Assert.True(WaitFor(() => Log.Contains("a.txt")));
    }

    [Fact]
    public void BrowseThenWatch()
    {
        Answer("Button4", d =>
        {
            var tree = d.Controls.OfType<TreeView>().First();
            tree.Nodes[0].Expand();
            var node = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "My Computer");
            // The walk descends one level at a time into the child whose Tag is a prefix of dir.
            // The trailing "/" stops a sibling such as "/tmp/ab" from matching "/tmp/a", and
            // TrimEnd keeps a root "/" tag from becoming "//".
            while ((string)node.Tag != dir)
            {
                node.Expand();
                node = node.Nodes.Cast<TreeNode>().First(n => (dir + "/").StartsWith(((string)n.Tag).TrimEnd('/') + "/"));
            }
            tree.SelectedNode = node;
            Press(d, "OK");
        });
        // A valid browsed path must start watching without raising any dialog.
        Assert.Null(Answer("Button1", d => Press(d, "OK")));
        File.WriteAllText(Path.Combine(dir, "a.txt"), "a");
        Assert.True(WaitFor(() => Log.Contains("Nom : a.txt")));
    }

    [Theory]
    [InlineData("")]
    [InlineData("/no/such/folder")]
    public void StartRefusesAnInvalidPath(string path)
    {
        Get("TextBox1").Text = path;
        Assert.Equal("Chemin d'accès invalide", Answer("Button1", d => Press(d, "OK")));
        Assert.True(Get("Button1").Visible);
        Assert.False(Get("Button5").Visible);
    }

    [Fact]
    public void LogsEveryChange()
    {
        string a = Path.Combine(dir, "a.txt"), b = Path.Combine(dir, "b.txt");
        // The file a exists before watching starts, so the later steps can modify and rename it.
        File.WriteAllText(a, "a");
        Watch(dir);
        File.AppendAllText(a, "more");
        Assert.True(Logged("modifié", "Nom : a.txt\nChemin d'accès complet : " + a));
        File.WriteAllText(b, "b");
        Assert.True(Logged("créé", "Nom : b.txt\nChemin d'accès complet : " + b));
        File.Delete(b);
        Assert.True(Logged("supprimé", "Nom : b.txt\nChemin d'accès complet : " + b));
        rename(a, Path.Combine(dir, "c.txt"));
        Assert.True(Logged("renommé", "Ancien nom : a.txt\nAncien chemin d'accès : " + a + "\nNouveau nom : c.txt\nNouveau chemin d'accès : " + Path.Combine(dir, "c.txt")));
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void SubfoldersFollowTheCheckBox(bool include)
    {
        var sub = Directory.CreateDirectory(Path.Combine(dir, "sub")).FullName;
        ((CheckBox)Get("CheckBox1")).Checked = include;
        Watch(dir);
        // deep.txt is written first, so by the time top.txt is logged, a subfolder event has had
        // its chance to appear.
        File.WriteAllText(Path.Combine(sub, "deep.txt"), "d");
        File.WriteAllText(Path.Combine(dir, "top.txt"), "t");
        Assert.True(WaitFor(() => Log.Contains("Nom : top.txt") && Log.Contains("deep.txt") == include));
    }

    [Fact]
    public void StopEndsWatching()
    {
        Watch(dir);
        Click("Button5");
        Assert.True(Get("Button1").Visible);
        Assert.False(Get("Button5").Visible);
        File.WriteAllText(Path.Combine(dir, "late.txt"), "l");
        // The wait must time out, which shows the log stayed empty for the whole second after
        // stopping.
        Assert.False(WaitFor(() => Log != "", 1000));
    }

    [Fact]
    public void ClearEmptiesTheLog()
    {
        Watch(dir);
        File.WriteAllText(Path.Combine(dir, "a.txt"), "a");
        Assert.True(WaitFor(() => Log != ""));
        Click("Button2");
        // Clearing is checked right away, without waiting.
        Assert.Equal("", Log);
    }

    [Theory]
    [InlineData("journal.rtf", "journal.rtf")]
    [InlineData("journal.txt", "journal.txt.rtf")]
    public void ExportSavesTheLogAsRtf(string name, string saved)
    {
        Watch(dir);
        File.WriteAllText(Path.Combine(dir, "a.txt"), "a");
        Assert.True(WaitFor(() => Log != ""));
        Answer("Button3", d =>
        {
            // The editable DropDown combo is taken as the file name box. A ".txt" name is saved
            // with ".rtf" appended.
            d.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = Path.Combine(dir, name);
            Press(d, "Save");
        });
        var rtf = File.ReadAllText(Path.Combine(dir, saved));
        Assert.StartsWith(@"{\rtf", rtf);
        Assert.Contains("a.txt", rtf);
    }

    [Fact]
    public void ExportRefusesAnEmptyLog()
    {
        Assert.Equal("Pas de données à enregistrer", Answer("Button3", d => Press(d, "OK")));
        // Only a message appears for an empty log, and the folder stays empty.
        Assert.Empty(Directory.GetFiles(dir));
    }
}
