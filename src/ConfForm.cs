/*
 * Confirmation dialog for writing parameters: the message depends on whether factory defaults are
 * written, and Yes or Cancel comes back as DialogResult.
 */
using System.Windows.Forms;

namespace CALDAVIA
{
    public partial class ConfForm : Form
    {
        public ConfForm(string sConf, bool bIsDefault)
        {
            InitializeComponent();
            this.lbMess.Text = bIsDefault
                ? "Записать\r\nзаводские значения\r\nпрограммируемых\r\nпараметров?"
                : "Записать значения\r\nпрограммируемых\r\nпараметров\r\n из таблицы?";
            this.lbConf.Text = "Конфигурация " + sConf + '.';
        }
    }
}
