/*
 * Fills the About window on load: a localized prefix plus the executing assembly's version, a
 * localized title that replaces the designer's, and the program file's last write time followed by
 * its weekday.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace PortalDemo
{
    public partial class FormAbout : CCWin.CCSkinMain
    {
        public FormAbout()
        {
            InitializeComponent();
        }


        private void FormAbout_Load(object sender, EventArgs e)
        {
            string verstring =
            System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            labver.Text = ResourceManagerProvider.ResourceManager.GetString("labver") + verstring;
            this.Text = ResourceManagerProvider.ResourceManager.GetString("About us");

            DateTime time = File.GetLastWriteTime(typeof(Program).Assembly.Location);
            // InvariantCulture keeps the weekday name in English whatever the system culture,
            // while the time itself uses the current culture's default format.
            string day = time.ToString("dddd", System.Globalization.CultureInfo.InvariantCulture);
            labtime.Text = time.ToString() + " " + day;

        }

    }
}
