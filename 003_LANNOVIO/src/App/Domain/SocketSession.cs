namespace App.Domain
{
    public class SocketSession
    {
    }
}
