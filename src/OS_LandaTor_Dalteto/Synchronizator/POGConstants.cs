namespace OS_LandaTor_Dalteto.Synchronizator
{
    /// <summary>
    /// The element and operator kinds of an SQLExpression.
    /// </summary>
    public static class POGConstants
    {
        public enum ExpressionElements { Empty }

        public enum ExpressionOperators { Equal }
    }
}
