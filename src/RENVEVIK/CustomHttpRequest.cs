/*
 * Sends HTTP requests whose responses are read and delivered on the thread that calls
 * CheckAsyncCallback. The request body, either a UTF-8 POST string or a hand-built multipart
 * upload of one file, is written synchronously first. BeginGetResponse's completion only queues a
 * closure under a lock. When CheckAsyncCallback later runs that closure, it ends the response,
 * reads the whole body as a string and passes the response and the string to the caller's
 * callback. On a WebException the callback gets the error's response, if any, and a null body.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using UnityEngine;
using SLua;

namespace RENVEVIK
{
    [CustomLuaClass]
    public class CustomHttpRequest
    {
        /// <summary>
        /// Pending closures added by completion threads, guarded by locking this list.
        /// _runActinList is used only inside CheckAsyncCallback.
        /// </summary>
        private static List<Action> _actionList = new List<Action>();
        private static List<Action> _runActinList = new List<Action>();

        public static void HttpRequest(HttpWebRequest req, Action<HttpWebResponse, string> callback, string postData)
        {
            // Only a Method exactly equal to "POST" writes a body; for any other method postData
            // is ignored.
            if (req.Method == "POST")
            {
                byte[] postBuffer = Encoding.UTF8.GetBytes(postData);
                // ContentLength is the UTF-8 byte count, not the character count. For example, "é"
                // is one character but two bytes.
                req.ContentLength = postBuffer.Length;
                // The body is written synchronously on the caller's thread before the response is
                // awaited.
                Stream reqStream = req.GetRequestStream();
                reqStream.Write(postBuffer, 0, postBuffer.Length);
                reqStream.Close();
            }
         
            req.BeginGetResponse(asyncResult =>
            {
                lock (_actionList)
                {
                    _actionList.Add(() =>
                    {
                        // Only WebException is caught; any other exception propagates out of
                        // CheckAsyncCallback.
                        try
                        {
                            // AsyncState is the request passed as the second BeginGetResponse
                            // argument.
                            HttpWebRequest httpWebRequest = asyncResult.AsyncState as HttpWebRequest;
                            HttpWebResponse response = httpWebRequest.EndGetResponse(asyncResult) as HttpWebResponse;
                            Stream stream = response.GetResponseStream();
                            // StreamReader with no encoding given reads UTF-8 unless a byte order
                            // mark says otherwise; the Content-Type charset is not consulted.
                            StreamReader reader = new StreamReader(stream);
                            string responseString = reader.ReadToEnd();
                            stream.Close();
                            reader.Close();
                            callback(response, responseString);
                        }
                        catch (WebException e)
                        {
                            Debug.LogError(string.Format("{0}\n{1}", e.Message, e.StackTrace));
                            // A failure reaches the caller with no body; an error status comes with its response.
                            callback(e.Response as HttpWebResponse, null);
                        }
                    });
                }
            }, req);
        }

        /// <summary>
        /// Builds a multipart/form-data POST by hand and writes it synchronously. The response then
        /// goes through the same queue and callback path as HttpRequest.
        /// </summary>
        public static void HttpUploadFile(string url, string file, string paramName, string contentType, Action<HttpWebResponse, string> callback)
        {
            // The boundary is a run of dashes followed by the current tick count in hex, so it
            // changes from call to call.
            string boundary = "---------------------------" + DateTime.Now.Ticks.ToString("x");
            // Each part starts with CRLF, two dashes, the boundary and CRLF. The leading CRLF also
            // ends the previous part's content.
            byte[] boundaryBuffer = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.ContentType = "multipart/form-data; boundary=" + boundary;
            request.Method = "POST";
            request.KeepAlive = true;
            request.Credentials = System.Net.CredentialCache.DefaultCredentials;

            Stream stream = request.GetRequestStream();
            string formdataTemplate = "Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}";
            //POST字段
            NameValueCollection nvc = new NameValueCollection();
            foreach (string key in nvc.Keys)
            {
                stream.Write(boundaryBuffer, 0, boundaryBuffer.Length);
                string formitem = string.Format(formdataTemplate, key, nvc[key]);
                byte[] formitembytes = System.Text.Encoding.UTF8.GetBytes(formitem);
                stream.Write(formitembytes, 0, formitembytes.Length);
            }
            // 文件字段
            stream.Write(boundaryBuffer, 0, boundaryBuffer.Length);
            string headerTemplate = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: {2}\r\n\r\n";
            // For example, paramName "img", file "a.png" and contentType "image/png" give
            // name="img"; filename="a.png", then a Content-Type line and a blank line. The
            // filename is the path exactly as passed.
            string header = string.Format(headerTemplate, paramName, file, contentType);
            byte[] headerbytes = System.Text.Encoding.UTF8.GetBytes(header);
            stream.Write(headerbytes, 0, headerbytes.Length);
            // If the file does not exist, the part is still sent with its headers and an empty
            // body.
            if (File.Exists(file))
            {
                FileStream fileStream = new FileStream(file, FileMode.Open, FileAccess.Read);
                // The file is copied in 4096-byte chunks; Read returns 0 at end of file, which
                // ends the loop.
                byte[] buffer = new byte[4096];
                int bytesRead = 0;
                while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) != 0)
                {
                    stream.Write(buffer, 0, bytesRead);
                }
                fileStream.Close();
            }
            // 结尾
            byte[] endBoundaryBuffer = Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");
            // The closing boundary carries two trailing dashes, which mark the end of the
            // multipart body.
            stream.Write(endBoundaryBuffer, 0, endBoundaryBuffer.Length);
            // Closing the stream finishes the body before the response is requested.
            stream.Close();

            request.BeginGetResponse(asyncResult =>
            {
                lock (_actionList)
                {
                    _actionList.Add(() =>
                    {
                        try
                        {
                            HttpWebRequest httpWebRequest = asyncResult.AsyncState as HttpWebRequest;
                            HttpWebResponse response = httpWebRequest.EndGetResponse(asyncResult) as HttpWebResponse;
                            Stream getstream = response.GetResponseStream();
                            StreamReader reader = new StreamReader(getstream);
                            string responseString = reader.ReadToEnd();
                            getstream.Close();
                            reader.Close();
                            callback(response, responseString);
                        }
                        catch (WebException e)
                        {
                            Debug.LogError(string.Format("{0}\n{1}", e.Message, e.StackTrace));
                            callback(e.Response as HttpWebResponse, null);
                        }
                    });
                }
            }, request);
        }


        [DoNotToLua]
        public static void CheckAsyncCallback()
        {
            // Pending closures are moved out under the lock so that completion threads wait only
            // for the copy, not while callbacks run. Closures queued during the run wait for a
            // later call.
            lock (_actionList)
            {
                if (_actionList.Count > 0)
                {
                    _runActinList.AddRange(_actionList);
                    _actionList.Clear();
                }
            }

            // Each action leaves the list before it runs, so one that throws is not run again and the
            // rest wait for the next call.
            while (_runActinList.Count > 0)
            {
                var action = _runActinList[0];
                _runActinList.RemoveAt(0);
                action();
            }
        }
    }
}
