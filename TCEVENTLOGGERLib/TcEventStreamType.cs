namespace TCEVENTLOGGERLib {
    /// <summary>
    /// Stream type codes run consecutively from 0 to 7; INVALID is 0, so a zero-initialized or
    /// default value reads as INVALID.
    /// </summary>
    public enum TcEventStreamType {
        
        TCEVENTSTREAM_INVALID = 0,
        
        TCEVENTSTREAM_SIMPLE = 1,
        
        TCEVENTSTREAM_NORMAL = 2,
        
        TCEVENTSTREAM_NOSOURCE = 3,
        
        TCEVENTSTREAM_CLASSID = 4,
        
        TCEVENTSTREAM_CLSNOSRC = 5,
        
        TCEVENTSTREAM_READCLASSCOUNT = 6,
        
        TCEVENTSTREAM_MAXTYPE = 7,
    }
}
