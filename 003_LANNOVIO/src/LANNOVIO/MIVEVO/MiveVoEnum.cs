namespace LANNOVIO.MIVEVO.Objects
{
    public static class MiveVoEnum
    {
        public enum EOKDcDirectionType
        {
            TO,
        }
    }
}
