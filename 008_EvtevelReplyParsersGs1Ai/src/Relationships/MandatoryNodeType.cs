/*
 * Node types, Or and Xor, under which composite node children combine.
 */
namespace Evtevel.Reply.Parsers.Gs1Ai.Relationships;

internal enum MandatoryNodeType {
    Or,
    Xor
}
