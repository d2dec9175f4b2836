/*
 * Defines the message types passed over PubSub for sending player data, requesting server data,
 * logging in, checking the connection and reporting errors. Requests carry their inputs, and most
 * responses carry a status plus, where present, the RequestException from the failed call. The
 * static Create helpers build each message in one expression, and the exception defaults to null
 * when it is not given.
 */
using PubSubSystem;
using Proyecto26;

public class SendRestData : IMessage
{
    public PlayerData playerData;
}

public class SendRestDataSuccess : IMessage
{
}

public class DataRequestFromServer : IMessage
{
}

public class DataRequestFromServerResponse : IMessage
{
    public enum Status
    {
        /// <summary>
        /// LoginScreen treats both completed and empty as success, so only error leads to the
        /// failure path that reads the exception.
        /// </summary>
        completed,
        error,
        empty
    }
    public Status status;
    public RequestException exception;
    public static DataRequestFromServerResponse Create(Status status, RequestException exception = null)
    {
        return new DataRequestFromServerResponse { status = status, exception = exception };
    }
}

public class LoginRequest : IMessage
{
    public string username;
    public string password;
    public static LoginRequest Create(string username, string password)
    {
        return new LoginRequest { username = username, password = password };
    }
}

public class LoginResponse : IMessage
{
    public enum Status
    {
        completed,
        error
    }
    public Status status;
    public RequestException exception;
    public static LoginResponse Create(Status status, RequestException exception = null)
    {
        return new LoginResponse { status = status, exception = exception };
    }
}

public class ConnectionCheck : IMessage
{
}

public class ConnectionCheckResponse : IMessage
{
    public bool connected;

    public static ConnectionCheckResponse Create(bool connected)
    {
        return new ConnectionCheckResponse { connected = connected };
    }
}

public class ResponseError : IMessage
{
    public enum Status
    {
        resolved,
        error
    }
    public Status status;
    public static ResponseError Create(Status status)
    {
        return new ResponseError { status = status };
    }
}
