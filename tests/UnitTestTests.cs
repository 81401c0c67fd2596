/*
 * Checks with xUnit that Assertion.Assert writes its message to the trace listeners and then
 * throws. It also checks that marker attributes keep the values they were given, including null
 * and a type that is not an exception, when read through a subclass.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Xunit;

namespace UnitTest.Tests {
  [TestFixture]
  public class Sample {
    [SetUp] public void Start() { }
    [TearDown] public void Stop() { }
    [Test] public virtual void Run() { }
    [ExpectedException(typeof(ArgumentException))] public void Throws() { }
    [ExpectedException(null)] public void NoType() { }
    [ExpectedException(typeof(string))] public void NotException() { }
    [Ignore("later")] public void Later() { }
    [Ignore(null)] public void NoReason() { }
  }

  public class SubSample : Sample {
    public override void Run() { }
  }

  public class UnitTestTests {
    /// <summary>
    /// Every lookup goes through SubSample with inherit set to true. For Run, the override declares
    /// no attribute of its own, so finding TestAttribute there depends on that inherited lookup.
    /// </summary>
    static T Marker<T>(string method) where T : Attribute {
      return typeof(SubSample).GetMethod(method).GetCustomAttribute<T>(true);
    }

    [Fact]
    public void AssertTracesMessageBeforeThrowing() {
      var trace = new StringWriter();
      var listener = new TextWriterTraceListener(trace);
      Trace.Listeners.Add(listener);
      try {
        // A true condition must add nothing to the trace, since the whole captured text is
        // compared later.
        Assertion.Assert(true, "quiet");
        var e = Assert.Throws<AssertionException>(() => Assertion.Assert(false, "some message"));
        Assert.Equal("some message", e.Message);
        // Flushing pushes any buffered trace text into the StringWriter before it is read.
        listener.Flush();
        Assert.Equal("some message", trace.ToString());
      } finally {
        // Removal keeps this listener out of the process-wide Trace.Listeners collection that
        // other tests share.
        Trace.Listeners.Remove(listener);
      }
    }

    [Fact]
    public void MarkersAreReadAsGiven() {
      Assert.True(typeof(SubSample).IsDefined(typeof(TestFixtureAttribute), true));
      Assert.NotNull(Marker<SetUpAttribute>("Start"));
      Assert.NotNull(Marker<TearDownAttribute>("Stop"));
      Assert.NotNull(Marker<TestAttribute>("Run"));
      Assert.Equal(typeof(ArgumentException), Marker<ExpectedExceptionAttribute>("Throws").ExceptionType);
      Assert.Null(Marker<ExpectedExceptionAttribute>("NoType").ExceptionType);
      Assert.Equal(typeof(string), Marker<ExpectedExceptionAttribute>("NotException").ExceptionType);
      Assert.Equal("later", Marker<IgnoreAttribute>("Later").Reason);
      Assert.Null(Marker<IgnoreAttribute>("NoReason").Reason);
    }
  }
}
