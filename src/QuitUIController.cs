/*
 * Handles the quit confirmation panel. Yes closes the application, No hides the panel and frees
 * unreferenced assets, and the remaining buttons open store pages in the system browser.
 */
using UnityEngine;

public class QuitUIController : MonoBehaviour {
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	public void YesPressed()
	{
		// Application.Quit has no effect when the game runs inside the Unity editor.
		Application.Quit();
			
	}
	
	public void NoPressed()
	{
		this.gameObject.SetActive(false);
		// Runs after hiding, so assets used only by this panel can be released; the unload itself
		// completes asynchronously.
		Resources.UnloadUnusedAssets();
	}
	
	public void MoreGamesPressed()
	{
		Application.OpenURL("https://play.google.com/store/apps/dev?id=6757213365652453450");
	}

	public void RateUsPressed()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.eldelio.rooftop.sniper.shooter");
	}
	
	public void Game1Pressed()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.eldelio.race.to.deaths");
	}
	
	public void Game2Pressed()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.eldelio.russian.car.theft");
	}
	
	public void Game3Pressed()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.eldelio.moderncommand.survivorkiller");
	}
}
