using NUnit.Framework;
using west.tax;

namespace zaldador.Tests
{
    /// <summary>
    ///This is a test class for DomainTest and is intended
    ///to contain all DomainTest Unit Tests
    ///</summary>
    [TestFixture()]
    public class DomainTest
    {
        private TestContext testContextInstance;

        /// <summary>
        ///Gets or sets the test context which provides
        ///information about and functionality for the current test run.
        ///</summary>
        public TestContext TestContext
        {
            get
            {
                return this.testContextInstance;
            }
            set
            {
                this.testContextInstance = value;
            }
        }

        /// <summary>
        ///A test for IsInfinite
        ///</summary>
        [Test]
        public void IsInfiniteTest()
        {
            // This test makes no assertion. It only checks that IsInfinite can be read on a
            // default Domain without throwing.
            Domain target = new Domain();
            bool actual = target.IsInfinite;
        }
    }
}
