/*
 * Drives startup with simulated time and checks that it goes Splash, then Signature with its
 * edition title, then Menus, with each scene loaded exactly once and in that order.
 */
using UnityEngine;
using Xunit;

public class StartupTests
{
	[Fact]
	public void SplashHoldsThenSignatureShowsItsTitleThenMenusLoad()
	{
		Play.Start();
		Assert.Equal("Splash", Engine.CurrentScene);
		// The paired runs bracket each switch: Splash gives way between 1.48 and 1.52 seconds of
		// run time, and Menus loads between 4.92 and 5.12 seconds.
		Engine.Run(1.48f);
		Assert.Equal("Splash", Engine.CurrentScene);
		Engine.Run(0.04f);
		Assert.Equal("Signature", Engine.CurrentScene);
		Engine.Run(0.1f);
		Assert.Contains(Engine.screen, item => item.kind == "label" && item.text.EndsWith("Signature Edition"));
		Engine.Run(3.3f);
		Assert.Equal("Signature", Engine.CurrentScene);
		Engine.Run(0.2f);
		Assert.Equal("Menus", Engine.CurrentScene);
		Assert.Equal(new[] { "LoadLevel Splash", "LoadLevel Signature", "LoadLevel Menus" }, Engine.log.FindAll(l => l.StartsWith("LoadLevel")));
	}
}
