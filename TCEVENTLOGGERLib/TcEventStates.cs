namespace TCEVENTLOGGERLib {
    /// <summary>
    /// Event state codes; RESETCON's 18 equals CONFIRMED (16) plus RESET (2) as bits.
    /// </summary>
    public enum TcEventStates {
        
        TCEVENTSTATE_INVALID = 0,
        
        TCEVENTSTATE_SIGNALED = 1,
        
        TCEVENTSTATE_RESET = 2,
        
        TCEVENTSTATE_CONFIRMED = 16,
        
        TCEVENTSTATE_RESETCON = 18,
    }
}
