/*
 * Looks up an animation clip's length in seconds by name.
 */
using UnityEngine;

public class AnimatorUtil
{
    /// <summary>
    /// 根据名字获取动画长度   
    /// </summary>
    public static float GetAnimationLength(Animator anim, string actionname)
    {
        if (anim == null)
        {
            return 0;
        }

        // Drops the first two characters and lowercases the rest, so "A_Attack" becomes "attack";
        // the first clip whose name contains it wins, and 0 is returned if none does.
        string actionname_temp = actionname.Substring(2).ToLower();
        AnimationClip[] clips = anim.runtimeAnimatorController.animationClips;
        for (int i = 0; i < clips.Length; i++)
        {
            if (clips[i] == null)
            {
                continue;
            }

            if (clips[i].name.Contains(actionname_temp))
            {
                return clips[i].length;
            }
        }

        return 0;
    }    
}
