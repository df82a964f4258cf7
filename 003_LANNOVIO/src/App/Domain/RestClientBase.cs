namespace App.Domain
{
    public class RestClientBase
    {
    }
}
