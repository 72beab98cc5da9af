/*
 * Contract for reporting a heard phrase with optional keys, status text and casting state.
 */
namespace SpellSpeak.Interfaces
{
    public interface IMonitor
    {
        void Report(string phrase, string fnKey = null, string numKey = null);
        void SetStatus(string status);
        void SetCasting(bool bEnabled);
    }
}
