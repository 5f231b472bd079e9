/*
 * A dialog that puts eight whole-degree values into the chart ×100, picks the axis mode from vid,
 * and copies the edited values back ÷100.
 */
using System.Windows.Forms;

namespace CALDAVIA
{
    public partial class GrafForm : Form
    {
        public GrafForm(int vid, int[] YY)
        {
            InitializeComponent();
            Graf.IsGrfF = vid == 3;
            for (int i = 0; i < 8; i++)
            {
                Graf.YY[i] = 100 * YY[i];
            }
        }
        public void GetYYData(ref int[] YY)
        {
            for (int i = 0; i < 8; i++)
            {
                YY[i] = Graf.YY[i] / 100;
            }
        }
    }
}
