/*
 * Sets up and drives the hero's Spine skeleton. Refresh picks a skin and tint for the saved
 * character index and starts a looping run, Update swaps between run and fly by the player's side
 * of x = 0, and ChangeSkinAttack layers a one-shot attack matched to the skin. The skeleton and
 * the jump flag are static so other classes can read them, and petcontroller2 watches playerjump.
 */
using System;
using UnityEngine;
using Spine;
using Random = UnityEngine.Random;

public class spineboy : MonoBehaviour
{
    public static SkeletonAnimation skeletonAnimation;
    public static bool playerjump;
    int char_index;
    
    SpriteRenderer skilleff;
	string status_jump;
    // Use this for initialization
    public void Start()
    {
        refresh();

    }
    public void refresh()
    {
        // Expects the first child to carry a SpriteRenderer; its tint marks the chosen character.
        skilleff = gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>();
        char_index = PlayerPrefs.GetInt("CHAR_INDEX");



        skeletonAnimation = GetComponent<SkeletonAnimation>();

        // Indexes 0 to 8 each set a skin, and Reset rebuilds the skeleton with it; any other index
        // keeps the current skin.
        if (char_index == 3)
        {
            skilleff.color = new Color32(235, 207, 52, 255);
            skeletonAnimation.initialSkinName = "Amazone";
            skeletonAnimation.Reset();

        }
        else if (char_index == 2)
        {
            skilleff.color = new Color32(95, 94, 104, 255);
            skeletonAnimation.initialSkinName = "Bard";
            skeletonAnimation.Reset();

        }
        else if (char_index == 6)
        {
            skilleff.color = new Color32(165, 102, 91, 255);
            skeletonAnimation.initialSkinName = "Druid";
            skeletonAnimation.Reset();
        }
        else if (char_index == 8)
        {
            skilleff.color = new Color32(96, 107, 20, 255);
            skeletonAnimation.initialSkinName = "Earthmage";
            skeletonAnimation.Reset();
        }
        else if (char_index == 5)
        {
            skilleff.color = new Color32(237, 194, 160, 255);
            skeletonAnimation.initialSkinName = "Monk";
            skeletonAnimation.Reset();
        }
        else if (char_index == 0)
        {
            Debug.Log("call samurai!");
            skilleff.color = new Color32(191, 48, 129, 255);
            skeletonAnimation.initialSkinName = "Samurai";
            skeletonAnimation.Reset();
        }
        else if (char_index == 1)
        {
            skilleff.color = new Color32(207, 175, 255, 255);
            skeletonAnimation.initialSkinName = "Scavenger";
            skeletonAnimation.Reset();
        }
        else if (char_index == 4)
        {
            skilleff.color = new Color32(197, 63, 20, 255);
            skeletonAnimation.initialSkinName = "Viking";
            skeletonAnimation.Reset();
        }
        else if (char_index == 7)
        {
            skilleff.color = new Color32(56, 116, 116, 255);
            skeletonAnimation.initialSkinName = "Windmage";
            skeletonAnimation.Reset();
        }

        // Runs after every refresh, so the run loop replaces whatever track 0 was playing.
        skeletonAnimation.state.SetAnimation(0, "Run_All", true);
    }
    public void Update()
    {

        // Swaps only from the other loop, so each change happens once; at x exactly 0 neither
        // branch fires.
        if (player.positionPlayer.x < 0 && skeletonAnimation.AnimationName == "Run_All")
        {
            skeletonAnimation.state.SetAnimation(0, "Fly-All", true);
        }
        else if (player.positionPlayer.x > 0 && skeletonAnimation.AnimationName == "Fly-All")
        {
            skeletonAnimation.state.SetAnimation(0, "Run_All", true);
        }
        // Refresh repeats on every frame this flag stays true, restarting the run animation each
        // time.
        if (Buyhero.playgame)
        {
            refresh();

        }
        // Inverts the global scale, so 0.5 gives a skeleton timeScale of 2; at 0 the division is
        // skipped and the last value stays.
        if (Time.timeScale > 0f)
        {
            skeletonAnimation.timeScale = (1 / Time.timeScale);
        }
    }

    public void ChangeSkinAttack()
    {
        // Set before the skin check, so it is raised even when no attack matches.
        playerjump = true;
		skeletonAnimation = GetComponent<SkeletonAnimation>();
        switch (skeletonAnimation.initialSkinName)
        {
            case "Amazone":
                // Track 1 layers the one-shot attack over the run or fly loop on track 0.
                skeletonAnimation.state.SetAnimation(1, "Attack-Amazon", false);
                break;
            case "Bard":
                skeletonAnimation.state.SetAnimation(1, "Attack-Bard", false);
                break;
            case "Earthmage":
                skeletonAnimation.state.SetAnimation(1, "Attack-Eartmage", false);
                break;
            case "Monk":
                skeletonAnimation.state.SetAnimation(1, "Attack-Monk", false);
                break;
            case "Samurai":
                skeletonAnimation.state.SetAnimation(1, "Attack-Samurai", false);
                break;
            case "Viking":
                skeletonAnimation.state.SetAnimation(1, "Attack-Viking", false);
                break;
            case "Scavenger":
                skeletonAnimation.state.SetAnimation(1, "Attack-Scavenger", false);
                break;
            case "Druid":
                skeletonAnimation.state.SetAnimation(1, "Attack-Druid", false);
                break;
            case "Windmage":
                skeletonAnimation.state.SetAnimation(1, "Attack-Windmage", false);
                break;
        }
            
    }
    
}
