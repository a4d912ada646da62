/*
 * Builds a source position from a code location element: file name, line, column and file
 * checksum, plus a CodeLocation holding the function's full name, both block signatures and the
 * Sac as instruction.
 */
using System;
using System.Linq;
using AX.Welrator.Debug.DebugInfoProtocol;
using AX.Welrator.Debug.DebugInfoProtocol.Variable;

namespace AX.Welrator.Debug.Addresses {
    record SourceLocation(string FileName, int Line, int Col, CodeLocation CodeLocation, string CheckSum) {
        public static SourceLocation FromCodeLocationElement(CodeLocationElement element) {
            return new SourceLocation(element.Location.File.Name, element.Location.Line, element.Location.Col,
                new CodeLocation(element.Function.FullName, element.Function.Block.CodeSignature,
                    element.Function.Block.Signature, element.Sac), element.Location.File.CheckSum);
        }
    }

    record CodeLocation(string FunctionName, byte[] CodeSignature, byte[] Signature, uint Instruction) {
        /// <summary>
        /// CodeSignature and Instruction are ignored, so two locations inside the same block
        /// compare as the same block.
        /// </summary>
        public bool IsSameBlockAs(CodeLocation other) {
            return FunctionName == other.FunctionName 
                  && SignatureEquals(Signature, other.Signature);
        }

        /// <summary>
        /// Arrays are compared element by element; two null signatures count as equal, one null as
        /// unequal.
        /// </summary>
        private bool SignatureEquals(byte[] sig1, byte[] sig2) {
            if(sig1 != null && sig2 != null) {
                return sig1.SequenceEqual(sig2);
            }
            return sig1 == null && sig2 == null;
        }
    }
}
