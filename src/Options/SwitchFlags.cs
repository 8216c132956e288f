namespace Options {
    using System;
    
    
    /// <summary>
    /// The modifier keys of a hot key, as RegisterHotKey takes them. Each value is a single bit, so
    /// they can be combined with OR. For example, Control|Shift is 6.
    /// </summary>
    [System.FlagsAttribute()]
    internal enum SwitchFlags : uint {
        
        Alt = 1,
        
        Control = 2,
        
        Shift = 4,
        
        Windows = 8,
    }
}
