/*
 * Declares the five-member int enum mode, whose zero default is enRead.
 */
namespace CLI.IfcFile
{
    public enum mode : int
    {
        enRead = 0,
        enWrite = 1,
        enAppend = 2,
        enRemove = 3,
        enUnknown = 4
    }
}
