using WPA30Messaging;
using Xunit;

namespace Tests
{
    public class MessagingTests
    {
        [Fact]
        public void Smoke()
        {
            var m = new Message(TMessageResponseCode.Success);
            Assert.NotNull(m);
        }
    }
}
