/*
 * Gives derived DTOs a ClassType property naming their runtime class.
 */
namespace AX.Welrator.Monitor.Output.Models;

public class MonitorBaseDto {
  public string ClassType { get { return GetType().Name; } }
}
