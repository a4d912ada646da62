/*
 * Loads SymbolInfo from a protobuf binary stream or a JSON stream, and rejects models whose major
 * version is newer than this reader supports. Only the format-specific parse exception is wrapped
 * into LibraryException; the version check throws LibraryException itself.
 */
using System;
using System.IO;
using AX.Languages.Iec.Symbols.Serialization;
using AX.Languages.Iec.Symbols.V1;
using Google.Protobuf;
using JetBrains.Annotations;

namespace AX.Library.SymbolInfo
{
    [PublicAPI]
    public static class SymbolInfoReader
    {
        public static AX.Languages.Iec.Symbols.V1.SymbolInfo ReadBinary([NotNull] Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(nameof(stream));
            }

            try
            {
                // Parses the whole stream with the generated protobuf parser before the version is
                // known.
                var model = AX.Languages.Iec.Symbols.V1.SymbolInfo.Parser.ParseFrom(stream);

                CheckVersion(model);

                return model;
            }
            catch (InvalidProtocolBufferException e)
            {
                throw new LibraryException("Error reading binary symbol information.", e);
            }
        }



        public static AX.Languages.Iec.Symbols.V1.SymbolInfo ReadJson([NotNull] Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(nameof(stream));
            }

            try
            {
                // Other exception types from Json.Read propagate unchanged, since only
                // InvalidJsonException is caught.
                var model = Json.Read(stream);

                CheckVersion(model);

                return model;
            }
            catch (InvalidJsonException e)
            {
                throw new LibraryException("Error reading JSON symbol information.", e);
            }
        }


        private static void CheckVersion([NotNull] AX.Languages.Iec.Symbols.V1.SymbolInfo symbolInfo)
        {
            // Only newer majors fail: with a current major of 3, a model at 4.0.0 throws while 2.x
            // or 3.9 loads.
            if (symbolInfo.Version.Major > AX.Languages.Iec.Symbols.V1.SymbolInfo.CurrentVersion.Major)
            {
                throw new LibraryException($"Unsupported symbol info version V{symbolInfo.Version.Major}.{symbolInfo.Version.Minor}.{symbolInfo.Version.Patch}. Supported version is >= V{AX.Languages.Iec.Symbols.V1.SymbolInfo.CurrentVersion.Major}.x.y");
            }
        }
    }
}
