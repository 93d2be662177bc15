/*
 * Confirmation dialog for the two database resets: the static action must be set before
 * construction, because the constructor picks the question from it. OK runs the chosen Toolkit
 * reset, regenerates the Edit Database window and closes, while Cancel only closes.
 */
using System;
using System.Windows.Forms;

namespace Renmemex
{
    public class Form13 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Any value other than 1 is treated as the hard reset.
        /// </summary>
        public static int action;               // 1: reset counters, 2: hard reset
        public Button[] buttonX;
        public Form13()
        {
            InitializeComponent();
            if (action == 1)
            {
                label1.Text = "Reset the counters of every entry to zero?";
            }
            else
            {
                label1.Text = "Restore the default database and lessons? Every change made since is lost.";
            }
        }
        /*
         * OK
         */
        private void button1_Click(object sender, EventArgs e)
        {
            if (action == 1)
            {
                Toolkit.ResetCounters();
            }
            else
            {
                Toolkit.RestoreDefaults();      // the Edit Database window reloads it as it is regenerated
            }
            Form1.OpenForm6();
            Close();
        }
        /*
         * Cancel
         */
        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(300, 50);
            this.buttonX = Form7.reButtons(this, 64, new String[] { "OK", "Cancel" },
                new EventHandler[] { this.button1_Click, this.button2_Click });
            // 
            // Form13
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(316, 96);
            this.Controls.Add(this.label1);
            this.Icon = new System.Drawing.Icon(Form1.PATH + "art/Renmemex-28x28.ico");
            this.Name = "Form13";
            this.Text = "Confirm";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
    }
}
