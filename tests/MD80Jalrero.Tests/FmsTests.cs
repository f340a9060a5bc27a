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

                // Only keys sent inside the action are captured, so FMS_A above is not among them.
                // Each of the two functions is expected to yield three lines, in exactly this
                // order.
                string[] keys = Cockpit.Keys(() =>
                {
                    cockpit.Execute(MD80Jalrero.FUNCTION_FMS_RSK1);
                    cockpit.Execute(MD80Jalrero.FUNCTION_FMS_CRZ);
                });
                Assert.Equal(new[]
                {
                    "keybd_event vk=0x10 scan=0x45 flags=1", "keybd_event vk=0x70 scan=0x45 flags=1", "keybd_event vk=0x10 scan=0x45 flags=3",
                    "keybd_event vk=0x11 scan=0x45 flags=1", "keybd_event vk=0x43 scan=0x45 flags=1", "keybd_event vk=0x11 scan=0x45 flags=3"
                }, keys);
            }
        }
    }
}
