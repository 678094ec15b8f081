/*
 * Shows the program name and the executing assembly's version, and closes on OK.
 */
using System;
using System.Windows.Forms;

namespace SubtitlePlyer
{
    /// <summary>
    /// 「About It」の画面。プログラム名とバージョンを表示します。
    /// </summary>
    public partial class Form3 : Form
    {
        public Form3()
        {
            InitializeComponent();
        }

        private void Form3_Load(object sender, EventArgs e)
        {
            // Version.ToString gives all four version parts joined by dots.
            this.lbVersion.Text = "Version " + typeof(Form3).Assembly.GetName().Version.ToString();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
