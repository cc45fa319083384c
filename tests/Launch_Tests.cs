using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Launch_Tests
{
	[Fact]
	public void Splash_Opens_The_Main_Menu_After_Its_Duration()
	{
		PlayerPrefs.DeleteAll();
		Host.Load(0);
		Host.Wait(2.9f);
		Assert.Equal(0, Application.loadedLevel);
		Host.Wait(0.2f);
		Assert.Equal(1, Application.loadedLevel);
	}
}
