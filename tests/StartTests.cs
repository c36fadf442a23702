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
            typeof(FormSWMM5toSHP).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            Assert.True(shown);
        }
    }
}
