/*
 * Entry editor: builds one label and text box per name in fieldNames, filled with the nine Entry
 * fields, above a row of Save and Delete buttons. Save copies every box into Toolkit.saveTemp and
 * overwrites record Toolkit.tmppointer, then refreshes Form6 on its own thread and refills the
 * main list. Delete removes that record and regenerates Form6. The protected constructor and the
 * virtual Save let Form8 reuse the layout for new entries.
 */
using System;
using System.Windows.Forms;

namespace Renmemex
{
    public class Form7 : System.Windows.Forms.Form
    {
        public static String senderName;        // Name of the Form6 button or picture that opened it
        /// <summary>
        /// Order must match Form1.Entry and Toolkit.saveTemp, as fields are copied by position.
        /// </summary>
        public static String[] fieldNames = { "Serial", "Index", "Meaning", "Frequency", "Class", "Lesson", "Counters", "Hint", "Format" };
        public Label[] labelX;
        public TextBox[] textX;
        public Button[] buttonX;
        /*
         * Edit the entry Toolkit.tmppointer
         */
        public Form7()
            : this(Form1.Entry(Toolkit.tmppointer))
        {
        }
        protected Form7(String[] entry)
        {
            InitializeComponent();
            for (int dim = 0; dim < fieldNames.Length; dim++)
            {
                reField(dim, entry[dim]);
            }
        }
        /*
         * Puts the fields in Toolkit.saveTemp and saves them; true on success
         */
        protected bool SaveFields()
        {
            for (int dim = 0; dim < fieldNames.Length; dim++)
            {
                Toolkit.saveTemp[dim] = textX[dim].Text;
            }
            // Any result other than "success" counts as failure, and the caller then leaves the
            // window open.
            return Toolkit.SaveEntry().Equals("success");
        }
        /*
         * Save
         */
        protected virtual void button1_Click(object sender, EventArgs e)
        {
            Toolkit.saveIndex = Toolkit.tmppointer;
            if (SaveFields())
            {
                // Form6 runs on its own thread, so its update runs there through Invoke, which
                // waits for it.
                Form1.F6.Invoke(new MethodInvoker(Form1.F6.update));
                Form1.Refill();
                Close();
            }
        }
        /*
         * Delete
         */
        private void button2_Click(object sender, EventArgs e)
        {
            Toolkit.saveTemp[0] = Toolkit.Srl[Toolkit.tmppointer];
            Toolkit.saveTemp[1] = Toolkit.Idx[Toolkit.tmppointer];
            Toolkit.DelEntry();
            // The deleted row is removed by rebuilding the Edit Database window rather than by
            // updating it.
            Form1.OpenForm6();
            Close();
        }

        private void InitializeComponent()
        {
            this.labelX = new Label[fieldNames.Length];
            this.textX = new TextBox[fieldNames.Length];
            this.SuspendLayout();
            this.buttonX = reButtons(this, 280, new String[] { "Save", "Delete" },
                new EventHandler[] { this.button1_Click, this.button2_Click });
            // 
            // Form7
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 310);
            this.Icon = new System.Drawing.Icon(Form1.PATH + "art/Renmemex-28x28.ico");
            this.Name = "Form7";
            this.Text = "Edit Entry";
            this.ResumeLayout(false);
        }
        /*
         * reButtons() To construct a row of buttons, named button1, button2...
         */
        public static Button[] reButtons(Form form, int top, String[] captions, EventHandler[] handlers)
        {
            Button[] buttons = new Button[captions.Length];
            for (int dim = 0; dim < captions.Length; dim++)
            {
                buttons[dim] = new Button();
                // Buttons are 98 wide at steps of 104, leaving a 6 pixel gap, so the second starts
                // at x 106; TabIndex from 10 puts them after the text boxes, and handlers needs at
                // least as many items as captions.
                buttons[dim].Location = new System.Drawing.Point(2 + dim * 104, top);
                buttons[dim].Name = "button" + (dim + 1);
                buttons[dim].Size = new System.Drawing.Size(98, 24);
                buttons[dim].TabIndex = 10 + dim;
                buttons[dim].Text = captions[dim];
                buttons[dim].UseVisualStyleBackColor = true;
                buttons[dim].Click += handlers[dim];
                form.Controls.Add(buttons[dim]);
            }
            return buttons;
        }

        private void reField(int dim, String text)
        {
            // Rows are 30 apart, so the ninth field (dim 8) sits at 244, above Form7's buttons at
            // 280.
            int top = dim * 30 + 4;
            //
            // labelX dim
            //
            labelX[dim] = new Label();
            labelX[dim].Location = new System.Drawing.Point(2, top + 3);
            labelX[dim].Name = "label" + fieldNames[dim];
            labelX[dim].Size = new System.Drawing.Size(80, 20);
            labelX[dim].Text = fieldNames[dim];
            this.Controls.Add(labelX[dim]);
            //
            // textX dim
            //
            textX[dim] = new TextBox();
            textX[dim].Location = new System.Drawing.Point(86, top);
            textX[dim].Name = "text" + fieldNames[dim];
            textX[dim].Size = new System.Drawing.Size(326, 22);
            textX[dim].TabIndex = dim;
            textX[dim].Text = text;
            // The serial is read-only; for new entries Form8 computes it.
            textX[dim].ReadOnly = (dim == 0);
            this.Controls.Add(textX[dim]);
        }
    }
}
