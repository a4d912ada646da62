/*
 * One watched variable's key, its value as text, and its type name.
 */
namespace AX.Welrator.Monitor.Output.Models;

public class WatchValueDto {
    public WatchValueDto(string key, string value, string type)
    {
      Key = key;
      Value = value;
      // BBOOL becomes BOOL, and any other type, including null, is kept unchanged.
      Type = type == "BBOOL" ? "BOOL" : type;
    }
    public string Key { get; set; }
    public string Value { get; set; }
    public string Type { get; set; }
}
