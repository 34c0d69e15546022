/*
 * Defines the two states a table can have: open or closed.
 */
namespace TeaRoomMVVM.Models
{
    public enum TableStatus { open, closed };
}
