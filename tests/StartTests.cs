/*
 * Tests that the program's entry point opens the main form and that the About box reports the
 * unregistered state and closes from its accept button. Both tests register Application.Idle
 * handlers that find a visible form, act on it, and unregister themselves, so the modal call
 * returns. Parallel test runs are disabled for the whole assembly because these handlers and
 * Application.OpenForms are process-wide.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EvnoMex;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SWMM5toSHP.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainOpensTheMainForm()
        {
            bool shown = false;
            EventHandler idle = null;
            idle = (s, e) =>
            {
                // Earlier tests may leave log windows open: only the main form is looked for.
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o is FormSWMM5toSHP);
                if (f == null || !f.Visible) return;
                shown = true;
                Application.Idle -= idle;
                f.Close();
            };
            Application.Idle += idle;
            // Main runs a message loop that only returns once the Idle handler has closed the main
            // form.
            typeof(FormSWMM5toSHP).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            Assert.True(shown);
        }

        [Fact]
        public void AboutShowsTheTrialStateAndCloses()
        {
            string text = null;
            EventHandler idle = null;
            idle = (s, e) =>
            {
                Form about = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o is FormAbout && o.Visible);
                if (about == null) return;
                Application.Idle -= idle;
                // All control texts of the About box are joined so the assertions can search them
                // without knowing which control holds which line.
                text = string.Join("\n", about.Controls.Cast<Control>().Select(c => c.Text));
                ((Button)about.AcceptButton).PerformClick();
            };
            Application.Idle += idle;
            var form = new FormSWMM5toSHP(new string[0]);
            // The menu handler shows the About box modally; it returns after the accept button is
            // clicked, so the text can be checked afterwards.
            Model.Call(form, "aboutToolStripMenuItem_Click", null, null);
            Assert.Contains("Tool to Convert between SWMM5 and Shape Files", text);
            Assert.Contains("Not registered", text);
            form.Dispose();
        }
    }
}
