/*
 * Defines marker attributes that tag a class as a test fixture and methods as tests, set-up or
 * tear-down steps, tests expecting an exception, or ignored tests; only the last two carry data.
 */
using System;

namespace UnitTest {
  /// <summary>
  /// AllowMultiple = false permits one use per target; Inherited = true lets derived classes carry
  /// the mark.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
  public sealed class TestFixtureAttribute : Attribute {
    public TestFixtureAttribute() {

    }
  }
    
  [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
  public sealed class TestAttribute : Attribute {
    public TestAttribute() {

    }
  }

  [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
  public sealed class SetUpAttribute : Attribute {
    public SetUpAttribute() {

    }
  }
    
  [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
  public sealed class TearDownAttribute : Attribute {
    public TearDownAttribute() {

    }
  }

  [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
  public sealed class ExpectedExceptionAttribute : Attribute {
    private Type expectedException;
    public Type ExceptionType { get { return expectedException; } }
    /// <summary>
    /// The type is stored unchecked, so null or a non-exception type is accepted.
    /// </summary>
    public ExpectedExceptionAttribute(Type exception) {
      this.expectedException = exception;
    }
  }
    
  [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
  public sealed class IgnoreAttribute : Attribute {
    string reason;

    public string Reason { get { return reason; } }

    public IgnoreAttribute(string reason) {
      this.reason = reason;
    }
  }
}
