using System.ComponentModel;
using SuperMapControl;
using Xunit;

namespace Tests
{
    public class ControlTests
    {
        /// <summary>
        /// Every job of the map control (opening a workspace's map, the toolbar, the overview)
        /// starts with building the control, whose workspace checks the licence and is refused here.
        /// </summary>
        [Fact]
        public void ControlStopsAtTheWorkspaceLicenceCheck()
        {
            LicenseException refused = Assert.Throws<LicenseException>(() => new SuperMapControlControl());
            Assert.False(string.IsNullOrEmpty(refused.Message));
        }
    }
}
