/*
 * Yes/Cancel dialog whose internal From and To pickers set a time range.
 */
using System.Windows.Forms;
namespace CALDAVIA
{
    public partial class ZoneForm : Form
    {
        public ZoneForm()
        {
            this.InitializeComponent();
        }
    }
}
