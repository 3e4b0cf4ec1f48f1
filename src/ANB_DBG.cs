namespace ANB_CaseManagement
{
	/// <summary>
	/// Switches for the plug-in's debug output. All are off unless set; Debug_WriteLine writes a
	/// line only when the switch it is given is on.
	/// </summary>
	public class ANB_DBG
	{
		public bool bWriteDebugOutput;
		public bool bWriteAsyncOutput;
		public bool bWriteVerboseDebugOutput;
	}
}
