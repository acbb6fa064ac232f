/*
 * Checks that a new game asks for the language first and that choosing English opens profile
 * creation.
 */
using Xunit;

public class Start_Tests {
	[Fact]
	public void First_Start_Asks_The_Language_Then_Opens_The_Profile_Creation () {
		Game Game = new Game ();
		string Screen = Game.Do ("wait 1").Screen_Text ();
		Assert.Contains ("\"LANGUAGE/ЯЗЫК?\"", Screen);
		Assert.Contains ("Button \"ENGLISH\"", Screen);
		Assert.Contains ("Button \"РУССКИЙ\"", Screen);
		Assert.Contains ("\"CREATING\\nNEW PROFILE\"", Game.Do ("click ENGLISH", "wait 1").Screen_Text ());
		// Nothing should have been printed along the way.
		Assert.Equal ("", Game.Printed);
	}
}
