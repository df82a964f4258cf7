using Xunit;

namespace Tests
{
    public class BuildTests
    {
        [Fact]
        public void ProgramsLoad()
        {
            Assert.NotNull(typeof(zennoTec.Program).Assembly);
        }
    }
}
