/*
 * Renders a debug-info container as LLVM-style metadata text using reflection. Format walks every
 * public property of the container whose value is enumerable, passes each element to Serialize,
 * and collects the results keyed by id so they print in ascending id order. Serialize builds one
 * object's text from its public properties, recursing into nested protobuf messages and list
 * entries. IsIdRef picks out the Id reference that becomes the line key.
 */
namespace AX.Welrator.DebugInfo;

using AX.Welrator.DebugInfo.Format;
using Google.Protobuf;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Linq;
using System.Text;

public class LLVMDwarfFormatter
{
    /// <summary>
    /// Writes all debug info objects as text to the stream, one line per object sorted by id,
    /// in the form "!id = !TypeName(member: value, ...)".
    /// </summary>
    public static void Format(DIContainer debugContextContainer, Stream stream)
    {
        // Disposing the StreamWriter also closes the caller's stream.
        using (TextWriter writer = new StreamWriter(stream))
        {
            // Add throws on a duplicate id, including any two objects without an Id reference,
            // since both get -1.
            var outputObjects = new SortedDictionary<long, string>();

            // use reflection to get all objects in DIContainer
            var propertyInfo =
                debugContextContainer.GetType()
                                     .GetProperties(BindingFlags.Public | BindingFlags.Instance);

            foreach (var property in propertyInfo)
            {
                // Non-enumerable property values are skipped.
                if (property.GetValue(debugContextContainer) is IEnumerable debugObjects)
                {
                    foreach (var obj in debugObjects)
                    {
                        var (id, serializedObject) = Serialize(obj);
                        outputObjects.Add(id, serializedObject);
                    }
                }
            }
            foreach (var serializedObject in outputObjects)
            {
                writer.WriteLine($"!{serializedObject.Key} = {serializedObject.Value}");
            }
        }
    }

    private static (long, string) Serialize(object obj)
    {
        var properties = obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
        var stringBuilder = new StringBuilder();

        stringBuilder.Append("!" + obj.GetType().Name + "(");

        // Stays -1 when no Id property holds a Ref.
        long id = -1;
        var idProp = properties.SingleOrDefault(p => IsIdRef(p, obj));

        if (idProp != null)
        {
            id = ((Ref) idProp.GetValue(obj)!).Id;
        }

        var members = new List<string>();
        foreach (var prop in properties)
        {
            var val = prop.GetValue(obj);
            if (val is null)
            {
                continue;
            }

            // The Id becomes the line key, not a member: Id 3 with a Scope referencing 1 gives !3
            // = !TypeName(Scope: !1).
            if (IsIdRef(prop, obj))
            {
                continue;
            }

            switch (val)
            {
                case Ref refVal:
                    members.Add($"{prop.Name}: !{refVal.Id}");
                    break;
                case IMessage:
                {
                    // A nested message is inlined in braces, and its own id is dropped.
                    var (_, serialized) = Serialize(val);
                    members.Add(prop.Name + ": {" + serialized + "}");
                    break;
                }
                case ByteString byteString:
                    members.Add(prop.Name + ": \"" + byteString.ToBase64() + "\"");
                    break;
                // Repeated fields are checked after IMessage and ByteString, so only real lists
                // reach this branch; message entries are written through Serialize, plain values
                // quoted.
                case IList list:
                {
                    var serializedEntries = new List<string>();
                    foreach (var entry in list)
                    {
                        // Other entries are quoted through ToString, so entries 1 and 2 give [
                        // "1", "2" ].
                        serializedEntries.Add(entry is IMessage ? Serialize(entry).Item2 : $"\"{entry}\"");
                    }

                    members.Add(prop.Name + ": [ " + string.Join(", ", serializedEntries)
                                                  + " ]");
                    break;
                }
                default:
                    members.Add($"{prop.Name}: \"{val}\"");
                    break;
            }
        }

        stringBuilder.Append(string.Join(", ", members));
        stringBuilder.Append(")");

        return (id, stringBuilder.ToString());
    }

    /// <summary>
    /// An Id property of any other type counts as an ordinary member.
    /// </summary>
    private static bool IsIdRef(PropertyInfo p, object obj)
    {
        return p.Name == "Id" && p.GetValue(obj) is Ref;
    }
}
