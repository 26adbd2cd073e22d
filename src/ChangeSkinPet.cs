/*
 * Drives a Spine pet skeleton. Each frame, Update cancels the global time scale on the pet's
 * animation and swaps between running and flying depending on which side of x = 0 the object is.
 * ChangeSkinName picks a skin and run clip by index. ChangeSkinAttack and ChangeSkinRun play a
 * clip chosen by the current skin, then Delay resets the skeleton 0.667 s later.
 * ChangeSkinCoolDown shows or hides the status object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Spine.Unity;
using Spine;

public class ChangeSkinPet : MonoBehaviour {

	public GameObject petSkin;
	public GameObject status;
	public bool activestatus = true;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		SkeletonAnimation skeletonAnimation = petSkin.GetComponent<SkeletonAnimation> ();
		// Until an animation is set, no speed or clip changes happen.
		if (skeletonAnimation.AnimationName == null) {
			return;
		}

		string name = skeletonAnimation.AnimationName;
		if (Time.timeScale > 0) {
			// Setting the Spine speed to the inverse keeps the pet animating at real-time speed;
			// timeScale 0.25 gives 4. It is skipped at timeScale 0 to avoid dividing by zero.
			skeletonAnimation.timeScale = 1f / Time.timeScale;
		}

		// Left of x = 0 any clip whose name contains "Run" becomes the shared fly clip. Right of
		// it, the fly clip reverts to the skin's run clip.
		if (transform.position.x < 0 && name.Contains("Run")) {
			ChangeSkinFly ();
			return;
		}else if (transform.position.x > 0 && skeletonAnimation.AnimationName == "Fly-Alll") {
			ChangeSkinRun ();
		}
	}
	public void ChangeSkinName(int i){
		SkeletonAnimation skeletonAnimation = petSkin.GetComponent<SkeletonAnimation> ();
		// Each case resets so the new skin takes effect, then names the run clip. The Reset after
		// the switch rebuilds the skeleton with that clip. An index outside 0–5 changes nothing.
		switch (i) {
		case 0: // Pet
			skeletonAnimation.initialSkinName = "Forestworrior";
			skeletonAnimation.Reset ();
			skeletonAnimation.AnimationName = "Run-Forestworrior";
			break;
		case 1: // Pet
			skeletonAnimation.initialSkinName = "Spartan";
			skeletonAnimation.Reset ();
			skeletonAnimation.AnimationName = "Run-Spartan";
			break;
		case 2: // Pet
			skeletonAnimation.initialSkinName = "Healer";
			skeletonAnimation.Reset ();
			skeletonAnimation.AnimationName = "Run-Healer";
			break;
		case 3: // Pet
			skeletonAnimation.initialSkinName = "Secret";
			skeletonAnimation.Reset ();
			skeletonAnimation.AnimationName = "Run-Secret";
			break;
		case 4: // Pet
			skeletonAnimation.initialSkinName = "CleRic";
			skeletonAnimation.Reset ();
			skeletonAnimation.AnimationName = "Run-Cleric";
			break;
		case 5: // Pet
			skeletonAnimation.initialSkinName = "Witch";
			skeletonAnimation.Reset ();
			skeletonAnimation.AnimationName = "Run-Witch";
			break;
		default:
			return;
		}

		skeletonAnimation.Reset ();
	}
	public void ChangeSkinAttack(){
		// Returning early avoids starting the Delay coroutine on an inactive object.
		if (!gameObject.activeSelf)
			return;
		
		SkeletonAnimation skeletonAnimation = petSkin.GetComponent<SkeletonAnimation> ();

		// Matching is on initialSkinName, so the strings must match ChangeSkinName exactly,
		// including "CleRic". "Paladin" is matched here but never set by ChangeSkinName. Track 1
		// clips play over the track 0 animation.
		switch (skeletonAnimation.initialSkinName) {
		case "Forestworrior": // Pet
			skeletonAnimation.state.SetAnimation (0, "Run-Forestworrior", false);
			break;
		case "Spartan": // Pet
			// When the Spartan is in neither its run nor its fly clip, no clip starts, but Delay
			// still resets it.
			if (skeletonAnimation.AnimationName == "Run-Spartan"|| skeletonAnimation.AnimationName == "Fly-Alll")
				skeletonAnimation.state.SetAnimation (0, "EarnCoin-Spartan2", false);
			break;
		case "Healer": // Pet
			skeletonAnimation.state.SetAnimation (0, "Run-Healer", false);
			break;
		case "Secret": // Pet
			skeletonAnimation.state.SetAnimation (1, "Attack-Secret", false);
			break;
		case "CleRic": // Pet
			skeletonAnimation.state.SetAnimation (1, "Attack-Cleric", false);
			break;
		case "Paladin": // Pet
			skeletonAnimation.state.SetAnimation (1, "Attack-Paladin", false);
			break;
		case "Witch": // Pet
			skeletonAnimation.state.SetAnimation (1, "Attack-Witch", false);
			break;
		default:
			return;
		}
		// WaitForSeconds uses scaled time, so under slow motion the reset comes later in real
		// time.
		StartCoroutine (Delay());
	}
	void ChangeSkinRun(){
		SkeletonAnimation skeletonAnimation = petSkin.GetComponent<SkeletonAnimation> ();

		switch (skeletonAnimation.initialSkinName) {
		case "Forestworrior": // Pet
			skeletonAnimation.state.SetAnimation (0, "Run-Forestworrior", true);
			break;
		case "Spartan": // Pet
				skeletonAnimation.state.SetAnimation (0, "Run-Spartan", true);
			break;
		case "Healer": // Pet
			skeletonAnimation.state.SetAnimation (0, "Run-Healer", true);
			break;
		case "Secret": // Pet
			skeletonAnimation.state.SetAnimation (0, "Run-Secret", true);
			break;
		case "CleRic": // Pet
			skeletonAnimation.state.SetAnimation (0, "Run-Cleric", true);
			break;
		case "Paladin": // Pet
			skeletonAnimation.state.SetAnimation (0, "Run-Paladin", true);
			break;
		case "Witch": // Pet
			skeletonAnimation.state.SetAnimation (0, "Run-Witch", true);
			break;
		default:
			return;
		}
		// The reset brings back the clip stored in AnimationName, so a run set here lasts only
		// until Delay fires.
		StartCoroutine (Delay());
	}
	void ChangeSkinFly(){
		SkeletonAnimation skeletonAnimation = petSkin.GetComponent<SkeletonAnimation> ();
		// All skins share this looping clip, and no reset is scheduled.
		skeletonAnimation.state.SetAnimation (0, "Fly-Alll", true);
	}

	IEnumerator Delay(){
		yield return new WaitForSeconds (0.667f);
		SkeletonAnimation skeletonAnimation = petSkin.GetComponent<SkeletonAnimation> ();
		skeletonAnimation.Reset ();
	}
	/// <summary>
	/// Passing false hides the status object but leaves activestatus unchanged.
	/// </summary>
	public void ChangeSkinCoolDown(bool cooldown){
		if(cooldown == true){
			activecooldown();
		}else{
			status.SetActive (false);
		}
	}
	void activecooldown(){
		status.SetActive (true);
		activestatus = true;
	}
}
