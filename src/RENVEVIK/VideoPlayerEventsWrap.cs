/*
 * Lets Lua subscribe and unsubscribe handlers on a VideoPlayer's loopPointReached,
 * prepareCompleted and errorReceived events; each helper does nothing when the player is null.
 */
using System;
using UnityEngine;
using UnityEngine.Video;
using SLua;

namespace RENVEVIK
{
    [CustomLuaClass]
    public static class VideoPlayerEventsWrap
    {
        static public void AddLoopPointReached(VideoPlayer player, VideoPlayer.EventHandler handlerFunction)
        {
            if (player == null)
            {
                return;
            }
            // Adding the same handler twice subscribes it twice, so it then runs twice per event
            // and needs two removals.
            player.loopPointReached += handlerFunction;
        }

        static public void RemoveLoopPointReached(VideoPlayer player, VideoPlayer.EventHandler handlerFunction)
        {
            if (player == null)
            {
                return;
            }
            // Removal only matches a delegate equal to one added earlier; an unknown handler
            // leaves the event unchanged.
            player.loopPointReached -= handlerFunction;
        }

        static public void AddPrepareCompleted(VideoPlayer player, VideoPlayer.EventHandler handlerFunction)
        {
            if (player == null)
            {
                return;
            }
            player.prepareCompleted += handlerFunction;
        }

        static public void RemovePrepareCompleted(VideoPlayer player, VideoPlayer.EventHandler handlerFunction)
        {
            if (player == null)
            {
                return;
            }
            player.prepareCompleted -= handlerFunction;
        }

        /// <summary>
        /// ErrorEventHandler also receives the error message string along with the player.
        /// </summary>
        static public void AddErrorReceived(VideoPlayer player, VideoPlayer.ErrorEventHandler handlerFunction)
        {
            if (player == null)
            {
                return;
            }
            player.errorReceived += handlerFunction;
        }

        static public void RemoveErrorReceived(VideoPlayer player, VideoPlayer.ErrorEventHandler handlerFunction)
        {
            if (player == null)
            {
                return;
            }
            player.errorReceived -= handlerFunction;
        }
    }
}
