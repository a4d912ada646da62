using System;
using AX.Welrator.GenericTaskHandling;
using Xunit;

namespace Parts.Tests
{
    public class GenericTaskTests
    {
        private sealed class TaskInfo : IBoundGenericTaskInfo
        {
            public string Name => "Cyclic";
            public string[] Pragmas { get; init; }
            public (string attribute, string value, string[] pragmas)[] Parameters { get; } =
                { ("Priority", "5", new[] { "s7:task-parameter-v0:AttributeId=2,Target=Event,ValueKind=UShort" }) };
            (string attribute, string[] pragmas)[] IGenericTaskInfo.Parameters =>
                Array.ConvertAll(Parameters, p => (p.attribute, p.pragmas));
        }

        private const string TaskPragma = "s7:task-v0:BlockClassRid=1,EventClassRid=2";

        [Fact]
        public void ConfigurationWithoutSignatureIsRefused()
        {
            var ex = Assert.ThrowsAny<Exception>(() =>
                new GenericTaskExtractor().Extract(new TaskInfo { Pragmas = new[] { TaskPragma } }));
            Assert.Contains("signature", ex.Message);
        }

        [Fact]
        public void ConfigurationWithForeignSignatureIsRefused()
        {
            var forged = "s7:task-signature-v1:" + Convert.ToBase64String(new byte[512]);
            var ex = Assert.ThrowsAny<Exception>(() =>
                new GenericTaskExtractor().Extract(new TaskInfo { Pragmas = new[] { TaskPragma, forged } }));
            // The message differs from the missing-signature case.
            Assert.StartsWith("Invalid signature", ex.Message);
        }
    }
}
