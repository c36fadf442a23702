using System;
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
                if (Application.OpenForms.Count == 0) return;
                Form f = Application.OpenForms[0];
                shown = f is FormSWMM5toSHP && f.Visible;
                Application.Idle -= idle;
                f.Close();
            };
            Application.Idle += idle;
            typeof(FormSWMM5toSHP).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            Assert.True(shown);
        }
    }
}
