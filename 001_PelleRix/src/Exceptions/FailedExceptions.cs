using System;

namespace PelleRix.Exceptions
{
    /// <summary>
    /// A download of config, translations or a database failed; the message tells why.
    /// </summary>
    public class DownloadFailedException : Exception
    {
        public DownloadFailedException(string message) : base(message) { }
    }

    /// <summary>
    /// The device has no connection, so no request was sent.
    /// </summary>
    public class NoInternetConnectionException : Exception
    {
        public NoInternetConnectionException(string message) : base(message) { }
    }

    /// <summary>
    /// A request could not be sent or got no answer.
    /// </summary>
    public class ApiSendFailedException : Exception
    {
        public ApiSendFailedException(string message) : base(message) { }
    }

    public class RepositoryGetFailedException : Exception
    {
        public RepositoryGetFailedException(string message) : base(message) { }
    }

    public class RepositoryUpdateFailedException : Exception
    {
        public RepositoryUpdateFailedException(string message) : base(message) { }
    }

    public class RepositoryInsertFailedException : Exception
    {
        public RepositoryInsertFailedException(string message) : base(message) { }
    }

    public class RepositoryDeleteFailedException : Exception
    {
        public RepositoryDeleteFailedException(string message) : base(message) { }
    }

    public class RepositoryDropTableFailedException : Exception
    {
        public RepositoryDropTableFailedException(string message) : base(message) { }
    }

    public class RepositoryCreateTableFailedException : Exception
    {
        public RepositoryCreateTableFailedException(string message) : base(message) { }
    }
}
