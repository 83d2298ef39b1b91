using System;
using Xunit;
public class Smoke { [Fact] public void Size() { Assert.Equal(4, IntPtr.Size); } }
