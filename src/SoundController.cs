/*
 * Plays the game's sound effects on request from other scripts, but only when the saved
 * "isturnOnSound" preference is nonzero. Unity's PlayerPrefs.GetInt returns 0 for a missing key,
 * so every effect stays silent until that key has been set to something else. Enemy sounds are
 * chosen by matching substrings of the name passed in. Each name maps to a fixed slot from 0 to
 * 22, and the start, attack and die arrays share that slot order. Some effects pick one of several
 * clips at random.
 */
using UnityEngine;

public class SoundController : MonoBehaviour {
	/// <summary>
	/// The arrays are filled in the Inspector, and each method's indexes assume these lengths: at
	/// least 23 slots for the three enemy arrays, 3 for PlayerDie, PlayerJump and SoundCage, and 6
	/// for tattle.
	/// </summary>
	public AudioSource[] SoundEnemyStart;
	public AudioSource[] SoundEnemyAttack;
	public AudioSource[] SoundEnemyDie;
	public AudioSource[] tattle;
	public AudioSource[] PlayerDie;
	public AudioSource[] PlayerJump;
	public AudioSource[] PetJump;
	public AudioSource[] SoundCage;
	public AudioSource[] SoundEnemyContact;
	public AudioSource audioButton;
	public AudioSource petattack;
	public static AudioSource buttonsound;
	void  Start (){
		// Copies the Inspector button source into the static field, so the static
		// createSoundButton has a source to play once this Start has run. If several instances
		// exist, the last Start to run wins.
		buttonsound=audioButton;
	}
	
	/// <summary>
	/// Static so that button handlers can call it without holding a SoundController reference.
	/// </summary>
	public static void createSoundButton(){
		if(PlayerPrefs.GetInt("isturnOnSound") == 0){
			return ;
		}
		buttonsound.Play();
	}
	
	public void createEffectPetJump(int npet){
		if(PlayerPrefs.GetInt("isturnOnSound") == 0){
			return ;
		}
		// npet indexes PetJump directly, so the caller must pass a valid slot.
		PetJump[npet].Play();
	}
	
	public void createSoundContact(int eff){
		if(PlayerPrefs.GetInt("isturnOnSound") == 0){
			return ;
		}
		// The value 6 is handled separately: it plays one of three cage clips chosen at random.
		// Any other value indexes SoundEnemyContact directly.
		if(eff==6){
			SoundCage[Random.Range(0,3)].Play();
		}
		else{
			SoundEnemyContact[eff].Play();
		}
	}
	
	public void createSoundPlayerDie(){
		if(PlayerPrefs.GetInt("isturnOnSound") == 0){
			return ;
		}
		// Random.Range with int arguments excludes the upper bound, so this picks index 0, 1 or 2.
		PlayerDie[Random.Range(0,3)].Play();
	}
	
	public void createSoundPlayerJump(){
		if(PlayerPrefs.GetInt("isturnOnSound") == 0){
			return ;
		}
		PlayerJump[Random.Range(0,3)].Play();
	}
	
	public void createSoundTattle(){
		if(PlayerPrefs.GetInt("isturnOnSound") == 0){
			return ;
		}
		// Picks one of the six tattle clips, index 0 to 5.
		tattle[Random.Range(0,6)].Play();
	}
	
	public void createSoundAttack(string name){
		if(PlayerPrefs.GetInt("isturnOnSound") == 0){
			return ;
		}
		// The first matching substring wins, so the order of tests matters. Any name containing
		// "Archer" takes slot 0 whatever else it contains. For example, "Knight2(Clone)" falls
		// through to slot 12. "pet4" is the only entry that plays a separate source. A name
		// matching nothing plays no sound.
		if(name.Contains("Archer"))
			SoundEnemyAttack[0].Play();
		else if(name.Contains("pet4"))
			petattack.Play();
		else if(name.Contains("Fire Mage1"))
			SoundEnemyAttack[1].Play();
		else if(name.Contains("Fire Mage2"))
			SoundEnemyAttack[2].Play();
		else if(name.Contains("Fire Mage3"))
			SoundEnemyAttack[3].Play();
		else if(name.Contains("Necromancer1"))
			SoundEnemyAttack[4].Play();
		else if(name.Contains("Necromancer2"))
			SoundEnemyAttack[5].Play();
		else if(name.Contains("Sumoner1"))
			SoundEnemyAttack[6].Play();
		else if(name.Contains("Sumoner2"))
			SoundEnemyAttack[7].Play();
		else if(name.Contains("Dwarf1"))
			SoundEnemyAttack[8].Play();
		else if(name.Contains("Dwarf2"))
			SoundEnemyAttack[9].Play();
		else if(name.Contains("Dwarf3"))
			SoundEnemyAttack[10].Play();
		else if(name.Contains("Knight1"))
			SoundEnemyAttack[11].Play();
		else if(name.Contains("Knight2"))
			SoundEnemyAttack[12].Play();
		else if(name.Contains("Knight3"))
			SoundEnemyAttack[13].Play();
		else if(name.Contains("Ninja1"))
			SoundEnemyAttack[14].Play();
		else if(name.Contains("Ninja2"))
			SoundEnemyAttack[15].Play();
		else if(name.Contains("Ninja3"))
			SoundEnemyAttack[16].Play();
		else if(name.Contains("Peasant1"))
			SoundEnemyAttack[17].Play();
		else if(name.Contains("Peasant2"))
			SoundEnemyAttack[18].Play();
		else if(name.Contains("Peasant3"))
			SoundEnemyAttack[19].Play();
		else if(name.Contains("Pirate1"))
			SoundEnemyAttack[20].Play();
		else if(name.Contains("Pirate2"))
			SoundEnemyAttack[21].Play();
		else if(name.Contains("Pirate3"))
			SoundEnemyAttack[22].Play();
	}
	
