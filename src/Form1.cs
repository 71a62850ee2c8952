/*
 * Main window whose button opens Form2 as a modal dialog owned by this window, then disposes the
 * dialog once it closes.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Medien-Client herunterladen und installieren
            using (Form2 form2 = new Form2())
            {
                form2.ShowDialog(this);
            }
        }
    }
}
