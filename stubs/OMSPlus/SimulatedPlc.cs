// Stand-in for a PLC, which cannot be had here: the simulated PLC behind the OMS client library stand-in. It does
// no networking; every address is one simulated PLC whose whole state is one JSON file under PLC_STANDIN_DIR
// (default: "plc-standin" in the system temp folder), so separate runs of the program see the same PLC. Every
// answer is read from this state:
// - the object tree: what was downloaded, with attributes, links and children; the sessions (login data, access
//   level, token) under the session container;
// - the I, Q and M areas and data-block memory as bytes: the MemoryAid attribute of the area objects and of the
//   data block objects (DataBlockRid | number), read and written with ReadMemory/WriteMemory;
// - the operating state: a PlcState number at OperatingState of the CPU object; a write of the state request
//   attribute on the CPU sets it;
// - its protection (password, level without it) and TLS certificate.
// Jobs (monitor, modify, watch) are objects that the job layer downloads under the job container with their
// request attributes; the PLC executes them (SimulatedPlcJobs.cs) and answers with attribute writes, which reach each
// downloaded subscription that references the written object (ClientSession.OnWritten, through AttributeWritten).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Siemens.Automation.OMSPlus.Managed;
using Object = Siemens.Automation.OMSPlus.Managed.Object;

namespace PlcStandIn
{
    public sealed partial class SimulatedPlc
    {
        /// <summary>The bytes of an I, Q or M area or a data block, as an attribute of its object.</summary>
        public const uint MemoryAid = 0xA001;
        internal const uint ProductIdAid = 0xA002, PlcNameAid = 0xA003, IdentLevelAid = 0xA004, TokenAid = 0xA005, LogoutStateAid = 0xA006;
        internal const uint OwnerProcessAid = 0xA0FF, ClassAid = 604;
        internal const uint SessionsRid = 0x06, CpuRid = 0x30, StateRequestAid = 2167;
        internal static readonly uint[] OperatingState = { 0x08BD, 0x0D9E };
        public const uint InputsRid = 0x50, OutputsRid = 0x51, MarkersRid = 0x52;
        /// <summary>RID of data block n is DataBlockRid | n.</summary>
        public const uint DataBlockRid = 0x8A0E0000;

        private static readonly Dictionary<string, SimulatedPlc> s_Plcs = new Dictionary<string, SimulatedPlc>();
        private static readonly JsonSerializerOptions s_Json = new JsonSerializerOptions { WriteIndented = true, DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingDefault };

        private readonly string m_File;
        private DateTime m_FileTime;
        private string m_Transaction;

        private SimulatedPlc(string file)
        {
            m_File = file;
        }

        public static string Folder => Environment.GetEnvironmentVariable("PLC_STANDIN_DIR") is { Length: > 0 } dir ? dir : Path.Combine(Path.GetTempPath(), "plc-standin");

        internal PlcState State { get; private set; }

        /// <summary>Password that raises a session to full access; null when the PLC is not protected.</summary>
        public string Password { get => State.Password; set => State.Password = value; }
        /// <summary>What a session may do before it legitimates.</summary>
        public ServiceLegitimationLevel LevelWithoutPassword { get => State.LevelWithoutPassword; set => State.LevelWithoutPassword = value; }
        /// <summary>The PLC's TLS certificate; when set, the PLC accepts only TLS sessions that trust it.</summary>
        public byte[] Certificate { get => State.Certificate; set => State.Certificate = value; }

        /// <summary>The PLC at this address in the current PLC_STANDIN_DIR, as its file holds it now.</summary>
        public static SimulatedPlc Open(string address)
        {
            lock (s_Plcs)
            {
                // One PLC per state file; addresses that name the same file (e.g. differing in case only) share it.
                var file = Path.Combine(Folder, string.Concat(address.ToLowerInvariant().Select(c => char.IsLetterOrDigit(c) || c == '.' ? c : '_')) + ".json");
                if (!s_Plcs.TryGetValue(file, out var plc))
                    s_Plcs[file] = plc = new SimulatedPlc(file);
                lock (plc)
                    plc.Refresh();
                return plc;
            }
        }

        public byte[] ReadMemory(uint rid, int offset, int length)
        {
            lock (this)
            {
                Refresh();
                var memory = MemoryOf(rid);
                return Enumerable.Range(offset, length).Select(i => i < memory.Length ? memory[i] : (byte)0).ToArray();
            }
        }

        /// <summary>Writes bytes at the offset, growing the memory with zeros when it is too short.</summary>
        public void WriteMemory(uint rid, int offset, byte[] data)
        {
            lock (this)
            {
                Refresh();
                Poke(rid, offset, data);
                Save();
            }
        }

        private void Poke(uint rid, int offset, byte[] data)
        {
            var memory = MemoryOf(rid);
            if (memory.Length < offset + data.Length)
                Array.Resize(ref memory, offset + data.Length);
            data.CopyTo(memory, offset);
            Find(rid).Attributes[MemoryAid] = Object.NewValue(v => v.SetValue(memory));
        }

