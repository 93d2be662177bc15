/*
 * As the window loads, reads the assembly version of Renmemex.exe in the program's own folder and
 * shows its major and build numbers in the first label. It then runs XML.openPatchDefinition with
 * "patch" and uses the second label to report one of three outcomes: the XML.low_flag refusal,
 * success, or the message of any exception thrown along the way. The Close button only closes the
 * window.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Patch
{
    public class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Folder of the running Patch assembly, without a trailing separator, so paths are built
        /// with Path.Combine.
        /// </summary>
        public static String PATH = Path.GetDirectoryName(typeof(Form1).Assembly.Location);   // The Renmemex folder
        public static String InstMajor;         // Installed Renmemex.exe: major version
        public static String InstCompile;       // Installed Renmemex.exe: build number
        public Form1()
        {
            InitializeComponent();
        }
        /*
         * Applies patch.xml of the current folder to the installed Renmemex
         */
        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                Version installed = AssemblyName.GetAssemblyName(Path.Combine(PATH, "Renmemex.exe")).Version;
                InstMajor = installed.Major.ToString();
                InstCompile = installed.Build.ToString();
                label1.Text = "Installed: Renmemex " + InstMajor + " build " + InstCompile;
                XML.openPatchDefinition("patch");
                if (XML.low_flag)
                {
                    label2.Text = "The installed build is too old to be patched.";
                }
                else
                {
                    label2.Text = "patch.xml applied.";
                }
            }
            catch (Exception ex)
            {
                label2.Text = "Patch failed: " + ex.Message;
            }
        }
        /*
         * Close
         */
        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(400, 20);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(400, 40);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(310, 76);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(98, 24);
            this.button1.TabIndex = 0;
            this.button1.Text = "Close";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(416, 108);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button1);
            this.Name = "Form1";
            this.Text = "Renmemex Patch";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button1;
    }
}
