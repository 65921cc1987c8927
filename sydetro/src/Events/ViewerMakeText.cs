/*
 * Callback that returns a string built from two DataRow arguments, drow and listdrow.
 */
using System.Data;
namespace sydetro.Events
{
    public delegate string ViewerMakeText(DataRow drow, DataRow listdrow);
}
