// Ad service stand-in: always there, kept across levels; each call prints "ads: <name>" and shows nothing.
using System.Runtime.CompilerServices;
using UnityEngine;

public class AdsManager : Object
{
	static AdsManager instance;

	public static AdsManager Instance => instance ??= new AdsManager();

	static void Say([CallerMemberName] string name = null) => Debug.Log("ads: " + name);

	public void ShowBanner() => Say();
	public void HideBanner() => Say();
	public void OnGameComplete() => Say();
	public void OnMainMenuButton() => Say();
	public void OnLoadingGameplay() => Say();
	public void OnGamePause() => Say();
	public void OnSettings() => Say();
	public void OnExit() => Say();
}
