/*
 * Collects an email, a nickname and a password twice for a new account. Submit first runs
 * Registration.Check, which returns a text key for a broken rule or null. It then disables the
 * fields and sends the request on a pool task. Done comes back through BeginInvoke: success is
 * shown in green and logged, and a failure shows its text and re-enables the fields.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ObrelioEmuLauncher
{
    // Creates a game account: the rules are checked here, then the server is asked off the UI thread.
    internal sealed class RegistrationForm : Form
    {
        readonly Core core;
        readonly Action<string> say;
        readonly TextBox email = new TextBox(), nickname = new TextBox(), password = new TextBox(), repeat = new TextBox();
        readonly Button submit = new Button(), close = new Button();
        readonly Label message = new Label();

        public RegistrationForm(Core core, Action<string> say, Font font)
        {
            this.core = core;
            this.say = say;
            // The title comes from Core's settings, not from the launcher config.
            Text = core.Settings.Title + " · " + Strings.GetText("reg.button");
            ClientSize = new Size(420, 400);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            BackColor = Theme.Panel;
            ForeColor = Theme.Text;
            Font = font;

            Caption(Strings.GetText("reg.note"), 16, 36);
            Field(Strings.GetText("reg.email"), email, 56);
            Field(Strings.GetText("reg.nickname") + " (" + Strings.GetText("reg.nickHint") + ")", nickname, 112);
            Field(Strings.GetText("reg.password") + " (" + Strings.GetText("reg.passHint") + ")", password, 168);
            Field(Strings.GetText("reg.repeat"), repeat, 224);
            // Both password boxes mask their input.
            password.UseSystemPasswordChar = repeat.UseSystemPasswordChar = true;
            message.SetBounds(20, 280, 380, 56);
            message.ForeColor = Theme.Amber;
            Controls.Add(message);
            MainForm.Style(this, submit, 20, 348, 186, 32, Submit);
            MainForm.Style(this, close, 214, 348, 186, 32, (s, e) => Close());
            submit.Text = Strings.GetText("reg.submit");
            close.Text = Strings.GetText("ui.close");
            // Enter submits and Escape closes.
            AcceptButton = submit;
            CancelButton = close;
        }

        void Caption(string text, int y, int height)
        {
            Controls.Add(new Label { Text = text, ForeColor = Theme.Dim, Bounds = new Rectangle(20, y, 380, height) });
        }

        void Field(string caption, TextBox box, int y)
        {
            Caption(caption, y, 20);
            box.SetBounds(20, y + 22, 380, 24);
            box.BackColor = Theme.Window;
            box.ForeColor = Theme.Text;
            Controls.Add(box);
        }

        void Enable(bool on)
        {
            // The close button stays enabled, so the dialog can be left during a request.
            email.Enabled = nickname.Enabled = password.Enabled = repeat.Enabled = submit.Enabled = on;
        }

        void Submit(object sender, EventArgs e)
        {
            string key = Registration.Check(email.Text, nickname.Text, password.Text, repeat.Text);
            if (key != null)
            {
                message.Text = Strings.GetText(key);
                return;
            }
            Enable(false);
            message.Text = Strings.GetText("reg.sending");
            // The values are copied on the UI thread, because the worker must not read the
            // controls.
            string mail = email.Text, nick = nickname.Text, secret = password.Text, server = core.Server;
            Task.Factory.StartNew(() =>
            {
                string detail;
                string result = Registration.Submit(core.Settings, server, mail, nick, secret, out detail);
                // Nothing is posted once the dialog is disposed.
                if (!IsDisposed) BeginInvoke(new Action(() => Done(result, detail, mail)));
            });
        }

        void Done(string key, string detail, string mail)
        {
            // After success the fields stay disabled, so the same account cannot be sent twice.
            if (key == null)
            {
                message.ForeColor = Theme.Green;
                message.Text = Strings.GetText("reg.ok", detail, mail);
                say(message.Text);
                return;
            }
            // Only the error and network keys take the server's detail into their text.
            message.Text = key == "reg.error" || key == "reg.network" ? Strings.GetText(key, detail) : Strings.GetText(key);
            Enable(true);
        }
    }
}
