/*
 * A tool window that sends a port range, and optionally a number range, to the owning Form1. The
 * range either deletes every number in the chosen ports or only the numbers inside the number
 * range. The four boxes are capped by Form1's current port count and highest number. That cap is
 * re-read after each deletion and whenever the window is activated, so edits made in the main
 * window apply before the next delete.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MimeTor
{
    // Deletes whole ports or a number range within ports (all bounds 1-based, inclusive).
    public class partDelete : Form
    {
        readonly Form1 main;
        readonly NumericUpDown nudPortFrom = Nud(80, 15), nudPortTo = Nud(190, 15);
        readonly NumericUpDown nudNumFrom = Nud(80, 50), nudNumTo = Nud(190, 50);
        readonly Button btnPortDelete = new Button { Text = "포트 전체 지우기", Location = new Point(15, 90), Width = 130 };
        readonly Button btnNumberDelete = new Button { Text = "번호 범위 지우기", Location = new Point(155, 90), Width = 130 };

        static NumericUpDown Nud(int x, int y) => new NumericUpDown { Location = new Point(x, y), Width = 80, Minimum = 1 };

        public partDelete(Form1 main)
        {
            this.main = main;
            Text = "포트/유니버스 지우기";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ClientSize = new Size(300, 130);
            Controls.AddRange(new Control[] {
                new Label { Text = "포트", Location = new Point(15, 18), AutoSize = true }, nudPortFrom,
                new Label { Text = "~", Location = new Point(170, 18), AutoSize = true }, nudPortTo,
                new Label { Text = "번호", Location = new Point(15, 53), AutoSize = true }, nudNumFrom,
                new Label { Text = "~", Location = new Point(170, 53), AutoSize = true }, nudNumTo,
                btnPortDelete, btnNumberDelete });

            btnPortDelete.Click += (s, e) =>
            {
                main.DeletePortAll((int)nudPortFrom.Value, (int)nudPortTo.Value);
                SetLimits();
            };
            btnNumberDelete.Click += (s, e) =>
            {
                // The number delete also passes the port bounds, so the number range is cut only
                // within the chosen ports.
                main.DeleteNumberRange((int)nudPortFrom.Value, (int)nudPortTo.Value, (int)nudNumFrom.Value, (int)nudNumTo.Value);
                SetLimits();
            };
            Activated += (s, e) => SetLimits();
            SetLimits();
        }

        // Limits follow the ports and numbers Form1 holds now.
        void SetLimits()
        {
            // Math.Max keeps each Maximum at or above the boxes' Minimum of 1, even when Form1
            // holds no ports or no numbers.
            nudPortFrom.Maximum = nudPortTo.Maximum = Math.Max(1, main.GetPortCount());
            nudNumFrom.Maximum = nudNumTo.Maximum = Math.Max(1, main.GetMaxNumberInAnyPort());
        }
    }
}
