namespace SharpOnvifCommon.Soap
{
    /// <summary>
    /// Settings with no login, or with one user name and password for every call.
    /// </summary>
    public class OnvifClientSettings : IClientSettings
    {
        public OnvifClientSettings()
        {
        }

        public OnvifClientSettings(string userName, string password)
        {
            UserName = userName;
            Password = password;
        }

        public string UserName { get; }

        public string Password { get; }
    }
}
