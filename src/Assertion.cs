/*
 * Checks a condition and, when it is false, traces the message and throws.
 */
using System;
using System.Diagnostics;

namespace UnitTest {
  public class AssertionException : Exception {
    public AssertionException(string message) : base(message) {

    }
  }
  public class Assertion {
    public static void Assert(bool test, string message) {
      if (!test) {
        // Trace.Write adds no newline, so messages from successive failures run together.
        Trace.Write(message);
        throw new AssertionException(message);
      }
    }
  }
}
