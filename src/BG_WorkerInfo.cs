namespace ANB_CaseManagement
{
	/// <summary>
	/// The work handed to the plug-in's background worker: which operation to run and on what.
	/// </summary>
	public class BG_WorkerInfo
	{
		public enum bwi_cmd
		{
			kAddComment,
			kUpdateNotification
		}

		public bwi_cmd nOpSwitch;
		public string sElementID;			// work object number, or notification id
		public string sQueueName;
		public string sMessageContent;		// comment text
		public bool bUpdateStatus;			// new read status of a notification

		public BG_WorkerInfo()
		{
		}

		/// <summary>
		/// Copies the work from the argument a worker receives. Anything other than a BG_WorkerInfo
		/// leaves the defaults.
		/// </summary>
		public BG_WorkerInfo(object oArgument)
		{
			BG_WorkerInfo bwInfo = oArgument as BG_WorkerInfo;
			if (bwInfo != null)
			{
				nOpSwitch = bwInfo.nOpSwitch;
				sElementID = bwInfo.sElementID;
				sQueueName = bwInfo.sQueueName;
				sMessageContent = bwInfo.sMessageContent;
				bUpdateStatus = bwInfo.bUpdateStatus;
			}
		}
	}
}
