/*
 * Holds the data for one monitor message: the job result plus PLC details, set once in the
 * constructors and exposed read-only. A null PLCInfo makes the readable formatter omit the PLC
 * header.
 */
using AX.Welrator.Monitor.Output.Models.ResultDtos;

namespace AX.Welrator.Monitor.Output.Models
{
	/// <summary>
	/// JsonFormatter serializes only MonitorJobResult; the PLC data appears only in readable output.
	/// </summary>
	public class MonitorOutputInfo : BaseDto
	{
		public MonitorJobResultDto MonitorJobResult { get; }
		public PLCInfo PLCInfoDto { get; }

		public MonitorOutputInfo(MonitorJobResultDto monitorJobResult, PLCInfo plcInfoDto)
		{
			MonitorJobResult = monitorJobResult;
			PLCInfoDto = plcInfoDto;
		}
	}

	/// <summary>
	/// All three values are plain strings printed as given.
	/// </summary>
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
