using Xunit;

namespace MD80Jalrero.Tests
{
    public class FmsTests
    {
        [Fact]
        public void KeyActivatesTheFmsAndTypes()
        {
            using (Cockpit cockpit = new Cockpit().Start())
            {
                cockpit.Execute(MD80Jalrero.FUNCTION_FMS_LSK1);
                Assert.True(cockpit.Wrote(0x0D70, "MD82FMS:FMS_ACTIVATION"));
                cockpit.Execute(MD80Jalrero.FUNCTION_FMS_A);
                Assert.Empty(cockpit.Errors);
            }
        }
    }
}
