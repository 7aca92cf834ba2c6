/*
 * Pairs an integer action code with its display title.
 */
namespace Gartevex.LorroVik.Forms.Reminder
{
    public class ReminderAction
    {
        public int action;
        public string title;
    }
}
