using UnityEngine;

/// <summary>
/// The mission statement shown when a stage starts: the stage's title and briefing, until the player taps to go on.
/// </summary>
public class DisplayCurrentLevelTasks : MonoBehaviour
{
	public UILabel _label_heading;				//heading label
	public UILabel _label_description;			//description label

	string heading_chapter_1_mission_1 = "Cornered";
	string heading_chapter_1_mission_2 = "Bridge Engagement";
	string heading_chapter_1_mission_3 = "Port to Port";
	string heading_chapter_1_mission_4 = "Clear Check";
	string heading_chapter_1_mission_5 = "Bounced Check";
	
	string heading_chapter_2_mission_1 = "Drug Wars";
	string heading_chapter_2_mission_2 = "Window Shopping";
	string heading_chapter_2_mission_3 = "Moving Out";
	string heading_chapter_2_mission_4 = "Surveillance";
	string heading_chapter_2_mission_5 = "The Big Haul";
	
	string description_chapter_1_mission_1 = "A grueling chase has resulted in criminals cornered by police. Eliminate them!";
	string description_chapter_1_mission_2 = "The De Vito Gang was transporting a container full of drugs when it overturned on a bridge. The criminals are now engaged in a firefight with the police. Shoot them on sight.";
	string description_chapter_1_mission_3 = "Intel indicates the local mafia are trying to move a large cache of weapons into the city. Intercept and take control of the shipment.";
	string description_chapter_1_mission_4 = "Criminals have been reported robbing a bank. Innocent civilians are being hostage. Save them!";
	string description_chapter_1_mission_5 = "A local thug has attacked a hospital after they refused to pay extortion money. Civilians are trapped in the firefight. Protect the innocents.";
	
	string description_chapter_2_mission_1 = "Our agents have followed a gang member to their drug making facility and have encountered resistance. Assist them.";
	string description_chapter_2_mission_2 = "There has been a shooting incident at a shopping complex in downtown. Looters are on the lose and eliminate all resistance";
	string description_chapter_2_mission_3 = "A police squad has been engaged by criminals in the underpass to the suburbs. A firefight has also been reported. Assist the squad in dealing with the criminals.";
	string description_chapter_2_mission_4 = "A land extortion mafia gang has fired on a police reconnaissance team. They are holding out in a rundown district in the city. Assist them in overcoming the situation.";
	string description_chapter_2_mission_5 = "Reports indicate a large shipment of drugs coming into port this evening. The mafia is heavily guarding the port. Eliminate them!";
	
	/// <summary>
	/// Chapters 1 and 2, stages 1 to 5; any other stage leaves both labels empty.
	/// </summary>
	public void ShowMissionStatement(int chapter, int stage)
	{
		_label_heading.text = string.Empty;
		_label_description.text = string.Empty;
		switch(chapter)
		{
		case 1://chapter 1
		{
			switch(stage)
			{
				//chapter 1 stage 1
			case 1:
			{
				_label_heading.text = heading_chapter_1_mission_1;
				_label_description.text = description_chapter_1_mission_1;
				break;
			}
				
				//chapter 1 stage 2
			case 2:
			{
				_label_heading.text = heading_chapter_1_mission_2;
				_label_description.text = description_chapter_1_mission_2;
				break;
			}
				
				//chapter 1 stage 3
			case 3:
			{
				_label_heading.text = heading_chapter_1_mission_3;
				_label_description.text = description_chapter_1_mission_3;
				break;
			}
				
				//chapter 1 stage 4
			case 4:
			{
				_label_heading.text = heading_chapter_1_mission_4;
				_label_description.text = description_chapter_1_mission_4;
				break;
			}
				
				//chapter 1 stage 5
			case 5:
			{
				_label_heading.text = heading_chapter_1_mission_5;
				_label_description.text = description_chapter_1_mission_5;
				break;
			}
			}
			break;
		}
			
		case 2://chapter 2
		{
			switch(stage)
			{
				//chapter 2 stage 1
			case 1:
			{
				_label_heading.text = heading_chapter_2_mission_1;
				_label_description.text = description_chapter_2_mission_1;
				break;
			}
				
				//chapter 2 stage 2
			case 2:
			{
				_label_heading.text = heading_chapter_2_mission_2;
				_label_description.text = description_chapter_2_mission_2;
				break;
			}
				
				//chapter 2 stage 3
			case 3:
			{
				_label_heading.text = heading_chapter_2_mission_3;
				_label_description.text = description_chapter_2_mission_3;
				break;
			}
				
				//chapter 2 stage 4
			case 4:
			{
				_label_heading.text = heading_chapter_2_mission_4;
				_label_description.text = description_chapter_2_mission_4;
				break;
			}
				
				//chapter 2 stage 5
			case 5:
			{
				_label_heading.text = heading_chapter_2_mission_5;
				_label_description.text = description_chapter_2_mission_5;
				break;
			}
			}
			break;
		}
		}
	}

	/// <summary>
	/// The player taps to go on into play.
	/// </summary>
	public void BtnPressed_Continue()
	{
		GameObject.FindGameObjectWithTag("GamePlayController").GetComponent<GamePlayController>().LoadRescoursesAfterFadeOut();
	}
}
