/*
 * An actor group that adds a replacement-asset reference and two strings naming an asset bundle
 * and an asset, with no behaviour of its own.
 */
using UnityEngine;

namespace Slate
{
    [Description("All tracks of an Actor Group affect a specific actor GameObject or one of it's Components. Specifying a name manually comes in handy if you want to set the target actor of this group via scripting. This group is exclusive special for LocalPlayer, you have to set right LocalPlayer vocation.")]
    public class NormalPlayerGroup : ActorGroup
    {
        //战斗或移动动作的替换动画
        public NormalPlayRunningReplaceAsset runningReplaceAsset;

        public string runningAssetBundle;
        public string runningAssetName;
    }
}
