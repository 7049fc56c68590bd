using Xunit;
public class SmokeTests { [Fact] public void Runs() { Assert.True(new System.Windows.Forms.Form() != null); } }
