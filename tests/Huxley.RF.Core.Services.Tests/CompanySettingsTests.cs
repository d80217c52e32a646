/*
 * Checks that each call to CompanySettings.Initialise replaces the shared Instance with a new
 * object, by comparing the instance seen after one initialisation with the one seen after a
 * second.
 */
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.Core.Services.Data;
using Xunit;

namespace VALNEVIK.Huxley.RF.Core.Services.Tests
{
    public class CompanySettingsTests
    {
        private class CompanyDataContext : IRFCompanyDataContext
        {
        }

        [Fact]
        public void Initialise_SharesANewInstanceForEachCompany()
        {
            CompanySettings.Initialise(new CompanyDataContext());
            var first = CompanySettings.Instance;

            CompanySettings.Initialise(new CompanyDataContext());

            Assert.NotNull(first);
            Assert.NotSame(first, CompanySettings.Instance);
        }
    }
}
