namespace VALNEVIK.Huxley.RF.API.Data
{
    /// <summary>
    /// The kind of data that a converter formats.
    /// </summary>
    public enum DataTypes
    {
        Default,
        Currency,
        Date,
        Decimal,
        Percentage,
        Time
    }
}
