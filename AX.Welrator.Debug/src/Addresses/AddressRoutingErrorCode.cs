namespace AX.Welrator.Debug.Addresses
{
    /// <summary>
    /// Codes attached to InvalidMappingException so callers can tell why an address could not be
    /// resolved.
    /// </summary>
    enum AddressRoutingErrorCode
    {
        /// <summary>
        /// Error code for unexpected error during mapping
        /// </summary>
        InternalImplementationError = 0,
        
        /// <summary>
        /// Error code for non supported debug information
        /// </summary>
        DebugInfoNotSupported,
        
        /// <summary>
        /// Error code for invalid debug expression 
        /// </summary>
        InvalidExpression,
        
        /// <summary>
        /// Error code for unknown symbol
        /// </summary>
        UnknownSymbol,

        /// <summary>
        /// Error code for non supported type
        /// </summary>
        UnsupportedType,

        /// <summary>
        /// Error code for invalid data address
        /// </summary>
        InvalidDataAddress,

        /// <summary>
        /// Error on out of boundary array accessing
        /// </summary>
        ElementOfArrayIsOutOfBoundary,

        /// <summary>
        /// Error for wrong mapping of dimension
        /// </summary>
        DimensionCountOfArrayDoesNotMatch,
    }
}
