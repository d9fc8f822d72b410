/*
 * Starts asynchronous stream reads and response waits whose completions are queued instead of run
 * on the I/O thread. Each completion adds a closure to a pending list under that list's lock.
 * Callbacks run only when CheckAsyncCallback is called. That method moves pending closures into a
 * run list under the lock and runs them after releasing it, with responses drained before stream
 * reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.IO;
using SLua;
using UnityEngine;

namespace RENVEVIK
{
    [CustomLuaClass]
    public class CustomHttpDownload
    {
        /// <summary>
        /// Filled from completion threads under its own lock. The run list below is touched only by
        /// CheckAsyncCallback.
        /// </summary>
        private static List<Action> _streamActionList = new List<Action>();
        private static List<Action> _runStreamActinList = new List<Action>();

        public static void ReadStreamAsync(Stream stream, int size, Action<IAsyncResult, byte[]> readCallback)
        {
            try
            {
                // size caps how many bytes one read may return. The callback learns how many were
                // actually filled by calling EndRead on the async result.
                byte[] buffer = new byte[size];
                stream.BeginRead(buffer, 0, buffer.Length, asyncResult =>
                {
                    lock (_streamActionList)
                    {
                        // buffer.ToArray runs when the closure runs and hands the callback a
                        // separate copy of the buffer.
                        _streamActionList.Add(() => readCallback(asyncResult, buffer.ToArray()));
                    }
                }, stream);
            }
            catch (IOException e)
            {
                // Only an IOException thrown while starting the read lands here, and in that case
                // the callback is never queued.
                Debug.LogError(string.Format("{0}\n{1}", e.Message, e.StackTrace));
            }
        }

        private static List<Action> _responseActionList = new List<Action>();
        private static List<Action> _runResponseActinList = new List<Action>();

        public static void DownloadAsync(HttpWebRequest request, Action<IAsyncResult> respCallback)
        {
            try
            {
                // The request is passed as the async state so the callback can reach it through
                // AsyncState and call EndGetResponse.
                request.BeginGetResponse(asyncResult =>
                {
                    lock (_responseActionList)
                    {
                        _responseActionList.Add(() => respCallback(asyncResult));
                    }
                }, request);
            }
            catch (WebException e)
            {
                // If starting the request throws a WebException, the callback is never queued.
                Debug.LogError(string.Format("{0}\n{1}", e.Message, e.StackTrace));
            }
        }

        [DoNotToLua]
        public static void CheckAsyncCallback()
        {
            // Swapping lists under the lock keeps completion threads from waiting while callbacks
            // run. Completions queued during the run are picked up on a later call.
            lock (_responseActionList)
            {
                if (_responseActionList.Count > 0)
                {
                    _runResponseActinList.AddRange(_responseActionList);
                    _responseActionList.Clear();
                }
            }

            // Each action leaves the list before it runs, so one that throws is not run again.
            while (_runResponseActinList.Count > 0)
            {
                var action = _runResponseActinList[0];
                _runResponseActinList.RemoveAt(0);
                action();
            }

            //stream
            lock (_streamActionList)
            {
                if (_streamActionList.Count > 0)
                {
                    _runStreamActinList.AddRange(_streamActionList);
                    _streamActionList.Clear();
                }
            }

            // Each action leaves the list before it runs, so one that throws is not run again.
            while (_runStreamActinList.Count > 0)
            {
                var action = _runStreamActinList[0];
                _runStreamActinList.RemoveAt(0);
                action();
            }
        }

    }
}
