using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;

namespace CALDAVIA
{
	// this custom comparer is used in sorting names of available serial ports
	public class ComPortComparer : IComparer<string>
	{
		/// <summary>
		/// Orders names like "COM3" by their number, so COM10 sorts after COM9 and not after COM1.
		/// </summary>
		public int Compare(string sx, string sy)
		{
			int iResult;
			int L = PortNumberFromString(sx);
			int R = PortNumberFromString(sy);
			if (L < R)
				iResult = -1;
			else
				iResult = ((L > R) ? 1 : 0);
			return iResult;
		}
		/// <summary>
		/// Any name not of the form "COM" plus digits, including null, counts as 0 and sorts first.
		/// </summary>
		private int PortNumberFromString(string port)
		{
			string substr;
			int port_number;

			if (port == null) return 0;
			if (port.Length < 4) return 0;
			if (port[0] != 'C') return 0;
			if (port[1] != 'O') return 0;
			if (port[2] != 'M') return 0;

			substr = port.Substring(3, port.Length - 3);
			if (!int.TryParse(substr, out port_number)) return 0;
			return port_number;
		}
	}

	public partial class MdbsForm : Form
	{
		// this string array is used as the data source for serial port speed combobox
		public static string[] Speeds = { "115200", "19200", "9600", "2400" };
		public static string[] Modes = { "RTU", "ASCII" };

		// form constructor
		public MdbsForm(string port, int bode, int tout, int addr, int mode)
		{
			InitializeComponent();

			// fill serial port names combobox with real port names
			List<string> PortsList = new List<string>(SerialPort.GetPortNames());
			ComPortComparer cmp = new ComPortComparer();
			PortsList.Sort(cmp);
			cmbPort.Items.AddRange(PortsList.ToArray());
			// The requested port is selected only if the list has entries; if it is not in the
			// list, nothing is selected.
			if (PortsList.Count > 0) cmbPort.SelectedItem = port;

			// fill speeds combobox
			cmbBode.Items.AddRange(Speeds);
			cmbBode.SelectedItem = bode.ToString();

			// fill response timeout field
			mtbTout.Text = tout.ToString();

			// fill server address field
			mtbAddr.Text = addr.ToString();

			cmbMode.Items.AddRange(Modes);
			// Only the low bit is kept, so any mode maps to RTU (0) or ASCII (1).
			cmbMode.SelectedIndex = mode & 0x01;

		}
		// static method to obtain information whether the specified port name exists in system
		public static Boolean IsComExist(string port)
		{
			Boolean b = false;
			string[] names = SerialPort.GetPortNames();
			foreach (string s in names)
			{
				if (string.Compare(s, port) == 0)
				{
					b = true;
					break;
				}
			}
			return b;
		}

		// returns the selected serial port name
		public string Get_Port()
		{
			if (cmbPort.SelectedItem != null)
				return cmbPort.SelectedItem.ToString();
			else
				return null;
		}

		// returns the selected baud rate
		public int Get_Bode()
		{
			// Throws if nothing is selected, since the null item becomes 0 and no such Speeds
			// entry exists; only an exact Speeds entry counts as valid.
			return(Convert.ToInt32(cmbBode.SelectedItem));
		}


		// returns the specified response timeout
		public int Get_Tout()
		{
			// Text that does not parse gives 1.
			int i = 1;
			if (!int.TryParse(mtbTout.Text, out i)) i = 1;
			return i;
		}

		// returns the specified server address
		public int Get_Addr()
		{
			// Text that does not parse gives 247, the upper end of the accepted address range.
			int i = 247;
			if (!int.TryParse(mtbAddr.Text, out i)) i = 247;
			return i;
		}
		// returns transmission mode
		public int Get_Mode()
		{
			return cmbMode.SelectedIndex;
		}

		// returns the notion of whether the port must be kept open
		public Boolean Get_Open()
		{
			return cbOpenPort.Checked;
		}

