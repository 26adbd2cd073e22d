// Stand-in for the Spine animation runtime (Spine, Spine.Unity), a renderer's: it keeps the clip
// set on each track and the skin, and draws nothing.
using System.Collections.Generic;
using UnityEngine;

namespace Spine
{
	public class SkeletonData { }
	public class Event { }

	public class AnimationState
	{
		readonly Dictionary<int, string> tracks = new Dictionary<int, string>();
		public void SetAnimation(int trackIndex, string animationName, bool loop) { tracks[trackIndex] = animationName; }
		/// <summary>The name of the clip on the track, or null.</summary>
		public string GetCurrent(int trackIndex) { return tracks.TryGetValue(trackIndex, out var name) ? name : null; }
		internal void ClearTracks() { tracks.Clear(); }
	}
}

namespace Spine.Unity
{
	public class SkeletonAnimation : MonoBehaviour
	{
		public string initialSkinName;
		public float timeScale = 1;
		public bool loop = true;
		[SerializeField] string _animationName;
		AnimationState _state;

		public AnimationState state { get { return _state ?? (_state = new AnimationState()); } }

		public string AnimationName
		{
			get { return state.GetCurrent(0); }
			set
			{
				_animationName = value;
				state.SetAnimation(0, value, loop);
			}
		}

		/// <summary>Rebuilds the skeleton with initialSkinName, playing the animation last set by name.</summary>
		public void Reset()
		{
			state.ClearTracks();
			if (_animationName != null) state.SetAnimation(0, _animationName, loop);
		}
	}
}
