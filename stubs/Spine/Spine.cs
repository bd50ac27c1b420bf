// Stand-in for the Spine runtime (Spine, Spine.Unity): SkeletonAnimation keeps the current animation of track 0 and
// the skeleton's facing; no skeleton data is loaded, so every animation lasts one second.
using System;
using UnityEngine;

namespace Spine
{
	public class Animation
	{
		public string name;
		public float duration = 1;
	}

	public class TrackEntry
	{
		public Animation Animation { get; internal set; }
	}

	public class AnimationState
	{
		TrackEntry current;

		public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
		{
			current = new TrackEntry { Animation = new Animation { name = animationName } };
			return current;
		}

		public TrackEntry GetCurrent(int trackIndex)
		{
			return current;
		}
	}

	public class Skeleton
	{
		public bool FlipX;
	}
}

namespace Spine.Unity
{
	[AttributeUsage(AttributeTargets.Field)]
	public class SpineAnimation : Attribute { }

	public class SkeletonAnimation : MonoBehaviour
	{
		readonly Spine.AnimationState animationState = new Spine.AnimationState();
		readonly Spine.Skeleton skeleton = new Spine.Skeleton();

		public Spine.AnimationState state { get { return animationState; } }
		public Spine.AnimationState AnimationState { get { return animationState; } }
		public Spine.Skeleton Skeleton { get { return skeleton; } }

		public string AnimationName
		{
			get
			{
				Spine.TrackEntry entry = animationState.GetCurrent(0);
				return entry == null ? null : entry.Animation.name;
			}
		}
	}
}
