// Stand-in for a PLC, which cannot be had here: how the simulated PLC (SimulatedPlc.cs) executes TIS jobs. A job is
// an object under the job container with the attributes that the job layer (part AX.Simatic.Monitor) downloads:
// Request and Trigger (bytes in the format of AX.Simatic.Monitor's RequestGenerator, which is decoded here),
// TisJobEnabledConf and NotificationCredit.
// While a job of a session of this process is enabled and has credit, every cycle (200 ms) runs it:
// - monitor: reads each address from memory into the result;
// - watch: acts as if its block ran and reached each watch point: counts the execution, marks each point reached in
//   it and reads its addresses; native slots (locals) come from the block's frame, the MemoryAid bytes of the block
//   object, slot n at byte 8n;
// - modify: writes each value into memory and saves, once.
// The result goes into the job's Result attribute with TisJobEnableActual and the credit left, and reaches each
// subscription that references the job; a write of IncrementNotificationCredit adds credit. A session's jobs end
// with it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Siemens.Automation.OMSPlus.Managed;
using Object = Siemens.Automation.OMSPlus.Managed.Object;

namespace PlcStandIn
{
    public sealed partial class SimulatedPlc
    {
        internal const uint JobContainerRid = 0x07, ProgramRid = 0x03;
        private const uint EnabledConfAid = 2687, EnableActualAid = 2688, CreditAid = 2692, RequestAid = 2693, ResultAid = 2695;
        internal const uint BlockNumberAid = 2521;
        private const uint IncrementCreditAid = 2711, DbTimestampAid = 7733, ExecutionsAid = 0xA0FE;
        private const byte ModifyJob = 2, Valid = 15, SignatureWrong = 1, AccessWrong = 2, RangeWrong = 3;
        /// <summary>Block classes by the request's block type: FC, FB, DB, OB.</summary>
        private static readonly uint[] BlockClasses = { 2579, 2578, 2574, 2610 };

        private Timer m_Cycle;

        /// <summary>A client wrote a job attribute: enabling starts the cycle, a credit increment adds credit.</summary>
        private void JobWritten(Object job, uint aid, Value value)
        {
            if (job.Parent?.Id != JobContainerRid)
                return;
            if (aid == EnabledConfAid)
                m_Cycle ??= new Timer(_ => Cycle(), null, 0, 200);
            if (aid == IncrementCreditAid)
                job.Attributes[CreditAid] = new Value((byte)(NumberOf(job, CreditAid) + value.Number));
        }

        /// <summary>Jobs whose session (the request's ESID) has ended are removed.</summary>
        internal void RemoveJobsOfEndedSessions()
        {
            var sessions = Find(SessionsRid).Children.Select(s => (ulong)s.Id).ToList();
            Find(JobContainerRid)?.Children.RemoveAll(job => !sessions.Contains(Request(job).Esid));
        }

        private void Cycle()
        {
            var notify = new List<Object>();
            lock (this)
            {
                Refresh();
                var pid = (ulong)Environment.ProcessId;
                var ours = Find(SessionsRid).Children.Where(s => s.Attributes.TryGetValue(OwnerProcessAid, out var owner) && owner.Number == pid)
                    .Select(s => (ulong)s.Id).ToList();
                var save = false;
                foreach (var job in Find(JobContainerRid).Children)
                {
                    var (type, esid, size, body) = Request(job);
                    var credit = NumberOf(job, CreditAid);
                    var executions = NumberOf(job, ExecutionsAid);
                    if (NumberOf(job, EnabledConfAid) == 0 || !ours.Contains(esid) || credit == 0 || (type == ModifyJob && executions > 0))
                        continue;
                    job.Attributes[ExecutionsAid] = Object.NewValue(v => v.SetValue(++executions));
                    job.Attributes[ResultAid] = Object.NewValue(v => v.SetValue(Run(body, new byte[size], (uint)executions)));
                    job.Attributes[EnableActualAid] = new Value(true);
                    job.Attributes[CreditAid] = new Value((byte)(credit - 1));
                    save |= type == ModifyJob;
                    notify.Add(job);
                }
                if (save)
                    Save();
            }
            foreach (var job in notify)
                AttributeWritten?.Invoke(job, ResultAid, job.Attributes[ResultAid]);
        }

        /// <summary>Runs a job's request body once and returns its result: not aborted, the run counted.</summary>
        private byte[] Run(List<(byte Token, byte[] Payload)> body, byte[] result, uint execution)
        {
            Put(result, 1, 4, execution);
            Object block = null;
            foreach (var (token, payload) in body)
            {
                if (token == 0x80)
                    Monitor(payload, result, block);
                else if (token == 0x8C)
                    Modify(payload, result);
                else if (token == 0x5C)
                    block = Find(ProgramRid).Children.FirstOrDefault(b => b.ClassObject.IsClass(BlockClasses[Math.Min((int)payload[0], 3)])
                        && b.Attributes.TryGetValue(BlockNumberAid, out var number) && number.Number == Get(payload, 1, 4));
                else if (token == 0x90)
                {
                    var parts = Elements(payload);
                    Put(result, (int)Get(Part(parts, 0xA0), 0, 4), 4, 0x8000_0000 | execution);
                    foreach (var address in parts.Where(p => p.Token == 0x80))
                        Monitor(address.Payload, result, block);
                }
            }
            return result;
        }

