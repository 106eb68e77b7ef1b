// The Menus scene (build index 2): one object with the menus' manager, skin, logo, background bar, music
// downloader, game ID and piracy check, which is on in the widget build. Its own code then adds the menu that
// Manager.CurrentMenu names.
using UnityEngine;

public static class MenusScene
{
	public static void Build()
	{
		GameObject menus = new GameObject("Menus");
		Scenes.AddManager(menus);
		SkinPlaceHolder skin = (SkinPlaceHolder)menus.AddComponent(typeof(SkinPlaceHolder));
		skin.theSkin = new GUISkin { name = "skin" };
		skin.logo = new Texture2D(1, 1) { name = "logo" };
		skin.whoosh = new AudioClip { name = "whoosh" };
		LogoDisplay logo = (LogoDisplay)menus.AddComponent(typeof(LogoDisplay));
		logo.logo = skin.logo;
		menus.AddComponent(typeof(GuiBackgroundBar));
		menus.AddComponent(typeof(MusicDownloader));
		menus.AddComponent(typeof(CreateGameID));
		((WidgetPiracy)menus.AddComponent(typeof(WidgetPiracy))).checkForWidgetPiracy = Scenes.widget;
	}
}
