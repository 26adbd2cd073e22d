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
		preset(20, 2, 0.5f, 0.25f, 2);
	}
	public static void elo2(){
		preset(22, 3, 0.75f, 0.35f, 2.5f);
	}
	public static void elo3(){
		preset(25, 4, 1, 0.5f, 3);
	}
	static void preset(float speed, float acceleration, float enemies, float enemyacceleration, float max){
		speedY = speed;
		accel = acceleration;
		enemypersecond = enemies;
		acelenemy = enemyacceleration;
		maxenemy = max;
	}
}