		// static method to fast validate input data
		public static Boolean IsValid(string port, int bode, int timeout, int address)
		{
			Boolean b1 = false;
			Boolean b2 = false;
			Boolean b3 = false;
			Boolean b4 = false;

			List<string> PortsList = new List<string>(SerialPort.GetPortNames());
			foreach (string s in PortsList)
			{
				if (string.Compare(s, port) == 0)
				{
					b1 = true;
					break;
				}
			}
			for (int i = 0; i < Speeds.Length; i++)
			{
				if (string.Compare(bode.ToString(), Speeds[i]) == 0)
				{
					b2 = true;
					break;
				}
			}
			if (timeout > 0 && timeout < 1000)
			{
				b3 = true;
			}
			if (address > 0 && address <= 247)
			{
				b4 = true;
			}
			if (b1)
			{
				if (b2)
				{
					if (b3)
					{
						if (b4)
						{
							return true;
						}
					}
				}
			}
			return false;
		}
		// locally determines if the port name is valid and setups label picture
		private Boolean Is_PortName_Valid(string port)
		{
			Boolean b = false;
			List<string> PortsList = new List<string>(SerialPort.GetPortNames());
			foreach (string s in PortsList)
			{
				if (string.Compare(s, port) == 0)
				{
					b = true;
					break;
				}
			}
			lbPort.ImageIndex = b ? 1 : 0;
			return b;
		}
		// locally determines if the port speed is valid and setups label picture
		private Boolean Is_Bode_Valid(int bode)
		{
			Boolean b = false;
			for (int i = 0; i < Speeds.Length; i++)
			{
				if (string.Compare(bode.ToString(), Speeds[i]) == 0)
				{
					b = true; break;
				}
			}
			lbSpeed.ImageIndex = b ? 1 : 0;
			return b;
		}
		// locally determines if the response timeout is valid and setups label picture
		private Boolean Is_Tout_Valid(int t)
		{
			Boolean b = false;
			if (t > 0 && t < 1000)
			{
				b = true;
			}
			lbTimeout.ImageIndex = b ? 1 : 0;
			return b;
		}
		// locally determines if the server address is valid and setups label picture
		private Boolean Is_Addr_Valid(int a)
		{
			Boolean b = false;
			if (a > 0 && a <= 247)
			{
				b = true;
			}
			lbAddr.ImageIndex = b ? 1 : 0;
			return b;
		}
		// event handler for the form close event
		private void MdbsForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Checks run only when the close came from Yes, whose DialogResult is set before
			// FormClosing on Mono as on .NET; closing by No or the window box never validates. A
			// refused close resets DialogResult, so an invalid attempt needs Yes again.
			Boolean IsDataValid = true;
			if (DialogResult == DialogResult.Yes)
			{
				// All four checks run, with no short-circuit, so every label icon is refreshed
				// even after the first failure.
				if (!Is_PortName_Valid(Get_Port())) IsDataValid = false;
				if (!Is_Bode_Valid(Get_Bode())) IsDataValid = false;
				if (!Is_Tout_Valid(Get_Tout())) IsDataValid = false;
				if (!Is_Addr_Valid(Get_Addr())) IsDataValid = false;
			}
			if (!IsDataValid)
			{
				// Keeps the dialog open so the user can correct the fields marked with the stop
				// icon.
				e.Cancel = true;
			}
		}
		// event handler for "click" event on combobox
		private void cmbPort_Click(object sender, EventArgs e)
		{
			// Refreshes the list on each click to show ports plugged in since the dialog opened;
			// the current selection is lost.
			cmbPort.Items.Clear();
			List<string> PortsList = new List<string>(SerialPort.GetPortNames());
			ComPortComparer cmp = new ComPortComparer();
			PortsList.Sort(cmp);
			cmbPort.Items.AddRange(PortsList.ToArray());
		}

		// event handler for "value changed" event on combobox
		private void cmbPort_SelectedIndexChanged(object sender, EventArgs e)
		{
			Is_PortName_Valid(Get_Port());
		}

		// event handler for "value changed" event on combobox
		private void cmbSpeed_SelectedIndexChanged(object sender, EventArgs e)
		{
			Is_Bode_Valid(Get_Bode());
		}

		// event handler for "value changed" event 
		private void mtbAddr_TextChanged(object sender, EventArgs e)
		{
			Is_Addr_Valid(Get_Addr());
		}

		// event handler for "value changed" event
		private void mtbTout_TextChanged(object sender, EventArgs e)
		{
			Is_Tout_Valid(Get_Tout());
		}
	}
}
