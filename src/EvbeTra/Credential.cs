namespace EvbeTra
{
    /// <summary>
    /// One saved login of a publishing service.
    /// </summary>
    class Credential
    {
        public string username;
        public string password;

        public Credential(string username, string password)
        {
            this.username = username;
            this.password = password;
        }
    }
}
