using UnityEngine;

/// <summary>
/// The mission statement shown when a stage starts: the stage's title and briefing, until the player taps to go on.
/// </summary>
public class DisplayCurrentLevelTasks : MonoBehaviour
{
	public UILabel _label_heading;				//heading label
	public UILabel _label_description;			//description label

	/// <summary>
	/// Chapters 1 and 2, stages 1 to 5, with the pause screen's titles and briefings; any other stage
	/// leaves both labels empty.
	/// </summary>
	public void ShowMissionStatement(int chapter, int stage)
	{
		string[,] headings = {
			{ PauseMenuController.heading_chapter_1_mission_1, PauseMenuController.heading_chapter_1_mission_2, PauseMenuController.heading_chapter_1_mission_3, PauseMenuController.heading_chapter_1_mission_4, PauseMenuController.heading_chapter_1_mission_5 },
			{ PauseMenuController.heading_chapter_2_mission_1, PauseMenuController.heading_chapter_2_mission_2, PauseMenuController.heading_chapter_2_mission_3, PauseMenuController.heading_chapter_2_mission_4, PauseMenuController.heading_chapter_2_mission_5 } };
		string[,] descriptions = {
			{ PauseMenuController.description_chapter_1_mission_1, PauseMenuController.description_chapter_1_mission_2, PauseMenuController.description_chapter_1_mission_3, PauseMenuController.description_chapter_1_mission_4, PauseMenuController.description_chapter_1_mission_5 },
			{ PauseMenuController.description_chapter_2_mission_1, PauseMenuController.description_chapter_2_mission_2, PauseMenuController.description_chapter_2_mission_3, PauseMenuController.description_chapter_2_mission_4, PauseMenuController.description_chapter_2_mission_5 } };
		bool known = chapter >= 1 && chapter <= 2 && stage >= 1 && stage <= 5;
		_label_heading.text = known ? headings[chapter - 1, stage - 1] : string.Empty;
		_label_description.text = known ? descriptions[chapter - 1, stage - 1] : string.Empty;
	}

	/// <summary>
	/// The player taps to go on into play.
	/// </summary>
	public void BtnPressed_Continue()
	{
		GameObject.FindGameObjectWithTag("GamePlayController").GetComponent<GamePlayController>().LoadRescoursesAfterFadeOut();
	}
}
