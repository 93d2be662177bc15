/*
 * Add Entry window: Form7's layout filled with a blank entry whose serial is one above the largest
 * stored, with the Delete button hidden. Save writes a new record (saveIndex -1), then regenerates
 * the Edit Database window or only refills the main list, as RegenerateFlag says.
 */
using System;
using System.Windows.Forms;

namespace Renmemex
{
    public class Form8 : Form7
    {
        public static bool RegenerateFlag;      // Regenerate the Edit Database window after adding
        /*
         * Add an entry: empty fields but for the next serial, frequency 1 and zero counters
         */
        public Form8()
            : base(NewEntry())
        {
            this.Name = "Form8";
            this.Text = "Add Entry";
            this.buttonX[1].Visible = false;
        }
        private static String[] NewEntry()
        {
            int serial = 0;
            foreach (String srl in Toolkit.Srl.Values)
            {
                // With serials 1 to 5 stored the new one is 6; with none it is 1.
                serial = Math.Max(serial, int.Parse(srl));
            }
            return new String[] { (serial + 1).ToString(), "", "", "1", "", "", "00,00,00:00,00,00:0", "", "" };
        }
        /*
         * Save
         */
        protected override void button1_Click(object sender, EventArgs e)
        {
            Toolkit.saveIndex = -1;
            if (SaveFields())
            {
                if (RegenerateFlag)
                {
                    Form1.OpenForm6();
                }
                else
                {
                    Form1.Refill();
                }
                Close();
            }
        }
    }
}
