/*
 * Describes a watch problem by key, error text and type, built through either constructor.
 */
namespace AX.Welrator.Monitor.Output.Models;

public class WatchWarningDto {
    /// <summary>
    /// Leaves all three properties null until the setters fill them.
    /// </summary>
    public WatchWarningDto()
    {

    }
    public WatchWarningDto(string key, string error, string type)
    {
      Key = key;
      Error = error;
      // Unlike WatchValueDto, Type is stored without mapping BBOOL.
      Type = type;
    }
    public string Key { get; set; }
    public string Error { get; set; }
    public string Type { get; set; }
}
