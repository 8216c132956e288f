namespace Options {
    using System;
    
    
    /// <summary>
    /// Each value is a single bit, so flags can be combined with OR. For example,
    /// FirstFlag|ThirdFlag is 5.
    /// </summary>
    [System.FlagsAttribute()]
    internal enum SwitchFlags : uint {
        
        FirstFlag = 1,
        
        SecondFlag = 2,
        
        ThirdFlag = 4,
        
        FourthFlag = 8,
    }
}
