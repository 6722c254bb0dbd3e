/*
 * Declares one priority, TCEVENTPRIO_IMPLICIT, with value zero, the enum default.
 */
namespace TCEVENTLOGGERLib {
    public enum TcEventPriority {
        
        TCEVENTPRIO_IMPLICIT = 0,
    }
}
