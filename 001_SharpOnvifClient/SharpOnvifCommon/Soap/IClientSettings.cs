namespace SharpOnvifCommon.Soap
{
    /// <summary>
    /// The login a client sends with every call; a null user name sends none.
    /// </summary>
    public interface IClientSettings
    {
        string UserName { get; }

        string Password { get; }
    }
}