	public  void createSoundStart(string name){
		if(PlayerPrefs.GetInt("isturnOnSound") == 0){
			return ;
		}
		// Uses the same slot order as createSoundAttack, without the pet4 entry. For example,
		// "Ninja3" plays SoundEnemyStart[16].
		if(name.Contains("Archer"))
			SoundEnemyStart[0].Play();
		else if(name.Contains("Fire Mage1"))
			SoundEnemyStart[1].Play();
		else if(name.Contains("Fire Mage2"))
			SoundEnemyStart[2].Play();
		else if(name.Contains("Fire Mage3"))
			SoundEnemyStart[3].Play();
		else if(name.Contains("Necromancer1"))
			SoundEnemyStart[4].Play();
		else if(name.Contains("Necromancer2"))
			SoundEnemyStart[5].Play();
		else if(name.Contains("Sumoner1"))
			SoundEnemyStart[6].Play();
		else if(name.Contains("Sumoner2"))
			SoundEnemyStart[7].Play();
		else if(name.Contains("Dwarf1"))
			SoundEnemyStart[8].Play();
		else if(name.Contains("Dwarf2"))
			SoundEnemyStart[9].Play();
		else if(name.Contains("Dwarf3"))
			SoundEnemyStart[10].Play();
		else if(name.Contains("Knight1"))
			SoundEnemyStart[11].Play();
		else if(name.Contains("Knight2"))
			SoundEnemyStart[12].Play();
		else if(name.Contains("Knight3"))
			SoundEnemyStart[13].Play();
		else if(name.Contains("Ninja1"))
			SoundEnemyStart[14].Play();
		else if(name.Contains("Ninja2"))
			SoundEnemyStart[15].Play();
		else if(name.Contains("Ninja3"))
			SoundEnemyStart[16].Play();
		else if(name.Contains("Peasant1"))
			SoundEnemyStart[17].Play();
		else if(name.Contains("Peasant2"))
			SoundEnemyStart[18].Play();
		else if(name.Contains("Peasant3"))
			SoundEnemyStart[19].Play();
		else if(name.Contains("Pirate1"))
			SoundEnemyStart[20].Play();
		else if(name.Contains("Pirate2"))
			SoundEnemyStart[21].Play();
		else if(name.Contains("Pirate3"))
			SoundEnemyStart[22].Play();
	}
	public  void createSoundEnemyDie(string name){
		if(PlayerPrefs.GetInt("isturnOnSound") == 0){
			return ;
		}
		// Uses the same name-to-slot table as createSoundStart, applied to the death clips.
		if(name.Contains("Archer"))
			SoundEnemyDie[0].Play();
		else if(name.Contains("Fire Mage1"))
			SoundEnemyDie[1].Play();
		else if(name.Contains("Fire Mage2"))
			SoundEnemyDie[2].Play();
		else if(name.Contains("Fire Mage3"))
			SoundEnemyDie[3].Play();
		else if(name.Contains("Necromancer1"))
			SoundEnemyDie[4].Play();
		else if(name.Contains("Necromancer2"))
			SoundEnemyDie[5].Play();
		else if(name.Contains("Sumoner1"))
			SoundEnemyDie[6].Play();
		else if(name.Contains("Sumoner2"))
			SoundEnemyDie[7].Play();
		else if(name.Contains("Dwarf1"))
			SoundEnemyDie[8].Play();
		else if(name.Contains("Dwarf2"))
			SoundEnemyDie[9].Play();
		else if(name.Contains("Dwarf3"))
			SoundEnemyDie[10].Play();
		else if(name.Contains("Knight1"))
			SoundEnemyDie[11].Play();
		else if(name.Contains("Knight2"))
			SoundEnemyDie[12].Play();
		else if(name.Contains("Knight3"))
			SoundEnemyDie[13].Play();
		else if(name.Contains("Ninja1"))
			SoundEnemyDie[14].Play();
		else if(name.Contains("Ninja2"))
			SoundEnemyDie[15].Play();
		else if(name.Contains("Ninja3"))
			SoundEnemyDie[16].Play();
		else if(name.Contains("Peasant1"))
			SoundEnemyDie[17].Play();
		else if(name.Contains("Peasant2"))
			SoundEnemyDie[18].Play();
		else if(name.Contains("Peasant3"))
			SoundEnemyDie[19].Play();
		else if(name.Contains("Pirate1"))
			SoundEnemyDie[20].Play();
		else if(name.Contains("Pirate2"))
			SoundEnemyDie[21].Play();
		else if(name.Contains("Pirate3"))
			SoundEnemyDie[22].Play();
	}
}
