using Xunit;
public class SmokeTests { [Fact] public void Runs () { Assert.Equal (2, TaltaDex.NumericExtensions.Clamp (5, 0, 2)); } }
