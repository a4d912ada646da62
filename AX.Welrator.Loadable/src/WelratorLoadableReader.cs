/*
 * Reads loadable data from JSON with DataContractJsonSerializer, from a path or a stream. The path
 * overload for LoadableSet also records the file, so LoadLocation resolves to its directory.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using AX.Welrator.Loadable.Format;

namespace AX.Welrator.Loadable
{
    public static class WelratorLoadableReader {

        public static T Read<T>(string fileName) {
            // The stream closes when the read returns or throws.
            using var stream = File.OpenRead(fileName);
            return Read<T>(stream);
        }
        public static T Read<T>(Stream stream) 
        {
            var serializer = new DataContractJsonSerializer(typeof(T));
            try
            {
                return (T)serializer.ReadObject(stream);
            }
            catch (SerializationException serializeException) when (serializeException.InnerException is LoadableFileFormatException formatException)
            {
                // A major version mismatch thrown from the FormatVersion setter arrives wrapped in
                // a SerializationException; rethrowing it unwrapped lets callers catch one
                // exception type. Other serialization errors pass through unchanged.
                throw new LoadableFileFormatException(formatException.Message, formatException);
            }
        }

        public static LoadableSet Read(string fileName)
        {
            var loadableSet = Read<LoadableSet>(fileName);
            loadableSet.FileInfo = new FileInfo(fileName);
            
            return loadableSet;
        }
    }
}
