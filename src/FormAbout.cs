/*
 * About box: tool name, version, description and registration state.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvnoMex
{
    public class FormAbout : Form
    {
        public FormAbout(Registration registration, string text)
        {
            // ToolName holds the single name given to the Registration constructor, so index 0 is
            // the tool name.
            Text = "About " + registration.ToolName[0];
            Size = new Size(420, 200);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            // The text ends with the trial line while OkFullFunctionality is false.
            Label label = new Label
            {
                Location = new Point(12, 12),
                Size = new Size(380, 100),
                Text = registration.ToolName[0] + "  version " + Application.ProductVersion + "\n\n" + text + "\n\n" +
                    (registration.OkFullFunctionality ? "Registered." : "Not registered: trial version with limited records.")
            };
            // DialogResult.OK closes the box when it is shown modally, and AcceptButton lets Enter
            // press the same button.
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(315, 125) };
            Controls.Add(label);
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
