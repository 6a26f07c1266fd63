/*
 * Starts a run at the first scene, checks that its GUI pass draws the full-screen loading texture
 * and the logo, then expects two frames to load the menu level with a Database object.
 */
using Xunit;
using UnityEngine;

public class StartTests : Play
{
	[Fact]
	public void FirstSceneDrawsTheLoadingScreenAndLoadsTheMenu()
	{
		Start(Scenes.First);
		string first = Do("gui");
		Assert.Contains("DrawTexture (0,0,1920,1080) loadingtexture", first);
		Assert.Contains("logoDF", first);
		Do("frames 2");
		Assert.Equal("MenuForGame", Application.loadedLevelName);
		Assert.NotNull(Find("Database").GetComponent<Database>());
	}
}
