/*
 * Shows every dictionary entry as a row in a scrolling panel and lets the user open, toggle or
 * reset entries. The constructor loads the data through Toolkit, then SuperButton walks
 * Toolkit.wordList and reButton adds one clickable button or picture plus a text label for each
 * entry. Each clickable control is named "pointer:row", so the click handlers, update and
 * button7_Click recover both the entry index into the Toolkit arrays and the row index into
 * buttonX, pictY and labelX. The Form7, Form8 and Form13 windows are started on the shared
 * windowThread, and starting one first tries to abort the thread held there. Form6Teardown,
 * deButton and unButton adjust existing rows after the data changes rather than rebuilding the
 * panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Threading;

using System.IO; // Pathname
using System.Linq;
using System.Xml; // DocumentType

namespace Renmemex
{
    public class Form6 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Each launcher tries to abort the thread stored here before replacing it; it is null
        /// until the first launch.
        /// </summary>
        public static Thread windowThread;       // Thread for Form7, Form8 and Form13
        /// <summary>
        /// Set on each row click to the clicked control's "pointer:row" name; update() parses it,
        /// so update needs a row to have been clicked first.
        /// </summary>
        public static String senderName;         // Name of the button or picture clicked
        /// <summary>
        /// These arrays are indexed by row position (dim), not by entry pointer; text mode fills
        /// only buttonX, graphic mode only pictY, and labelX is filled in both.
        /// </summary>
        public Button[] buttonX;
        public Label[] labelX;
        public PictureBox[] pictY;
        /// <summary>
        /// Row-to-entry map: slot dim holds the Toolkit pointer shown in that row, written by
        /// reButton and deButton.
        /// </summary>
        public int[] DelegateRegister;
        private System.ComponentModel.IContainer components = null;
        public Form6()
        {
            Form1.ProgressBarStart();

            // The data must be loaded before SuperButton, which sizes its arrays and fills its
            // rows from Toolkit, and InitializeComponent must run before it because rows are added
            // to panel1.
            Toolkit.DbLoadData(Form1.language);

            InitializeComponent();
            SuperButton();

            Form1.ProgressBarStop();
        }
        /*
         * SuperButton() To construct super-button array for all dictionary entries and pictures
         */
        private void SuperButton()
        {
            // The arrays are sized once from the entry count at construction; Form6Teardown and
            // deButton reuse these row numbers, so they need wordList to hold no more entries than
            // this size.
            buttonX = new Button[Toolkit.maxDictionary];
            labelX = new Label[Toolkit.maxDictionary];
            pictY = new PictureBox[Toolkit.maxDictionary];
            DelegateRegister = new int[Toolkit.maxDictionary];
            int dim = 0;
            // Layout is suspended while many controls are added, so the panel lays out once at
            // ResumeLayout.
            panel1.SuspendLayout();
            int pointer;

            // Row order follows wordList; dim counts rows from 0, while pointer is the entry's
            // index in the parallel Toolkit arrays, looked up through Lst.
            foreach (string key in Toolkit.wordList)
            {
                pointer = Toolkit.Lst[key];
                String foreign = Toolkit.Idx[Toolkit.Lst[key]];
                Console.WriteLine("Button= " + pointer + " : " + foreign + " xf=" + dim + " maxD=" + Toolkit.maxDictionary);
                // Each field is right-padded to its column's maximum width (English gets one
                // extra) and the fields are joined with '|', e.g. Eng "cat" with maxl_eng 5
                // becomes "cat   " (six characters) before the first separator.
                String[] data =
                    {
                    Toolkit.Eng[pointer].PadRight(Toolkit.maxl_eng + 1),
                    Toolkit.Frq[pointer].PadRight(Toolkit.maxl_frq),
                    Toolkit.Cls1[pointer].PadRight(Toolkit.maxl_cls1),
                    Toolkit.Cls2[pointer].PadRight(Toolkit.maxl_cls2),
                    Toolkit.Crc[pointer].PadRight(Toolkit.maxl_crc),
                    Toolkit.Hnt[pointer].PadRight(Toolkit.maxl_hnt),
                    Toolkit.Fmt[pointer].PadRight(Toolkit.maxl_fmt)
                };
                string english = string.Join("|", data);
                string crc = Toolkit.Crc[pointer];
                // The third ':'-separated Crc field is the activity flag: "1" draws the row gray
                // and anything else black, e.g. "4:2:1" gives gray; Crc needs at least three parts
                // or the indexing throws.
                string[] crcParts = crc.Split(':');
                string color;
                if (crcParts[2].Equals("1"))
                    color = "gray";
                else
                    color = "black";

                reButton(dim, pointer, foreign, english, color); // Make A New Button
                dim++;
            }
            Console.WriteLine("Buttoning Done");
            panel1.ResumeLayout();
        }
        /*
         * Add entry
         */
        private void button1_Click(object sender, EventArgs e)
        {
            // The empty catch also absorbs the exception raised while windowThread is still null,
            // before the first launch.
            try { if (windowThread.IsAlive == true) { windowThread.Abort(); } } catch { }
            Form8.RegenerateFlag = true;
            windowThread = new Thread(new ThreadStart(Form1.RunForm8));
            windowThread.Start();
        }
        /*
         * Exit command close window
         */
        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        private void button3_Click(object sender, EventArgs e)
        {
        }
        private void pictureBox4_Click(object sender, EventArgs e)
        {
            Form7.senderName = ((PictureBox)sender).Name;

            int pointer, workPointer;
            String buttonName;
            String[] names;

            if (Form1.DEBUG >= 1) Console.WriteLine("Within pictureBox4_Click");
            buttonName = ((PictureBox)sender).Name;
            senderName = buttonName;
            names = buttonName.Split(':');
            // The name written by reButton or deButton is "pointer:row", e.g. "37:4" means entry
            // 37 shown in row 4.
            pointer = int.Parse(names[0]);
            workPointer = int.Parse(names[1]);

            if (Form1.DEBUG >= 1) Console.WriteLine("foo {0} ", ((PictureBox)sender).Name);
            try { if (windowThread.IsAlive == true) { windowThread.Abort(); } } catch { }
            // The entry index is stored before Start, so it is in place before any code on the new
            // thread runs.
            Toolkit.tmppointer = pointer;
            windowThread = new Thread(new ThreadStart(RunForm7));
            windowThread.Start();
        }
        /*
         * button4 event handler - For Pointer, SuperButton for Form7 'Idx' Action
         */
        private void button4_Click(object sender, EventArgs e)
        {
            // While Toolkit.FLAG_DB_OPEN is set, text-mode row clicks are ignored; picture clicks
            // in pictureBox4_Click have no such check.
            if (Toolkit.FLAG_DB_OPEN)
            {
                return;
            }

            Form7.senderName = ((Button)sender).Name;

            int pointer, workPointer;
            String buttonName;
            String[] names;

            if (Form1.DEBUG >= 1) Console.WriteLine("Within button4_Click");
            buttonName = ((Button)sender).Name;
            senderName = buttonName; // store pointer
            names = buttonName.Split(':');
            pointer = int.Parse(names[0]);
            workPointer = int.Parse(names[1]);

            if (Form1.DEBUG >= 1) Console.WriteLine("foo {0} ", ((Button)sender).Name);
            try { if (windowThread.IsAlive == true) { windowThread.Abort(); } } catch { }
            Toolkit.tmppointer = pointer;
            windowThread = new Thread(new ThreadStart(RunForm7));
            windowThread.Start();
        }
        /*
         * Update UI
         */
        public void update()
        {
            int pointer, workPointer;
            String id, color;
            // Refreshes the row of the most recently clicked control: the pointer half of
            // senderName selects the data, and the row half selects the controls.
            String[] names = senderName.Split(':');
            pointer = int.Parse(names[0]);
            workPointer = int.Parse(names[1]);

            String crc = Toolkit.Crc[pointer];
            if (Form1.DEBUG >= 1) Console.WriteLine("Within button4_Click [d]");
            String[] crcParts = crc.Split(':');
            if (Form1.DEBUG >= 1) Console.WriteLine("Form6 Marker 1");

            // Here only "0" gives black and every other value gives gray, whereas SuperButton and
            // Form6Teardown gray only "1", so a row whose flag is neither value can change color
            // on refresh.
            if (crcParts[2].Equals("0"))
                color = "black";
            else
                color = "gray";


            if (color.Equals("black"))
            {
                if (PLS.PLS_graphic_flag == 0)
                {
                    buttonX[workPointer].ForeColor = Color.Black;
                }
                else
                {
                    pictY[workPointer].BackColor = SystemColors.Control;
                }
                labelX[workPointer].ForeColor = Color.Black;
            }
            else
            {
                if (PLS.PLS_graphic_flag == 0)
                {
                    buttonX[workPointer].ForeColor = Color.Gray;
                }
                else
                {
                    pictY[workPointer].BackColor = SystemColors.ControlLight;
                }
                labelX[workPointer].ForeColor = Color.Gray;
            }

            if (Form1.DEBUG >= 1) Console.WriteLine("Form6 Marker 5");
            String[] data =
                        {
                    Toolkit.Eng[pointer].PadRight(Toolkit.maxl_eng + 1),
                    Toolkit.Frq[pointer].PadRight(Toolkit.maxl_frq),
                    Toolkit.Cls1[pointer].PadRight(Toolkit.maxl_cls1),
                    Toolkit.Cls2[pointer].PadRight(Toolkit.maxl_cls2),
                    Toolkit.Crc[pointer].PadRight(Toolkit.maxl_crc),
                    Toolkit.Hnt[pointer].PadRight(Toolkit.maxl_hnt),
                    Toolkit.Fmt[pointer].PadRight(Toolkit.maxl_fmt)
                };
            // The label is rebuilt in the same padded, '|'-joined format as in SuperButton.
            labelX[workPointer].Text = string.Join("|", data);
            if (Form1.DEBUG >= 1) Console.WriteLine("Form6 Marker 9");

            id = Toolkit.Idx[pointer];
            if (PLS.PLS_graphic_flag == 0)
            {
                buttonX[workPointer].Text = id;
                if (color.Equals("black"))
                {
                    buttonX[workPointer].ForeColor = Color.Black;
                }
                else
                {
                    buttonX[workPointer].ForeColor = Color.Gray;
                }
            }
            else
            {
                // The image file name is the entry's Idx text, looked up under db/<graphic dir>/
                // beneath Form1.PATH.
                String picturePath = Form1.PATH + "db/" + PLS.PLS_graphic_dir + "/" + id;
                // The previous bitmap is disposed before it is replaced, releasing its memory and
                // the file it was loaded from; Image must not be null here.
                pictY[workPointer].Image.Dispose();
                try
                {
                    pictY[workPointer].Image = new Bitmap(picturePath);
                }
                catch
                {
                    // A missing or unreadable image falls back to the shared error picture instead
                    // of leaving the box empty.
                    pictY[workPointer].Image = new Bitmap(Form1.PATH + "art/Graphic_Error.jpg");
                    Console.WriteLine("Graphics Error At: " + picturePath);
                }
                if (color.Equals("black"))
                {
                    pictY[workPointer].BackColor = SystemColors.Control;
                }
                else
                {
                    pictY[workPointer].BackColor = SystemColors.ControlLight;
                }
            }
        }
        /*
         * button7 event handler -- toggle activation 
         *   1 : Colorize things, or do paint...
         */
        private void button7_Click(object sender, EventArgs e)
        {
            int pointer, workPointer;
            String buttonName = ((Button)sender).Name;
            String[] names = buttonName.Split(':');
            pointer = int.Parse(names[0]);
            workPointer = int.Parse(names[1]);

            String crc = Toolkit.Crc[pointer];
            String[] crcParts = crc.Split(':');

            // Activate/Hibernate
            if (crcParts[2].Equals("1"))
            {
                // Toggle: "1" becomes "0" and any other value becomes "1", e.g. "4:2:1" is saved
                // as "4:2:0".
                crcParts[2] = "0";
            }
            else
            {
                crcParts[2] = "1";
            }
            crc = string.Join(":", crcParts);
            Console.WriteLine("Button7z " + crcParts[0] + ";" + crcParts[1] + ";" + crcParts[2] + "  " + crc);

            // saveTemp receives all nine fields in record order for DbSaveData; the chained
            // assignment at index 6 also writes the new Crc back into Toolkit, before the save and
            // before the label is rebuilt below.
            Toolkit.saveTemp[0] = Toolkit.Srl[pointer];
            Toolkit.saveTemp[1] = Toolkit.Idx[pointer];
            Toolkit.saveTemp[2] = Toolkit.Eng[pointer];
            Toolkit.saveTemp[3] = Toolkit.Frq[pointer];
            Toolkit.saveTemp[4] = Toolkit.Cls1[pointer];
            Toolkit.saveTemp[5] = Toolkit.Cls2[pointer];
            Toolkit.saveTemp[6] = Toolkit.Crc[pointer] = crc;
            Toolkit.saveTemp[7] = Toolkit.Hnt[pointer];
            Toolkit.saveTemp[8] = Toolkit.Fmt[pointer];
            Console.WriteLine("Button7a " + crc + " , " + pointer);
            Toolkit.DbSaveData(pointer);

            Console.WriteLine("Button7b " + names[0] + " : " + names[1]);
            // The recoloring uses the new flag: "0" makes the row black, and anything else makes
            // it gray.
            if (crcParts[2].Equals("0"))
            {
                if (PLS.PLS_graphic_flag == 0)
                {
                    buttonX[workPointer].ForeColor = Color.Black;
                }
                else
                {
                    pictY[workPointer].BackColor = SystemColors.Control;
                }
                labelX[workPointer].ForeColor = Color.Black;
            }
            else
            {
                if (PLS.PLS_graphic_flag == 0)
                {
                    buttonX[workPointer].ForeColor = Color.Gray;
                }
                else
                {
                    pictY[workPointer].BackColor = SystemColors.ControlLight;
                }
                labelX[workPointer].ForeColor = Color.Gray;
            }

            String[] data =
            {
                    Toolkit.Eng[pointer].PadRight(Toolkit.maxl_eng+1),
                    Toolkit.Frq[pointer].PadRight(Toolkit.maxl_frq),
                    Toolkit.Cls1[pointer].PadRight(Toolkit.maxl_cls1),
                    Toolkit.Cls2[pointer].PadRight(Toolkit.maxl_cls2),
                    Toolkit.Crc[pointer].PadRight(Toolkit.maxl_crc),
                    Toolkit.Hnt[pointer].PadRight(Toolkit.maxl_hnt),
                    Toolkit.Fmt[pointer].PadRight(Toolkit.maxl_fmt)
            };
            // Because Toolkit.Crc was updated above, the flag column in the label now shows the
            // toggled value.
            labelX[workPointer].Text = string.Join("|",data);
            Console.WriteLine("Button7c " + names[0] + " : " + names[1]);
        }
        /*
         * Reset counters.
         */
        private void button5_Click(object sender, EventArgs e)
        {
            // Form13.action is set before the thread starts: 1 here for resetting counters, and 2
            // in button6_Click for a hard reset.
            Form13.action = 1;
            try { if (windowThread.IsAlive == true) { windowThread.Abort(); } } catch { }
            windowThread = new Thread(new ThreadStart(RunForm13));
            windowThread.Start();
        }
        /*
         * Hard reset
         */
        private void button6_Click(object sender, EventArgs e)
        {
            Form13.action = 2;
            try { if (windowThread.IsAlive == true) { windowThread.Abort(); } } catch { }
            windowThread = new Thread(new ThreadStart(RunForm13));
            windowThread.Start();
        }
        /*
         * temp column load from file.
         */
        private void load_columns()
        {
            String directory = ".";
            DirectoryInfo dir = new DirectoryInfo(directory);
            FileInfo[] info = dir.GetFiles("*.*");
            foreach (FileInfo f in info)
            {
                String filename = f.Name;
            }
        }
        /// <summary>
        ///  Form7 Handler SuperButton()
        ///  Form6 Update State
        ///  RunForm7
        /// </summary>
        private static void RunForm7()
        {
            // Runs Form7 in its own message loop on the worker thread that calls this method, and
            // stores the instance in Form1.F7.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Form1.F7 = new Form7();
            Application.Run(Form1.F7);
        }
        /*
         * RunForm13 - Handler
         */
        private static void RunForm13()
        {
            // Runs Form13 the same way on the worker thread and stores the instance in Form1.F13.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Form1.F13 = new Form13();
            Application.Run(Form1.F13);
        }
        /// <summary>
        /// required
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(2, 370);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(98, 24);
            this.button1.TabIndex = 0;
            this.button1.Text = "Add Entry";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(106, 370);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(98, 24);
            this.button2.TabIndex = 1;
            this.button2.Text = "Exit";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(314, 370);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(98, 24);
            this.button5.TabIndex = 1;
            this.button5.Text = "Reset Counters";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(418, 370);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(98, 24);
            this.button6.TabIndex = 1;
            this.button6.Text = "Hard Reset";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Location = new System.Drawing.Point(4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(590, 360);
            this.panel1.TabIndex = 2;
            // 
            // Form6
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button6);
            this.Icon = new System.Drawing.Icon(Form1.PATH + "art/Renmemex-28x28.ico");
            this.Name = "Form6";
            this.Text = "Edit Database";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;

        private Button button5;
        private Button button6;
        public Panel panel1;

        private void reButton(int dim, int ptr, String foreign, String english, String color)
        {
            int buttonTop, labelTop;
            int buttonWidth = 161;
            int buttonHeight = 28;
            String font;

            // Rows are stacked 33 pixels apart (28 height plus a 5 gap), starting at y=3, e.g. dim
            // 2 gives buttonTop 69 and labelTop 74, so the label sits 5 pixels below its button's
            // top.
            buttonTop = dim * (buttonHeight + 5) + 3;
            labelTop = buttonTop + 5;

            if (PLS.PLS_graphic_flag == 0)
            {
                buttonX[dim] = new Button();
                // Inside this branch the flag is already 0, so the font is always PLS.PLS_font.
                if (PLS.PLS_graphic_flag == 0)
                {
                    font = PLS.PLS_font;
                }
                else
                {
                    font = PLS.PLS_trans_font;
                }
                //
                // button dim
                //
                buttonX[dim].Location = new System.Drawing.Point(3, buttonTop - 1);
                // The "pointer:row" name is how button4_Click and update later find both the entry
                // and the row.
                buttonX[dim].Name = ptr + ":" + dim;
                buttonX[dim].Size = new System.Drawing.Size(buttonWidth, buttonHeight + 2);
                buttonX[dim].TabIndex = 0;
                buttonX[dim].UseVisualStyleBackColor = true;
                DelegateRegister[dim] = ptr;
                buttonX[dim].Click += new System.EventHandler(button4_Click);
                buttonX[dim].Font = new System.Drawing.Font(font, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                buttonX[dim].Text = foreign;
                if (color.Equals("black"))
                {
                    buttonX[dim].ForeColor = Color.Black;
                }
                else
                {
                    buttonX[dim].ForeColor = Color.Gray;
                }
                panel1.Controls.Add(buttonX[dim]);
            }
            else
            {
                pictY[dim] = new PictureBox();
                ((System.ComponentModel.ISupportInitialize)(pictY[dim])).BeginInit();
                // In graphic mode, the foreign text is used as the image file name.
                String picturePath = Form1.PATH + "db/" + PLS.PLS_graphic_dir + "/" + foreign;
                try
                {
                    pictY[dim].Image = new Bitmap(picturePath);
                }
                catch
                {
                    pictY[dim].Image = new Bitmap(Form1.PATH + "art/Graphic_Error.jpg");
                    Console.WriteLine("Graphics Error At: " + picturePath);
                }
                pictY[dim].Location = new System.Drawing.Point(3, buttonTop);
                pictY[dim].Name = ptr + ":" + dim;
                pictY[dim].Size = new System.Drawing.Size(buttonWidth, buttonHeight);
                // StretchImage scales each picture to the 161×28 row size, whatever the image's
                // own dimensions are.
                pictY[dim].SizeMode = PictureBoxSizeMode.StretchImage;
                pictY[dim].BorderStyle = BorderStyle.FixedSingle;
                pictY[dim].TabIndex = 0;
                pictY[dim].Click += new System.EventHandler(pictureBox4_Click);
                if (color.Equals("black"))
                {
                    pictY[dim].BackColor = SystemColors.Control;
                }
                else
                {
                    pictY[dim].BackColor = SystemColors.ControlLight;
                }
                panel1.Controls.Add(pictY[dim]);
            }
            //
            // LangLabelA dim
            //
            labelX[dim] = new Label();
            labelX[dim].AutoSize = true;
            // In both modes the label uses the translation font.
            labelX[dim].Font = new System.Drawing.Font(PLS.PLS_trans_font, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelX[dim].Location = new System.Drawing.Point(buttonWidth + 10, labelTop);
            // Label names carry only the pointer, unlike the "pointer:row" names of the clickable
            // controls.
            labelX[dim].Name = "LangLabelA" + ptr;
            labelX[dim].Size = new System.Drawing.Size(58, 20);
            labelX[dim].TabIndex = 1;
            labelX[dim].Text = english;
            if (color.Equals("black"))
            {
                labelX[dim].ForeColor = Color.Black;
            }
            else
            {
                labelX[dim].ForeColor = Color.Gray;
            }
            panel1.Controls.Add(labelX[dim]);
        }
        /*
         * Teardown PGeditCancel, when saving..
         */
        public void Form6Teardown()
        {
            int pointer;
            String foreign;
            int dim;
            String english;
            String color;
            String[] crcParts;

            if (Form1.DEBUG >= 1) Console.WriteLine("Attempting Teardown");
            panel1.SuspendLayout();
            dim = 0;
            // Walks wordList in the same order as SuperButton and rewrites rows 0, 1, 2 and so on
            // in place through deButton; no controls are created or removed here.
            foreach (string key in Toolkit.wordList)
            {
                pointer = Toolkit.Lst[key];
                foreign = Toolkit.Idx[pointer];
                String[] data =
                {
                    Toolkit.Eng[pointer].PadRight(Toolkit.maxl_eng+1),
                    Toolkit.Frq[pointer].PadRight(Toolkit.maxl_frq),
                    Toolkit.Cls1[pointer].PadRight(Toolkit.maxl_cls1),
                    Toolkit.Cls2[pointer].PadRight(Toolkit.maxl_cls2),
                    Toolkit.Crc[pointer].PadRight(Toolkit.maxl_crc),
                    Toolkit.Hnt[pointer].PadRight(Toolkit.maxl_hnt),
                    Toolkit.Fmt[pointer].PadRight(Toolkit.maxl_fmt)
                };
                english = string.Join("|", data);
                string crc = Toolkit.Crc[pointer];
                crcParts = crc.Split(':');
                if (crcParts[2].Equals("1"))
                    color = "gray";
                else
                    color = "black";
                deButton(dim, pointer, foreign, english, color); // Make A New Button
                dim++;
            }
            panel1.ResumeLayout();
        }
        /// <summary>
        /// deButtons
        /// </summary>

        private void deButton(int dim, int ptr, String foreign, String english, String color)
        {
            if (PLS.PLS_graphic_flag == 0)
            {
                // In text mode the button caption becomes "edit" instead of the foreign word.
                buttonX[dim].Text = "edit";
                buttonX[dim].Name = ptr + ":" + dim;
                // Removing before adding keeps a single button4_Click subscription: a new delegate
                // for the same instance method compares equal, so -= detaches the existing one.
                buttonX[dim].Click -= new System.EventHandler(button4_Click);
                buttonX[dim].Click += new System.EventHandler(button4_Click);
            }
            else
            {
                // In graphic mode only the name is rebound; the picture is not reloaded for the
                // new pointer.
                pictY[dim].Name = ptr + ":" + dim;
            }

            // The label text and the row-to-entry map are updated in both modes.
            labelX[dim].Text = english;
            DelegateRegister[dim] = ptr;
        }
        /// <summary>
        /// Remove stuff
        /// </summary>

        public void unButton()
        {
            // Removes the row at index Toolkit.maxDictionary, one past the current last entry: a
            // window built with 10 entries has rows 0–9, and if maxDictionary then drops to 9, row
            // 9 is taken off the panel.
            int workPointer = Toolkit.maxDictionary;
            if (workPointer >= labelX.Length) return;   // no row past the entries: an entry was added since the window opened
            panel1.SuspendLayout();
            panel1.Controls.Remove(labelX[workPointer]);
            panel1.Controls.Remove(buttonX[workPointer]);
            panel1.Controls.Remove(pictY[workPointer]);
            panel1.ResumeLayout();
        }
    }
}
