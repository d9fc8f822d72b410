/*
 * An actor group whose actor depends on the local player's vocation during play mode when the Lua
 * bridge is available. A group for another vocation gives no actor. A Common group borrows the
 * actor of the group that matches the player's vocation and falls back to its own actor. In other
 * cases the base actor is used.
 */
using UnityEngine;

namespace Slate
{
    [Description("All tracks of an Actor Group affect a specific actor GameObject or one of it's Components. Specifying a name manually comes in handy if you want to set the target actor of this group via scripting. This group is exclusive special for LocalPlayer, you have to set right LocalPlayer vocation.")]
    public class LocalPlayerGroup : ActorGroup
    {
        public LocalPlayerVocation vocation;

        public override GameObject actor
        {
            get 
            {
                // Both getter and setter force UseOriginal on every access, so any other reference
                // mode chosen in the inspector does not stick.
                referenceMode = ActorReferenceMode.UseOriginal;

                if (Application.isPlaying && CinematicLuaHelper.IsLuaEnvironmentAvailable())
                {
                    if (this.vocation != LocalPlayerVocation.Common && this.vocation != CinematicLuaHelper.GetLocalPlayerVocation())
                    {
                        return null;
                    }

                    if (this.vocation == LocalPlayerVocation.Common)
                    {
                        // The root is assumed to be the owning Cutscene; its actor is taken from
                        // the group that matches the vocation.
                        Cutscene cutscene = (Cutscene)root;
                        if (cutscene)
                        {
                            GameObject commonActorObj = CinematicLuaHelper.GetCurrentLocalPlayerGroupActor(cutscene);
                            if (commonActorObj != null)
                            {
                                return commonActorObj;
                            }
                        }
                    }
                   
                }

                return base.actor; 
            }
            set
            {
                referenceMode = ActorReferenceMode.UseOriginal;
                base.actor = value;
            }
        }
    }
}
