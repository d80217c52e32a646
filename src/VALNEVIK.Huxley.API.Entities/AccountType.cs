namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// The class of an account; its number leads the account number.
    /// </summary>
    public enum AccountType
    {
    }
}
