/*
 * Prints each public instance method declared on Sample with its test markers, then shows a
 * failing assertion writing its message to the trace listeners before it throws.
 */
#:project ../src/UnitTest.csproj
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using UnitTest;

foreach (var method in typeof(Sample).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
  var markers = method.GetCustomAttributes(true).Select(a => a switch {
    ExpectedExceptionAttribute e => $"ExpectedException({e.ExceptionType})",
    IgnoreAttribute i => $"Ignore(\"{i.Reason}\")",
    _ => a.GetType().Name.Replace("Attribute", "")
  });
  Console.WriteLine($"{method.Name}: {string.Join(", ", markers)}");
}

// Without a console listener, the failing assertion's trace message would not appear after the
// "trace: " prefix.
Trace.Listeners.Add(new ConsoleTraceListener());
Console.Write("\ntrace: ");
try {
  Assertion.Assert(1 + 1 == 3, "1 + 1 is not 3");
} catch (AssertionException e) {
  Console.WriteLine($"\ncaught AssertionException: {e.Message}");
}

[TestFixture]
class Sample {
  [SetUp] public void Start() { }
  [TearDown] public void Stop() { }
  [Test] public void Adds() { Assertion.Assert(1 + 1 == 2, "1 + 1 is 2"); }
  [Test, ExpectedException(typeof(DivideByZeroException))] public void Divides() { }
  [Test, Ignore("not written yet")] public void Later() { }
}
