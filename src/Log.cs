/*
 * Conversion log: a text file beside the model, named after it (<root>.log), shown to the user in
 * a read-only window. Lines written before Open are kept and shown, but go to no file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace EvnoMex
{
    public class Log
    {
        StreamWriter _writer;
        StringBuilder _text = new StringBuilder();
        Form _form;
        TextBox _textBox;

        /// <summary>Full name of the log file last opened; empty before the first Open.</summary>
        public string FilePath = "";

        /// <summary>
        /// Closes any open log and starts folder/root.log afresh with the header line.
        /// </summary>
        public void Open(string folder, string fileName, string header)
        {
            Close(false);
            FilePath = Path.Combine(folder, Path.GetFileNameWithoutExtension(fileName) + ".log");
            _writer = new StreamWriter(FilePath, false);
            _text.Clear();
            WriteLine(header);
            WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        }

        public void Write(string s)
        {
            _text.Append(s);
            if (_writer != null) { _writer.Write(s); _writer.Flush(); }
        }

        public void WriteLine(string s)
        {
            Write(s + Environment.NewLine);
        }

        /// <summary>
        /// Closes the file; with okTime a last line with the closing date and time is written.
        /// </summary>
        public void Close(bool okTime)
        {
            if (_writer == null) return;
            if (okTime) WriteLine("Closed " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            _writer.Close();
            _writer = null;
        }

        /// <summary>
        /// Shows the log text in one modeless window, reused by later calls.
        /// </summary>
        public void Display()
        {
            if (_form == null || _form.IsDisposed)
            {
                _form = new Form { Text = "Log", Size = new Size(640, 480) };
                _textBox = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill };
                _form.Controls.Add(_textBox);
            }
            _form.Text = "Log " + FilePath;
            _textBox.Text = _text.ToString();
            _form.Show();
            _form.BringToFront();
        }
    }
}
