using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using AX.Welrator.Loader.MappingTreeOMS;
using AX.Welrator.OMS.Utils;
using AX.Welrator.OMS.Utils.SessionHandling;
using Siemens.Automation.OMSPlus.Managed;
using Object = Siemens.Automation.OMSPlus.Managed.Object;

[assembly: InternalsVisibleTo("welrator")]

namespace AX.Welrator.Loader.Download.Online
{
    /// <summary>
    /// The loader's session: creates the objects of a load in the session's proxy root and
    /// downloads them to the PLC.
    /// </summary>
    internal sealed class LoaderSession : OnlineSessionBase
    {
        public LoaderSession() : base(CreateRoot())
        {
        }

        protected override string OmsApplicationName => "AX Loader";

        public ProxyRoot ProxyObjectRoot => ClientSession.ProxyObjectRoot;

        public Rid GetNextTemporaryRid() => ClientSession.GetNextTemporyRID();

        /// <summary>
        /// Connects, takes the token, sets the ES version, creates and downloads the objects in one
        /// transaction, releases the token and disconnects. Returns the mappings it loaded.
        /// </summary>
        public async Task<IReadOnlyList<ObjectMapping>> LoadAsync(LoadData loadData, string remoteAddress, string legitimationPassword)
        {
            // Everything that can refuse the input (integrity, task signatures) does so before
            // the PLC is contacted.
            var mappings = (await loadData.GetObjectMappingsAsync()).Where(m => m.ShouldBeGenerated).ToList();

            Connect(remoteAddress, legitimationPassword);
            try
            {
                if (!AcquireToken(false))
                {
                    throw new InvalidOperationException($"The PLC at {remoteAddress} is busy: its download token could not be acquired.");
                }

                try
                {
                    // The ES version goes to the attribute that also holds the ES source-information
                    // container (AX.Welrator.OMS.Utils' ESSourceInfoAccessor), so it is set before the download
                    // brings the container.
                    SetESVersion_ToAX();
                    using (var transaction = StartTransaction())
                    {
                        try
                        {
                            MappingTreeToOms.CreateOmsObjects(ProxyObjectRoot, GetNextTemporaryRid, mappings);
                            foreach (var mapping in mappings)
                            {
                                Object omsObject = null;
                                ProxyObjectRoot.GetObjectFromID(mapping.RID, ref omsObject).Check();
                                Download(omsObject);
                            }
                        }
                        catch
                        {
                            transaction.Abort();
                            throw;
                        }
                    }
                }
                finally
                {
                    ReleaseToken();
                }
            }
            finally
            {
                Disconnect();
            }

            return mappings;
        }

        protected override void OnDisconnect()
        {
            // The root is this session's own; a disconnected session is not reused.
            m_Root.Dispose();
            base.OnDisconnect();
        }

        private static OmsRoot CreateRoot()
        {
            var root = new OmsRoot();
            root.StartClient().Check();
            return root;
        }
    }
}
