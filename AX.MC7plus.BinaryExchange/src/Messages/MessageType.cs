/*
 * Tag byte values, 0 to 9 in declaration order, that prefix each record; zero, Unknown, is the
 * reader's stop value.
 */
namespace AX.MC7plus.BinaryExchange.Messages
{
    internal enum MessageType : byte
    {
        Unknown,
        AddDirectAreaMessage,
        AddDirectDBMessage,
        AddDirectNativeMessage,
        AddImmediateLongMessage,
        AddImmediateMessage,
        AddIndirectConstMessage,
        AddIndirectVarMessage,
        AddTypeMessage,
        BeginInstructionMessage
    }
}
