namespace CALDAVIA
{
	// chart.bin file data structure
	public struct ChrtData
	{
		/// <summary>
		/// One chart.bin sample: time of day in hh, mm, ss and one value per channel in tt.
		/// </summary>
		public bool xx;
		public int hh;
		public int mm;
		public int ss;
		public int[] tt;
		public ChrtData(int[] t, int h, int m, int s, bool x)
		{
			xx = x; hh = h; mm = m; ss = s; tt = t;
		}
	}
	// hrec.bin file data structure
	public struct StructHrecChrt
	{
		public int[] T;
		public int DT;
		public int MM;		// month - нет нужды в хранении на терминале, для передачи по Modbus
		public int DD;		// day  - нет нужды в хранении на терминале, для передачи по Modbus
		public int hh;
		public int wd;		// weekday
		/// <summary>
		/// DT is a packed stamp: month in bits 21-24, day in bits 16-20, hour in bits 11-15,
		/// weekday in bits 0-2. Example: (3&lt;&lt;21)|(15&lt;&lt;16)|(10&lt;&lt;11)|2 gives MM=3,
		/// DD=15, hh=10, wd=2.
		/// </summary>
		public StructHrecChrt(int dateTime, int[] t)
		{
			T = t;
			DT = dateTime;

			MM = (dateTime >> 21) & 0x0F;
			DD = (dateTime >> 16) & 0x1F;
			hh = (dateTime >> 11) & 0x1F;
			wd = (dateTime & 7);
		}
		/// <summary>
		/// Builds a record with all eight channels set to -12800 (-128 times 100).
		/// </summary>
		public StructHrecChrt(int dateTime)
		{
			T = new int[8];
			for (int j = 7; j >= 0; j--)
			{
				T[j] = -128 * 100;
			}

			DT = dateTime;

			MM = (dateTime >> 21) & 0x0F;
			DD = (dateTime >> 16) & 0x1F;
			hh = (dateTime >> 11) & 0x1F;
			wd = (dateTime & 7);
		}

		/// <summary>
		/// Orders records by the whole packed stamp, so sorting groups by month, then day, then
		/// hour.
		/// </summary>
		public static int CompareChartDataStruct(StructHrecChrt sx,
			StructHrecChrt sy)
		{
			int iResult;
			int L = sx.DT;
			int R = sy.DT;
			if (L < R)
				iResult = -1;
			else
				iResult = ((L > R) ? 1 : 0);
			return iResult;
		}
	}
}
