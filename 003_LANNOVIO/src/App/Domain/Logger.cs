namespace App.Domain
{
    public static class Logger
    {
    }
}
