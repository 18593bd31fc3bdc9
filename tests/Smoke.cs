using Xunit;
namespace VDR_Player.Tests
{
    public class Smoke
    {
        [Fact]
        public void Runs() { Assert.True(true); }
    }
}
