using AX.Welrator.Monitor.Output.Models.ResultDtos;

namespace AX.Welrator.Monitor.Output.Models
{
	/// <summary>
	/// JsonFormatter serializes only WatchResultDto; the PLC data appears only in readable output.
	/// </summary>
	public class MonitorOutputInfo : BaseDto
	{
		public MonitorJobResultDto WatchResultDto { get; }
		public PLCInfo PLCInfoDto { get; }

		public MonitorOutputInfo(MonitorJobResultDto watchResultDto, PLCInfo plcInfoDto)
		{
			WatchResultDto = watchResultDto;
			PLCInfoDto = plcInfoDto;
		}
	}

	public class PLCInfo : BaseDto
	{
		public string PLCState { get; }

		public string MLFB { get; }

		public string PLCName { get; }

		public PLCInfo(string plcState, string mlfb, string plcName)
		{
			PLCState = plcState;
			MLFB = mlfb;
			PLCName = plcName;
		}
	}
}
