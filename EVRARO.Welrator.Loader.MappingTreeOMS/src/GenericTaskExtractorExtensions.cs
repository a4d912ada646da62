/*
 * Lets a GenericTaskExtractor read an OrganizationBlockConfiguration. The extension wraps the
 * configuration in a private adapter that implements IBoundGenericTaskInfo, and hands that adapter
 * to the extractor's own Extract overload. The adapter reads straight from the wrapped
 * configuration on each access.
 */
using System.Linq;
using AX.Welrator.GenericTaskHandling;
using AX.Welrator.Loadable.Format;

namespace AX.Welrator.Loader.MappingTreeOMS
{
    static class GenericTaskExtractorExtensions
    {
        public static GenericTask Extract(this GenericTaskExtractor genericTaskExtractor,
            OrganizationBlockConfiguration organizationBlockConfiguration)
        {
            return genericTaskExtractor.Extract(
                new BoundGenericTaskInfoFromOrganizationBlockConfiguration(organizationBlockConfiguration));
        }


        class BoundGenericTaskInfoFromOrganizationBlockConfiguration : IBoundGenericTaskInfo
        {
            private readonly OrganizationBlockConfiguration _org;


            public BoundGenericTaskInfoFromOrganizationBlockConfiguration(OrganizationBlockConfiguration org)
            {
                this._org = org;
            }


            public (string attribute, string value, string[] pragmas)[] Parameters
            {
                get
                {
                    return _org.Parameters.Select(x => (x.Name, x.Value, x.Pragmas)).ToArray();
                }
            }

            public string[] Pragmas
            {
                get
                {
                    return _org.Pragmas;
                }
            }

            public string Name
            {
                get
                {
                    return _org.TaskType;
                }
            }

            (string attribute, string[] pragmas)[] IGenericTaskInfo.Parameters
            {
                get
                {
                    return _org.Parameters.Select(x => (x.Name, x.Pragmas)).ToArray();
                }
            }
        }
    }
}
