/*
 * Lets the user edit the live application settings in a property grid bound directly to
 * Properties.Settings.Default, so every edit changes that object at once. Save writes the
 * settings, hands the port and speed to the running Form1 and closes. The close handler keeps the
 * values when Save was pressed and reloads the stored ones otherwise. In both cases it clears
 * Form1.config_form, which the load handler set.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace AT_1500
{
    public partial class Form2 : Form
    {
        private bool saved = false;

        public Form2()
        {
            InitializeComponent();
            propertyGrid_settings.SelectedObject = Properties.Settings.Default;
        }

        private void Form2_Load(object sender, EventArgs e)
        {
            // While this window is open the timers of Form1 leave the ports alone.
            Form1.config_form = true;
        }

        private void button_save_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.Save();
            // Must be set before Close, because the close handler reads it to choose between
            // keeping and reloading.
            saved = true;
            Form1 main = Application.OpenForms.OfType<Form1>().FirstOrDefault();
            if (main != null)
            {
                main.Configuration(Properties.Settings.Default.com_port, Properties.Settings.Default.com_speed);
            }
            Close();
        }

        private void Form2_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing without Save drops the edits.
            if (!saved)
            {
                Properties.Settings.Default.Reload();
            }
            Form1.config_form = false;
        }
    }
}
