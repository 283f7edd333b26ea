using UnityEngine;
using Xunit;

public class ServeTests
{
	[Fact]
	public void Smoke()
	{
		Match.Build();
		Host.Run(0.5f);
		Assert.Empty(Host.errors);
	}
}
