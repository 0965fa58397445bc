using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// Plays as a player does, through the host's own commands: load, click, slide, look, wait. The game starts at the
/// main menu, as the host starts it.
static class Play
{
	public const string Hud = "\"Btns_GamePlay(Clone)\"";
	public const string IntoPlay = "click \"DisplayCurrentLevelTasks(Clone)\" BtnPressed_Continue";

	static Play()
	{
		Scenes.Register();
		Program.Command("load MainMenu");
	}

	public static void Do(params string[] commands)
	{
		foreach (string command in commands)
		{
			Program.Command(command);
		}
	}
}
