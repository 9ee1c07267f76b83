using NUnit.Framework;
using west.tax;

namespace zaldador.Tests
{
    /// <summary>
    ///This is a test class for LineSegmentTest and is intended
    ///to contain all LineSegmentTest Unit Tests
    ///</summary>
    [TestFixture()]
    public class LineSegmentTest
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
        ///A test for Slope
        ///</summary>
        [Test]
        public void SlopeTest()
        {
            LineSegment target = new LineSegment();
            decimal expected = 4m;
            target.Slope = expected;
            decimal actual = target.Slope;
            // Slope must round-trip through its setter unchanged.
            Assert.AreEqual(expected, actual);
        }

        /// <summary>
        ///A test for Interval
        ///</summary>
        [Test]
        public void IntervalTest()
        {
            LineSegment target = new LineSegment();
            // A null interval must be accepted and returned as null.
            Domain expected = null;
            target.Interval = expected;
            Domain actual = target.Interval;
            Assert.AreEqual(expected, actual);
        }

        /// <summary>
        ///A test for Intercept
        ///</summary>
        [Test]
        public void InterceptTest()
        {
            LineSegment target = new LineSegment();
            decimal expected = 4.0M;
            // Intercept must round-trip through its setter unchanged.
            target.Intercept = expected;
            decimal actual = target.Intercept;
            Assert.AreEqual(expected, actual);
        }

        /// <summary>
        ///A test for LineSegment Constructor
        ///</summary>
        [Test]
        public void LineSegmentConstructorTest()
        {
            LineSegment target = new LineSegment();
            // This only checks that a default LineSegment can be constructed.
            Assert.IsNotNull(target);
        }
    }
}
