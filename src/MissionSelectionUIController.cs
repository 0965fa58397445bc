/*
 * City selection screen. Start marks the first N cities as available, where N is
 * MissionController's unlocked count, by giving each the normal texture and an enabled collider. A
 * city click resets every unlocked city's image, sets selectedMission, highlights the chosen city
 * and fills the heading, description and name labels. The buttons load the level selection or gun
 * selection scene.
 */
using UnityEngine;

public class MissionSelectionUIController : MonoBehaviour {

	public GameObject city_Description_Panel;

	public GameObject city_Heading_Lbl;
	public GameObject city_Des_Lbl;

	public GameObject[] AllCities;
	public Texture[] textures;
	
	public GameObject cityName_Lbl;

	string[] cityHeadingArray = new string[2]{"Port Marlyebone","Freeport"};
	
	string city0_des = "Once a peaceful city, Port Marlyebone is now operated by foreign mafia, drug traders and grabbers. They control the streets, while citizens live in fear. The government has hired you to retake and rebuild the glory of this city. God Speed!";
	string city1_des = "The Government has assigned you to Freeport, an ill-famed terminus for the international drug trade. Assist law enforcement agencies in tackling crime, drug trade and extortion.";
	
	string[] cityDesArray;
	
	private GameObject last_mission_click;
	// Use this for initialization
	void Start () 
	{
		// Built here because a field initializer cannot read the instance fields city0_des and
		// city1_des.
		cityDesArray = new string[2] {city0_des,city1_des};
		CitiesUIsToUnlock();
	}
	
	public void NextBtnClicked()
	{
		Application.LoadLevel("MissionSubSelection");
	}
	
	public void BackBtnClicked()
	{
		Application.LoadLevel("GunSelection");
	}
	
	public void City_0_Clicked()
	{
		DeSelectMissionImage();

		// selectedMission is 1-based while AllCities and the description arrays are 0-based, so
		// city 0 sets mission 1; textures[1] is the selected look.
		Singleton<MissionController>.Instance.selectedMission = 1;
		AllCities[0].GetComponent<UITexture>().mainTexture = textures[1];
		CityDescriptionShow(0);
		AssignCityName("Port Marlyebone");
	}
	
	public void City_1_Clicked()
	{
		DeSelectMissionImage();

		Singleton<MissionController>.Instance.selectedMission = 2;
		AllCities[1].GetComponent<UITexture>().mainTexture = textures[1];
		CityDescriptionShow(1);
		AssignCityName("Freeport");
	}

	void CityDescriptionShow(int cityIndex)
	{
		city_Description_Panel.SetActive(true);	
		switch(cityIndex)
		{
			case 0:
			city_Heading_Lbl.GetComponent<UILabel>().text = cityHeadingArray[cityIndex];
			city_Des_Lbl.GetComponent<UILabel>().text = cityDesArray[cityIndex];
			break;
			
			case 1:
			city_Heading_Lbl.GetComponent<UILabel>().text = cityHeadingArray[cityIndex];
			city_Des_Lbl.GetComponent<UILabel>().text = cityDesArray[cityIndex];
			break;
		}
	}
	
	void CitiesUIsToUnlock()
	{
		int totalMissionsUnLocked = Singleton<MissionController>.Instance.GetTotalUnlockedMissions();
		// The unlocked cities are the first GetTotalUnlockedMissions entries of AllCities, so the
		// array needs at least that many.
		for(int i=0;i<totalMissionsUnLocked;i++)
		{
			// changing the background image to display the city is available to play
			AllCities[i].GetComponent<UITexture>().mainTexture = textures[0];
			AllCities[i].GetComponent<BoxCollider>().enabled = true;
			
		}
	}
	
	void AssignCityName(string cityName)
	{
		cityName_Lbl.GetComponent<UILabel>().text = cityName;
	}
	
	void DeSelectMissionImage()
	{
		// Resets only unlocked cities to textures[0], which clears the previous highlight before
		// the click handler sets the new one.
		for(int i=0;i<AllCities.Length;i++)
		{
			if(Singleton<MissionController>.Instance.GetTotalUnlockedMissions() > i)
			{
				AllCities[i].GetComponent<UITexture>().mainTexture = textures[0];
			}
			
		}
	}
	
}
