/// <summary>
/// Difficulty presets read by the game controllers. The fields start at the easy preset, since the
/// intro scene reads speedY without picking one.
/// </summary>
public class config {
	public static float speedY = 20;
	public static float accel = 2;
	public static float enemypersecond = 0.5f;
	public static float acelenemy = 0.25f;
	public static float maxenemy = 2;

	public static void elo1(){
		speedY = 20;
		accel = 2;
		enemypersecond = 0.5f;
		acelenemy = 0.25f;
		maxenemy = 2;
	}
	public static void elo2(){
		speedY = 22;
		accel = 3;
		enemypersecond = 0.75f;
		acelenemy = 0.35f;
		maxenemy = 2.5f;
	}
	public static void elo3(){
		speedY = 25;
		accel = 4;
		enemypersecond = 1;
		acelenemy = 0.5f;
		maxenemy = 3;
	}
}
