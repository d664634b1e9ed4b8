using System;
using System.Drawing;
using System.Windows.Forms;

namespace MimeTor
{
    // Asks for a port and a number (1-based on screen); SelectedPort/SelectedNum are 0-based.
    public class MoveNumberForm : Form
    {
        readonly Form1 main;
        readonly NumericUpDown nudPort = new NumericUpDown { Location = new Point(90, 15), Width = 90, Minimum = 1 };
        readonly NumericUpDown nudNum = new NumericUpDown { Location = new Point(90, 50), Width = 90, Minimum = 1 };
        readonly Label lblRange = new Label { Location = new Point(190, 53), AutoSize = true };

        public int SelectedPort => (int)nudPort.Value - 1;
        public int SelectedNum => (int)nudNum.Value - 1;

        public MoveNumberForm(Form1 main)
        {
            this.main = main;
            Text = "번호 찾기";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(290, 130);

            var btnOk = new Button { Text = "확인", Location = new Point(90, 90), DialogResult = DialogResult.OK };
            var btnCancel = new Button { Text = "취소", Location = new Point(180, 90), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] {
                new Label { Text = "포트", Location = new Point(15, 18), AutoSize = true }, nudPort,
                new Label { Text = "번호", Location = new Point(15, 53), AutoSize = true }, nudNum,
                lblRange, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;

            nudPort.Maximum = Math.Max(1, main.PortCount);
            nudPort.Value = Math.Max(1, Math.Min(nudPort.Maximum, main.CurrentWorkPortIndex + 1));
            nudPort.ValueChanged += (s, e) => SetNumberLimit();
            SetNumberLimit();
        }

        // The number limit follows the chosen port.
        void SetNumberLimit()
        {
            int cnt = main.GetPortNumberCount(SelectedPort);
            nudNum.Maximum = Math.Max(1, cnt);
            lblRange.Text = cnt > 0 ? "(1 ~ " + cnt + ")" : "(없음)";
        }
    }
}
