/*
 * Writes objects as JSON with DataContractJsonSerializer to a stream or a file; the file overloads
 * create the target or truncate an existing one.
 */
using System.IO;
using System.Runtime.Serialization.Json;
using AX.Welrator.Loadable.Format;

namespace AX.Welrator.Loadable
{
    public static class WelratorLoadableWriter {
        
        public static void Write<T>(string file, T objectToWrite) {
            using var stream = File.Open(file, FileMode.Create);
            Write(stream, objectToWrite);
        }

        public static void Write(string file, LoadableSet loadableSet) {
            using var stream = File.Open(file, FileMode.Create);
            Write(stream, loadableSet);
        }

        public static void Write<T>(Stream stream, T objectToWrite) {
            // The serializer is built for the static type T; derived instances reached through
            // members are handled through the KnownType lists on Block, CodeBlock and EventBase.
            var serializer = new DataContractJsonSerializer(typeof(T));
            serializer.WriteObject(stream, objectToWrite);
        }

    }
}