        public void Save()
        {
            lock (this)
            {
                if (m_Transaction != null)
                    return;
                Directory.CreateDirectory(Folder);
                var temp = m_File + "." + Environment.ProcessId + ".tmp";
                File.WriteAllText(temp, JsonSerializer.Serialize(State, s_Json));
                File.Move(temp, m_File, true);
                m_FileTime = File.GetLastWriteTimeUtc(m_File);
            }
        }

        internal event Action<Object, uint, Value> AttributeWritten;

        internal Object Find(uint rid) => State.Root.Find(rid);

        internal uint NextRid()
        {
            lock (this)
            {
                Refresh();
                var rid = State.NextRid++;
                Save();
                return rid;
            }
        }

        internal void Written(Object node, uint aid, Value value)
        {
            JobWritten(node, aid, value);
            AttributeWritten?.Invoke(node, aid, value);
        }

        internal bool StartTransaction()
        {
            if (m_Transaction != null)
                return false;
            m_Transaction = JsonSerializer.Serialize(State, s_Json);
            return true;
        }

        internal bool EndTransaction(bool commit)
        {
            if (m_Transaction == null)
                return false;
            if (!commit)
                SetState(JsonSerializer.Deserialize<PlcState>(m_Transaction, s_Json));
            m_Transaction = null;
            Save();
            return true;
        }

        /// <summary>Reloads the file when another run changed it; outside a transaction only.</summary>
        internal void Refresh()
        {
            if (m_Transaction != null || (State != null && File.Exists(m_File) && File.GetLastWriteTimeUtc(m_File) == m_FileTime))
                return;
            if (File.Exists(m_File))
            {
                m_FileTime = File.GetLastWriteTimeUtc(m_File);
                SetState(JsonSerializer.Deserialize<PlcState>(File.ReadAllText(m_File), s_Json));
            }
            else
            {
                SetState(new PlcState { Root = FactoryTree() });
                Save();
            }
        }

        private void SetState(PlcState state)
        {
            State = state;
            SetParents(State.Root);
            // Sessions of runs that ended without logging out are gone.
            var sessions = Find(SessionsRid).Children;
            sessions.RemoveAll(s => s.Attributes.TryGetValue(OwnerProcessAid, out var pid) && !IsRunning(pid.Number));
            RemoveJobsOfEndedSessions();
        }

        private static bool IsRunning(ulong pid)
        {
            try
            {
                return !Process.GetProcessById((int)pid).HasExited;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        private static void SetParents(Object node)
        {
            foreach (var child in node.Children)
            {
                child.Parent = node;
                SetParents(child);
            }
        }

        private byte[] MemoryOf(uint rid)
        {
            var node = Find(rid) ?? throw new ArgumentException($"No object 0x{rid:X} on the simulated PLC.", nameof(rid));
            byte[] memory = Array.Empty<byte>();
            if (node.Attributes.TryGetValue(MemoryAid, out var value))
                value.GetValue(ref memory);
            return memory;
        }

        /// <summary>The PLC as it comes out of the box: an empty program, areas of 1024 bytes, in RUN (8). Below the root:
        /// the program, sessions, job container, event folder, CPU, configured types, core engineering task, name and location,
        /// module identity, ES source-information container.</summary>
        private static Object FactoryTree()
        {
            var root = new Object { Id = 0x01, ClassId = 2478 };
            foreach (var rid in new uint[] { 0x03, SessionsRid, 0x07, 0x0A, CpuRid, 537, 0x8A12_0000, 0x8A14_0000, 0x0001_0030, 0x8A11_E000 })
                root.Adopt(new Object { Id = rid, ClassId = rid == 0x8A11_E000 ? 4273u : 0u });
            foreach (var (rid, cls) in new[] { (InputsRid, 2595u), (OutputsRid, 2621u), (MarkersRid, 2602u) })
                root.Adopt(new Object { Id = rid, ClassId = cls, Attributes = { [MemoryAid] = Object.NewValue(v => v.SetValue(new byte[1024])) } });
            root.Find(CpuRid).SetVariableSubrange(OperatingState, new Value((byte)8));
            root.Find(0x8A14_0000).Attributes[PlcNameAid] = Object.NewValue(v => v.SetValue("Simulated PLC"));
            var productId = new byte[8].Concat(Encoding.ASCII.GetBytes("0SIM 510-0AA00-0AB0")).ToArray();
            root.Find(0x0001_0030).Attributes[ProductIdAid] = Object.NewValue(v => v.SetValue(productId));
            return root;
        }
    }

    internal sealed class PlcState
    {
        public string Password { get; set; }
        public ServiceLegitimationLevel LevelWithoutPassword { get; set; } = ServiceLegitimationLevel.ServiceLegitimationLevelMaintenance;
        public byte[] Certificate { get; set; }
        public string OmsVersion { get; set; } = "1.0.0";
        public uint NextRid { get; set; } = 0x7000_0000;
        public Object Root { get; set; }
    }
}
