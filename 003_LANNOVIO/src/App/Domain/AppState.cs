namespace App.Domain
{
    public static class AppState
    {
        public static class ConfigData
        {
        }

        public static class SchemaNames
        {
        }
    }
}
