using System;
using System.Collections.Generic;
using System.IO;
using AX.Welrator.Loader.MappingTreeOMS;
using AX.Welrator.OMS.Commons;
using AX.Welrator.OMS.Utils;
using AX.Welrator.OMS.Utils.SessionHandling;
using PlcStandIn;
using Siemens.Automation.OMSPlus.Managed;
using Xunit;

namespace Oms.Tests
{
    /// <summary>The smallest session the library allows, on a simulated PLC of its own per test.</summary>
    internal sealed class TestSession : OnlineSessionBase
    {
        static TestSession()
        {
            // One directory per test process, so separate runs do not share simulated PLCs.
            Environment.SetEnvironmentVariable("PLC_STANDIN_DIR", Path.Combine(Path.GetTempPath(), "oms-tests-" + Environment.ProcessId));
        }

        public TestSession() : base(CreateRoot())
        {
        }

        /// <summary>
        /// A fresh address per call gives each test its own simulated PLC inside that directory.
        /// </summary>
        public static string NewPlc() => "plc-" + Guid.NewGuid().ToString("N");

        public ProxyRoot ProxyRoot => ClientSession.ProxyObjectRoot;

        public void CreateOmsObjects(IEnumerable<ObjectMapping> mappings)
        {
            MappingTreeToOms.CreateOmsObjects(ClientSession.ProxyObjectRoot, ClientSession.GetNextTemporyRID, mappings);
        }

        protected override string OmsApplicationName => "Oms.Tests";

        private static OmsRoot CreateRoot()
        {
            // The client is started before the base session receives the root.
            var root = new OmsRoot();
            root.StartClient().Check();
            return root;
        }
    }

    public class OnlineSessionTests
    {
        [Fact]
        public void ConnectIdentifiesThePlcAndRefusesASecondConnect()
        {
            var session = new TestSession();
            session.Connect(TestSession.NewPlc());

            var ident = session.IdentifyPlc();

            Assert.Equal(("0SIM 510-0AA00-0AB0", "Simulated PLC", SimaticType.S7_1500, false), (ident.Mlfb, ident.Name, ident.Type, ident.IsActiveFPlc));
            // A connected session refuses another Connect, even to a different PLC.
            Assert.Throws<InvalidOperationException>(() => session.Connect(TestSession.NewPlc()));
            session.Disconnect();
            Assert.False(session.Connected);
        }

        [Fact]
        public void FailedLoginsMapToTheirExceptions()
        {
            var tlsPlc = TestSession.NewPlc();
            // A certificate makes the PLC accept TLS connections only. Save writes the setting to
            // the directory.
            SimulatedPlc.Open(tlsPlc).Certificate = new byte[] { 1, 2, 3 };
            SimulatedPlc.Open(tlsPlc).Save();

            // loginRetryCount: 1 limits each expected failure to a single attempt.
            var unreachable = Assert.Throws<OmsException>(() => new TestSession().Connect("no plc!", loginRetryCount: 1));
            var noCertificate = Assert.Throws<AccessDeniedException>(() => new TestSession().Connect(tlsPlc, loginRetryCount: 1));
            var wrongCertificate = Assert.Throws<AccessDeniedException>(() => new TestSession().Connect(tlsPlc, loginRetryCount: 1, certificate: new byte[] { 9 }));
            var session = new TestSession();
            session.Connect(tlsPlc, certificate: new byte[] { 1, 2, 3 });

            // An unreachable PLC ends in OmsException, while certificate problems end in
            // AccessDeniedException.
            Assert.Equal("PLC was not reachable.", unreachable.Message);
            Assert.StartsWith("PLC allows only connections via TLS!", noCertificate.Message);
            Assert.Equal("TLS verification failed: Wrong certificate!", wrongCertificate.Message);
            Assert.True(session.Connected);
        }

        [Fact]
        public void LegitimationRaisesTheAccessLevel()
        {
            var address = TestSession.NewPlc();
            var plc = SimulatedPlc.Open(address);
            (plc.Password, plc.LevelWithoutPassword) = ("secret", ServiceLegitimationLevel.ServiceLegitimationLevelAnonymous);
            plc.Save();
            var anonymous = new TestSession();
            anonymous.Connect(address);
            var legitimated = new TestSession();
            legitimated.Connect(address, "secret");

            // Anonymous access allows reading but not writing. The password grants full access.
            anonymous.CheckLegitimation(OmsAccessLevel.Read);
            Assert.Throws<AccessDeniedException>(() => anonymous.CheckLegitimation(OmsAccessLevel.ReadWrite));
            legitimated.CheckLegitimation(OmsAccessLevel.Full);
            // A wrong password fails the connect itself, not a later access check.
            Assert.Throws<OmsException>(() => new TestSession().Connect(address, "wrong"));
        }
    }
}