        private void Monitor(byte[] payload, byte[] result, Object block)
        {
            var parts = Elements(payload);
            var (rid, offset, width, bit, validity) = Locate(Part(parts, 0x04), block);
            var valueAt = (int)Get(Part(parts, 0xC0), 0, 4);
            result[(int)Get(Part(parts, 0xC4), 0, 4)] = validity;
            if (validity != Valid)
                return;
            var memory = MemoryOf(rid);
            for (var i = 0; i < width; i++)
                result[valueAt + i] = offset + i < memory.Length ? memory[offset + i] : (byte)0;
            if (bit >= 0)
                result[valueAt] = (byte)((result[valueAt] >> bit) & 1);
        }

        private void Modify(byte[] payload, byte[] result)
        {
            var parts = Elements(payload);
            var (rid, offset, _, bit, validity) = Locate(Part(parts, 0x04), null);
            var value = Part(parts, 0x06);
            result[(int)Get(Part(parts, 0xC4), 0, 4)] = validity;
            if (validity != Valid)
                return;
            if (bit >= 0)
            {
                var old = MemoryOf(rid).ElementAtOrDefault(offset);
                value = new[] { (byte)(value[0] != 0 ? old | (1 << bit) : old & ~(1 << bit)) };
            }
            Poke(rid, offset, value);
        }

        /// <summary>Where a DataAddress element points: the object whose memory holds it, byte offset, width in
        /// bytes, bit (-1 for whole bytes), and the validity of the address.</summary>
        private (uint Rid, int Offset, int Width, int Bit, byte Validity) Locate(byte[] a, Object block)
        {
            var areas = new[] { InputsRid, OutputsRid, MarkersRid };
            switch (a[0])
            {
                case 1 when a[1] < areas.Length:
                    return (areas[a[1]], (int)Get(a, 2, 4), (int)Get(a, 6, 2), -1, Valid);
                case 2 when a[1] < areas.Length:
                    var bitOffset = Get(a, 2, 4);
                    return (areas[a[1]], (int)(bitOffset / 8), 1, (int)(bitOffset % 8), Valid);
                case 3:
                    var db = Find(DataBlockRid | (uint)Get(a, 2, 4));
                    var validity = db == null ? RangeWrong
                        : a[12] != 0 && db.Attributes.TryGetValue(DbTimestampAid, out var stamp) && stamp.Number != Get(a, 13, 8) ? SignatureWrong : Valid;
                    return (DataBlockRid | (uint)Get(a, 2, 4), (int)Get(a, 6, 4), (int)Get(a, 10, 2), -1, validity);
                case 4 when block != null:
                    return (block.Id, (int)Get(a, 3, 8) * 8, (int)Get(a, 11, 2), -1, Valid);
                default:
                    return (0, 0, 0, -1, a[0] == 1 || a[0] == 2 ? RangeWrong : AccessWrong);
            }
        }

        /// <summary>The job's request: job type, session, result size and the elements after them.</summary>
        private static (byte Type, ulong Esid, int Size, List<(byte Token, byte[] Payload)> Body) Request(Object job)
        {
            byte[] bytes = null;
            if (!job.Attributes.TryGetValue(RequestAid, out var request) || request.GetValue(ref bytes).Failed)
                return (0, 0, 0, new List<(byte, byte[])>());
            var elements = Elements(Elements(bytes).FirstOrDefault(e => e.Token == 0x40).Payload ?? Array.Empty<byte>());
            return (Part(elements, 0x32)[0], Get(Part(elements, 0x35), 0, 4), (int)Get(Part(elements, 0x70), 0, 4), elements.Skip(3).ToList());
        }

        /// <summary>The elements in a row: token byte, payload length u16, payload.</summary>
        private static List<(byte Token, byte[] Payload)> Elements(byte[] data)
        {
            var elements = new List<(byte, byte[])>();
            for (var i = 0; i + 3 <= data.Length; i += 3 + (int)Get(data, i + 1, 2))
                elements.Add((data[i], data[(i + 3)..(i + 3 + (int)Get(data, i + 1, 2))]));
            return elements;
        }

        private static byte[] Part(List<(byte Token, byte[] Payload)> elements, byte token) => elements.First(e => e.Token == token).Payload;

        private static ulong NumberOf(Object node, uint aid) => node.Attributes.TryGetValue(aid, out var value) ? value.Number : 0;

        /// <summary>Big-endian number of the given width.</summary>
        private static ulong Get(byte[] data, int at, int width) => data.Skip(at).Take(width).Aggregate(0UL, (n, b) => n << 8 | b);

        private static void Put(byte[] data, int at, int width, ulong value)
        {
            for (var i = width - 1; i >= 0; i--, value >>= 8)
                data[at + i] = (byte)value;
        }
    }
}
