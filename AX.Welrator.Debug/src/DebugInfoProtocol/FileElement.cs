/*
 * Wraps a source file record as a root element. It has no parent, and its name can be replaced by
 * a remapped path.
 */
using System;
using AX.Welrator.DebugInfo.Format;

namespace AX.Welrator.Debug.DebugInfoProtocol {
    internal class FileElement : DebugInfoElement<DIFile> {
        public FileElement(DIFile element, IDebugElementMap debugElementMap)
            : base(element, debugElementMap) {
        }

        public override IDebugInfoElement Parent => null;

        public override string Name => GetName();

        /// <summary>
        /// BitConverter gives hyphen-separated hex pairs; bytes 0x1A, 0x2B become "1A-2B".
        /// </summary>
        public string CheckSum => BitConverter.ToString(Element.Checksum.ToByteArray());

        private string _sourceRemappingPath;

        private string GetName() {
            return _sourceRemappingPath ?? Element.File;
        }

        /// <summary>
        /// Passing null brings the name from the record back.
        /// </summary>
        public void SetName(string fileName) {
            _sourceRemappingPath = fileName;
        }
    }
}
